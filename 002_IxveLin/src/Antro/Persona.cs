/*
 * Models a person and their body girth measurements, and saves and rebuilds the person together
 * with the tree of check-ups and meal plans attached to them. Perimetros holds six optional
 * girths. Persona holds identity, contact, guardian and institution data and owns child nodes in
 * Nodos: ControlPersona check-ups and CIAPlanAlimentacion meal plans. GuardarPersona and
 * CargarPersona move the person's own values through a CAttribParser. GuardarNodos and CargarNodos
 * write each child to a CMemIni section named prefix_index and rebuild children from each
 * section's className through GetItemArbol. Setting FechaNacimiento pushes an age update to every
 * check-up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BrightIdeasSoftware;
using VelvaTix;
using IxveLin;
using IxveLin.Annotations;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.Editors.DateTimeAdv;
using IniFiles.Net;
using VCLClasses;

namespace IxveLin.Antro
{
    /// <summary>
    /// Each setter stores the value and calls OnPropertyChanged; Cargar assigns the fields directly
    /// instead.
    /// </summary>
    public class Perimetros:  NotifyPropertyChanged
    {
        private decimal? _cefalico;

        private decimal? _braquialMedio;

        private decimal? _brazo;

        private decimal? _carpo;

        private decimal? _cintura;

        private decimal? _piernaPantorrilla;

       

        #region Overrides of NotifyPropertyChanged

        public override event PropertyChangedEventHandler PropertyChanged;

        #endregion

        [DisplayName("Brazo relajado A – O (cm)")]
        public decimal? Brazo
        {
            get => _brazo;
            set
            {
                _brazo = value;
                OnPropertyChanged();
            }
        }

        [DisplayName("Carpo ó muñeca (cm)")]
        public decimal? Carpo
        {
            get => _carpo;
            set
            {
                _carpo = value;
                OnPropertyChanged();
            }
        }

        [DisplayName("Cintura (cm)")]
        public decimal? Cintura
        {
            get => _cintura;
            set
            {
                _cintura = value;
                OnPropertyChanged();
            }
        }

        [DisplayName("Pierna o pantorrilla (cm)")]
        public decimal? PiernaPantorrilla
        {
            get => _piernaPantorrilla;
            set
            {
                _piernaPantorrilla = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Cefalico and BraquialMedio are saved and loaded like the others but are left out of
        /// ToString.
        /// </summary>
        public decimal? Cefalico
        {
            get => _cefalico;
            set
            {
                _cefalico = value;
                OnPropertyChanged();
            }
        }

        public decimal? BraquialMedio
        {
            get => _braquialMedio;
            set
            {
                _braquialMedio = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Joins only Brazo, Carpo, Cintura and PiernaPantorrilla, skipping nulls and formatting
        /// with the current culture. For example, Brazo 25.5, Cintura 70 and the others null give
        /// "25.5;70", and all four null give an empty string.
        /// </summary>
        public override string ToString()
        {
            var lista = new List<string>();
            void Agregar(decimal? v)
            {
                if (v != null) lista.Add(v.ToString());
            }
            Agregar(Brazo);
            Agregar(Carpo);
            Agregar(Cintura);
            Agregar(PiernaPantorrilla);

            if (lista.Count==0) return "";
            return string.Join(";",lista);



        }

        /// <summary>
        /// Keys come from nameof, so renaming a property changes its stored key and values saved
        /// under the old name are no longer found by Cargar.
        /// </summary>
        public void Guardar(CAttribParser parser)
        {
            parser.GuardarProp(Brazo, nameof(Brazo));
            parser.GuardarProp(Carpo, nameof(Carpo));
            parser.GuardarProp(Cintura, nameof(Cintura));
            parser.GuardarProp(PiernaPantorrilla, nameof(PiernaPantorrilla));
            parser.GuardarProp(Cefalico, nameof(Cefalico));
            parser.GuardarProp(BraquialMedio, nameof(BraquialMedio));
        }

        /// <summary>
        /// Assigns the backing fields rather than the properties, so loading raises no
        /// property-change notification.
        /// </summary>
        public void Cargar(CAttribParser parser)
        {
            _brazo = parser.ReadDecimal(nameof(Brazo));
            _carpo = parser.ReadDecimal(nameof(Carpo));
            _cintura = parser.ReadDecimal(nameof(Cintura));
            _piernaPantorrilla = parser.ReadDecimal(nameof(PiernaPantorrilla));
            _cefalico = parser.ReadDecimal(nameof(Cefalico));
            _braquialMedio = parser.ReadDecimal(nameof(BraquialMedio)); 
        }
    }

    /// <summary>
    /// The converter makes a Persona expandable in a property grid. Visitas, Primero and Ultimo
    /// look only at ControlPersona nodes, while EstaVacio and Controles index all nodes.
    /// </summary>
    [TypeConverter(typeof(PersonaConverter))]
    public class Persona : BaseAntropometria, INotifyPropertyChanged
    {
        /// <summary>
        /// These placeholders show through NombreCompleto and Nombre until real names are set or
        /// loaded.
        /// </summary>
        private string _nombres = "- NOMBRES -";
        private string _apellidos = "- APELLIDOS -";
        private DateTime? _fechaNacimiento;
        private string _documento;
        private string _tipoDocumento;
        private Genero _genero = Genero.NoAplica;
        /// <summary>
        /// No property exposes this field; it only travels through GuardarPersona and
        /// CargarPersona.
        /// </summary>
        private string _raza;
        [Browsable(false)]
        public Guid Id = Guid.NewGuid();
        [Browsable(false)]
        public Indexador Visitas;

        public Persona()
        {
            FIndiceImagen = Configuracion.IMG_PERSONA;
            // Visitas keeps a reference to this person rather than a snapshot, so its count and
            // items follow later changes to Nodos.
            Visitas = new Indexador(this);
            
        }
        [Browsable(false)]
        public Persona Original { get; set; }

        /// <summary>
        /// Raised by ActualizarEdad whenever FechaNacimiento is assigned.
        /// </summary>
        public event EventHandler OnActualizarEdad;

        [Browsable(false)]
        public string NombreCompleto => (Nombres + " " + Apellidos).Trim();

        [Category("General")]
        [RefreshProperties(RefreshProperties.All)]
        public string Nombres
        {
            get => _nombres;
            set
            {
                _nombres = value;
                OnPropertyChanged();
            }
        }

        [Category("General")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string Apellidos
        {
            get => _apellidos;
            set
            {
                _apellidos = value;
                OnPropertyChanged();
            }
        }
        [Category("General")]
        [DisplayName("Fecha de nacimiento")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [PropertyDateTimeEditor(eDateTimePickerFormat.Short, true)]
        [Description("Fecha de nacimiento")]
        public DateTime? FechaNacimiento
        {
            get => _fechaNacimiento;
            // No PropertyChanged is raised here. Every assignment, including null or an unchanged
            // date, recomputes ages through ActualizarEdad.
            set
            {
                _fechaNacimiento = value;
                ActualizarEdad();
            }
        }

        [DefaultValue(Genero.NoAplica)]
        [Category("General")]
        public Genero Genero
        {
            get => _genero;
            // The setters of Genero, Documento and TipoDocumento raise no PropertyChanged, unlike
            // those of Nombres and Apellidos.
            set
            {
                
                _genero = value;
            }
        }
        
        [Category("General")]
        public string Documento { get => _documento;
            set
            {
                _documento = value;
            }
        }
        [Category("General")]
        [DisplayName("Tipo de documento")]
        public string TipoDocumento { get => _tipoDocumento;
            set
            {
                _tipoDocumento = value;
            }
        }
        [Category("General")]
        public string Correo { get; set; }
        [Category("General")]
        [DisplayName("Teléfono")]
        public string Telefono { get; set; }

        [Category("General")]
        [DisplayName("Dirección")]
        public string Direccion { get; set; }

        [Category("Acudiente")]
        [DisplayName("Nombre")]
        public string AcudienteNombre { get; set; }
        [Category("Acudiente")]
        [DisplayName("Teléfono")]
        public string AcudienteTelefono { get; set; }
        [Category("Acudiente")]
        [DisplayName("Parentesco")]
        public string AcudienteParentesco { get; set; }

        [Category("Institución")]
        public string IPS { get; set; }

        [Category("Institución")]
        public string EPS { get; set; }

        [Category("Institución")]
        public string Nutricionista { get; set; }

        /// <summary>
        /// The node name is derived from Nombres and Apellidos and has no setter of its own.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(false)]
        public override string Nombre => NombreCompleto;

        #region Implementation of INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion


        [Category("General")]
        public string Estado { get; set; }



        /// <summary>
        /// Check-ups are updated before the event fires, so handlers of OnActualizarEdad see the
        /// recomputed ages.
        /// </summary>
        private void ActualizarEdad()
        {
            foreach (var controlPersona in Nodos.OfType<ControlPersona>())
            {
                controlPersona.ActualizarEdad();
            }

            OnActualizarEdad?.Invoke(this,EventArgs.Empty);
        }

        public Persona Clonar()
        {
            return  MPUtil.CloneObjectSerializable<Persona>(this);
        }


        /// <summary>
        /// The base data is written first. The first six keys are backing-field names with an
        /// underscore, and the rest are property names. CargarPersona reads exactly these keys, so
        /// both lists must change together. Genero is stored as its integer value with 0 as the
        /// default.
        /// </summary>
        public void GuardarPersona(CAttribParser parser)
        {
                base.Guardar(parser);
            parser.GuardarProp(_nombres, nameof(_nombres));
            parser.GuardarProp(_apellidos, nameof(_apellidos));
          
            parser.GuardarProp(_documento, nameof(_documento));
            parser.GuardarProp(_tipoDocumento, nameof(_tipoDocumento));
            parser.GuardarProp(_raza, nameof(_raza));
            parser.GuardarProp(_fechaNacimiento, nameof(_fechaNacimiento));
            parser.GuardarProp((int)_genero, nameof(_genero), 0);
            parser.GuardarProp(IPS, nameof(IPS));
            parser.GuardarProp(EPS, nameof(EPS));
            parser.GuardarProp(Nutricionista, nameof(Nutricionista));
            parser.GuardarProp(Estado, nameof(Estado));
            parser.GuardarProp(Correo, nameof(Correo));

            parser.GuardarProp(Telefono, nameof(Telefono));
            parser.GuardarProp(Direccion, nameof(Direccion));

            parser.GuardarProp(AcudienteNombre, nameof(AcudienteNombre));
            parser.GuardarProp(AcudienteTelefono, nameof(AcudienteTelefono));
            parser.GuardarProp(AcudienteParentesco, nameof(AcudienteParentesco));

            parser.GuardarProp(Ocupacion, nameof(Ocupacion));
        }

        public override  void Guardar(CAttribParser datos,object aux=null)
        {
           
        }
        public override void Cargar(CAttribParser datos, object aux = null)
        {
            
        }
        /// <summary>
        /// Reading through ref into the fields bypasses the setters, so loading neither calls
        /// ActualizarEdad nor raises PropertyChanged. Any property read with ReadString becomes an
        /// empty string when its key is missing.
        /// </summary>
        public  void CargarPersona(CAttribParser parser)
        {
            base.Cargar(parser);
            parser.CargarProp(ref _nombres, nameof(_nombres));
            parser.CargarProp(ref _apellidos, nameof(_apellidos));

            parser.CargarProp(ref _documento, nameof(_documento));
            parser.CargarProp(ref _tipoDocumento, nameof(_tipoDocumento));
            parser.CargarProp(ref _raza, nameof(_raza));
            parser.CargarProp(ref _fechaNacimiento, nameof(_fechaNacimiento));
            // The cast does not validate, so any stored integer becomes a Genero value, and a
            // missing key gives (Genero)0.
            _genero = (Genero)parser.ReadInt(nameof(_genero), 0);
            IPS = parser.ReadString(nameof(IPS), "");
            EPS = parser.ReadString(nameof(EPS), "");
            Nutricionista = parser.ReadString(nameof(Nutricionista), "");
            Estado = parser.ReadString(nameof(Estado), "");
            Correo = parser.ReadString(nameof(Correo), "");
            Telefono = parser.ReadString(nameof(Telefono), "");
            Direccion = parser.ReadString(nameof(Direccion), "");

            AcudienteNombre = parser.ReadString(nameof(AcudienteNombre), "");
            AcudienteTelefono = parser.ReadString(nameof(AcudienteTelefono), "");
            AcudienteParentesco = parser.ReadString(nameof(AcudienteParentesco), "");

            Ocupacion = parser.ReadString(nameof(Ocupacion), "");
        }


        protected override int GetNivel()
        {
            return 0;
        }

        protected override string GetHerencia()
        {
            return Raiz;
        }

        /// <summary>
        /// ActualizarEdad runs after Asociar, so the control is already attached to this person
        /// when it recomputes.
        /// </summary>
        public ControlPersona AgregarControl()
        {
            var control = new ControlPersona();
            Asociar(control);
            control.ActualizarEdad();
            return control;
        }

        /// <summary>
        /// Meal plans count here, so a person holding only a plan is not empty even though Primero
        /// returns null.
        /// </summary>
        [Browsable(false)]
        public bool EstaVacio => Nodos.Count == 0;

        /// <summary>
        /// Returns the first ControlPersona among the nodes, skipping meal plans from AgregarMenu;
        /// null when there is none.
        /// </summary>
        [Browsable(false)]
        public ControlPersona Primero => EstaVacio ? null : Nodos.OfType<ControlPersona>().FirstOrDefault();
        /// <summary>
        /// Same for the last ControlPersona.
        /// </summary>
        [Browsable(false)]
        public ControlPersona Ultimo => EstaVacio ? null : Nodos.OfType<ControlPersona>().LastOrDefault();

        /// <summary>
        /// The plan is attached to this person before it is returned, so the caller can fill it in
        /// place.
        /// </summary>
        public CIAPlanAlimentacion AgregarMenu(string nombre)
        {
            var menu = new CIAPlanAlimentacion() { Nombre = nombre };
            Asociar(menu);
            return menu;
        }

        

        /// <summary>
        /// Maps the className stored in a saved section to a fresh node. The older name
        /// "Antropometria" also yields a ControlPersona. Any other name returns null, and
        /// CargarNodos then skips that section.
        /// </summary>
        public override CIAItemArbol GetItemArbol(string className)
        {
            switch (className)
            {
                case nameof(CIAPlanAlimentacion):
                    return new CIAPlanAlimentacion();
                case nameof(ControlPersona):
                    return new ControlPersona();
                case nameof(MenuAntropometria):
                    return new MenuAntropometria();
                case "Antropometria":
                    return new ControlPersona();
                default:
                    return null;
            }
        }

        /// <summary>
        /// The index counts every node. A meal plan at that position makes the cast throw
        /// InvalidCastException, which is unlike Visitas, where plans are skipped.
        /// </summary>
        public ControlPersona Controles(int index)
        {
            return (ControlPersona) Nodos[index];
        }

     [Browsable(false)]
        public string Ocupacion { get; set; }

        /// <summary>
        /// Rebuilds the children from sections prefix_0, prefix_1 and so on.
        /// Configuracion.EstaCargando is set for the duration of the load.
        /// </summary>
        public void CargarNodos(string elemento, CMemIni mem)
        {
            int i = 0;

        Configuracion.EstaCargando = true;
        try
        {
        string elem;
        CAttribParser parser;
        CIAItemArbol nodo;

        // Stops at the first missing section. With prefix "P", if "P_1" is absent, "P_2" is never
        // read, even if it exists.
        while (mem.SectionExists(elem =elemento+ "_" + (i++)))
            {

                parser = new CAttribParser();
                var valores = mem.ReadSectionNamesAndValues(elem);
                StrUtil.LeerSeccion(parser, valores);

                // The className entry comes from the section's values, so a section without a
                // recognised className adds no node.
                nodo=this.GetItemArbol(parser["className"]);
                if (nodo != null)
                {
                    // The node is attached before its data is read, so it already belongs to this
                    // person while it loads.
                    this.Asociar(nodo);

                if (nodo is CIAPlanAlimentacion plan)
                    {
                        plan.Cargar(parser);
                    }
                    else if(nodo is ControlPersona item)
                {
                        item.CargarControl(parser);
                        // The check-up receives its own section name as the prefix, which mirrors
                        // the call in GuardarNodos.
                        item.CargarNodos(elem, mem);
                    }

                    // Cancelling returns after the current node has been attached and loaded. The
                    // finally block still clears EstaCargando.
                    if (Configuracion.CancelarAbrirProyecto) return;
                    parser = null;
                    (nodo as CIAPlanAlimentacion)?.Recomendaciones.Notificar();
                    // Processes pending window messages between nodes, so the interface keeps
                    // responding while a large file loads.
                    Application.DoEvents();
                }
            }
        }
        finally
        {
            // Runs on normal completion, on cancellation and on an exception alike.
            Configuracion.EstaCargando = false;
        }
        }

       /// <summary>
       /// Numbers sections by position across all nodes, including plans, so the numbering has no
       /// gaps and matches what CargarNodos reads back in order.
       /// </summary>
       public  void GuardarNodos(string elemento, CMemIni mem)
        {
                CAttribParser parser = new CAttribParser();
                int total = Nodos.Count;

                for (int i = 0; i < total; i++)
                {
                    // A single parser is reused, and clearing it keeps one node's values from
                    // leaking into the next section.
                    parser.Clear();
                    string elem = elemento + "_" + i;
                    CIAItemArbol nodo = Nodos[i];
                    if (nodo is CIAPlanAlimentacion item)
                    {
                        item.Guardar(parser);
                    }
                    else if (nodo is ControlPersona control)
                    {
                        control.GuardarControl(parser);
                        // A check-up writes its own child sections under its section name before
                        // its own values are written below.
                        control.GuardarNodos(elem, mem);

                    }
                   
                    // Runs for every node, even when neither branch matched and the parser is
                    // still empty.
                    mem.WriteSectionValues(elem, parser);
                }
            
        }







        /// <summary>
        /// Supplies Persona's properties in a fixed order for an expandable property-grid entry.
        /// </summary>
        public class PersonaConverter : ExpandableObjectConverter
        {
            #region Overrides of ExpandableObjectConverter

            public override bool GetPropertiesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
            {
                // Properties are taken from the Persona type, with the attribute filter from the
                // grid, not from the value's runtime type.
                PropertyDescriptorCollection collection = TypeDescriptor.GetProperties(typeof(Persona), attributes);
                string[] propertyOrder = { "Nombres", "Apellidos", "FechaNacimiento", "Genero", "TipoDocumento", "Documento", "Correo", "Direccion", "Telefono", "EPS", "IPS", "Nutricionista",
                    "AcudienteNombre", "AcudienteTelefono", "AcudienteParentesco"
                };
                // The listed names come first in this order. Other browsable properties, such as
                // Estado, follow in the collection's default order, which is usually alphabetical.
                return collection.Sort(propertyOrder);

            }

            #endregion
        }


        /// <summary>
        /// A read-only indexed view over the person's controls; meal plans among the nodes are
        /// skipped.
        /// </summary>
        public class Indexador
        {
            private Persona _persona;

            public Indexador(Persona persona)
            {
                _persona = persona;
            }

            /// <summary>
            /// Counts the controls only, not the meal plans.
            /// </summary>
            public int Count => _persona.Nodos.OfType<ControlPersona>().Count();

            /// <summary>
            /// The controls are re-enumerated on each access. For example, with Nodos [plan, A, B],
            /// Count is 2 and index 0 gives A. An out-of-range index makes ElementAt throw
            /// ArgumentOutOfRangeException.
            /// </summary>
            public ControlPersona this[int index] => _persona.Nodos.OfType<ControlPersona>().ElementAt(index);
        }
    }
}
