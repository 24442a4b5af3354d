/*
 * Holds nutrient targets for each age group in DatosGrupos and shows them in a virtual tree, with
 * one tab per group. ManArbol reads and writes targets only through the delegates set in the
 * constructor, and each delegate indexes DatosGrupos with IndiceGrupo, which the tab strip updates
 * before the tree is rebuilt. GruposEtarios must be set and CargarRecomendaciones called before
 * the tree asks for values, because that call sizes DatosGrupos, builds the tabs and loads the
 * columns. The import, copy, save and RIEN buttons each change one group's DatosGrupo and then
 * refresh the tree, and GuardarRecomendacionesProyecto copies every group back into the project
 * configuration.
 */
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using Infralution.Controls.VirtualTree;
using TormeRa.ModuloMenuActual.RIEN;
using EvleLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa.Controles
{
    public partial class ucRecomendaciones : UserControl
    {
        /// <summary>
        /// Nutrient indexes that GetObjetivo handles specially: their minimum and maximum can be
        /// derived from the calorie target and the group's AMDR fractions instead of being read as
        /// stored.
        /// </summary>
        const int IdxProteinas = 2;
        const int IdxGrasas = 5;
        const int IdxHidratos = 10;

        /// <summary>
        /// Read through ManArbol, which the constructor creates only outside design time.
        /// </summary>
        [Browsable(false)]
        internal LNutrientes Nutrientes => ManArbol.Nutrientes;
        /// <summary>
        /// Its Count sets how many DatosGrupo entries and tabs exist, so it must be assigned before
        /// CargarRecomendaciones or any button handler runs.
        /// </summary>
        [Browsable(false)]
        internal ListaGrupoEtario GruposEtarios { get; set; }
        [Browsable(false)]
        ObjectRowBinding _recomendacionBinding;
        CellEditor _editorTexto;
        CellEditor _editorUniversal;
        CellEditor _editorDecimal;
        [Browsable(false)]
        ManArbolRecGrupo ManArbol;
        [Browsable(false)]
        internal bool UsarFactorCalidad { get => chkUsarFC.Checked; set => chkUsarFC.Checked = value; }
        /// <summary>
        /// Holds no state of its own and reads and writes nudFC directly. The designer sets no
        /// range for nudFC, so the NumericUpDown default of 0 to 100 applies, and a value outside
        /// it throws ArgumentOutOfRangeException.
        /// </summary>
        [Browsable(false)]
        internal decimal FactorCalidad { get => nudFC.Value; set => nudFC.Value = value; }
        readonly bool _designMode = false;

        public ucRecomendaciones()
        {
            InitializeComponent();

            // Checked after InitializeComponent so that the designer still gets the controls, but
            // never gets the tree manager.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

            if (_designMode) return;

            // Every Get/Set delegate given here works on DatosGrupos[IndiceGrupo], so the tree
            // always edits the group of the selected tab.
            ManArbol = new ManArbolRecGrupo
            {
                HabilitarDragAndDrop = false,
                Arbol = arbolRecomendaciones,
                OnActualizarItemArbol = OnActualizarItemArbol,
                GetObjetivo = GetObjetivoFunc,
                SetObjetivo = SetObjetivoFunc,
                GetAmdr = GetAdecuacionAmdr,
                SetAmdr = SetAdecuacionAmdr
            };
        }

        /// <summary>
        /// Makes the SuperTabItem tabs match the groups by position, renaming tabs that exist and
        /// inserting tabs that are missing. The button items in the strip are not SuperTabItems, so
        /// they are never counted, removed or renamed. For example, with only the designer's
        /// "Normal" tab and three groups, tab 0 is renamed and new tabs are inserted at 1 and 2.
        /// </summary>
        void CargarPestañasGrupos()
        {
            ListaGrupoEtario grupos = GruposEtarios;

            SuperTabItem[] tabpages = stripGrupos.Tabs.OfType<SuperTabItem>().ToArray();
            int cantgrupos = grupos.Count;

            int cantpestañas = tabpages.Count();

            if (cantpestañas > cantgrupos)
            {
                // Extra tabs are removed from the front of the array, so five tabs and three
                // groups lose tabs 0 and 1, and the other three are then renamed.
                for (int i = 0; i < cantpestañas - cantgrupos; i++)
                    stripGrupos.Tabs.Remove(tabpages[i]);
                // After removal the selection may have shifted, so IndiceGrupo is set to it again.
                if (stripGrupos.SelectedTabIndex >= 0)
                    IndiceGrupo = stripGrupos.SelectedTabIndex;
            }

            tabpages = stripGrupos.Tabs.OfType<SuperTabItem>().ToArray();
            cantpestañas = tabpages.Count();
            for (int i = 0; i < cantgrupos; i++)
            {

                if (cantpestañas <= i)
                {
                    SuperTabItem newpg = new SuperTabItem
                    {
                        Text = grupos[i].ToString(),
                        PredefinedColor = eTabItemColor.Default,
                    };
                    stripGrupos.Tabs.Insert(i, newpg);
                }
                else
                    tabpages[i].Text = grupos[i].ToString();
            }
        }

        /// <summary>
        /// Resizes DatosGrupos to the group count, keeping existing entries by position and putting
        /// a new DatosGrupo wherever an entry is missing or null. For example, two old entries and
        /// four groups keep entries 0 and 1 and create 2 and 3, while four old entries and two
        /// groups drop entries 2 and 3.
        /// </summary>
        public void ConstruirRecomedacionesGrupo()
        {
            var cantgrupos = GruposEtarios.Count;
            DatosGrupo[] grupos = new DatosGrupo[cantgrupos];
            for (int i = 0; i < cantgrupos; i++)
            {
                if (DatosGrupos?.Length > i && DatosGrupos?[i] != null)
                    grupos[i] = DatosGrupos[i];
                else
                    grupos[i] = new DatosGrupo();
            }
            DatosGrupos = grupos;
        }
        [Browsable(false)]
        internal DatosGrupo[] DatosGrupos;
        [Browsable(false)]
        int IndiceGrupo;

        private Objetivo GetObjetivoFunc(int indice)
        {
            return DatosGrupos[IndiceGrupo].GetObjetivo(indice);
        }

        private void SetObjetivoFunc(int nut, Objetivo objetivo)
        {
            DatosGrupos[IndiceGrupo].Objetivos[nut] = objetivo;
        }

        /// <summary>
        /// Min and Max go through GetObjetivo, so for protein, fat and carbohydrate they return the
        /// derived AMDR values, not the stored ones.
        /// </summary>
        decimal GetRecomendacionMaxFunc(int indice)
        {
            return CantNutrienteMax(this.IndiceGrupo, indice);
        }
        decimal GetRecomendacionMinFunc(int indice)
        {
            return CantNutriente(this.IndiceGrupo, indice);
        }
        private decimal? GetAdecuacionAmdr(int nut, int pos)
        {
            return DatosGrupos[IndiceGrupo].GetAmdr(nut, pos);
        }

        void SetRecomendacionMaxAction(int indice, decimal valor)
        {
            SetCantidadNutrienteMax(this.IndiceGrupo, indice, valor);
        }
        void SetRecomendacionMinAction(int indice, decimal valor)
        {
            SetCantidadNutriente(this.IndiceGrupo, indice, valor);
        }

        private void SetAdecuacionAmdr(int nut, int pos, decimal? valor)
        {
            DatosGrupos[IndiceGrupo].SetAmdr(nut, pos, valor);
        }
        /// <summary>
        /// TryGetValue gives the default Objetivo when the key is absent, and the modified value is
        /// then written back under index.
        /// </summary>
        public void SetCantidadNutriente(int grupo, int index, decimal valor)
        {
            DatosGrupos[grupo].Objetivos.TryGetValue(index, out var objetivo);
            objetivo.Minimo = valor;
            DatosGrupos[grupo].Objetivos[index] = objetivo;
        }
        public void SetCantidadNutrienteMax(int grupo, int index, decimal valor)
        {
            DatosGrupos[grupo].Objetivos.TryGetValue(index, out var objetivo);
            objetivo.Maximo = valor;
            DatosGrupos[grupo].Objetivos[index] = objetivo;
        }

        /// <summary>
        /// Returns the stored target, or a new Objetivo when DatosGrupos is not yet built. For the
        /// three AMDR nutrients, each bound whose fraction is set is replaced by calories times the
        /// fraction divided by energy per gram: 4 for protein and carbohydrate, 9 for fat. For
        /// example, calorie minimum 2000 and AmdrProteinas.Minimo 0.1 give 2000 × 0.1 / 4 = 50
        /// before rounding. A null fraction leaves that bound as stored.
        /// </summary>
        private Objetivo GetObjetivo(int grupo, int nut)
        {
            if (DatosGrupos == null)
                return new Objetivo();

            var objetivo = DatosGrupos[grupo];
            objetivo.Objetivos.TryGetValue(nut, out var objetivos);
            switch (nut)
            {
                case IdxProteinas:
                    var calorias = this.Objetivo(grupo, LNutrientes.nut_calorias);
                    if (objetivo.AmdrProteinas.Minimo != null)
                        objetivos.Minimo = MathUtil.RedondearDecimal(calorias.Minimo * objetivo.AmdrProteinas.Minimo.Value / 4);
                    if (objetivo.AmdrProteinas.Maximo != null)
                        objetivos.Maximo = MathUtil.RedondearDecimal(calorias.Maximo * objetivo.AmdrProteinas.Maximo.Value / 4);
                    break;
                case IdxGrasas:
                    var calorias2 = this.Objetivo(grupo, LNutrientes.nut_calorias);
                    if (objetivo.AmdrGrasas.Minimo != null)
                        objetivos.Minimo = MathUtil.RedondearDecimal(calorias2.Minimo * objetivo.AmdrGrasas.Minimo.Value / 9);
                    if (objetivo.AmdrGrasas.Maximo != null)
                        objetivos.Maximo = MathUtil.RedondearDecimal(calorias2.Maximo * objetivo.AmdrGrasas.Maximo.Value / 9);
                    break;

                case IdxHidratos:
                    var calorias3 = this.Objetivo(grupo, LNutrientes.nut_calorias);
                    if (objetivo.AmdrCho.Minimo != null)
                        objetivos.Minimo = MathUtil.RedondearDecimal(calorias3.Minimo * objetivo.AmdrCho.Minimo.Value / 4);
                    if (objetivo.AmdrCho.Maximo != null)
                        objetivos.Maximo = MathUtil.RedondearDecimal(calorias3.Maximo * objetivo.AmdrCho.Maximo.Value / 4);
                    break;
            }
            return objetivos;
        }

        /// <summary>
        /// Raw stored value with no AMDR derivation, or the default Objetivo when the nutrient has
        /// no entry; GetObjetivo uses it for the calorie target.
        /// </summary>
        private Objetivo Objetivo(int grupo, int nut)
        {
            DatosGrupos[grupo].Objetivos.TryGetValue(nut, out var objetivo);
            return objetivo;
        }

        public decimal CantNutriente(int grupo, int index)
        {
            return this.GetObjetivo(grupo, index).Minimo;
        }

        public decimal CantNutrienteMax(int grupo, int index)
        {
            return this.GetObjetivo(grupo, index).Maximo;
        }

        /// <summary>
        /// The order matters: the array is sized first so the copy has targets, the tabs are built
        /// from the groups, and then the columns are reloaded and the rows repainted. Incoming data
        /// is copied by position and stops at the shorter of the two lengths, so with three groups
        /// and two incoming entries, group 2 keeps what it held before.
        /// </summary>
        public void CargarRecomendaciones(DatosGrupo[] objetivoGrupos, LNutrientes _nutrientes = null)
        {
            ConstruirRecomedacionesGrupo();
            if (objetivoGrupos != null)
            {
                for (int i = GruposEtarios.Count, l = 0; l < i; l++)
                {
                    if (l == objetivoGrupos.Count())
                        break;
                    DatosGrupos[l].Copiar(objetivoGrupos[l]);
                }
            }
            this.CargarPestañasGrupos();
            ManArbol.RecargarColumnas2(_nutrientes);
            ActualizarInformacion();
            // Copying between groups needs at least two groups.
            btnCopiar.Enabled = GruposEtarios.Count > 1;
        }

        /// <summary>
        /// Also bound to btnCopiarRec. The dialog's indices refer to positions in the name list
        /// built from GruposEtarios, which matches the order of DatosGrupos.
        /// </summary>
        private void btnCopiar_Click(object sender, EventArgs e)
        {
            using (var form = new DlgCopiarRecomendacionesA
            {
                Grupos = GruposEtarios.Select(g => g.Nombre).ToList()
            })
            {
                if (form.MostrarDialogo() != DialogResult.OK)
                    return;
                DatosGrupos[form.GrupoDestino].Copiar(DatosGrupos[form.GrupoOrigen]);
                ActualizarInformacion();
            }
        }

        private void ActualizarInformacion()
        {
            this.arbolRecomendaciones.UpdateRows(true);
        }

        private void btnImportar_Click(object sender, EventArgs e)
        {
            using (var frm = new TFormImportarRecomendaciones
            {
                Grupos = GruposEtarios.Select(g => g.Nombre).ToList()
            })
            {
                if (frm.MostrarDialogo() != DialogResult.OK)
                    return;
                ImportarRecomendaciones(frm.GrupoEtario, frm.EsAgregar, frm.Recomendaciones);
            }
        }

        private void ImportarMisRec_Click(object sender, EventArgs e)
        {
            using (var frm = new FormImportarMisRecomendaciones
            {
                Grupos = GruposEtarios.Select(g => g.Nombre).ToList()
            })
            {
                if (frm.MostrarDialogo() != DialogResult.OK)
                    return;
                ImportarRecomendaciones(frm.GrupoEtario, frm.EsAgregar, frm.Recomendaciones);
            }
        }

        /// <summary>
        /// Does nothing when there are no recommendations. In add mode an existing nutrient is
        /// combined with the imported one through Objetivo's + operator, and a new nutrient is
        /// added. Otherwise the group's targets are replaced by a new dictionary, so the caller's
        /// dictionary object is not kept.
        /// </summary>
        void ImportarRecomendaciones(int grupo, bool esAgregar, Dictionary<int, Objetivo> recomendaciones)
        {
            if (recomendaciones == null || recomendaciones.Count == 0)
                return;
            DatosGrupo _Recomendaciones = DatosGrupos[grupo];
            if (esAgregar)
                recomendaciones.ToList().ForEach(i =>
                {
                    if (_Recomendaciones.Objetivos.ContainsKey(i.Key))
                        _Recomendaciones.Objetivos[i.Key]+=i.Value;
                    else
                        _Recomendaciones.Objetivos.Add(i.Key, i.Value);
                });
            else
                _Recomendaciones.Objetivos = recomendaciones.ToDictionary(x => x.Key, x => x.Value);
            DatosGrupos[grupo] = _Recomendaciones;
            arbolRecomendaciones.UpdateRows(true);
        }

        /// <summary>
        /// Loads the saved list from the per-user XML file, or starts an empty list, then appends
        /// the chosen group's targets under the given name and writes the whole list back.
        /// Cancelling returns before anything is written. A name that already exists is appended as
        /// another entry, since nothing here checks for it.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            string FileName = MPUtil.ArchivoLocalUser("Recomendaciones.xml");
            var configRecomendaciones = MPUtil.DeSerializeObject<List<ConfigRecomendaciones>>(FileName) ?? new List<ConfigRecomendaciones>();
            DlgGuardarRecomendacion frm = new DlgGuardarRecomendacion
            {
                Recomendaciones = configRecomendaciones,
                Grupos = GruposEtarios.Select(g => g.Nombre).ToList()
            };
            using (frm)
            {
                if (frm.MostrarDialogo() != DialogResult.OK)
                    return;
                configRecomendaciones.Add(new ConfigRecomendaciones
                {
                    Nombre = frm.Nombre,
                    Recomendaciones = DatosGrupos[frm.GrupoEtario].Objetivos
                        .Select(s => new KeyValueRecomendacion<int, Objetivo>(s.Key, s.Value)).ToList(),
                });

            }
            MPUtil.SerializeObject(configRecomendaciones, FileName);
        }

        private void chkUsarFC_CheckedChanged(object sender, EventArgs e)
        {
            nudFC.Enabled = chkUsarFC.Checked;
        }

        /// <summary>
        /// The target group is the selected tab, read before the wizard opens, and the import
        /// always replaces that group's targets.
        /// </summary>
        private void btnImportarRIEN_Click(object sender, EventArgs e)
        {
            int index = stripGrupos.SelectedTabIndex;
            using (WizardImportarRIEN wizard = new WizardImportarRIEN
            {
                Grupos = this.GruposEtarios.Select(g => g.Nombre).ToList(),
                GrupoRecomendaciones = new GrupoRecomendaciones(),
            })
            {
                if (wizard.MostrarDialogo() != DialogResult.OK)
                    return;
                ImportarRecomendaciones(index, false, wizard.Recomendaciones);
            }
        }

        private void btnImportarRIENIndividuo_Click(object sender, EventArgs e)
        {
            int index = stripGrupos.SelectedTabIndex;
            using (FormImpRecomendacionesRIEN dlg = new FormImpRecomendacionesRIEN
            {
                Grupos = this.GruposEtarios.Select(g => g.Nombre).ToList(),
                GrupoEtario2 = index,
            })
            {
                if (dlg.MostrarDialogo() != DialogResult.OK)
                    return;
                ImportarRecomendaciones(index, false, dlg.Recomendaciones);
            }
        }

        private void btnEvaluacionGrupo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ManArbol does not exist at design time, so the handler returns before using it.
        /// </summary>
        private void ucRecomendaciones_Load(object sender, EventArgs e)
        {
            if (_designMode)
                return;

            this.ManArbol.SetHideSelection(false);
        }

        /// <summary>
        /// Any change to a tree item rebuilds the whole tree, so derived AMDR values that depend on
        /// calories are shown again.
        /// </summary>
        void OnActualizarItemArbol(CIAItemArbol itemarbol, string propiedad, bool escambiovalor)
        {
            ManArbol?.RebuildAll(true);
        }

        /// <summary>
        /// Copies by position up to the project's group count, so DatosGrupos must have at least
        /// that many entries. The quality-factor settings are saved with the groups.
        /// </summary>
        public void GuardarRecomendacionesProyecto()
        {
            for (int i = Configuracion.Proyecto.GruposEtarios.Count, l = 0; l < i; l++)
                Configuracion.Proyecto.DatosGrupos[l].Copiar(DatosGrupos[l]);
            Configuracion.Proyecto.UsarFactorCalidad = UsarFactorCalidad;
            Configuracion.Proyecto.FactorCalidad = FactorCalidad;
        }

        /// <summary>
        /// Cancels the open cell edit before IndiceGrupo changes, because the Set delegates would
        /// otherwise store that pending value into the newly selected group.
        /// </summary>
        private void StripGrupos_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            arbolRecomendaciones.AbandonEdit();
            IndiceGrupo = stripGrupos.SelectedTabIndex;
            ManArbol?.RebuildAll(true);
        }

        /// <summary>
        /// Null when the selected group has no DatosGrupo entry.
        /// </summary>
        public IxveLin.Antro.Control.InfoAntroRIEN ConsultaRIEN
        {
            get
            {
                return DatosGrupos[IndiceGrupo]?.ConsultaRIEN;
            }
        }

        /// <summary>
        /// The wizard gets a separate group list filled by Copiar, plus the current data. On OK,
        /// the result is taken from the wizard's final IndiceGrupoActual, which may differ from the
        /// tab that opened it, and its RIEN query info is copied as well before the tree is
        /// rebuilt.
        /// </summary>
        private void btnConsultarRien_Click(object sender, EventArgs e)
        {
            int index = stripGrupos.SelectedTabIndex;
            var gruposRIEN = new ListaGrupoEtario();
            gruposRIEN.Copiar(GruposEtarios);
            using (FormRIEN4 wizard = new FormRIEN4
            {
                EsGrupos = true,
                DatosGruposAnt = DatosGrupos,
                GruposEtarios = gruposRIEN,
                IndiceGrupoActual = index
            })
            {
                if (wizard.MostrarDialogo() != DialogResult.OK)
                    return;
                DatosGrupos[wizard.IndiceGrupoActual].Copiar(wizard.DatosGrupos[wizard.IndiceGrupoActual]);
                DatosGrupos[wizard.IndiceGrupoActual].ConsultaRIEN.Copiar(wizard.InfoConsulta);
                ManArbol?.RebuildAll(true);
            }
        }
    }
}
