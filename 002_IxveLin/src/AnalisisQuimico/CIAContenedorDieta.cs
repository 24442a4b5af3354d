/*
 * Aggregates a tree node's child analysis items into cost, nutrients and per-group weights, and
 * pushes weight edits back down to those children. Analizar sums the children or, when Promedio is
 * set, takes a frequency-weighted average in which all optional children together fill one slot.
 * While doing so it writes each child container's automatic participation share. Cargar and
 * Guardar store the settings through CAttribParser. FactorPesoServido converts between ingredient
 * weight and served weight. Weight setters spread a new total over the children, recurse into
 * child containers, and re-run the analysis to absorb rounding leftovers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using VelvaTix;
using VCLClasses;
using IxveLin.Clases;
using IxveLin.ItemArbol;

//////////////////////////////////////////////////////////////////
// CIAContenedorDieta
// Contenedor de minuta patron
//////////////////////////////////////////////////////////////////

namespace IxveLin.AnalisisQuimico
{
    [TypeConverter(typeof (CIAContenedorDietaConverter))]
    public class CIAContenedorDieta : CIAContenedor, Modelos.IOpcional
    {
        /// <summary>
        /// Default passed to the decimal reads and writes in Cargar and Guardar for the maximum
        /// cost and the three forced weights.
        /// </summary>
        private readonly decimal _defaultValor = 0.0M;

        /// <summary>
        /// Root string returned by GetRaiz and replaced by SetRaiz; the constructor starts it at
        /// "0".
        /// </summary>
        protected string FRaiz;
        /// <summary>
        /// Forced weights are kept only for reports; Analizar never reads them, so they do not
        /// change the computed totals.
        /// </summary>
        protected decimal FPesoBrutoForzado;
        protected decimal FPesoNetoForzado;
        protected decimal FPesoCocidoForzado;
        protected bool _Opcional;
        protected bool FPromedio;
        protected double _PorcentajeRec;
        private string _frecuenciaDesc;
        private CalidadSensorial _calidadSensorial = new CalidadSensorial();
        /// <summary>
        /// Served-portion model, built in the constructor with this container as its owner and
        /// never replaced afterwards; the PorcionServida setter copies values into it instead.
        /// </summary>
        private Clases.Porciones.PorcionServida _porcionServida;
        private readonly bool _defaultPromedio;
        private readonly bool _defaultOpcional;
        /// <summary>
        /// Zero means no cost limit, as GetColorCosto shows.
        /// </summary>
        protected decimal FCostoMaximo;

        protected string _grupoAlimentos = "";

        [Category("General")]
        [DisplayName("Grupo de alimentos")]
        [Description("Grupo de alimentos asociado")]
        public string GrupoAlimentos
        {
            get { return _grupoAlimentos; }
            set { _grupoAlimentos = value; }
        }
        
        [Category("Información")]
        [DisplayName("Calidad sensorial")]
        [Description("Evaluación del cumplimiento de la calidad sensorial")]
        public CalidadSensorial CalidadSensorial
        {
            get { return _calidadSensorial; }
            // The setter hands the incoming object to Copiar on the existing instance rather than
            // swapping the reference, so code holding the old reference still sees the current
            // object.
            set { _calidadSensorial.Copiar(value); }
        }


        [Browsable(false)]
        public override decimal PesoBruto
        {
            get { return base.PesoBruto; }
            set { base.PesoBruto = value; }
        }

        [Browsable(false)]
        public override decimal PesoNeto
        {
            get { return base.PesoNeto; }
            set { base.PesoNeto = value; }
        }

        /// <summary>
        /// Automatic share, written by the parent container's Analizar when this container is one
        /// of its children; it stays 1.0 until a parent assigns it. Participacion falls back to it
        /// when no user value is set.
        /// </summary>
        protected decimal _ParticipacionAutomatica = 1.0M;

        public CIAContenedorDieta()
        {
            FRaiz = "0";
            FIndiceImagen = Configuracion.IMG_CONTENEDOR_DIETA;
            _porcionServida = new Clases.Porciones.PorcionServida(this);
            FCostoMaximo = 0.0M;
            FPesoNetoForzado = 0.0M;
            FPesoBrutoForzado = 0.0M;
            FPesoCocidoForzado = 0.0M;
            FPromedio = false;
        }

        /// <summary>
        /// Recomputes cost, nutrients and per-group weights from the direct children. For each
        /// group it first counts the non-optional children and collects the optional ones, then
        /// accumulates each child weighted by a quantity. Cost and nutrients are accumulated only
        /// for the current group index, while weights are accumulated for every group. Each product
        /// is truncated before it is summed. Example with Promedio: non-optional frequencies 2 and
        /// 3 give a count of 5; optional frequencies 1 and 3 give quantities 0.25 and 0.75; the
        /// optional block then adds 1 to the count, so the totals are divided by 6.
        /// </summary>
        protected internal override void Analizar()
        {
            //función para actualizar estadisticos y pesos
            void IniciarPesos()
            {
                FPesoNeto = 0.0M;
                FPesoBruto = 0.0M;
                FPesoCocido = 0.0M;
                // Per-group weight arrays must be cleared before the group loop, because that loop
                // only adds to them with +=.
                LimpiarPesosGrupos();
            }

            // Divides the three weights of one group by the element count and truncates the
            // results; it is called only in average mode with a non-zero count.
            void CalcularPesoPromedio(decimal numElementos, int grupo)
            {
                _pesoNetoGrupos[grupo] = MathUtil.TruncarDecimal(_pesoNetoGrupos[grupo] / numElementos);
                _pesoBrutoGrupos[grupo] = MathUtil.TruncarDecimal(_pesoBrutoGrupos[grupo] / numElementos);
                _pesoCocidoGrupos[grupo] = MathUtil.TruncarDecimal(_pesoCocidoGrupos[grupo] / numElementos);
            }

            // Adds each non-zero nutrient of the child, multiplied by its quantity, into this
            // container's nutrient array; zero nutrients are skipped.
            void CalcularNutrientesPonderado(CIACQuimica cquimica, decimal factorPonderado)
            {
                for (int i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
                {
                    decimal valor = cquimica.CantNutriente(i);
                    if (valor != 0.0M)
                    {
                        FCantNutriente[i] += (valor * factorPonderado);
                    }
                }
            }

            // Turns the weighted nutrient sums into averages. Entries that are zero stay zero, so
            // no division is done for them.
            void CalcularNutrientesPromedio(decimal numElementos)
            {
                for (int i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
                {
                    if (FCantNutriente[i] != 0.0M)
                    {
                        FCantNutriente[i] = MathUtil.TruncarDecimal(FCantNutriente[i] / numElementos);
                    }
                }
            }

            // Fills the list with optional children and returns the weight of the non-optional
            // ones. That weight is the sum of their Frecuencia in average mode and a plain count
            // otherwise. Children that do not implement IOpcional count as non-optional.
            decimal IdentificarOpcionales(List<CIACQuimica> nodosOpcionales, int grupo)
            {
                decimal numElementos = 0.0M;
                foreach (var nodo in Nodos)
                {
                    // Plan nodes flagged as pattern menus are left out of both counting and
                    // accumulation; the main loop applies the same filter, so the two passes
                    // agree.
                    if (nodo is CIAPlanAlimentacion ciaPlan)
                    {
                        if (ciaPlan.EsMinutaPatron)
                        {
                            continue;
                        }
                    }

                    var nodoQuimica = nodo as CIACQuimica;
                    //no incluir la preparacion sin grupo
                    if (nodoQuimica == null || nodoQuimica.GetPesoNetoGrupo(grupo) == 0)
                    {
                        continue;
                    }

                    if (!(nodo is Modelos.IOpcional opcional) || !opcional.Opcional)
                    {
                        if (Promedio)
                        {
                            numElementos += nodoQuimica?.Frecuencia ?? 0;
                        }
                        else
                        {
                            numElementos++;
                        }
                    }
                    else
                    {
                        nodosOpcionales.Add(nodoQuimica);
                    }
                }

                return numElementos;
            }

            // Nutrients, cost and weights are all reset here, so running Analizar again rebuilds
            // the totals instead of adding to the old ones.
            InicializarNutrientes();
            FCosto = 0.0M;
            IniciarPesos();

            var numGrupos = Configuracion.Proyecto.GruposCount;
            var indiceGrupoActual = Configuracion.Proyecto.IndiceGrupoActual;
            //1. Mediante ciclo recorrer grupos
            for (var grupo = 0; grupo < numGrupos; grupo++)
            {
                //2. Identificar opcionales
                List<CIACQuimica> nodosOpcionales = new List<CIACQuimica>();
                // A new list is built for each group because a child's zero-weight filter depends
                // on the group.
                decimal numElementos = IdentificarOpcionales(nodosOpcionales, grupo);
                // Sum of the optional children's frequencies; it is the divisor that turns each
                // optional frequency into a fraction of the optional block.
                decimal frecuenciaOpcionales = nodosOpcionales.Sum(n => n.Frecuencia);

                //3. Nodos del contenedor
                //----------------------------
                foreach (var nodo in Nodos)
                {
                    if (nodo is CIAPlanAlimentacion ciaPlan)
                    {
                        if (ciaPlan.EsMinutaPatron)
                        {
                            continue;
                        }
                    }

                    var nodoQuimica = nodo as CIACQuimica;

                    //no incluir la preparacion sin grupo
                    if (nodoQuimica == null || nodoQuimica.GetPesoNetoGrupo(grupo) == 0)
                    {
                        continue;
                    }

                    bool esOpcional = nodo is Modelos.IOpcional opcional && opcional.Opcional;

                    decimal cantidad;

                    // Non-optional children weigh their frequency in average mode or 1 otherwise.
                    // Optional children split a total weight of 1 by frequency. If all optional
                    // frequencies are 0, they contribute nothing instead of dividing by zero.
                    if (!esOpcional)
                    {
                        cantidad = Promedio ? nodoQuimica.Frecuencia : 1;
                    }
                    else if (frecuenciaOpcionales != 0)
                    {
                        cantidad = nodoQuimica.Frecuencia / frecuenciaOpcionales;
                    }
                    else
                    {
                        cantidad = 0;
                    }

                    if (grupo == indiceGrupoActual)
                    {   // calculo de costo se hace de forma global 
                        FCosto += MathUtil.TruncarDecimal(nodoQuimica.Costo * cantidad);
                    }

                    _pesoNetoGrupos[grupo] +=  MathUtil.TruncarDecimal(nodoQuimica.GetPesoNetoGrupo(grupo) * cantidad);
                    _pesoBrutoGrupos[grupo] += MathUtil.TruncarDecimal(nodoQuimica.GetPesoBrutoGrupo(grupo) * cantidad);
                    _pesoCocidoGrupos[grupo] += MathUtil.TruncarDecimal(nodoQuimica.GetPesoCocidoGrupo(grupo) * cantidad);
                    // A child container's share is set here. Optional children get their fraction
                    // of the optional block. Non-optional children in average mode get Frecuencia
                    // divided by the count as it stands before the optional block is added below;
                    // for example 2/5 in the example above. Otherwise the share keeps its previous
                    // value.
                    if (nodo is CIAContenedorDieta cad)
                    {
                        if (esOpcional)
                        {
                            cad._ParticipacionAutomatica = cantidad;
                        }
                        else if (Promedio && numElementos > 0)
                        {
                            cad._ParticipacionAutomatica = cad.Frecuencia / numElementos;
                        }
                    }

                    //valores globales
                    if (grupo == indiceGrupoActual)
                    {
                        CalcularNutrientesPonderado(nodoQuimica, cantidad);
                    }
                }
                //Contabilizar el promedio si se tiene participacion de elementos opcionales
                if (nodosOpcionales.Count > 0)
                {
                    numElementos++;
                }

                //promedio para el grupo
                if (Promedio && Nodos.Count > 0 && numElementos != 0)
                {
                    CalcularPesoPromedio(numElementos, grupo);

                    //promedio general
                    if (grupo == indiceGrupoActual)
                    {
                        FCosto = MathUtil.TruncarDecimal(FCosto / numElementos);
                        CalcularNutrientesPromedio(numElementos);
                    }
                }
            }
        }

        /// <summary>
        /// Reads this container's attributes after the base class has read its own. Any key that is
        /// missing falls back to its default.
        /// </summary>
        public override void Cargar(CAttribParser datos, object aux = null)
        {
            base.Cargar(datos, aux);
            FCostoMaximo = datos.GetValue("CostoMaximo", _defaultValor);
            FPesoNetoForzado = datos.GetValue("PesoNetoForzado", _defaultValor);
            FPesoBrutoForzado = datos.GetValue("PesoBrutoForzado", _defaultValor);
            FPesoCocidoForzado = datos.GetValue("PesoCocidoForzado", _defaultValor);
            FPromedio = datos.ReadBool("Promedio", _defaultPromedio);
            _Opcional = datos.ReadBool("Opcional", _defaultOpcional);
            _PorcentajeRec = Extensiones.Extensiones.ToPorcentaje(datos["PorcentajeRec"], 0.0);

            var p = new Converter.PorcentajeDecimalConverter();
            // Participation is parsed with the percentage converter using the invariant culture.
            // The conversion result is cast to decimal?, so a null result leaves the user value
            // unset and Participacion falls back to the automatic share.
            ParticipacionUsuario = (decimal?)p.ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, datos["Participacion"]);
            _frecuenciaDesc = datos.ReadString("frecuenciaDesc", "");

            // If the per-group portion key is present, each group's portion is loaded from it.
            // Otherwise the single FPorcion string is copied to all groups. Guardar writes that
            // key only when its string is non-empty, so an empty set of portions reloads through
            // the fallback.
            if (datos.IndexOfName(Configuracion.parametroPorcionGrupos) > -1)
            {
                _porciones.CargarPorcionGrupos(datos[Configuracion.parametroPorcionGrupos]);
            }
            else
            {
                _porciones.CargarPorcionParaTodos(FPorcion);
            }

            _porcionServida.Cargar(datos);
            _factorPesoServido = datos.ReadDouble("FactorPesoServido", 1.0M);

            // Sensory quality is stored as one comma-text value. It is expanded into a separate
            // parser before CalidadSensorial reads its own keys.
            var b = new CAttribParser();
            StrUtil.AsignarCommaText(b, datos["CalidadSensorial"]);
            CalidadSensorial.Cargar(b);

            _grupoAlimentos = datos.ReadString("Grupo", "");
        }

        public override void FormatProp(ref string propName, ref bool CanShow, ref Color Color)
        {
            base.FormatProp(ref propName, ref CanShow, ref Color);
        }

        protected override string GetRaiz()
        {
            return FRaiz;
        }

        protected override decimal GetPesoNeto()
        {
            return base.GetPesoNeto();
        }

        protected override decimal GetPesoBruto()
        {
            return base.GetPesoBruto();
        }

        /// <summary>
        /// The average-mode icon takes priority over the level-based icons. Level 1 shows a meal
        /// and level 2 a component; any other level uses the icon set in the constructor.
        /// </summary>
        protected override int GetIndiceImagen()
        {
            if (Promedio)
            {
                return Configuracion.IMG_CONTENEDOR_DIETA2;
            }
            switch (Nivel)
            {
                case 1:
                    return Configuracion.IMG_COMIDA;
                case 2:
                    return Configuracion.IMG_COMPONENTE;
                default:
                    return FIndiceImagen;
            }

        }

        /// <summary>
        /// Factory for children created by class name during tree loading or pasting. Only the five
        /// listed names produce a node, and any other name gives null.
        /// </summary>
        public override CIAItemArbol GetItemArbol(string className)
        {
            switch (className)
            {
                case "CIAAnotacion":
                    return new CIAAnotacion();
                case "CIAContenedorDieta":
                    return new CIAContenedorDieta();
                case "CIAAlimentoCliente":
                    return new CIAAlimentoCliente();
                case "CIAAlimentoTablaCliente":
                    return new CIAAlimentoTablaCliente();
                case "CIAContenido":
                    return new CIAContenido();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Cost is shown in red only when a non-zero maximum is set and the analyzed cost is above
        /// it; equal to the limit stays black.
        /// </summary>
        protected override Color GetColorCosto()
        {
            if (CostoMaximo == 0)
            {
                return Color.Black;
            }

            if (Costo > CostoMaximo)
            {
                return Color.Red;
            }
            return Color.Black;
        }

        /// <summary>
        /// Writes the same keys that Cargar reads, after the base attributes, so the two methods
        /// must stay in step whenever a key is added or renamed.
        /// </summary>
        public override void Guardar(CAttribParser datos, object aux = null)
        {
            base.Guardar(datos, aux);
            datos.SetValue("CostoMaximo", CostoMaximo, _defaultValor);
            datos.SetValue("PesoNetoForzado", FPesoNetoForzado, _defaultValor);
            datos.SetValue("PesoBrutoForzado", FPesoBrutoForzado, _defaultValor);
            datos.SetValue("PesoCocidoForzado", FPesoCocidoForzado, _defaultValor);
            datos.WriteBool("Promedio", FPromedio, _defaultPromedio);
            datos.WriteBool("Opcional", _Opcional, _defaultOpcional);
            datos.SetValue("PorcentajeRec", _PorcentajeRec, 0.0);
            datos.SetValue("Participacion", ParticipacionUsuario);
            datos.WriteStringNotNull("frecuenciaDesc", _frecuenciaDesc);

            string cadenaPorGrupos = "";
            // When copying from favorites, the favorites form of the per-group portion string is
            // written instead of the normal one.
            if (Configuracion.CopiarDesdeFavoritos)
            {
                cadenaPorGrupos = _porciones.CadenaPorcionGruposFavoritos();
            }
            else
            {
                cadenaPorGrupos = _porciones.CadenaPorcionGrupos();
            }

            if (!String.IsNullOrEmpty(cadenaPorGrupos))
            {
                datos[Configuracion.parametroPorcionGrupos] = cadenaPorGrupos;
            }

            _porcionServida.Guardar(datos);
            datos.SetValue("FactorPesoServido", _factorPesoServido, 1.0M);
            
            CAttribParser b = new CAttribParser();
            CalidadSensorial.Guardar(b);
            // CalidadSensorial writes into its own parser, which is flattened to comma text. A
            // null result is stored as an empty string.
            datos.WriteString("CalidadSensorial", (StrUtil.ToCommaText(b))?? "");
            datos.WriteString("Grupo", _grupoAlimentos);
        }

        protected override void SetRaiz(string val)
        {
            FRaiz = val;
        }

        public override string ToString()
        {
            return Nombre;
        }

        /// <summary>
        /// The child is created and attached inside a ComenzarActualizacion/TerminarActualizacion
        /// pair, so attaching it counts as a single update.
        /// </summary>
        public CIAAnotacion AgregarAnotacion(string nombre, string descripcion = "")
        {
            ComenzarActualizacion();
            CIAAnotacion nodoAnotacion = new CIAAnotacion
            {
                Nombre = nombre,
                Descripcion = descripcion
            };
            Asociar(nodoAnotacion);
            TerminarActualizacion();
            return nodoAnotacion;
        }

        public CIAContenedorDieta AgregarContenedor(string nombre)
        {
            ComenzarActualizacion();
            CIAContenedorDieta nodo = new CIAContenedorDieta
            {
                Nombre = nombre
            };
            Asociar(nodo);
            TerminarActualizacion();
            return nodo;
        }

        /// <summary>
        /// The given container saves its attributes and loads them back into the same instance
        /// before it is attached, so its fields are rebuilt from their stored form. Unlike the
        /// overload above, this is not wrapped in ComenzarActualizacion/TerminarActualizacion.
        /// </summary>
        public void AgregarContenedor(CIAContenedorDieta contenedor)
        {
            CAttribParser datos = new CAttribParser();
            contenedor.Guardar(datos);
            contenedor.Cargar(datos);

            Asociar(contenedor);
        }

        public void CambiarAlimento(CIAAlimentoCliente alimento, ref Modelos.CDatosAlimento datos)
        {
            ComenzarActualizacion();
            TerminarActualizacion();
        }

        [Category("Minuta patrón")]
        [Description("Indica si es un elemento opcional. Los elementos opcionales se promedian en el contenedor")]
        [DisplayName("Opcional")]
        [TypeConverter(typeof (Clases.SiNoConverter))]
        public bool Opcional
        {
            get { return _Opcional; }
            set
            {
                _Opcional = value;
                // Each setter that affects the parent's average calls ValidarNotificar so the
                // change is reported.
                Configuracion.ValidarNotificar(this, Notificar);
            }
        }

        [Category("Reportes")]
        [Description("Porcentaje de participación calculado por MenusPlus")]
        [DisplayName("Participación -Automática")]
        [TypeConverter(typeof(Converter.PorcentajeDecimalConverter))]
        public decimal Participacion => ParticipacionUsuario ?? _ParticipacionAutomatica;

        [Category("Reportes")]
        [Description("Porcentaje de participación ingresado por el usuario")]
        [DisplayName("Participación - Usuario")]
        [TypeConverter(typeof(Converter.PorcentajeDecimalConverter))]
        public decimal? ParticipacionUsuario { get; set; }

        [Category("Reportes")]
        [Description("Valor peso bruto que se va a mostrar en los reportes")]
        [DisplayName("Peso bruto forzado (g)")]
        public decimal PesoBrutoForzado
        {
            get { return FPesoBrutoForzado; }
            set
            {
                decimal peso;
                peso = 0.0M;

                // A valid value is truncated with MathUtil.TruncarPeso before it is stored. The
                // two setters below follow the same pattern.
                if (Decimal.TryParse(value.ToString(), out peso))
                {
                    FPesoBrutoForzado = MathUtil.TruncarPeso(value);
                }
                else
                {
                    FPesoBrutoForzado = 0.0M;
                }
            }
        }

        [Category("Reportes")]
        [Description("Valoar de peso neto que se va a mostrar en los reportes")]
        [DisplayName("Peso neto forzado (g)")]
        public decimal PesoNetoForzado
        {
            get { return FPesoNetoForzado; }
            set
            {
                decimal peso;
                peso = 0.0M;

                if (Decimal.TryParse(value.ToString(), out peso))
                {
                    FPesoNetoForzado = MathUtil.TruncarPeso(value);

                }
                else
                {
                    FPesoNetoForzado = 0.0M;
                }
            }
        }

        [Category("Reportes")]
        [Description("Valoar de peso cocido que se va a mostrar en los reportes")]
        [DisplayName("Peso cocido forzado (g)")]
        public decimal PesoCocidoForzado
        {
            get { return FPesoCocidoForzado; }
            set
            {
                decimal peso;
                peso = 0.0M;

                if (Decimal.TryParse(value.ToString(), out peso))
                {
                    FPesoCocidoForzado = MathUtil.TruncarPeso(value);

                }
                else
                {
                    FPesoCocidoForzado = 0.0M;
                }
            }
        }

        [Category("Tiempo de comida")]
        [Description("Porcentaje de Recomendación")]
        [DisplayName("% Recomendación")]
        [TypeConverter(typeof (Converter.PorcentajeConverter))]
        public double PorcentajeRec
        {
            get { return _PorcentajeRec; }
            set
            {
                _PorcentajeRec = value;
                Configuracion.ValidarNotificar(this, Notificar);
            }
        }

        [Category("Minuta patrón")]
        [Description("Calcula el promedio ponderado de los nutrientes de los alimentos o preparaciones")]
        [TypeConverter(typeof (Clases.SiNoConverter))]
        public bool Promedio
        {
            get { return FPromedio; }
            set
            {
                FPromedio = value;
                Configuracion.ValidarNotificar(this, Notificar);
            }
        }

        [Category("Minuta patrón")]
        [Description("Descripción de la frecuencia del suministro. Por ejempo 'Todos los días', '1 día/semana' o '5 días/semana'")]
        [DisplayName("Frecuencia (detalle)")]
        public string FrecuenciaDesc
        {
            get { return _frecuenciaDesc; }
            set { _frecuenciaDesc = value; }
        }

        public override void ReconstruirGrupos(List<CambioGrupos> cambios)
        {
            _porciones.ReconstruirGrupos(cambios);
            base.ReconstruirGrupos(cambios);
        }

        public override void ReconstruirGrupos()
        {
            _porciones.ReconstruirGrupos();
            base.ReconstruirGrupos();
        }

        #region Pesos estandarizados

        [Browsable(false)]
        public override decimal PesoCocido
        {
            get { return GetPesoCocido(); }
            set { SetPesoCocido(value); }
        }

        [Category("Peso por factor de conversión")]
        [Description("Peso servido en gramos del total de la preparación con las adiciones y perdidas incluidas.")]
        [TypeConverter(typeof(ValidarPesoConverter))]
        [DisplayName("Peso servido inicial (g)")]
        [PropertyEditor.PropertyDecimalEditor(0.0, 1000000.0)]
        public decimal PorcionServidaInicial
        {
            // Served weight is the stored cooked weight times the conversion factor, rounded. For
            // example, 200 g with a factor of 0.9 shows 180 g.
            get => MathUtil.RedondearPeso(FPesoCocido * FactorPesoServido);
            set
            {
                // The factor is derived from the stored cooked weight, so FPesoCocido must be
                // non-zero, since decimal division by zero throws. The served quantity is
                // recalculated afterwards from the new cooked weight.
                FactorPesoServido = value / FPesoCocido;
                PorcionServida.RecalcularCantidad(PesoCocido);
                Configuracion.ValidarNotificar(this, Notificar);
            }
        }

        [Category("Porción servida")]
        [Description("Peso cocido en gramos del total de la preparación con las adiciones y perdidas incluidas.")]
        [TypeConverter(typeof(ValidarPesoConverter))]
        [DisplayName("Peso servido actual (g)")]
        [PropertyEditor.PropertyDecimalEditor(0.0, 1000000.0)]
        public decimal PesoCocidoDeseado
        {
            // Reads and writes go to the current group index. The setter redistributes weight
            // among the children rather than storing a value here.
            get => GetPesoCocidoDeseado(Configuracion.Proyecto.IndiceGrupoActual);
            set => SetPesoCocidoDeseado(Configuracion.Proyecto.IndiceGrupoActual, value);
        }
        
        /// <summary>
        /// Displayed cooked weight is the ingredient weight, which is the base cooked weight from
        /// Analizar, scaled by the factor. SetPesoCocido reverses this by dividing by the factor.
        /// </summary>
        protected override decimal GetPesoCocido() => MathUtil.RedondearPesoServido(PesoIngredientes * FactorPesoServido);

        
        public decimal GetPesoCocidoDeseado(int grupo) => MathUtil.RedondearPesoServido(GetPesoIngredientesGrupo(grupo) * FactorPesoServido);

        protected override void SetPesoCocido(decimal valor)
        {
            if (FactorPesoServido != 1)
            {
                PesoIngredientes = valor / FactorPesoServido;
            }
            else
            {
                PesoIngredientes = valor;
            }
        }

        public void SetPesoCocidoDeseado(int grupo, decimal valor)
        {
            // Turns the desired served weight back into ingredient weight; 180 g at a factor of
            // 0.9 becomes 200 g. It then spreads that weight over the children, re-analyzes, and
            // updates the served quantity to match.
            var pesoIngredientes = MathUtil.RedondearPeso(valor / FactorPesoServido);
            SetPesoIngredientesGrupo(grupo, pesoIngredientes);
            AnalizarContenedor();
            PorcionServida.RecalcularCantidad(PesoCocidoDeseado);
            Configuracion.ValidarNotificar(this, Notificar);
        }

        #endregion

        #region Porcion servida

        /// <summary>
        /// Portion strings for each group, indexed by group number. PorcionGrupo reads and writes
        /// them, and ReconstruirGrupos rebuilds them when groups change.
        /// </summary>
        private readonly Modelos.PorcionPorGrupos _porciones = new Modelos.PorcionPorGrupos();

        [Browsable(false)]
        public Modelos.PorcionPorGrupos Porciones => _porciones;

        [Category("Peso")]
        [DisplayName("Porción servida grupo")]
        [Description("Tamaño de la porción servida para el grupo de personas")]
        [Browsable(false)]
        public virtual string PorcionGrupo
        {
            get => _porciones[Configuracion.Proyecto.IndiceGrupo];
            set => _porciones[Configuracion.Proyecto.IndiceGrupo] = value;
        }


        /// <summary>
        /// Fallback order for one group: first the group's own portion, then the common portion
        /// string, then, below the preparation level, the served weight formatted in the portion's
        /// unit. If none of these applies, the result is empty.
        /// </summary>
        public string PorcionActualGrupo(int indiceGrupo)
        {
            if (!string.IsNullOrEmpty(Porciones[indiceGrupo]))
            {
                return Porciones[indiceGrupo];
            }

            if (!string.IsNullOrEmpty(FPorcion))
            {
                return FPorcion;
            }
            
            if (Nivel > Configuracion.Proyecto.NivelPreparacion)
            {
                return _porcionServida.Medida.Formatear(PesoCocidoDeseado);
            }

            return "";
        }

        [DisplayName("Porción servida 2")]
        [RefreshProperties(RefreshProperties.All)]
        [Editor(typeof(TypeEditor.PorcionEditor), typeof(UITypeEditor))]
        [Browsable(false)]
        public Clases.Porciones.PorcionServida PorcionServida
        {
            get
            {
                return _porcionServida;
            }
            set
            {
                // Values are copied into the instance owned by this container, and the portion
                // text is then stored for the current group so Porcion reflects the change.
                _porcionServida.Copiar(value);

                PorcionGrupo = _porcionServida.Porcion;
                Configuracion.ValidarNotificar(this, Notificar);
            }
        }

        [Category("Porción servida")]
        [DisplayName("Unidad de medida")]
        [Description("Especifica la unidad de medida de la porción servida")]
        [Editor(typeof(TypeEditor.MedidaCaseraEditor4), typeof(UITypeEditor))]
        [TypeConverter(typeof(Converter.MedidaCaseraConverter))]
        public Modelos.MedidaCasera MedidaPorcionServida
        {
            get { return PorcionServida.Medida; }
            set { PorcionServida.Medida = value; }
        }

        [Category("Porción servida")]
        [RefreshProperties(RefreshProperties.All)]
        [DisplayName("Cantidad medida")]
        [Description("Tamaño de la porción del alimento por medida cacera")]
        [PropertyEditor.PropertyDecimalEditor(0.0, 1000000.0)]
        [Browsable(false)]
        public decimal Cantidad
        {
            get { return GetCantidadGrupoGeneral(); }
            set { SetCantidadGrupoActual(value); }
        }

        /// <summary>
        /// Number of household units in the cooked weight; 180 g with a 60 g unit gives 3. The
        /// unit's weight must be non-zero, since decimal division by zero throws.
        /// </summary>
        public decimal GetCantidadGrupoGeneral() => MathUtil.RedondearPeso(PesoCocido / MedidaPorcionServida.Peso);


        public void SetCantidadGrupoActual(decimal valor)
        {
            // The setter reverses the getter: the cooked weight becomes the quantity times the
            // unit weight, which goes through SetPesoCocido and so divides by the factor.
            PesoCocido = valor * MedidaPorcionServida.Peso;
            PorcionServida.RecalcularCantidad(valor);
            SincronizarItem();
        }

        [Category("Reportes")]
        [DisplayName("Porción servida")]
        [Description("Tamaño de la porción servida. Si se deja en blanco muestra el peso cocido con la unidad de medida seleccionada")]
        public override string Porcion
        {
            get => PorcionActualGrupo(Configuracion.Proyecto.IndiceGrupo);
            set
            {
                // The formatted text is written both to the current group and to the base portion,
                // which the fallback in PorcionActualGrupo reads.
                PorcionGrupo = Extensiones.MPUtil.FormatString(value);
                base.Porcion = Extensiones.MPUtil.FormatString(value);
            }
        }

        /// <summary>
        /// Reset and ShouldSerialize methods named after Porcion are found by
        /// System.ComponentModel, so the property grid can offer a reset and show whether a value
        /// is set.
        /// </summary>
        public void ResetPorcion()
        {
            PorcionGrupo = String.Empty;
            base.Porcion = string.Empty;
        }

        private bool ShouldSerializePorcion()
        {
            return !String.IsNullOrEmpty(PorcionGrupo) || !String.IsNullOrEmpty(base.Porcion);
        }
        #endregion
        #region Factor de conversión
        /// <summary>
        /// Ratio of served weight to ingredient weight. 1.0 means served weight equals ingredient
        /// weight, and it is also the default in Cargar and Guardar.
        /// </summary>
        private decimal _factorPesoServido = 1.0M;

        [Category("Peso por factor de conversión")]
        [DisplayName("Factor de conversión")]
        [Description("Factor de cambio del peso cocido de la preparación")]
        public decimal FactorPesoServido
        {
            get { return _factorPesoServido; }
            set
            {
                _factorPesoServido = value;
                Configuracion.ValidarNotificar(this, Notificar);
            }
        }

        /// <summary>
        /// Group weight from the base GetPesoCocido overload that takes a group index, scaled by
        /// the factor and rounded to two decimals.
        /// </summary>
        public decimal GetPesoPreparacion(int indiceGrupo) => Math.Round(GetPesoCocido(indiceGrupo) * FactorPesoServido, 2);

        [Category("Peso por factor de conversión")]
        [DisplayName("Peso ingredientes (g)")]
        [Description("Peso cocido de los ingredientes de la preparación")]
        [PropertyEditor.PropertyDecimalEditor(0.0, 1000000.0)]
        public decimal PesoIngredientes
        {
            // Ingredient weight is the base cooked weight computed by Analizar, without the
            // conversion factor.
            get { return base.GetPesoCocido(); }
            set { SetPesoIngredientes(value); }
        }

        public decimal GetPesoIngredientesGrupo(int grupo)
        {
            return base.GetPesoCocidoGrupo(grupo);
        }

        /// <summary>
        /// Sets one group's ingredient total by spreading the change over the chemical-analysis
        /// children. Averaged containers go through the frequency-based path instead. Child
        /// containers are updated through SetPesoCocidoDeseado, so the change goes down through
        /// their own children. An empty container is left unchanged.
        /// </summary>
        public void SetPesoIngredientesGrupo(int grupo, decimal valor)
        {
            if (Promedio)
            {
                SetPesoIngredientesPromedio(grupo, valor);
                return;
            }

            if (Nodos.Count == 0)
            {
                return;
            }

            decimal pesoActual = GetPesoIngredientesGrupo(grupo);
            valor = MathUtil.TruncarPeso(valor);
            decimal incremento = valor - pesoActual;

            CIACQuimica mayor = null;
            decimal maximo = 0m, minimo=0m;
            var nodos = Nodos.OfType<CIACQuimica>().ToList();
            if (nodos.Count == 0)
            {
                return;
            }
            // The heaviest child is found for the option that does not keep proportions. The first
            // child with that weight is held back and adjusted last, so it takes up the leftover.
            maximo = nodos.Max(o => o.GetPesoCocidoGrupo(grupo));

            foreach (var n in nodos)
            {
                if (Configuracion.NoMantenerProporcionAjustePeso && maximo == n.GetPesoCocidoGrupo(grupo) && mayor == null)
                {
                    mayor = n;
                    continue;
                }
                // minimo is passed by reference and shared across every call in this method,
                // including the held-back child's call.
                decimal nuevoValor = MathUtil.GetNuevoValorProporcionalPeso(pesoActual, n.GetPesoCocidoGrupo(grupo), incremento, nodos.Count, ref minimo);
                if (n is CIAContenedorDieta cd)
                {
                    cd.SetPesoCocidoDeseado(grupo, nuevoValor);
                }
                else
                {
                    n.SetPesoCocidoGrupo(grupo, nuevoValor);
                }
            }
            if (Configuracion.NoMantenerProporcionAjustePeso && mayor != null)
            {
                decimal nuevoValor = MathUtil.GetNuevoValorProporcionalPeso(pesoActual, mayor.GetPesoCocidoGrupo(grupo), incremento, nodos.Count, ref minimo);
                if (mayor is CIAContenedorDieta cd)
                {
                    cd.SetPesoCocidoDeseado(grupo, nuevoValor);
                }
                else
                {
                    mayor.SetPesoCocidoGrupo(grupo, nuevoValor);
                }
            }
            // Re-analysis is needed before comparing totals, because the children's new weights
            // only reach this container's group arrays through Analizar.
            Analizar();
            var restantegrupo = this?.GetPesoIngredientesGrupo(grupo) ?? GetPesoCocido(grupo);
            var diferencia = restantegrupo - valor;
            // Any rounding leftover is subtracted from the held-back heaviest child. Example:
            // asking for 300 g and getting 300.4 g takes 0.4 g off that child. Without a held-back
            // child the leftover stays.
            if (diferencia == 0 || mayor == null)
            {
                return;
            }
            var pesoViejoGrupo = mayor.GetPesoCocidoGrupo(grupo);
            var ultimoValor = pesoViejoGrupo - diferencia;
            if (mayor is CIAContenedorDieta cdit)
            {
                cdit.SetPesoCocidoDeseado(grupo, ultimoValor);
            }
            else
            {
                mayor.SetPesoCocidoGrupo(grupo, ultimoValor);
            }
        }

        private void SetPesoIngredientes(decimal valor)
        {
            SetPesoIngredientesGrupo(Configuracion.Proyecto.IndiceGrupoActual, valor);
        }

        /// <summary>
        /// In average mode, scales every child's cooked weight by the ratio of new to current
        /// ingredient weight. After re-analysis, the leftover multiplied by the sum of frequencies
        /// is added to the first child. For example, a 0.5 g shortfall with frequencies 2 and 3
        /// adds 2.5 g. A zero current weight or no children leaves everything unchanged.
        /// </summary>
        public void SetPesoIngredientesPromedio(decimal valor)
        {
            // proporcion de cada uno de los nodos que contiene el contenedor
            if (!Promedio)
            {
                return;
            }

            decimal PesoActual = PesoIngredientes;
            if (PesoActual == 0)
            {
                return;
            }
            
            //calcular el factor proporcional
            decimal factor = valor / PesoActual;
            var nodos = Nodos.OfType<CIACQuimica>().ToList();

            if (nodos.Count == 0)
            {
                return;
            }

            //aplicar factor proporcional
            foreach (var n in nodos)
            {
                decimal pesoNuevo = n.PesoCocido * factor;
                if (n is CIAContenedorDieta cd)
                {
                    cd.PesoCocidoDeseado = pesoNuevo;
                }
                else
                {
                    n.PesoCocido = pesoNuevo;
                }
            }
            AnalizarContenedor();

            //Ajustar diferencia
            decimal pesoObtenido = PesoIngredientes;
            decimal diferencia = valor - pesoObtenido;
            if (diferencia == 0)
            {
                return;
            }

            var primero = nodos.FirstOrDefault();
            if (primero == null)
            {
                return;
            }

            var totalFrecuencias = nodos.Sum(nodo => nodo.Frecuencia);
            var ncocido = primero.PesoCocido + (diferencia * totalFrecuencias);
            if (primero is CIAContenedorDieta cd1)
            {
                cd1.PesoCocidoDeseado = ncocido;
            }
            else
            {
                primero.PesoCocido = ncocido;
            }
            
            AnalizarContenedor();
        }

        

        /// <summary>
        /// Same procedure as the overload above, but for one group's weights. Each scaled weight is
        /// rounded to two decimals with banker's rounding, and the leftover correction also goes
        /// through the group setters.
        /// </summary>
        public void SetPesoIngredientesPromedio(int grupo, decimal valor)
        {
            // proporcion de cada uno de los nodos que contiene el contenedor
            if (!Promedio)
            {
                return;
            }

            decimal PesoActual = GetPesoIngredientesGrupo(grupo);
            if (PesoActual == 0)
            {
                return;
            }

            //calcular el factor proporcional
            decimal factor = valor / PesoActual;
            var nodos = Nodos.OfType<CIACQuimica>().ToList();

            if (nodos.Count == 0)
            {
                return;
            }

            //aplicar factor proporcional
            foreach (var n in nodos)
            {
                decimal pesoNuevo = Math.Round(n.GetPesoCocidoGrupo(grupo) * factor, 2, MidpointRounding.ToEven);
                if (n is CIAContenedorDieta cd)
                {
                    cd.SetPesoCocidoDeseado(grupo,pesoNuevo);
                }
                else
                {
                    n.SetPesoCocidoGrupo(grupo ,pesoNuevo);
                }
            }
            AnalizarContenedor();

            //Ajustar diferencia
            decimal pesoObtenido = GetPesoIngredientesGrupo(grupo);
            decimal diferencia = valor - pesoObtenido;
            if (diferencia == 0)
            {
                return;
            }

            var primero = nodos.FirstOrDefault();
            if (primero == null)
            {
                return;
            }

            // The leftover is multiplied by the total frequency before it is added to one child.
            // Analizar divides the frequency-weighted sum again, and the correction must survive
            // that division.
            var totalFrecuencias = nodos.Sum(nodo => nodo.Frecuencia);
            var ncocido = primero.GetPesoCocidoGrupo(grupo) + diferencia * totalFrecuencias;
            if (primero is CIAContenedorDieta cd1)
            {
                cd1.SetPesoCocidoDeseado(grupo, ncocido);
            }
            else
            {
                primero.SetPesoCocidoGrupo(grupo, ncocido);
            }

            AnalizarContenedor();
        }

        public void CopiarNodos(CIAContenedorDieta contenedorDieta)
        {
            // Existing children are deleted first, so a null source leaves the container empty.
            BorrarTodos();
            if (contenedorDieta == null)
            {
                return;
            }

            foreach (var nodo in contenedorDieta.Nodos)
            {
                // Each child is copied on its own by writing it to a string and pasting that
                // string into this container, which makes a copy rather than sharing the node.
                var lista = new List<CIAItemArbol> {nodo};
                var cad = Extensiones.MPUtil.CopiarEnCadena(lista);
                Extensiones.MPUtil.PegarDesdeCadena(this, cad, -1);
            }
        }
        #endregion

        public override void SincronizarItem()
        {
            base.SincronizarItem();            
        }

        public override void ActualizarGUI()
        {
            base.ActualizarGUI();
        }

        [Browsable(false)]
        public decimal CostoMaximo
        {
            get { return FCostoMaximo; }
            set { FCostoMaximo = value; }
        }

        /// <summary>
        /// Net-weight version of the averaged rescale. It multiplies each child's net weight by the
        /// ratio of the new to the current value, then adds the leftover, multiplied by the total
        /// frequency, to the first chemical-analysis child. Outside average mode, or when the
        /// current net weight is zero, nothing changes.
        /// </summary>
        public void ActualizarPesoProporcional(decimal valor)
        {
            if (!Promedio)
            {
                return;
            }
            
            // The proportional factor is taken from the net weight. AnalizarContenedor is called
            // after the nodes are scaled, so PesoNeto below reflects the new values.
            decimal PesoActual = GetPesoNeto();
            if (PesoActual == 0)
            {
                return;
            }

            //calcular el factor proporcional
            decimal factor = valor / PesoActual;

            if (Nodos.Count == 0)
            {
                return;
            }

            //aplicar factor proporcional
            foreach (var n in Nodos.OfType<CIACQuimica>())
            {
                decimal pesoNuevo = n.PesoNeto * factor;
                if (n is CIAContenedorDieta cd)
                {
                    // Child containers are set through SetPesoNeto, while other children use the
                    // PesoNeto property.
                    cd.SetPesoNeto(pesoNuevo);
                }
                else
                {
                    n.PesoNeto = pesoNuevo;
                }
            }

            AnalizarContenedor();

            //Ajustar diferencia
            decimal pesoObtenido = PesoNeto;
            decimal diferencia = valor - pesoObtenido;
            if (diferencia == 0)
            {
                return;
            }

            CIACQuimica primerElemento = Nodos.OfType<CIACQuimica>().FirstOrDefault();
            if (primerElemento == null)
            {
                return;
            }
            decimal numFrecuencias = 0.0M;
            
            foreach (var n in Nodos.OfType<CIACQuimica>())
            {
                numFrecuencias += n.Frecuencia;
            }
            var ajuste = diferencia * numFrecuencias;
            // This last correction is made after AnalizarContenedor has already run, so the totals
            // shown here include it only after a later analysis.
            primerElemento.PesoNeto += ajuste;
        }
    }
}
