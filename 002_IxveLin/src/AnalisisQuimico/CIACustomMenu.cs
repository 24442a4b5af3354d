/*
 * Defines an abstract menu built around a client container that subclasses supply through
 * GetCliente, together with a food server, recommendations and an adequacy object. Cost, net
 * weight, nutrients and per-group weights are taken from Cliente, while name, description and
 * image come from the menu's own fields. IniciarAdecuacion links Cliente, Adecuacion,
 * Recomendaciones and the adequacy dummy through Cliente and Socio references. Setting
 * UsarRecomendaciones to false removes and unlinks them. SetGuiCliente places the client and two
 * dummy nodes under a tree item. Guardar and Cargar use matching keys for client contents,
 * recommendations, notes, parameters, type, flags and date.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using VelvaTix;
using IxveLin.Basicas;
using IxveLin.ItemArbol;
using IxveLin.Antro;
using VCLClasses;
using IxveLin.Modelos;
using IxveLin.Clases;

namespace IxveLin.AnalisisQuimico
{
    public abstract class CIACustomMenu : CIACustomDummyCQ, INotas, IAdecuacion
    {
        protected CIAServidorAlimentos FAlimentos;
        protected CIAAdecuacion FAdecuacion;
        protected CIARecomendaciones FRecomendaciones;
        /// <summary>
        /// These dummy nodes display the adequacy and recommendations in the tree; their targets
        /// are set in SetGuiCliente.
        /// </summary>
        protected CIADummyCQ DummyAdecuacion;
        protected CIADummyCQ DummyRecomendaciones;
        protected TStrings FNotas;
        protected TStrings FParametros;
        protected object FObjeto;
        private bool _usarRecomendaciones = true;

        [Browsable(false)]
        public string NombreFuente
        {
            get;
        }

        [Browsable(false)]
        public string Codigo
        {
            get;
        }

        [Browsable(false)]
        public decimal Frecuencia
        {
            get;
        }

        [Browsable(false)]
        public bool UsarRecomendaciones
        {
            get { return _usarRecomendaciones; }
            set
            {
                _usarRecomendaciones = value;
                // Turning the flag off removes the recommendations and adequacy and clears their
                // cross-links. Turning it on only sets the flag; the links are rebuilt only by
                // IniciarAdecuacion.
                if (!value)
                {
                    this.Borrar(Recomendaciones);
                    this.Borrar(Adecuacion);
                    Adecuacion.Cliente = null;
                    Adecuacion.Recomendaciones = null;
                    Cliente.Socio = null;
                    Adecuacion.Socio = null;
                }
            }
        }


        [Browsable(false)]
        public CIAServidorAlimentos Alimentos
        {
            get { return FAlimentos; }
        }

        [Browsable(false)]
        public CIAContenedor Cliente
        {
            get { return GetCliente(); }
        }

        [Category("Recomendaciones")]
        [Description("Información antropometrica asociada al menú")]
        [DisplayName("Antropometría")]
        [Browsable(false)]
        public IxveLin.Antro.ControlPersona ControlPersona
        {
            get
            {
                // Returns a value only when the menu sits in an EtapaControl whose own container
                // is a ControlPersona; in every other case the result is null.
                if (this.Contenedor is IxveLin.Antro.EtapaControl)
                    return ((IxveLin.Antro.EtapaControl)this.Contenedor).Contenedor as IxveLin.Antro.ControlPersona;
                else
                    return null;
            }
        }

        [Browsable(false)]
        public CIAItemArbol ItemArbolActual { get; set; }

        [Browsable(false)]
        public CIARecomendaciones Recomendaciones
        {
            get { return FRecomendaciones; }
        }

        [Browsable(false)]
        public CIAAdecuacion Adecuacion
        {
            get { return FAdecuacion; }
        }

        [Browsable(false)]
        public CIAGrupoAlimentos Grupos
        {
            get { return GetGrupos(); }
        }

        private bool _esMinutaPatron;

        [Category("Recomendaciones")]
        [Description("Se utiliza la información de antropometría y objetivos del proyecto")]
        [DisplayName("Usar datos proyecto")]
        [TypeConverter(typeof(SiNoConverter))]
        [Browsable(true)]
        public bool UsarDatosProyecto { get;set; } = true;

        [Category("Características")]
        [DisplayName("Es minuta patrón")]
        [Description("Determina si el menú es una minuta patrón")]
        [TypeConverter(typeof(SiNoConverter))]
        public bool EsMinutaPatron { get { return _esMinutaPatron; } set { _esMinutaPatron = value; Notificar(); } }

        /// <summary>
        /// Defaults to the time the menu object is created.
        /// </summary>
        private System.DateTime _fecha = System.DateTime.Now;
        private string _tipo = "";

        [Category("Características")]
        [DisplayName("Fecha")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Fecha del menú")]
        public DateTime Fecha { get { return _fecha; } set { _fecha = value; } }


        [Browsable(false)]
        public TStrings Notas
        {
            get { return FNotas; }
        }

        [Browsable(false)]
        public object Objeto
        {
            get { return FObjeto; }
            set { FObjeto = value; }
        }

        [Browsable(false)]
        public TStrings Parametros
        {
            get { return FParametros; }
        }

        [Category("Características")]
        [Description("Tipo del menú")]
        [DisplayName("Tipo")]
        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; Notificar(); }
        }

        public CIACustomMenu()
        {
            // The two dummy nodes point back to this menu. Only the recommendations dummy is
            // modifiable, so edits made on its node reach the recommendations while the adequacy
            // node stays read-only.
            FAlimentos = new CIAServidorAlimentos();
            FRecomendaciones = new CIARecomendaciones();
            FAdecuacion = new CIAAdecuacion();
            DummyAdecuacion = new CIADummyCQ() { Menu = this };
            DummyRecomendaciones = new DummyRecomendacion() { Modificable = true, Menu = this };
            // Attaches the recommendations and adequacy objects to the menu before the tree nodes
            // are built.
            Asociar(Recomendaciones);
            Asociar(Adecuacion);
            FNotas = new TStringList();
            FParametros = new TStringList();
        }


        [System.ComponentModel.Browsable(true)]
        public void Probar()
        {

        }

        protected CIAGrupoAlimentos GetGrupos()
        {
            return Alimentos.Grupos;
        }
        #region OVERRIDE

        public virtual void SetGuiCliente(CIAItemArbol item)
        {
            if (item != null)
            {
                // The dummies mirror nothing until this runs with a non-null item.
                DummyAdecuacion.CQ = Adecuacion;
                DummyRecomendaciones.CQ = Recomendaciones;
                item.Nodos.Add(Cliente);
                item.Nodos.Add(DummyRecomendaciones);
                item.Nodos.Add(DummyAdecuacion);
            }
        }
        #endregion

        #region OVERRIDE
        protected override decimal GetCosto()
        {
            // Totals are delegated to the client container.
            return Cliente.Costo;
        }
        protected override decimal GetPesoNeto()
        {
            return Cliente.PesoNeto;
        }
        protected override decimal GetCantNutriente(int index)
        {
            return Cliente.CantNutriente(index);
        }
        protected void IniciarAdecuacion()
        {
            // The adequacy links to the client and recommendations. The client then points to the
            // adequacy, and the adequacy to its dummy node.
            Adecuacion.Cliente = Cliente;
            Adecuacion.Recomendaciones = this.Recomendaciones;
            Cliente.Socio = Adecuacion;
            Adecuacion.Socio = DummyAdecuacion;
        }

        protected override string GetNombre()
        {
            return FNombre;
        }
        protected override string GetDescripcion()
        {
            return FDescripcion;
        }
        protected override CIACQuimica GetCQ()
        {
            return Cliente;
        }
        protected override int GetIndiceImagen()
        {
            return FIndiceImagen;
        }
        protected abstract CIAContenedor GetCliente();
        public override decimal GetPesoNetoGrupo(int grupo)
        {
            return Cliente.GetPesoNetoGrupo(grupo);
        }
        public override void SetPesoCocidoGrupo(int grupo, decimal valor)
        {
            Cliente.SetPesoCocidoGrupo(grupo, valor);
        }
        public override decimal GetPesoBrutoGrupo(int grupo)
        {
            return Cliente.GetPesoBrutoGrupo(grupo);
        }
        public override decimal GetPesoCocidoGrupo(int grupo)
        {
            return Cliente.GetPesoCocidoGrupo(grupo);
        }
        #endregion OVERRIDE

        #region IArchivo
        public override void Guardar(CAttribParser datos, object aux = null)
        {
            base.Guardar(datos, null);
            // The food server is passed so the client can save the foods it references.
            Cliente.GuardarContenedor(datos, Alimentos);
            // Recommendations are saved and loaded only while the flag is on, so loading depends
            // on the flag's current value.
            if (UsarRecomendaciones)
                Recomendaciones.Guardar(datos);
            datos.WriteStrings("Observaciones", Notas);
            datos.WriteStrings("Parametros", Parametros);
            datos["Tipo"] = this.Tipo;
            datos.WriteBool("UsarDatosProyecto", UsarDatosProyecto);
            datos.GuardarProp(_fecha, "_fecha");
            datos.WriteBool("_esMinutaPatron", _esMinutaPatron);
        }

        public override void Cargar(CAttribParser datos, object aux = null)
        {
            base.Cargar(datos, null);
            // Groups and client are emptied before loading so that the new contents do not add to
            // the old ones.
            Grupos.BorrarTodos();
            Cliente.BorrarTodos();
            Cliente.CargarContenedor(datos, Alimentos, true);
            // A cancelled project open stops here, after the client is loaded and before the
            // remaining fields are read.
            if (Configuracion.CancelarAbrirProyecto)
                return;
            if (UsarRecomendaciones)
                Recomendaciones.Cargar(datos);
            datos.ReadStrings("Observaciones", FNotas);
            datos.ReadStrings("Parametros", FParametros);
            Tipo = datos["Tipo"];
            // A missing key reads as false, even though the property starts as true.
            UsarDatosProyecto = datos.ReadBool("UsarDatosProyecto", false);
            datos.CargarProp(ref _fecha, "_fecha");
            _esMinutaPatron = datos.ReadBool("_esMinutaPatron", false);
        }
        public override void CopiarEnTexto(TStringList strCopiar)
        {
            // The header row is tab-separated: description, quantity, then the name of each
            // visible nutrient.
            string strnutrientes = "Descripción\tCantidad\t";
            for (int i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
                if (Configuracion.ConexionAQ.Nutrientes[i].Visible)
                    strnutrientes += Configuracion.ConexionAQ.Nutrientes[i].Nombre + "\t";
            strCopiar.Add(strnutrientes);

            // Sections are written in order: groups, client, recommendations, adequacy.
            Grupos.CopiarEnTexto(strCopiar: strCopiar);
            Cliente.CopiarEnTexto(strCopiar: strCopiar);
            Recomendaciones.CopiarEnTexto(strCopiar: strCopiar);
            Adecuacion.CopiarEnTexto(strCopiar: strCopiar);
        }
        #endregion IArchivo

        public override bool Modificar()
        {
            return base.Modificar();
        }
        public override string ToString()
        {
            // The menu appears under its name in lists and text output.
            return Nombre;
        }
    }
}
