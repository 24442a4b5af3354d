/*
 * Models a food entry that takes its composition from a shared server item, a CIACustomServidor
 * reached through Servidor.Fuente, and adds data for each use. That data covers the cooking method
 * and factor, the household measure, serving portions per group and the gross portion. Name, code,
 * source and PC are read through the server. Per-group weights live in the base class, and this
 * class converts net to cooked weight with FactorCocido and household quantity to gross weight
 * with MedidaCasera.Peso. Cargar and Guardar store these extras next to the base data. Most
 * setters call Configuracion.ValidarNotificar to validate the change and propagate it.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using DevComponents.DotNetBar;

using VelvaTix;
using IxveLin.Clases;
using IxveLin.Converter;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using IxveLin.PropertyEditor;
using IxveLin.TypeEditor;
using IxveLin.Extensiones;
using IxveLin.Clases.Porciones;

namespace IxveLin.AnalisisQuimico
{
    [TypeConverter(typeof(CustomClienteConverter))]
    public class CIACustomCliente : CIADummyFuenteCQ, IPesoCocido, IPorciones
    {
        // *** CAMPOS PRIVADOS

        protected CIACustomServidor FServidor;

        /// <summary>
        /// Created once in the constructor and linked to this item. The Coccion setter copies into
        /// it rather than replacing it.
        /// </summary>
        private readonly MetodoCoccion _coccion;
        private CantidadMedida _cantidadMedida;
        private readonly IxveLin.Modelos.MedidaCasera _medidaCasera = new IxveLin.Modelos.MedidaCasera();
        private readonly PorcionPorGrupos _porciones = new PorcionPorGrupos();
        private PorcionBruta _porcionBruta;

        /// <summary>
        /// Both defaults seed the constructor and are also passed as fallbacks when reading and
        /// writing saved data.
        /// </summary>
        private static readonly string _defaultMetodoCoccion = "NINGUNO";
        private static readonly decimal _defaultFactorCocido = 1M;

        /// <summary>
        /// Reads and writes the factor held by _coccion. Unlike the public FactorCocido setter, it
        /// does not reject zero or negative values, so a loaded factor is stored as read.
        /// </summary>
        private decimal _factorCocido
        {
            get { return _coccion?.Factor ?? 1M; }
            set { _coccion.Factor = value; }
        }

        private string _metodoCoccion
        {
            get { return _coccion?.Metodo ?? _defaultMetodoCoccion; }
            set { _coccion.Metodo = value; }
        }

        public CIACustomCliente()
        {
            _coccion = new MetodoCoccion(this, _defaultMetodoCoccion, _defaultFactorCocido);
            _cantidadMedida = new CantidadMedida(decimal.Zero);
            _porcionBruta = new PorcionBruta(this);
        }

        // PROPIEDADES

        [Category("Información")]
        [Description("Nombre del alimento fuente")]
        [DisplayName("Alimento fuente")]
        public string AlimentoFuente => GetAlimentoFuente();

        [Category("Información")]
        [DisplayName("Tabla de alimentos")]
        [Description("Tabla de alimentos y código del alimento de referencia")]
        public string Fuente => NombreFuente + " - " + Codigo;

        /// <summary>
        /// Null when there is no server source.
        /// </summary>
        [Category("Información")]
        [Description("Valor entre 0 y 100 para indicar el porcentaje que es consumible del alimento.")]
        [DisplayName("% Parte comestible")]
        public decimal? PC => FuenteCQ?.PC;

        [Browsable(false)]
        public CIACustomServidor Servidor
        {
            get { return FServidor; }
            set { FServidor = value; }
        }

        // METODOS PUBLICOS
        public override void Cargar(CAttribParser datos, object aux = null)
        {
            base.Cargar(datos, aux);
            _metodoCoccion = datos.ReadString("MetodoCoccion", _defaultMetodoCoccion);
            _factorCocido = datos.GetValue("FactorCocido", _defaultFactorCocido);
            _medidaCasera.Cargar(datos);
            // Per-group portions are read from their own key when the saved data has it. Otherwise
            // every group gets the single FPorcion loaded by base.Cargar.
            if (datos.IndexOfName(Configuracion.parametroPorcionGrupos) > -1)
            {
                _porciones.CargarPorcionGrupos(datos[Configuracion.parametroPorcionGrupos]);
            }
            else
            {
                _porciones.CargarPorcionParaTodos(FPorcion);
            }
        }

        // PROTECTED 
        protected virtual string GetAlimentoFuente()
        {
            return FuenteCQ?.Nombre;
        }

        protected override string GetNombreFuente()
        {
            // The null check covers only Servidor, and a missing server yields an empty name.
            return Servidor?.Fuente.NombreFuente ?? "";
        }

        protected override CIAFuenteCQ GetFuenteCQ()
        {
            return Servidor?.Fuente;
        }

        /// <summary>
        /// The entry removes itself from its server's client list before reporting that it can be
        /// deleted.
        /// </summary>
        public override bool EsBorrable()
        {
            Servidor.Clientes.Remove(this);
            return true;
        }

        protected override string GetCodigo()
        {
            return Servidor?.Fuente.Codigo ?? "";
        }

        /// <summary>
        /// A factor of 0 returns the rounded net weight. Otherwise net weight is multiplied by the
        /// factor, so 100 g net with factor 2.5 gives 250 g cooked.
        /// </summary>
        public override decimal GetPesoCocido(int indiceGrupo)
        {
            return FactorCocido == 0
                ? MathUtil.RedondearPeso(PesoNetoGrupos[indiceGrupo])
                : MathUtil.RedondearPeso(PesoNetoGrupos[indiceGrupo] * FactorCocido);
        }


        public override void Guardar(CAttribParser datos, object aux = null)
        {
            base.Guardar(datos, aux);
            datos.GuardarProp(MetodoCoccion, "MetodoCoccion", _defaultMetodoCoccion);
            datos.SetValue("FactorCocido", FactorCocido, _defaultFactorCocido);
            MedidaCasera?.Guardar(datos);
            string porciongrupos = "";
            // CopiarDesdeFavoritos selects the favourites form of the per-group portion string.
            if (Configuracion.CopiarDesdeFavoritos)
            {
                porciongrupos = _porciones.CadenaPorcionGruposFavoritos();
            }
            else
            {
                porciongrupos = _porciones.CadenaPorcionGrupos();
            }
            // The key is written only when non-empty. Data saved without it is loaded back through
            // CargarPorcionParaTodos.
            if (!string.IsNullOrEmpty(porciongrupos))
            {
                datos[Configuracion.parametroPorcionGrupos] = porciongrupos;
            }
        }

        // PROTECTED
        protected void SetServidor(CIACustomServidor servidor)
        {
            // When a server is given, the entry takes the server's name.
            this.FServidor = servidor;
            if (Servidor.IsNotNull())
                Nombre = Servidor.Nombre;
        }

        // ***** PUBLIC
        public override void ReconstruirGrupos()
        {
            base.ReconstruirGrupos();
            // Portions are rebuilt after the base groups so that the per-group strings follow the
            // same group changes.
            _porciones.ReconstruirGrupos();
        }

        public override void ReconstruirGrupos(List<CambioGrupos> cambios)
        {
            base.ReconstruirGrupos(cambios);
            _porciones.ReconstruirGrupos(cambios);
        }

        [Browsable(false)]
        [Category("Peso")]
        [Description("Factor de conversión del peso neto al peso cocido.")]
        [DisplayName("Factor cocido")]
        [RefreshProperties(RefreshProperties.All)]
        public virtual decimal FactorCocido
        {
            get { return _factorCocido; }
            set
            {
                // A zero or negative factor is stored as 1, so entering 0 or -2 gives 1.
                if (value <= 0)
                    value = 1;
                _factorCocido = value;
                Configuracion.ValidarNotificar(this, Notificar);
            }
        }

        [Browsable(false)]
        [Category("Peso")]
        [DisplayName("Método de cocción")]
        [RefreshProperties(RefreshProperties.All)]
        [Editor(typeof(MetodoCoccionEditor), typeof(UITypeEditor))]
        public string MetodoCoccion
        {
            get { return _metodoCoccion; }
            set
            {
                _metodoCoccion = value;
                Configuracion.ValidarNotificar(this, Notificar);
            }
        }

        [Category("Peso")]
        [DisplayName("Cocción")]
        [Description("Método de cocción del alimento")]
        [RefreshProperties(RefreshProperties.All)]
        [Editor(typeof(MetodoCoccionEditor3), typeof(UITypeEditor))]
        [TypeConverter(typeof(MetodoCoccionCoverter))]
        public MetodoCoccion Coccion
        {
            get { return _coccion; }
            set
            {
                // Copies into the existing object, which keeps its link to this entry.
                _coccion.Copiar(value);
                Configuracion.ValidarNotificar(this, Notificar);
            }
        }

        [Category("Peso")]
        [Description("Peso cocido en gramos.")]
        [TypeConverter(typeof(ValidarPesoConverter))]
        [DisplayName("Peso cocido (g)")]
        [PropertyDecimalEditor(0, 1000000)]
        public override decimal PesoCocido
        {
            get { return GetPesoCocido(); }
            set { SetPesoCocido(value); }
        }

        protected override void AsignarPesoCocidoGrupo(int grupo, decimal valor)
        {
            // The cooked value is truncated, then converted back to net weight. For example, 250 g
            // cooked with factor 2.5 stores 100 g net; with factor 0 the cooked value is stored
            // unchanged.
            var cocido = MathUtil.TruncarPeso(valor);
            if (FactorCocido == 0)
            {
                AsignarPesoNetoGrupo(grupo, cocido);
            }
            else
            {
                AsignarPesoNetoGrupo(grupo, cocido / FactorCocido);
            }
        }

        public override decimal GetPesoCocidoGrupo(int grupo)
        {
            // Unlike GetPesoCocido(int), this has no zero-factor branch and rounds with
            // RedondearPesoServido.
            return MathUtil.RedondearPesoServido(PesoNetoGrupos[grupo] * FactorCocido);
        }

        protected override decimal GetPesoCocido()
        {
            // Total cooked weight; a factor of 0 returns the net weight unchanged.
            return FactorCocido == 0 ? PesoNeto : PesoNeto * FactorCocido;
        }

        protected override void SetPesoCocido(decimal valor)
        {
            if (FactorCocido == 0)
            {
                PesoNeto = valor;
            }
            else
            {
                // The inverse of GetPesoCocido, so 250 g cooked at factor 2.5 sets PesoNeto to 100
                // g.
                PesoNeto = valor / FactorCocido;
            }
            Configuracion.ValidarNotificar(this, Notificar);
        }

        [Category("Peso")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Porción Bruta")]
        [Description("Tamaño de la porción bruta del alimento (parte comestible y no comestible)")]
        public PorcionBruta PorcionBruta
        {
            get { return _porcionBruta; }
            set { }
        }

        #region IPorciones

        [Category("Porción")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cantidad medida")]
        [Description("Tamaño de la porción del alimento por medida cacera")]
        [PropertyDecimalEditor(0, 1000000)]
        [Browsable(false)]
        public decimal Cantidad
        {
            get { return GetCantidadGrupoGeneral(); }
            set { SetCantidadGrupoActual(value); }
        }

        [Category("Porción")]
        [DisplayName("Medida")]
        [TypeConverter(typeof(MedidaCaseraConverter))]
        [Editor(typeof(MedidaCaseraEditor4), typeof(UITypeEditor))]
        [Description("Unidad de medida utilizada para la cantidad del alimento crudo")]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(false)]
        public IxveLin.Modelos.MedidaCasera MedidaCasera
        {
            get { return _medidaCasera; }
            set
            {
                {
                    _medidaCasera.Copiar(value);
                    Configuracion.ValidarNotificar(this, Notificar);
                }
            }
        }

        public decimal GetCantidadGrupoGeneral()
        {
            // Quantity is gross weight divided by the weight of one household measure. For
            // example, 300 g gross with a 150 g cup gives 2.
            return MathUtil.RedondearPeso(PesoBruto / MedidaCasera.Peso);
        }

        //         ProcedimientoPublic 
        public decimal GetCantidad(int? indiceGrupo)
        {
            // A null index means the general quantity, taken from the total gross weight.
            if (indiceGrupo is null)
                return GetCantidadGrupoGeneral();
            return MathUtil.RedondearPeso(GetPesoBrutoGrupo(indiceGrupo.Value) / MedidaCasera.Peso);
        }

        //         ProcedimientoPublic 
        public void SetCantidadGrupoGeneral(decimal valor)
        {
            // The general quantity is written to group 0.
            AsignarPesoBrutoGrupo(0, valor * MedidaCasera.Peso);
            SincronizarItem();
        }

        //         ProcedimientoPublic 
        public void SetCantidadGrupoActual(decimal valor)
        {
            // Writes to the group currently selected in the project.
            AsignarPesoBrutoGrupo(Configuracion.Proyecto.IndiceGrupo, valor * MedidaCasera.Peso);
            SincronizarItem();
        }

        //         ProcedimientoPublic 
        public void SetCantidad(int? indiceGrupo, decimal valor)
        {
            // Unlike GetCantidad, a null index here means the current group rather than the
            // general one. On that path SincronizarItem runs twice, once inside
            // SetCantidadGrupoActual and once below.
            if (indiceGrupo is null)
                SetCantidadGrupoActual(valor);
            else
                CantidadGrupo(indiceGrupo.Value, valor);
            SincronizarItem();
        }

        private void CantidadGrupo(int indiceGrupo, decimal valor)
        {
            AsignarPesoBrutoGrupo(indiceGrupo, valor * MedidaCasera.Peso);
        }

        [Browsable(false)]
        public PorcionPorGrupos Porciones
        {
            get { return _porciones; }
        }

        [Category("Porción")]
        [DisplayName("Porción servida grupo")]
        [Description("Tamaño de la porción servida para el grupo de personas")]
        [Browsable(false)]
        public virtual string PorcionGrupo
        {
            // Indexed by the project's current group, so the value shown changes when the selected
            // group changes.
            get { return _porciones[Configuracion.Proyecto.IndiceGrupo]; }
            set { _porciones[Configuracion.Proyecto.IndiceGrupo] = value; }
        }

        [Category("Peso")]
        [DisplayName("Porción servida")]
        [Description("Tamaño de la porción servida")]
        public override string Porcion
        {
            get { return PorcionActualGrupo(Configuracion.Proyecto.IndiceGrupo); }
            set
            {
                // Stores the formatted text both as the current group's portion and as the base
                // portion.
                PorcionGrupo = value.FormatString();
                base.Porcion = value.FormatString();
            }
        }

        public string PorcionActualGrupo(int index)
        {
            // An empty group portion falls back to FPorcion. If that is also null or empty, the
            // result is "", so null is never returned.
            if (string.IsNullOrEmpty(Porciones[index]))
            {
                if (string.IsNullOrEmpty(FPorcion))
                {
                    return "";
                }
                else
                {
                    return FPorcion;
                }
            }
            else
            {
                return Porciones[index];
            }
        }

        /// <summary>
        /// ShouldSerializePorcion and ResetPorcion follow the property-grid naming pattern. The
        /// grid shows the value as changed while either portion is set, and a reset clears both.
        /// </summary>
        private bool ShouldSerializePorcion()
        {
            return !string.IsNullOrEmpty(PorcionGrupo) ||
                   !string.IsNullOrEmpty(base.Porcion);
        }

        public void ResetPorcion()
        {
            PorcionGrupo = string.Empty;
            base.Porcion = string.Empty;
        }

        [Browsable(false)]
        public virtual string PorcionAnterior
        {
            // Reads and writes FPorcion directly, the fallback used by PorcionActualGrupo.
            get { return FPorcion; }
            set { FPorcion = value.FormatString(); }
        }

        #endregion
    }
}
