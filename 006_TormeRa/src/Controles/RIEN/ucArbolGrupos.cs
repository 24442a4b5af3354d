/*
 * Shows either a GrupoGlobal hierarchy or a single Antropometria2 in a virtual tree, with one
 * extra column per macro- or micronutrient of the current project. A caller picks the mode with
 * one of the SetDatos overloads, which set EsGrupos and EsMacro, remove the fixed columns that
 * mode does not use, add the nutrient columns and then bind the data. Once Load has wired the tree
 * events, GetChildren and GetParent walk the hierarchy, GetCellData fills cells from the row
 * bindings plus nutrient values looked up by the column Tag, and SetCellValue filters typed text
 * through GetNewValueCell before writing it. Fixed columns are only ever removed, so a later
 * SetDatos call in another mode does not bring them back.
 */
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using Infralution.Controls.VirtualTree;
using MPBll;
using EvleLia.Clases;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using MPBll.RIEN;
using MPDalc;
using MPDalc.RIEN;

namespace TormeRa.Controles.RIEN
{
    public partial class ucArbolGrupos : UserControl
    {
        /// <summary>
        /// Set in the constructor; when true, Load returns early, so no tree events are wired and
        /// no project data is read.
        /// </summary>
        private Boolean _designMode;
        [Browsable(false)]
        public Boolean ReadOnly { get; set; }
        [Browsable(false)]
        public GrupoGlobal Grupo { get; set; }
        [Browsable(false)]
        public Antropometria2 Individuo { get; set; }
        /// <summary>
        /// Chooses between the group path and the individual path in GetRecomendaciones,
        /// GetCellData and Validar.
        /// </summary>
        public bool EsGrupos { get; set; }
        /// <summary>
        /// Chooses InfoMacro or InfoMicro as the source in GetValueNutriente and
        /// GetRecomendaciones.
        /// </summary>
        public bool EsMacro { get; set; }
        /// <summary>
        /// Filled in Load, so it is null until then; Ocultar skips a null list.
        /// </summary>
        [Browsable(false)]
        public List<Column> ColsAntropometria { get; set; }

        /// <summary>
        /// Raised after each edit has been written through the row binding and before the rows are
        /// refreshed.
        /// </summary>
        public EventHandler OnRegistroModificado { get; set; }
        public EventHandler OnSelectionChanged { get; set; }
        public VirtualTree Arbol { get { return arbolRegistro; } }

        public ucArbolGrupos()
        {
            InitializeComponent();
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        private void ucArbolGrupos_Load(object sender, EventArgs e)
        {
            if (_designMode) return;
            ConfigurarArbol();
            // Data set before the control loaded is asked again now that the tree's events are wired.
            arbolRegistro.UpdateRows(true);
            ColsAntropometria = new List<Column>() { colPeso, colTalla, colActividadFisica, colIMC, colTMB, colGestacionT, colGestacionA, colLactPeriodo, colLactEstado, colMenorF };
        }

        /// <summary>
        /// The Contains check makes a repeated removal of the same column do nothing.
        /// </summary>
        void EliminarColumna(Column c)
        {
            if (arbolRegistro.Columns.Contains(c))
                arbolRegistro.Columns.Remove(c);
        }
        /// <summary>
        /// colFuente and colFactorEstres go in both modes. Macro mode keeps the anthropometric
        /// columns and drops the pregnancy, lactation and inadequacy columns. Micro mode drops the
        /// anthropometric columns instead.
        /// </summary>
        private void ConfigColumns(bool esMacro)
        {
            EliminarColumna(colFuente);
            EliminarColumna(colFactorEstres);

            if (esMacro)
            {
                EliminarColumna(colEsGestante);
                EliminarColumna(colEsLactante);
                EliminarColumna(colInadecuacionObjetivo);
                AgregarColumnasMacroNutrientes();
            }
            else
            {
                EliminarColumna(colPeso);
                EliminarColumna(colTalla);
                EliminarColumna(colActividadFisica);
                EliminarColumna(colIMC);
                EliminarColumna(colTMB);
                EliminarColumna(colGestacionT);
                EliminarColumna(colGestacionA);
                EliminarColumna(colLactPeriodo);
                EliminarColumna(colLactEstado);
                EliminarColumna(colMenorF);
                EliminarColumna(colFuente);
                EliminarColumna(colIMCObjetivo);
                EliminarColumna(colFactorEstres);
                AgregarColumnasMicroNutrientes();
            }
        }

        public void SetDatos(GrupoGlobal g, bool esTrabajoConDatos = false)
        {

            // se carga los datos del grupo global
            EsGrupos = true;
            EsMacro = g.EsMacro;
            Grupo = g;
            // se agregan las columnas de macronutrientes / micronutrientes dependiedo el tipo de grupo global que se carga
            ConfigColumns(g.EsMacro);

            EliminarColumna(colEdad);
            EliminarColumna(colFactorEstres);
            // In macro mode ConfigColumns has already removed this column, so the flag only
            // matters for micronutrient groups.
            colInadecuacionObjetivo.Active = esTrabajoConDatos;


            // The data source is set last, so the tree queries cells only once the column set is
            // final.
            arbolRegistro.DataSource = Grupo;
            arbolRegistro.UpdateRows(true);
        }

        /// <summary>
        /// Each column's Active is set to esOcultar, so with the default of true the columns are
        /// made active.
        /// </summary>
        public void Ocultar(List<Column> cols, bool esOcultar = true)
        {
            if (cols != null) cols.ForEach(i => i.Active = esOcultar);
        }

        /// <summary>
        /// With esInfoAntro false only the nutrient columns and colActivo stay. With it true, the
        /// anthropometric columns also stay, but only in macro mode, because ConfigColumns(false)
        /// has already removed them.
        /// </summary>
        public void SetDatos(Antropometria2 a, bool esMacro, bool esInfoAntro = false)
        {
            // se carga los datos del individuo
            Individuo = a;
            

            EsGrupos = false;
            EsMacro = esMacro;
            ConfigColumns(esMacro);

            if (!esInfoAntro)
            {
                EliminarColumna(colNombre);
                EliminarColumna(colEdad);
                EliminarColumna(colPeso);
                EliminarColumna(colTalla);
                EliminarColumna(colActividadFisica);
                EliminarColumna(colIMC);
                EliminarColumna(colTMB);
                EliminarColumna(colGestacionT);
                EliminarColumna(colGestacionA);
                EliminarColumna(colLactPeriodo);
                EliminarColumna(colLactEstado);
                EliminarColumna(colMenorF);
            }
            EliminarColumna(colInadecuacionObjetivo);
            EliminarColumna(colEsGestante);
            EliminarColumna(colEsLactante);

            // colNombre is bound to Genero for Antropometria2 rows, so the caption is renamed to
            // match.
            colNombre.Caption = "Género";
            colNombre.CellEditor = cellEditor1;
            arbolRegistro.DataSource = Individuo;
            arbolRegistro.UpdateRows(true);
        }

        /// <summary>
        /// Only the data object changes; columns, EsGrupos and EsMacro stay as an earlier SetDatos
        /// call left them.
        /// </summary>
        public void SetCurrentObject(Antropometria2 a)
        {
            Individuo = a;
            arbolRegistro.DataSource = Individuo;
            arbolRegistro.UpdateRows(true);
        }

        public List<RecomendacionRIEN> GetRecomendaciones()
        {
            // Keeps only the values, in the dictionary's enumeration order.
            List<RecomendacionRIEN> GetD(Dictionary<int, RecomendacionRIEN> _d)
                 =>  _d.ToList().Select(s => s.Value).ToList();


            if (EsGrupos)
            {
                if (EsMacro) return GetD(GetRecMacro(Grupo.InfoMacro));
                else   return GetD(GetRecMicro(Grupo.InfoMicro));
            }
            else
            {
                if (EsMacro)  return GetD(GetRecMacro(Individuo.InfoMacro));
                else return GetD(Individuo.InfoMicro.Recomendaciones);
            }
        }

        /// <summary>
        /// A calories entry holding im.Energia as its minimum is added first, then every existing
        /// recommendation. Dictionary.Add throws if im.Recomendaciones already has the calories id
        /// as a key.
        /// </summary>
        private Dictionary<int, RecomendacionRIEN> GetRecMacro(InfoMacro im)
        {
            Dictionary<int, RecomendacionRIEN> res = new Dictionary<int, RecomendacionRIEN>();
            int idNutriente = (int)enumMacroNutriente.Calorias;
            res.Add(idNutriente, new RecomendacionRIEN() { IdNutriente = idNutriente, Nombre = enumMacroNutriente.Calorias.ToString(), ValorMinimo = im.Energia });
            im.Recomendaciones.ToList().ForEach(i => { res.Add(i.Key, i.Value); });
            return res;
        }

        private Dictionary<int, RecomendacionRIEN> GetRecMicro(InfoMicro im)
        {
            // si no tengo información de los pasos grises , grafico lo tradicional 
            if (im.InformacionPG.Count == 0 && im.RecomendacionesNoEAR.Count == 0) return im.Recomendaciones;

            // Entries from RecomendacionesNoEAR come first and are followed by one entry per
            // InformacionPG item; an id present in both makes Add throw.
            Dictionary<int, RecomendacionRIEN> res = new Dictionary<int, RecomendacionRIEN>();
            im.RecomendacionesNoEAR.ToList().ForEach(i => { res.Add(i.Key, i.Value);  });

            im.InformacionPG.ForEach((i) =>
            {
                // UL also fills ValorMaximo; ValorMinimo, set to the EAR, ends as ValorObjetivo.
                res.Add(i.IdNutriente, new RecomendacionRIEN()
                {
                    IdNutriente = i.IdNutriente,
                    Nombre = i.Nutriente,
                    EAR = i.EAR,
                    ValorMinimo = i.EAR,
                    UL = i.UL,
                    ValorMaximo = i.UL,
                    ValorObjetivo = i.ValorObjetivo
                });
            });
            return res;
        }

        /// <summary>
        /// Called once per Load; ShowRootRow is set true here, which overrides the designer's
        /// false.
        /// </summary>
        void ConfigurarArbol()
        {
            arbolRegistro.GetCellData += arbolRegistro_GetCellData;
            arbolRegistro.SetCellValue += arbolRegistro_SetCellValue;
            arbolRegistro.GetChildren += arbolRegistro_GetChildren;
            arbolRegistro.GetParent += arbolRegistro_GetParent;
            arbolRegistro.GetRowData += ArbolRegistro_GetRowData;
            arbolRegistro.SelectionChanged += ArbolRegistro_SelectionChanged;
            arbolRegistro.RowOddStyle.BackColor = Color.FromArgb(240, 240, 240);
            arbolRegistro.RowEvenStyle.BorderWidth = 1;
            arbolRegistro.RowOddStyle.BorderWidth = 1;
            arbolRegistro.LineColor = SystemColors.ControlDarkDark;
            arbolRegistro.ShowRootRow = true;
        }

        /// <summary>
        /// Every row is sized to fit its content, so wrapped values are not cut off.
        /// </summary>
        private void ArbolRegistro_GetRowData(object sender, GetRowDataEventArgs e)
        {
            e.RowData.AutoFitHeight = true;
        }

        private void ArbolRegistro_SelectionChanged(object sender, EventArgs e) 
            => OnSelectionChanged?.Invoke( sender, e);

        /// <summary>
        /// Virtual, so a derived control can change the rules. "0" passes unchanged. "12.5" parses
        /// to a non-zero value and passes. "abc" or "0.0" parse to 0, and the old value is kept
        /// unless its text is empty, in which case 0 is returned. A null old value is returned as
        /// null. Parsing follows the current culture.
        /// </summary>
        public virtual object GetNewValueCell(object oldValue, object newValue)
        {
            if (newValue == null) return null;
            if (newValue.ToString() == "0") return newValue;

            decimal val;
            decimal.TryParse(newValue == null ? null :  newValue.ToString(), out val);
            if ( val != 0) return newValue;
            if ((oldValue == null ? null : oldValue.ToString()) != "") return oldValue;
            return 0;
        }

        private void arbolRegistro_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            RowBinding binding = arbolRegistro.GetRowBinding(e.Row);
            
            // Only text typed over a value that is not text goes through the edit rules; checks,
            // lists and names keep the value chosen.
            object nuevoValor = e.NewValue is string && !(e.OldValue is string) ? GetNewValueCell(e.OldValue, e.NewValue) : e.NewValue;
            // Rows with no binding skip the write, but listeners are still notified.
            if (binding != null) binding.SetCellValue(e.Row, e.Column, e.OldValue, nuevoValor);
            OnRegistroModificado?.Invoke(sender, e);

            // Every row is re-queried, so all cells show the object's state after the write.
            arbolRegistro.UpdateRows();
        }

        private void arbolRegistro_GetCellData(object sender, GetCellDataEventArgs e)
        {
            // Unlike SetCellValue, the binding is used without a null check.
            RowBinding binding = arbolRegistro.GetRowBinding(e.Row);
            // The error is set before the binding fills the rest of the cell data.
            e.CellData.Error = Validar(e.Column.Name, e.Row.Item);

            binding.GetCellData(e.Row, e.Column, e.CellData);
            
            if (ReadOnly && e.Column != colActivo && e.Column != colInadecuacionObjetivo)
                e.CellData.Editor = null;

            // Only micronutrient groups keep these columns. For a man's row they become read-only,
            // and the early return is harmless because these columns carry no nutrient Tag.
            if (EsGrupos && !Grupo.EsMacro)
            {
                Antropometria2 obj = e.Row.Item as Antropometria2;
                if (obj != null && obj.Genero == Genero.Hombre)
                    if (e.Column == colEsGestante || e.Column == colEsLactante)
                    {
                        e.CellData.Editor = null;
                        return;
                    }
            }

            if (EsGrupos == false)
            {
                // This runs after the ReadOnly check, so in individual mode the Género cell keeps
                // an editor even when ReadOnly is set.
                if (e.Column == colNombre)
                {
                    e.CellData.TypeConverter = new IxveLin.Converter.EnumConverter2(typeof(Genero));
                    e.CellData.FormatUsingTypeConverter = true;
                    e.CellData.Editor = cellEditor1;
                } 
            }


            // Only the columns added in AgregarColumnasMacroNutrientes and
            // AgregarColumnasMicroNutrientes carry an int Tag; every other column ends here with
            // its bound value.
            object tag = e.Column.Tag;
            int idNutriente;
            if (tag is int)
                idNutriente = (int)tag;
            else return;

            // The nutrient value replaces whatever the binding put into the cell.
            e.CellData.Value =  GetValueNutriente(  e.Row.Item,  idNutriente  );
        }

        private String Validar(String col, Object item)
        {
            // An empty string means no error, so individuals are never flagged.
            if (EsGrupos == false) return "";

            return MacroNutrientesBll3.Validar(Grupo, col, item);
        }
        private string GetValueNutriente(object item, int idNutriente)
        {
            // Items that do not implement IInfoRecomendacion show an empty cell.
            IInfoRecomendacion obj = item as IInfoRecomendacion;
            if(obj != null)
            {
                if (!EsMacro)  return GrupoUtil.GetMicro(obj.InfoMicro, idNutriente);
                else   return GrupoUtil.GetMacro(obj.InfoMacro, idNutriente);
            }

            return "";
        }

        private void arbolRegistro_GetChildren(object sender, GetChildrenEventArgs e)
        {
        
            // A GrupoGlobal lists its Subgrupos and a GrupoEtario2 lists its Antropometrias2; any
            // other item gets no children.
            object obj = e.Row.Item;
            if (obj is GrupoGlobal g) e.Children = g.Subgrupos;

            if (obj is GrupoEtario2 ge) e.Children = ge.Antropometrias2;
        }

        private void arbolRegistro_GetParent(object sender, GetParentEventArgs e)
        {
            // Only GrupoGlobal items report Grupo as their parent; every other item reports null.
            e.Parent = e.Item is GrupoGlobal ? Grupo : null;
        }

        public void UpdateRows(bool _b)
        {
            arbolRegistro.UpdateRows(_b);
        }
        
        #region COLUMNAS PERSONALIZADAS
        /// <summary>
        /// Column names come from the enum's text, so a same-named column from an earlier call is
        /// removed before it is added again. Calories show "(cal)" and the other nutrients "(g)".
        /// The Tag holds the enum value that GetValueNutriente receives.
        /// </summary>
        void AgregarColumnasMacroNutrientes()
        {

            void  Add(enumMacroNutriente _e)
            {
                string un = _e == enumMacroNutriente.Calorias ? "(cal)" : "(g)";

                string nombre = $"{_e}";
                EliminarColumna(nombre);
                Column c = AgregarColumna(nombre, 70);

                string titulo = nombre + " " + un;
                c.Caption = titulo;
                c.Tag = (int)_e;
                c.ToolTip = titulo;

                c.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
                c.MinWidth = 90;
                // GrupoGlobal
                c.Vincular(bindingGrupoGlobal);
                // GrupoEtario
                c.Vincular(bindingGrupoEtario);
                // Antro
                c.Vincular(bindingAntropometria);
            }

            // Without a loaded project no macronutrient columns are added.
            if (Configuracion.Proyecto == null) return;

            Add(enumMacroNutriente.Calorias);
            Add(enumMacroNutriente.Proteinas);
            Add(enumMacroNutriente.Fibra);
            Add(enumMacroNutriente.Azucares);
            
        }

        /// <summary>
        /// Removes the first column whose Name matches; no match does nothing.
        /// </summary>
        private void EliminarColumna(string nombre)
        {
            Column col = null;
            foreach (Column c in arbolRegistro.Columns)
                if (c.Name == nombre)
                {
                    col = c;
                    break;
                }

            if (col != null)
                EliminarColumna(col);
        }

        /// <summary>
        /// Columns are named by Nut and captioned with Nombre, and their Tag holds Id, which is the
        /// key GetValueNutriente passes to GrupoUtil.GetMicro.
        /// </summary>
        void AgregarColumnasMicroNutrientes()
        {
            if (Configuracion.Proyecto == null) return;
            // Read only after the project check, so a missing project adds no columns.
            List<CNutriente> _l =  RIENUtil.ObtenerNutrientesProyecto();

            foreach (CNutriente i in _l)
            {
                String nombre = $"{i.Nut}";

                EliminarColumna(nombre);
                
                Column c = AgregarColumna(nombre, 74);
                c.Caption = i.Nombre;
                c.Tag = i.Id;
                c.ToolTip = i.Nombre;

                c.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;
                c.MinWidth = 90;
                // GrupoGlobal
                c.Vincular(bindingGrupoGlobal);
                // GrupoEtario
                c.Vincular(bindingGrupoEtario);
                // Antro
                c.Vincular(bindingAntropometria);
            }

           
        }


        /// <summary>
        /// Both callers later replace the Manual policy with AutoSize and set a minimum width of
        /// 90, which is larger than the width they pass in.
        /// </summary>
        Column AgregarColumna(string titulo, int ancho, string campo = "", string toolTip = "", bool contextSensitive = false)
        {
            Column c = VirtualTreeUtil.AgregarColumna(titulo, ancho, campo, toolTip, contextSensitive);
            c.AutoSizePolicy = ColumnAutoSizePolicy.Manual;
            arbolRegistro.Columns.Add(c);
            return c;
        }
        #endregion 
    }
}
