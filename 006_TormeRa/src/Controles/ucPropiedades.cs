using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using IxveLin.ItemArbol;

namespace TormeRa.Controles
{
    /// <summary>
    /// Inspector de propiedades del elemento (o de los elementos) seleccionado. Los cambios hechos
    /// en la grilla se avisan con OnActualizarItemArbol u OnActualizarListadoItemArbol.
    /// </summary>
    public class ucPropiedades : UserControl
    {
        /// <summary>
        /// Categorías de propiedades que muestra la grilla.
        /// </summary>
        public enum FiltroTab
        {
            Todas,
            Medidas
        }

        private static readonly string[] CategoriasMedidas = { "Medidas", "Diámetros", "Perímetros", "Pliegues" };

        private CIAItemArbol _itemArbol;
        private List<CIAItemArbol> _listadoItemArbol;
        private bool _grillaActiva = true;
        private FiltroTab _filtro = FiltroTab.Todas;

        public AdvPropertyGrid GrillaPropiedades { get; }

        public ToolStrip navCategorias;

        public ActualizarItemArbolDelegate OnActualizarItemArbol { get; set; }

        public ActualizarListadoItemArbolDelegate OnActualizarListadoItemArbol { get; set; }

        /// <summary>
        /// Se llama cada vez que cambia el elemento mostrado.
        /// </summary>
        public Action OnCambioItem { get; set; }

        /// <summary>
        /// Un objeto temporal (la copia que edita un diálogo) no pertenece al proyecto: no se
        /// sincroniza con su contenedor; sus cambios solo se avisan a quien lo edita.
        /// </summary>
        public bool EsObjectoTemporal { get; set; }

        /// <summary>
        /// Mientras es false la grilla no sigue la selección; al volver a true muestra la actual.
        /// </summary>
        public bool GrillaPropiedadesActiva
        {
            get => _grillaActiva;
            set
            {
                _grillaActiva = value;
                if (value) Mostrar();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CIAItemArbol ItemArbol
        {
            get => _itemArbol;
            set
            {
                _itemArbol = value;
                _listadoItemArbol = null;
                Mostrar();
                OnCambioItem?.Invoke();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<CIAItemArbol> ListadoItemArbol
        {
            get => _listadoItemArbol;
            set
            {
                _listadoItemArbol = value;
                _itemArbol = null;
                Mostrar();
                OnCambioItem?.Invoke();
            }
        }

        public ucPropiedades()
        {
            GrillaPropiedades = new AdvPropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
            GrillaPropiedades.PropertyValueChanged += GrillaPropiedades_PropertyValueChanged;
            navCategorias = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            navCategorias.Items.Add(new ToolStripButton("Todas", null, (s, e) => FiltrarPropiedades(FiltroTab.Todas)));
            navCategorias.Items.Add(new ToolStripButton("Medidas", null, (s, e) => FiltrarPropiedades(FiltroTab.Medidas)));
            Controls.Add(GrillaPropiedades);
            Controls.Add(navCategorias);
        }

        public void FiltrarPropiedades(FiltroTab filtro)
        {
            _filtro = filtro;
            Mostrar();
        }

        private void Mostrar()
        {
            if (!_grillaActiva) return;

            if (_listadoItemArbol != null && _listadoItemArbol.Count > 1)
            {
                GrillaPropiedades.SelectedObject = null;
                GrillaPropiedades.SelectedObjects = _listadoItemArbol.Cast<object>().ToArray();
                return;
            }

            var item = _itemArbol ?? _listadoItemArbol?.FirstOrDefault();
            // Con el filtro de medidas se ocultan las propiedades de las demás categorías.
            GrillaPropiedades.IgnoredProperties = item == null || _filtro == FiltroTab.Todas
                ? new string[0]
                : TypeDescriptor.GetProperties(item).Cast<PropertyDescriptor>()
                    .Where(p => !CategoriasMedidas.Contains(p.Category)).Select(p => p.Name).ToArray();
            GrillaPropiedades.SelectedObject = item;
        }

        private void GrillaPropiedades_PropertyValueChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_listadoItemArbol != null && _listadoItemArbol.Count > 1)
            {
                OnActualizarListadoItemArbol?.Invoke(_listadoItemArbol, true);
                return;
            }

            var item = _itemArbol ?? _listadoItemArbol?.FirstOrDefault();
            if (item == null) return;
            if (!EsObjectoTemporal) item.SincronizarItem();
            OnActualizarItemArbol?.Invoke(item, e.PropertyName, true);
        }
    }
}
