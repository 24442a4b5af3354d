/*
 * Edits a list of age subgroups in a grid, using one of two row formats chosen by
 * ConfigurarControl. The simple format uses RangoGrupo ranges, and the detailed format uses
 * DataPaso1 rows with age bounds, group percentage and counts of men and women. ConfigurarControl
 * must run first: it fixes EsFormatoSimple, rebuilds the grid columns and binds an empty list of
 * the matching type through bsSubgrupos. SetDatos then replaces that list and users edit or delete
 * rows. ObtenerDatosFSimple or ObtenerDatosF2 read the bound list back, each returning null when
 * the control is in the other format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using IxveLin.Antro;
using IxveLin.Clases.RIEN;
using System.Linq;
using EvleLia;

namespace TormeRa.Controles.RIEN
{
    public partial class ucDefinirSubgrupos : UserControl
    {
        /// <summary>
        /// Mirrors the checkbox, so reading it returns whatever the user last ticked and setting it
        /// updates the checkbox on screen.
        /// </summary>
        public bool Promedio
        {
            get { return this.chkPromedio.Checked; }
            set { this.chkPromedio.Checked = value; }
        }

        /// <summary>
        /// Set only by ConfigurarControl; SetDatos(GrupoEtario), the column setup, validation,
        /// deletion and both readers branch on it. Left at its default of false, the control
        /// behaves as the detailed format.
        /// </summary>
        private bool EsFormatoSimple { get; set; }

        public ucDefinirSubgrupos()
        {
            InitializeComponent();
        }

        #region EVENTOS

        private void ucDefinirSubgrupos_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region GENERALES

        /// <summary>
        /// The flag is stored before ConfigurarGrilla and GetDataSource read it, so the columns and
        /// the bound list agree on the row type. Calling this again discards any rows already
        /// entered.
        /// </summary>
        public void ConfigurarControl(bool esFormatoSimple)
        {
            this.EsFormatoSimple = esFormatoSimple;

            ConfigurarGrilla();

            this.bsSubgrupos.DataSource = GetDataSource();
            this.dgvSubgrupos.DataSource = this.bsSubgrupos;
        }

        /// <summary>
        /// Replaces any existing rows with a single row spanning the group's whole range, taken
        /// from the EdadAM values of EdadMinima and EdadMaxima. A null group leaves the current
        /// rows untouched.
        /// </summary>
        public void SetDatos(GrupoEtario g)
        {
            if (g == null) return;

            object o = null;

            if (EsFormatoSimple)
            {
                o = new List<RangoGrupo>
                {
                    new RangoGrupo
                    {
                        EdadMinima = g.EdadMinima.EdadAM,
                        EdadMaxima = g.EdadMaxima.EdadAM,
                        TipoEdad = "a"
                    }
                };
            }
            else
            {
                // The detailed row also carries the counts as text and a group percentage of 100
                // for its single row.
                o = new List<DataPaso1>
                {
                    new DataPaso1
                    { 
                        EdadMin = g.EdadMinima.EdadAM,
                        EdadMax = g.EdadMaxima.EdadAM,
                        Hombres = g.CantidadHombres.ToString(),
                        Mujeres = g.CantidadMujeres.ToString(),
                        PorcentajeGrupo = 100
                    }
                };
            }

            this.bsSubgrupos.DataSource = o;
            this.dgvSubgrupos.DataSource = this.bsSubgrupos;
        }

        /// <summary>
        /// Builds a RangoGrupo row in years whatever EsFormatoSimple holds, which is the list type
        /// ObtenerDatosFSimple casts back.
        /// </summary>
        public void SetDatos(int edadMinima, int edadMaxima)
        {
            var l = new List<RangoGrupo>
            {
                new RangoGrupo
                {
                    EdadMinima = edadMinima,
                    EdadMaxima = edadMaxima,
                    TipoEdad = "a"
                }
            };

            this.bsSubgrupos.DataSource = l;
            this.dgvSubgrupos.DataSource = this.bsSubgrupos;
        }

        /// <summary>
        /// Returns null both when nothing is selected and when the current item is not of the
        /// format's row type; btnBorrar_Click treats both cases alike.
        /// </summary>
        private object GetCurrentObject()
        {
            if (EsFormatoSimple)
            {
                return this.bsSubgrupos.Current as RangoGrupo;
            }
            else
            {
                return this.bsSubgrupos.Current as DataPaso1;
            }
        }

        /// <summary>
        /// Gives a fresh empty list of the format's row type; rows the user adds in the grid are
        /// appended to this same list through bsSubgrupos.
        /// </summary>
        private object GetDataSource()
        {
            if(EsFormatoSimple)
            {
                return new List<RangoGrupo>();
            }
            else
            {
                return new List<DataPaso1>();
            }
        }

        /// <summary>
        /// Adds two columns for the simple format and six for the detailed one. With automatic
        /// generation off, these are the only columns the grid shows.
        /// </summary>
        private void ConfigurarColumnas()
        {
            var dgv = this.dgvSubgrupos;

            if (EsFormatoSimple)
            {
                GridUtil.AddColumnGrid(dgv, "EdadMinima", "Edad Mínima", 80, true, false);
                GridUtil.AddColumnGrid(dgv, "EdadMaxima", "Edad Máxima", 80, true, false);
            }
            else
            {
                GridUtil.AddColumnGrid(dgv, "EdadMin", "Edad Mínima", 80, true, false);
                GridUtil.AddColumnGrid(dgv, "EdadMax", "Edad Máxima", 80, true, false);
                GridUtil.AddColumnGrid(dgv, "PorcentajeGrupo", "% Grupo", 70, true, false);
                GridUtil.AddColumnGrid(dgv, "Hombres", "Hombres", 60, true, false);
                GridUtil.AddColumnGrid(dgv, "Mujeres", "Mujeres", 60, true, false);
                GridUtil.AddColumnGrid(dgv, "Total", "Total Hombres y Mujeres", 130, true, true);
            }

        }

        /// <summary>
        /// Dispatches on the format; both validators return true with an empty message.
        /// </summary>
        public KeyValuePair<bool, string> Validar()
        {
            if (EsFormatoSimple)
            {
                return ValidarSimple();
            }
            else
            {
                return ValidarComplejo();
            }
        }

        private KeyValuePair<bool, string> ValidarSimple()
        {
            #region LOCALES

            // Formats one line per row, e.g. row 3 with message "x" gives "(Fila 3) - x".
            Action<StringBuilder, int, string> agregarMensajeValidacion = (sb, f, m) =>
            {
                sb.AppendLine(string.Format("(Fila {0}) - {1}", f, m));
            };

            #endregion

            return new KeyValuePair<bool, string>(true, "");
        }

        private KeyValuePair<bool, string> ValidarComplejo()
        {
            #region LOCALES

            Action<StringBuilder, int, string> agregarMensajeValidacion = (sb, f, m) =>
            {
                sb.AppendLine(string.Format("(Fila {0}) - {1}", f, m));
            };

            #endregion

            return new KeyValuePair<bool, string>(true, "");
        }

        #endregion

        #region GRILLA

        /// <summary>
        /// Does nothing when there is no current row of the format's type. Otherwise it asks for
        /// confirmation and, only on Yes, removes the current item from the bound list itself, so
        /// the readers no longer see it.
        /// </summary>
        private void btnBorrar_Click(object sender, EventArgs e)
        {
            if (GetCurrentObject() == null) return;

            if (FormUtil.MensajePreguntaSiNo("¿Desea borrar el elemento seleccionado?", "RECOMENDACIONES RIEN") == System.Windows.Forms.DialogResult.Yes)
            {
                this.bsSubgrupos.RemoveCurrent();
            }
        }

        /// <summary>
        /// The grid is detached before its columns are cleared, and columns are rebuilt by hand
        /// with automatic generation off. Rows can be added and deleted directly in the grid, one
        /// cell selected at a time.
        /// </summary>
        private void ConfigurarGrilla()
        {
            var dgv = this.dgvSubgrupos;
            dgv.DataSource = null;
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = true;
            dgv.AllowUserToDeleteRows = true;
            dgv.MultiSelect = false;
            dgv.ReadOnly = false;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;

            ConfigurarColumnas();
        }

        /// <summary>
        /// Returns the bound list itself, so later edits in the grid keep changing what the caller
        /// holds.
        /// </summary>
        public List<RangoGrupo> ObtenerDatosFSimple()
        {
            if (!EsFormatoSimple) return null;

            return (List<RangoGrupo>)this.bsSubgrupos.DataSource;
        }

        /// <summary>
        /// Merges the grid rows into the GruposRIEN list of a new GrupoRecomendaciones, matching
        /// each row to a group by its Grupo value.
        /// </summary>
        public List<GrupoRIEN> ObtenerDatosF2()
        {
            if (EsFormatoSimple) return null;

            var _GrupoRecomendaciones = new GrupoRecomendaciones();

            var datos = (List<DataPaso1>)this.bsSubgrupos.DataSource;
            var lstG = _GrupoRecomendaciones.GruposRIEN;
            // A row with no matching group produces a new GrupoRIEN with age bounds, weights and a
            // midpoint age for each sex. A matched group keeps its age bounds and sex-specific
            // objects, and only its age type and weights are overwritten.
            datos.ForEach(i =>
            {
                var m = lstG.FirstOrDefault(j => j.Grupo == i.Grupo);

                if (m == null)
                {
                    // Men and women get the same reference age from EdadMedia.
                    lstG.Add(new GrupoRIEN
                    {
                        EdadMinima = i.EdadMin,
                        EdadMaxima = i.EdadMax,
                        TipoEdad = i.TipoEdad,
                        PesoGrupo = i.PorcentajeGrupo,
                        PesoHombres = i.ObtenerPorcentaje(false),
                        PesoMujeres = i.ObtenerPorcentaje(true),
                        Hombres = new AntroGrupoRIEN
                        {
                            Genero = Genero.Hombre,
                            Edad = EdadMedia(i.TipoEdad, i.EdadMin, i.EdadMax)
                        },
                        Mujeres = new AntroGrupoRIEN_Mujer
                        {
                            Genero = Genero.Mujer,
                            Edad = EdadMedia(i.TipoEdad, i.EdadMin, i.EdadMax)
                        }
                    });
                }
                else
                {
                    m.TipoEdad = i.TipoEdad;
                    m.PesoGrupo = i.PorcentajeGrupo;
                    m.PesoHombres = i.ObtenerPorcentaje(false);
                    m.PesoMujeres = i.ObtenerPorcentaje(true);
                }

            });

            // Unmatched groups are collected first and removed afterwards, because changing
            // GruposRIEN inside its own ForEach would throw. With an empty grid no group matches,
            // so the returned list ends up empty.
            var lstDelete = new List<GrupoRIEN>();

            _GrupoRecomendaciones.GruposRIEN.ForEach(i =>
            {
                if(datos.FirstOrDefault(j => j.Grupo==i.Grupo)==null)
                {
                    lstDelete.Add(i);
                }
            });

            lstDelete.ForEach(i =>
            {
                _GrupoRecomendaciones.GruposRIEN.Remove(i);
            });

            return _GrupoRecomendaciones.GruposRIEN;
        }

        /// <summary>
        /// Takes the midpoint by integer division and stores it as months for type "m" and as years
        /// for type "a". For example, 2 and 5 with "a" give (2+5)/2 = 3, so Años is 3 and Meses is
        /// 0. Any other type leaves both at zero.
        /// </summary>
        internal static Edad EdadMedia(string _tipoEdad, int _edadMin, int _edadMax)
        {
            var m = Convert.ToInt32((_edadMin + _edadMax) / 2);
            var meses = _tipoEdad == "m" ? m : 0;
            var años = _tipoEdad == "a" ? m : 0;

            return new Edad
            {
                Meses = meses,
                Años = años
            };
        }

        #endregion GRILLA
    }
}
