/*
 * Keeps a tree item's summary and description text, and writes them to or reads them from a
 * CAttribParser under keys built from the runtime type name. Derived classes add their own control
 * persistence through GuardarControl and CargarControl, and raise change notices through
 * OnPropertyChanged.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using VelvaTix;
using IxveLin.Annotations;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;

namespace IxveLin.Antro.Control
{
    public abstract class ModuloAntro : CIAItemArbol, INotifyPropertyChanged
    {
        //----------------------------------//
        #region Hereda de de CIAItemArbol

        protected void GuardarResumen(CAttribParser parser)
        {
            // A null or empty summary writes no key at all. Keys depend on the concrete subclass,
            // so a class named Foo uses "Foo" and "Foo-Descripcion".
            if (!string.IsNullOrEmpty(Resumen))
               parser[GetType().Name] = StrUtil.SinEnter(Resumen);

            if (!string.IsNullOrEmpty(Descripcion))
                parser[GetType().Name + "-Descripcion"] = StrUtil.SinEnter(Descripcion);
        }

        protected void CargarResumen(CAttribParser parser)
        {
            Resumen = StrUtil.ConEnter(parser[GetType().Name]);
            // The description is assigned to the FDescripcion field, not through a property.
            FDescripcion = StrUtil.ConEnter(parser[GetType().Name + "-Descripcion"]);
        }

        #endregion Hereda de de CIAItemArbol

        //----------------------------------//

        public ModuloAntro()

        {
            FIndiceImagen = Configuracion.IMG_ANOTACION;
        }
        //----------------------------------//

        #region Interfaz propiedades

        [Category("General")]
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string Resumen { get; set; }

        /// <summary>
        /// Hidden from the property grid; the override only passes the base value through.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public override string Nombre
        {
            get
            {
                return base.Nombre;
            }
        }
        #endregion Propiedades

        //======================//

        public abstract void GuardarControl(CAttribParser parser);
        public abstract void CargarControl(CAttribParser parser);

        /// <summary>
        /// Propiedad que se actualiza cada vez que un control ModuloAntro cambia una de sus propiedades
        /// </summary>

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // With no subscribers, the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;
    }
}
