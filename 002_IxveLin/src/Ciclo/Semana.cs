using System;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Modelos;
using VelvaTix;
using System.ComponentModel;
using IxveLin.ItemArbol;
using IniFiles.Net;
using System.Windows.Forms;
using VCLClasses;
using System.Collections.Specialized;

namespace IxveLin.Ciclo
{
    /// <summary>
    /// Es la raíz que contiene todos los planes de alimentación de la semana, y calcula todo lo necesario
    /// </summary>
    public class Semana : CIAContenedorDieta, IAdecuacion, INotas, IFecha
    {
        #region Campos
        protected CIAAdecuacion FAdecuacion;
        protected TStrings FNotas;
        protected CIARecomendaciones FRecomendaciones;
        /// <summary>
        /// Notas o comentarios sobre la construcción de la dieta
        /// </summary>
        [Browsable(false)]
        public TStrings Notas
        {
            get { return FNotas; }
        }
        #endregion

        #region Propiedades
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

        public CIAContenedor Cliente
        {
            get { return this; }
        }

        private bool _usarRecomendaciones = true;

        [Browsable(false)]
        public bool UsarRecomendaciones
        {
            get { return _usarRecomendaciones; }
            set
            {
                _usarRecomendaciones = value;
                // Turning recommendations off clears recommendations and adequacy and unlinks
                // adequacy and the Socio chain. Setting the flag back to true restores none of
                // these links.
                if (!value)
                {
                    Borrar(Recomendaciones);
                    Borrar(Adecuacion);
                    Adecuacion.Cliente = null;
                    Adecuacion.Recomendaciones = null;
                    Cliente.Socio = null;
                    Adecuacion.Socio = null;
                }
            }
        }
        /// <summary>
        /// Presenta el control-persona de esta semana
        /// </summary>
        [Browsable(false)]
        public ControlPersona ControlPersona
        {
            // Always null for a week.
            get { return null; }
        }

        /// <summary>
        /// Defaults to the creation time until Cargar reads "_fecha".
        /// </summary>
        private DateTime _fecha = DateTime.Now;

        [Category("Características")]
        [DisplayName("Fecha")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Description("Fecha de la semana")]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }
        #endregion

        #region Construcción
        public Semana()
        {
            FIndiceImagen = Configuracion.IMG_SEMANA; // Imagen para el menú
            FPromedio = true;
            FRecomendaciones = new CIARecomendaciones();
            FAdecuacion = new CIAAdecuacion();
            Adecuacion.Cliente = this;
            Adecuacion.Recomendaciones = Recomendaciones;
            Socio = Adecuacion; // Para ser notificados por el menú
            FNotas = new TStringList();
        }
        #endregion

        #region Agregar Objetos

        public CIAPlanAlimentacion AgregarPlanAlimentacion(string nombre)
        {
            CIAPlanAlimentacion menu = new CIAPlanAlimentacion()
            { Nombre = nombre };
            return AgregarPlanAlimentacion(menu);
        }

        public CIAPlanAlimentacion AgregarPlanAlimentacion(CIAPlanAlimentacion menu)
        {
            Asociar(menu);
            return menu;
        }

        #endregion

        public override CIAItemArbol GetItemArbol(string className)
        {
            if (className == "CIAPlanAlimentacion")
                return new CIAPlanAlimentacion();
            return null;
        }

        public void CargarNodos(string elemento, CMemIni mem)
        {
            int i = 0;
            Configuracion.EstaCargando = true;
            string React;
            // Reads elemento_0, elemento_1 and so on until the first missing index, so a gap in
            // numbering ends the load.
            while (mem.SectionExists(React = String.Format("{0}_{1}", elemento, i++)))
            {
                CAttribParser ap = new CAttribParser();
                NameValueCollection nv = mem.ReadSectionNamesAndValues(React);
                StrUtil.LeerSeccion(ap, nv);
                // Una vez para indicar parámetros de la otra sección, los otros métodos cargar y guardar usarán datos del parser externo
                StrUtil.LeerSeccion(ap, nv);
                // An unknown className yields null; that section is skipped but the index keeps
                // counting.
                CIAItemArbol menu = GetItemArbol(ap["className"]);
                // Si el nodo NO puede ser reconocido, entonces se omite
                if (menu != null)
                {
                    Asociar(menu); // es requerido antes de cargar el menú, ya que en mcargar el platillo necesita acceder a la sección de hijos de la semana
                    if (menu is CIAPlanAlimentacion)
                        menu.Cargar(ap);
                    if (Configuracion.CancelarAbrirProyecto)
                        return;
                    // Liberar la memoria
                    ap = null;
                    (menu as CIAPlanAlimentacion)?.Recomendaciones.Notificar();
                    // Pumps pending window messages between plans while a long project loads.
                    Application.DoEvents();
                }
            }
            Configuracion.EstaCargando = false;
        }

        // Guarda todos los planes, cada uno en una sección llamada elemento_xx, en la que xx representa su indice
        //
        public void GuardarNodos(string elemento, CMemIni mem)
        {
            CAttribParser ap = new CAttribParser();
            // Every node gets a section at its own index, even a non-plan one, which is written
            // with the parser left empty. This keeps indices contiguous for CargarNodos. Clear
            // stops values carrying over between sections.
            for (int i = Nodos.Count, I = 0; I < i; I++)
            {
                ap.Clear();
                string React = String.Format("{0}_{1}", elemento, I);
                CIAItemArbol item = Nodos[I]; // Solo se guardan los planes, no los promedios
                if (item is CIAPlanAlimentacion)
                    item.Guardar(ap);
                mem.WriteSectionValues(React, ap);
            }
        }

        public void GuardarSemana(CAttribParser parser)
        {
            Guardar(parser);
        }

        public override void Guardar(CAttribParser datos, object aux = null)
        {
            // Key names must match Cargar. Recommendations are written only when
            // UsarRecomendaciones is true, and Cargar reads them under the same flag, so it must
            // match at load time.
            base.Guardar(datos, aux);
            datos.WriteStrings("Observaciones", Notas);
            datos.GuardarProp(_fecha, "_fecha");
            if (UsarRecomendaciones)
                Recomendaciones.Guardar(datos);
        }

        public void CargarSemana(CAttribParser ap)
        {
            Cargar(ap);
        }

        public override void Cargar(CAttribParser datos, object aux = null)
        {
            base.Cargar(datos, aux);
            datos.ReadStrings("Observaciones", FNotas);
            datos.CargarProp(ref _fecha, "_fecha");
            if (UsarRecomendaciones)
                Recomendaciones.Cargar(datos);
        }

        protected override int GetIndiceImagen()
        {
            return Configuracion.IMG_SEMANA;
        }
    }
}
