/*
 * Models an item in the food-analysis tree that holds per-nutrient quantities, cost, net weight,
 * serving frequency and a free-text portion, and exposes them to the property grid in grouped
 * collections and caloric views. The constructor sizes the nutrient array from
 * Configuracion.NUM_NUTRIENTES and subscribes every helper view to GetCantNutriente, so all of
 * them read the same truncated values through one virtual hook. When the item is a
 * CIAContenedorDieta, setting net, cooked or gross weight spreads the change over its CIACQuimica
 * children with MathUtil.GetNuevoValorProporcionalPeso. Children's setters run the same logic, so
 * a change travels down nested containers. With Configuracion.NoMantenerProporcionAjustePeso set,
 * one child with the largest weight is held back and absorbs what the others did not. Cargar and
 * Guardar persist Porcion and Frecuencia through CAttribParser, and Dispose detaches the helpers
 * and the partner.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using IxveLin.Vistas;
using VCLClasses;
using IxveLin.Modelos;
using IxveLin.Converter;
using IxveLin.Extensiones;
using IxveLin.Utilidades;
using VelvaTix;
using IxveLin.ItemArbol;
using IxveLin.PropertyEditor;

namespace IxveLin.AnalisisQuimico
{
    /// <summary>
    /// Define el objeto "padre" de el contenedor de fuentes cruda, fuentes de cocción y contenedor personalizado, la fuente fisica y artificio.
    /// </summary>
    public class CIACQuimica : CIACustomContenedor
    {
        #region *** ATRIBUTOS ***
        private AuxNutrienteCollection _nutrientes = new AuxNutrienteCollection();

        /// <summary>
        /// Shared fallback for Frecuencia: Cargar uses it when the attribute is absent, and Guardar
        /// passes it to SetValue alongside the current value.
        /// </summary>
        private static decimal _defaultFrecuencia = decimal.One;
        private decimal _frecuencia = decimal.One;
        /// <summary>
        /// Guards Dispose(bool) so the helper objects are disposed at most once.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Returned by GetCosto and reset to zero by InicializarNutrientes.
        /// </summary>
        protected decimal FCosto;
        /// <summary>
        /// One slot per nutrient index, sized once in the constructor. It is set to null on
        /// Dispose, so any nutrient read after that throws NullReferenceException.
        /// </summary>
        protected decimal[] FCantNutriente;
        /// <summary>
        /// Stored net weight in grams; GetPesoNeto returns it and GetPesoBruto derives gross weight
        /// from it.
        /// </summary>
        protected decimal fa;
        protected decimal fb;
        /// <summary>
        /// Partner item; Notificar forwards every notification to it.
        /// </summary>
        protected CIACQuimica FSocio;
        /// <summary>
        /// Holds a back reference to this item through CQuimica, which Dispose clears.
        /// </summary>
        protected CListaNutrientes FNutrientes;
        /// <summary>
        /// These five helpers each receive GetCantNutriente as their OnGetCantNutriente handler in
        /// the constructor.
        /// </summary>
        protected ValorCaloricoVista FValorCalorico;
        protected CAuxValorCalorico FPorVctTotal;
        protected CAuxValorCalorico FPorVctSumatoria;
        protected CDistribucion FProteinas;
        protected CDistribucion FGrasas;
        /// <summary>
        /// Free-text serving size. Guardar writes it only when it is non-empty.
        /// </summary>
        protected string FPorcion;
        #endregion

        #region *** PROPIEDADES RO ***
        /// <summary>
        /// Delegates to the virtual GetCS, which by default is true only when the net weight is
        /// exactly zero.
        /// </summary>
        [Browsable(false)]
        public bool CS
        {
            get
            {
                return GetCS();
            }
        }

        /// <summary>
        /// Factor passed with Medida and fa to Configuracion.CalcularPesoBruto; the default GetFC
        /// returns 1.0.
        /// </summary>
        [Browsable(false)]
        public decimal FC
        {
            get
            {
                return GetFC();
            }
        }

        /// <summary>
        /// Concatenates NombreFuente, a space and Codigo. With the default getters, which return
        /// empty strings, the result is a single space.
        /// </summary>
        [Browsable(false)]
        public string FuenteCodigo
        {
            get
            {
                return GetFuenteCodigo();
            }
        }

        [Browsable(false)]
        public TTipoMedida Medida
        {
            get
            {
                return GetMedida();
            }
        }

        /// <summary>
        /// Elemento de socio del item del lado contrario, es decir, se asigna socio del elemento de la izquierda o el socio
        /// del elemento de la derecha.
        /// </summary>
        [Browsable(false)]
        public CIACQuimica Socio
        {
            // Plain field access with no side effects; assigning a partner does not notify either
            // side.
            get
            {
                return FSocio;
            }
            set
            {
                FSocio = value;
            }
        }
        #endregion

        #region *** MANEJO BÁSICO ***
        /// <summary>
        /// Constructor del objeto
        /// </summary>
        public CIACQuimica()
        {
            // The array length is fixed here. Later calls pass indexes up to NUM_NUTRIENTES - 1,
            // so the configured count must not grow after items are built.
            FCantNutriente = new decimal[Configuracion.NUM_NUTRIENTES()];
            // Clears the freshly created array through Configuracion.LimpiarArreglo and sets the
            // cost to zero.
            InicializarNutrientes();
            FContenedor = null;
            FSocio = null;

            // Gives the nutrient list a way back to this item; Dispose clears this reference.
            FNutrientes = new CListaNutrientes() { CQuimica = this };

            FValorCalorico = new ValorCaloricoVista();
            // Because the handler is the virtual GetCantNutriente, a derived override of it
            // changes what every helper view reports.
            FValorCalorico.OnGetCantNutriente += GetCantNutriente;

            FPorVctTotal = new CAuxValorCalorico(1);
            FPorVctTotal.OnGetCantNutriente += GetCantNutriente;

            FPorVctSumatoria = new CAuxValorCalorico(2);
            FPorVctSumatoria.OnGetCantNutriente += GetCantNutriente;

            FProteinas = new CDistribucion(0);
            FProteinas.OnGetCantNutriente += GetCantNutriente;
            FGrasas = new CDistribucion(1);
            FGrasas.OnGetCantNutriente += GetCantNutriente;

            // The call is virtual. A derived override therefore runs before the derived
            // constructor's body, and it cannot rely on fields that body assigns.
            ReconstruirGrupos();
        }

        /// <summary>
        /// Analiza los datos del objeto.  Se utiliza principalmente en fuentes y socios.
        /// </summary>
        internal protected override void Analizar()
        {
        }

        /// <summary>
        /// Inicializa arreglos de nutrientes y costo
        /// </summary>
        public void InicializarNutrientes()
        {
            // Clears the nutrient array and sets the cost to zero; the constructor runs this
            // before creating any helper.
            Configuracion.LimpiarArreglo(FCantNutriente);
            FCosto = decimal.Zero;
        }

        /// <summary>
        /// Carga las configuraciones, en este caso solo tiene efecto para la porción.
        /// </summary>
        /// <param name="datos"></param>
        public override void Cargar(CAttribParser datos, object aux = null)
        {
            // The base class reads its attributes first; this override then adds Porcion and
            // Frecuencia.
            base.Cargar(datos, aux);
            FPorcion = datos["Porcion"];
            // When the attribute is missing this falls back to 1. The value goes straight into the
            // field, so it skips the negative check and the notification in the Frecuencia setter.
            _frecuencia = datos.GetValue<decimal>("Frecuencia", _defaultFrecuencia);
        }

        /// <summary>
        /// Guarda la porción, como valor extra en un atributo.
        /// </summary>
        /// <param name="datos"></param>
        public override void Guardar(CAttribParser datos, object aux = null)
        {
            base.Guardar(datos, aux);
            // An empty or null portion writes no attribute, so Cargar later reads it back from a
            // missing key.
            if (!string.IsNullOrEmpty(FPorcion))
            {
                datos["Porcion"] = FPorcion;
            }
            // Writes the current Frecuencia along with the same default Cargar falls back to.
            datos.SetValue("Frecuencia", Frecuencia, _defaultFrecuencia);
        }

        /// <summary>
        /// Notifica el cambio al elemento y a su socio.
        /// </summary>
        public override void Notificar()
        {
            base.Notificar();
            // Uses IsNotNull, so an item without a partner notifies only through the base class.
            if (Socio.IsNotNull())
            {
                Socio.Notificar();
            }
        }

        /// <summary>
        /// Copia la información en un objeto TStringList, en este caso, el Nombre, el peso neto y el valor de los nutrientes visibles
        /// separados por TAB,
        /// </summary>
        /// <param name="strCopiar"></param>
        public override void CopiarEnTexto(TStringList strCopiar)
        {
            // Builds one tab-separated row: name, net weight, then one column per visible
            // nutrient. The column count therefore follows the Visible flags in
            // Configuracion.ConexionAQ.
            String tmp = Nombre + "\t" + PesoNeto.ToString() + "\t";
            for (int i = 0; i < Configuracion.NUM_NUTRIENTES(); i ++)
            {
                if (Configuracion.ConexionAQ.Nutrientes.Items(i).Visible)
                {
                    // Reads the value through CantNutriente, which is already truncated, and then
                    // passes it through MathUtil.RedondearDecimal. Each value is followed by a
                    // tab, so the row ends in a trailing tab.
                    tmp += (MathUtil.RedondearDecimal(CantNutriente(i))).ToString() + "\t";
                }
            }
            // Prefixes the row with Herencia and "> ". For example, name Arroz, net weight 100 and
            // visible values 130 and 2 give the row Herencia + "> Arroz\t100\t130\t2\t".
            strCopiar.Add(Herencia + "> " + tmp);
        }

        /// <summary>
        /// Obtiene el Costo del elemento.
        /// </summary>
        protected virtual decimal GetCosto()
        {
            return FCosto;
        }

        #endregion

        #region *** GET & SET ***

        /// <summary>
        /// Obtiene el código en la fuente
        /// </summary>
        protected virtual String GetCodigo()
        {
            return "";
        }

        /// <summary>
        /// Obtiene el valor en un nutriente en partícular
        /// </summary>
        /// <param name="index">Indice del nutriente</param>
        protected virtual decimal GetCantNutriente(int index)
        {
            // Truncates through MathUtil.TruncarDecimal on every read. An index outside
            // 0..NUM_NUTRIENTES-1 throws IndexOutOfRangeException; VerificarIndiceNutriente offers
            // an explicit check.
            return MathUtil.TruncarDecimal(FCantNutriente[index]);
        }

        /// <summary>
        /// Obtiene el valor en un nutriente en partícular sin condicionar los límites
        /// </summary>
        /// <param name="index">Indice del nutriente</param>
        protected virtual decimal GetCantNutrienteMax(int index)
        {
            // Reads the same truncated value as GetCantNutriente here; it exists as a separate
            // virtual hook behind CantNutrienteMax.
            return MathUtil.TruncarDecimal(FCantNutriente[index]);
        }

        /// <summary>
        /// Función para establecer el peso neto y asignar el cálculo en la cantidad de nutrientes.
        /// </summary>
        /// <param name="val">Peso neto.</param>
        protected virtual void SetPesoNeto(decimal val)
        {
            // Only a CIAContenedorDieta spreads the change over its children. Any other item just
            // stores the truncated value in fa.
            CIAContenedorDieta contDieta = this as CIAContenedorDieta;
            if (contDieta != null && contDieta.Promedio)
            {
                // An averaging container hands the whole change to ActualizarPesoProporcional and
                // returns. It does not truncate, and it leaves fa untouched.
                contDieta.ActualizarPesoProporcional(val);
                return;
            }

            val = MathUtil.TruncarPeso(val);
            // The previous total is read before fa is overwritten, because dif below is measured
            // against it.
            decimal valorAnterior = decimal.Zero;
            if (contDieta != null)
                valorAnterior = contDieta.GetPesoNeto();

            fa = val;
            if (contDieta == null)
                return;

            // A container with no CIACQuimica children keeps only its own fa; there is nothing to
            // spread the change over, and Max below needs at least one.
            if (!Nodos.OfType<CIACQuimica>().Any())
                return;

            //Calcular la diferencia de el peso neto aplicado anteriormente
            decimal dif = val - valorAnterior;
            // Stays null unless NoMantenerProporcionAjustePeso is set. Only then is the first
            // child whose net weight equals the maximum held back.
            CIACQuimica pmod = null;
            decimal maximo = Nodos.Where(i => i is CIACQuimica).ToList().Max(o => ((CIACQuimica)o).GetPesoNeto());
            decimal modificado = decimal.Zero;
            foreach (var item in Nodos)
            {
                if (item is CIACQuimica)
                {
                    // Every other CIACQuimica child gets a new value from MathUtil and goes
                    // through its own SetPesoNeto. That call recurses when the child is itself a
                    // container.
                    if (Configuracion.NoMantenerProporcionAjustePeso && maximo == ((CIACQuimica)item).GetPesoNeto() && pmod == null)
                        pmod = (CIACQuimica)item;
                    else
                    {
                        // Nodos.Count counts every child node, including those that are not
                        // CIACQuimica.
                        decimal valor = MathUtil.GetNuevoValorProporcionalPeso(valorAnterior, ((CIACQuimica)item).GetPesoNeto(), dif, Nodos.Count, ref modificado);
                        ((CIACQuimica)item).SetPesoNeto(valor);
                    }
                }
            }
            if (Configuracion.NoMantenerProporcionAjustePeso && pmod != null)
                pmod.SetPesoNeto(pmod.GetPesoNeto() + (dif - modificado));

            // After redistribution, compares the container's reported net weight with the
            // requested one. For example, a request of 250 with a report of 250.3 gives 0.3, which
            // is then subtracted from the held-back child.
            decimal diferenciaContenedor = GetPesoNeto() - val;
            if (diferenciaContenedor == decimal.Zero)
                return;

            // When no child was held back, any difference left by truncation stays in the
            // container.
            if (pmod != null)
            {
                decimal actual = pmod.PesoNeto;
                pmod.SetPesoNeto(actual - (diferenciaContenedor));
            }
        }

        /// <summary>
        /// In this class only containers react. Any other item ignores a cooked-weight assignment.
        /// </summary>
        protected virtual void SetPesoCocido(decimal valor)
        {
            CIAContenedorDieta contDieta = this as CIAContenedorDieta;
            if (contDieta == null)
                return;

            SetPesoIngredientes(valor, contDieta);
        }

        /// <summary>
        /// Follows the same scheme as SetPesoNeto, but uses cooked weights and measures against the
        /// container's PesoIngredientes.
        /// </summary>
        private void SetPesoIngredientes(decimal valor, CIAContenedorDieta contenedorDieta)
        {
            if (contenedorDieta.Promedio)
            {
                // An averaging container delegates to SetPesoIngredientesPromedio and skips all
                // redistribution.
                contenedorDieta.SetPesoIngredientesPromedio(valor);
                return;
            }

            if (!Nodos.OfType<CIACQuimica>().Any())
                return;

            // The baseline is read before truncation and before any child changes, because dif
            // below is taken from it.
            decimal valorAnterior = contenedorDieta.PesoIngredientes;

            valor = MathUtil.TruncarPeso(valor);

            //Calcular la diferencia de el peso neto aplicado anteriormente
            decimal dif = valor - valorAnterior;
            CIACQuimica pmod = null;
            // Uses GetPesoCocido for each child; by default that equals its net weight.
            decimal maximo = Nodos.Where(i => i is CIACQuimica).ToList().Max(o => ((CIACQuimica)o).GetPesoCocido());
            decimal modificado = decimal.Zero;
            foreach (var item in Nodos)
            {
                if (item is CIACQuimica)
                {
                    if (Configuracion.NoMantenerProporcionAjustePeso && maximo == ((CIACQuimica)item).GetPesoCocido() && pmod == null)
                        pmod = (CIACQuimica)item;
                    else
                    {
                        var valorCambiar = MathUtil.GetNuevoValorProporcionalPeso(valorAnterior, ((CIACQuimica)item).GetPesoCocido(), dif, Nodos.Count, ref modificado);
                        // A nested container receives the value through PesoCocidoDeseado instead
                        // of SetPesoCocido.
                        if (item is CIAContenedorDieta contDieta)
                        {
                            contDieta.PesoCocidoDeseado = valorCambiar;
                        }
                        else
                        {
                            ((CIACQuimica)item).SetPesoCocido(valorCambiar);
                        }
                    }
                }
            }
            if (Configuracion.NoMantenerProporcionAjustePeso && pmod != null)
            {
                // Unlike the net-weight path, the held-back child also gets a proportional value
                // from MathUtil rather than the leftover dif - modificado.
                var valorCambiar = MathUtil.GetNuevoValorProporcionalPeso(valorAnterior, pmod.GetPesoCocido(), dif, Nodos.Count, ref modificado);
                if (pmod is CIAContenedorDieta contDieta)
                {
                    contDieta.PesoCocidoDeseado = valorCambiar;
                }
                else
                {
                    pmod.SetPesoCocido(valorCambiar);
                }
            }

            // Compares PesoIngredientes, read again after the children changed, with the requested
            // total. A non-zero result is then subtracted from the held-back child.
            decimal diferenciaContenedor = (contenedorDieta?.PesoIngredientes ?? GetPesoCocido()) - valor;
            if (diferenciaContenedor == decimal.Zero)
                return;

            if (pmod != null)
            {
                var valorCambiar = pmod.GetPesoCocido() - diferenciaContenedor;
                if (pmod is CIAContenedorDieta contDieta)
                {
                    contDieta.PesoCocidoDeseado = valorCambiar;
                }
                else
                {
                    pmod.SetPesoCocido(valorCambiar);
                }
            }
        }

        /// <summary>
        /// Modifica el valor del peso bruto
        /// </summary>
        /// <param name="val"></param>
        protected virtual void SetPesoBruto(decimal val)
        {
            // Truncates before anything else, so even the container's own fb holds the truncated
            // value.
            val = MathUtil.TruncarPeso(val);

            CIAContenedorDieta contenedorDieta = this as CIAContenedorDieta;
            decimal valorAnterior = decimal.Zero;
            if (contenedorDieta != null)
                valorAnterior = contenedorDieta.GetPesoBruto();

            fb = val;
            if (contenedorDieta != null)
            {
                // The node count passed to MathUtil includes children that are not CIACQuimica.
                int cantFuentes = Nodos.Count;
                if (cantFuentes == 0 || !Nodos.OfType<CIACQuimica>().Any())
                    return;

                //Calcular la diferencia de el peso bruto aplicado anteriormente
                decimal dif = val - valorAnterior;
                CIAItemArbol pmod = null;
                decimal maximo = Nodos.Where(i => i is CIACQuimica).Max(o => ((CIACQuimica)o).GetPesoNeto());
                decimal modificado = decimal.Zero;
                foreach (var item in Nodos)
                {
                    if (item is CIACQuimica)
                    {
                        if (Configuracion.NoMantenerProporcionAjustePeso && maximo == ((CIACQuimica)item).GetPesoBruto() && pmod == null)
                            pmod = item;
                        else
                        {
                            // Only CIAContenedorDieta and CIADummyFuenteCQ children are updated.
                            // Any other CIACQuimica child keeps its gross weight.
                            if (item is CIAContenedorDieta contDieta)
                            {
                                contDieta.SetPesoBruto(MathUtil.GetNuevoValorProporcionalPeso(valorAnterior, contDieta.GetPesoBruto(), dif, cantFuentes, ref modificado));
                            }
                            if (item is CIADummyFuenteCQ dum)
                            {
                                dum.SetPesoBruto(MathUtil.GetNuevoValorProporcionalPeso(valorAnterior, dum.GetPesoBruto(), dif, cantFuentes, ref modificado));
                            }
                        }
                    }
                }
                // The held-back child gets a proportional value too. Unlike the other two weight
                // setters, this path applies no residue correction afterward.
                if (Configuracion.NoMantenerProporcionAjustePeso && pmod != null)
                {
                    if (pmod is CIAContenedorDieta contDieta)
                    {
                        contDieta.SetPesoBruto(MathUtil.GetNuevoValorProporcionalPeso(valorAnterior, contDieta.GetPesoBruto(), dif, cantFuentes, ref modificado));
                    }
                    if (pmod is CIADummyFuenteCQ dum)
                    {
                        dum.SetPesoBruto(MathUtil.GetNuevoValorProporcionalPeso(valorAnterior, dum.GetPesoBruto(), dif, cantFuentes, ref modificado));
                    }
                }

            }
        }

        /// <summary>
        /// Retorna el tipo de medida utilizado peso o cantidades
        /// </summary>
        protected virtual TTipoMedida GetMedida()
        {
            // By default the item is measured by weight; the value is passed to CalcularPesoBruto.
            return TTipoMedida.tmPeso;
        }

        protected virtual bool GetCS()
        {
            // An exact comparison, so a net weight of 0.001 already makes CS false.
            return PesoNeto == decimal.Zero;
        }

        protected virtual decimal GetFC()
        {
            return 1.0m;
        }

        protected virtual String GetFuenteCodigo()
        {
            // Reads the virtual getters behind NombreFuente and Codigo.
            return NombreFuente + " " + Codigo;
        }

        protected virtual decimal GetPesoNeto()
        {
            return fa;
        }

        protected virtual decimal GetPesoBruto()
        {
            // Gross weight is not stored here. It is recomputed from fa, Medida and FC on every
            // read.
            return Configuracion.CalcularPesoBruto(Medida, fa, FC);
        }

        protected virtual decimal GetPesoCocido()
        {
            // By default cooked weight equals net weight, so SetPesoIngredientes compares net
            // weights for such children.
            return GetPesoNeto();
        }

        /// <summary>
        /// Obtiene la fuente en donde se encuentra el objeto
        /// </summary>
        protected virtual String GetNombreFuente()
        {
            return "";
        }

        [Browsable(false)]
        public decimal Calorias
        {
            // These eight properties read through the virtual GetCantNutriente and so return
            // truncated values at the LNutrientes indexes.
            get => GetCantNutriente(LNutrientes.nut_calorias);
        }

        [Browsable(false)]
        public decimal Proteinas
        {
            get => GetCantNutriente(LNutrientes.nut_proteinas);
        }

        [Browsable(false)]
        public decimal Grasas
        {
            get => GetCantNutriente(LNutrientes.nut_grasas);
        }

        [Browsable(false)]
        public decimal CHO
        {
            get => GetCantNutriente(LNutrientes.nut_cho);
        }

        [Browsable(false)]
        public decimal Calcio
        {
            get => GetCantNutriente(LNutrientes.nut_calcio);
        }

        [Browsable(false)]
        public decimal Hierro
        {
            get => GetCantNutriente(LNutrientes.nut_hierro);
        }

        [Browsable(false)]
        public decimal Vit_A
        {
            get => GetCantNutriente(LNutrientes.nut_vit_a);
        }

        [Browsable(false)]
        public decimal Zinc
        {
            get => GetCantNutriente(LNutrientes.nut_zinc);
        }

        [Category("Información")]
        [Description("Muestra el costo del elemento")]
        [TypeConverter(typeof(CurrencyConverter))]
        public decimal Costo
        {
            // Reads the virtual GetCosto, which here returns FCosto.
            get => GetCosto();
        }

        [Category("Minuta patrón")]
        [Description("Número de veces que es servido.  Se utiliza para calcular la participación o el promedio de nutrientes.")]
        [TypeConverter(typeof(ValidarPesoConverter))]
        [DisplayName("Frecuencia (#)")]
        public virtual decimal Frecuencia
        {
            get => _frecuencia; set
            {
                // The value is stored before the check. A negative value becomes 1, not 0; for
                // example, -2 ends as 1, while zero is kept.
                _frecuencia = value;
                if (_frecuencia < decimal.Zero)
                {
                    _frecuencia = decimal.One;
                }
                // Runs after the correction, so listeners see the final value.
                Configuracion.ValidarNotificar(this, Notificar);
            }
        }

        [Category("Distribución de macronutrientes")]
        [Description("Distribución calorías utilizando el valor de calorías en las fuentes de alimentos")]
        [DisplayName("VCT - Por total")]
        public CAuxValorCalorico PorVctTotal { get => FPorVctTotal; }

        [Category("Distribución de macronutrientes")]
        [Description("Distribución calorías utilizando la sumatoria de las <b>calorías</b> aportadas por las proteínas, grasas y los carbohidratos.")]
        [DisplayName("VCT - Por sumatoria")]
        public CAuxValorCalorico PorVctSumatoria { get => FPorVctSumatoria; }

        [Category("Distribución de macronutrientes")]
        [Description("Calorías suminitradas por cada uno de los macronutrientes")]
        [DisplayName("Calorías")]
        public ValorCaloricoVista ValorCalorico { get => FValorCalorico; }

        [Category("Origen del alimento")]
        [Description("Procentaje de proteínas de origen animal y/o vegetal.")]
        [DisplayName("% Distribución proteínas")]
        [Browsable(false)]
        public CDistribucion DProteinas
        {
            get => FProteinas;
        }

        [Category("Origen del alimento")]
        [Description("Porcentaje grasas de origen animal y/o vegetal.")]
        [DisplayName("% Distribución grasas")]
        [Browsable(false)]
        public CDistribucion DGrasas
        {
            get => FGrasas;
        }

        [Category("Análisis nutricional")]
        [Description("Nutrientes utilizados.")]
        [DisplayName("Macronutrientes")]
        public AuxNutrienteCollection NutrientesGui
        {
            // Each read builds a new collection, so editing the returned object does not change
            // the item.
            get => GetAuxNutrienteCollection(NutrientesUtil.Proximal);
        }

        [Category("Análisis nutricional")]
        [Description("Minerales utilizados.")]
        [DisplayName("Minerales")]
        public AuxNutrienteCollection Minerales
        {
            get => GetAuxNutrienteCollection(NutrientesUtil.Minerales);
        }

        [Category("Análisis nutricional")]
        [Description("Vitaminas utilizadas.")]
        [DisplayName("Vitaminas")]
        public AuxNutrienteCollection Vitaminas
        {
            get => GetAuxNutrienteCollection(NutrientesUtil.Vitaminas);
        }
        [Category("Análisis nutricional")]
        [Description("Ácidos utilizados.")]
        [DisplayName("Ácidos grasos")]
        public AuxNutrienteCollection Acidos
        {
            get => GetAuxNutrienteCollection(NutrientesUtil.AcidosGrasos);
        }

        [Category("Análisis nutricional")]
        [Description("Aminoácidos utilizados.")]
        [DisplayName("Aminoácidos")]
        public AuxNutrienteCollection Aminoacidos
        {
            get => GetAuxNutrienteCollection(NutrientesUtil.Aminoacidos);
        }

        [Category("Análisis nutricional")]
        [Description("Aminoácidos utilizados.")]
        [DisplayName("Monosacáridos")]
        public AuxNutrienteCollection Monosacaridos
        {
            get => GetAuxNutrienteCollection(NutrientesUtil.Monosacaridos);
        }
        [Category("Análisis nutricional")]
        [Description("Aminoácidos utilizados.")]
        [DisplayName("Disacáridos")]
        public AuxNutrienteCollection Disacaridos
        {
            get => GetAuxNutrienteCollection(NutrientesUtil.Disacaridos);
        }
        [Category("Análisis nutricional")]
        [Description("Azúcares utilizados.")]
        [DisplayName("Azúcares")]
        public AuxNutrienteCollection Azucares
        {
            get => GetAuxNutrienteCollection(NutrientesUtil.Azucares);
        }

        [Category("Análisis nutricional")]
        [Description("Otros nutrientes utilizados.")]
        [DisplayName("Otros nutrientes")]
        public AuxNutrienteCollection OtrosNutrientes
        {
            get => GetAuxNutrienteCollection(NutrientesUtil.Otros);
        }

        /// <summary>
        /// Obtiene lo elementos configurados
        /// </summary>
        [Browsable(false)]
        public CListaNutrientes Nutrientes { get => FNutrientes; }

        /// <summary>
        /// Obtiene el valor en un nutriente en partícular
        /// </summary>
        /// <param name="index">Indice del nutriente</param>
        public decimal CantNutriente(int index)
        {
            return GetCantNutriente(index);
        }

        /// <summary>
        /// Obtiene el valor en un nutriente en partícular
        /// </summary>
        /// <param name="index">Indice del nutriente</param>
        public decimal CantNutrienteMax(int index)
        {
            return GetCantNutrienteMax(index);
        }

        /// <summary>
        /// Crea una colección con nombre y valor de los nutrientes solicitados.
        /// </summary>
        /// <param name="dictionary">Grupo de nutrientes solicitados</param>
        /// <returns>Colección con nombres de los nutrientes solicitados.</returns>
        private AuxNutrienteCollection GetAuxNutrienteCollection(Dictionary<int, string> dictionary)
        {
            // Walks the requested group's keys and asks FNutrientes for each value and name. A
            // nutrient whose value string is empty or null is left out, so a group with no values
            // yields an empty collection.
            var lista = new AuxNutrienteCollection();
            foreach (var item in dictionary)
            {
                var valor = FNutrientes.Valores(item.Key);
                if (!string.IsNullOrEmpty(valor))
                {
                    lista.Add(new AuxNutriente { Nombre = FNutrientes.Nombres(item.Key), Valor = valor });
                }
            }
            return lista;
        }

        /// <summary>
        /// Establece el peso del contenedor.  Si el valor es negativo se establece en cero.  Posteriormente, calcula el
        /// peso bruto y actualiza el peso bruto del elemento padre
        /// </summary>
        [Category("Peso")]
        [Description("Peso neto en gramos.")]
        [TypeConverter(typeof(ValidarPesoConverter))]
        [DisplayName("Peso neto (g)")]
        [IxveLin.PropertyEditor.PropertyDecimalEditor(false, "G", 0.0, 1_000_000)]
        public virtual decimal PesoNeto
        {
            // Assigning goes through SetPesoNeto, so on a container it also rewrites every
            // CIACQuimica child's weight.
            get => GetPesoNeto();
            set => SetPesoNeto(value);
        }

        [Category("Peso")]
        [Description("Peso bruto en gramos.")]
        [TypeConverter(typeof(ValidarPesoConverter))]
        [DisplayName("Peso bruto (g)")]
        [IxveLin.PropertyEditor.PropertyDecimalEditor(false, "G", 0.0, 1_000_000)]
        public virtual decimal PesoBruto
        {
            get => GetPesoBruto();
            // Assigning goes through SetPesoBruto, which also redistributes over a container's
            // children.
            set => SetPesoBruto(value);
        }

        [Browsable(false)]
        public virtual decimal PesoCocido
        {
            get => GetPesoCocido();
            // Assigning goes through SetPesoCocido; outside a container this has no effect.
            set => SetPesoCocido(value);
        }

        [Category("Peso")]
        [DisplayName("Porción servida")]
        [Description("Tamaño de la porción servida")]
        public virtual string Porcion { get => FPorcion; set => FPorcion = value.FormatString(); }

        [Category("Información")]
        [Description("Tabla de alimentos utilizada.")]
        [DisplayName("Tabla de alimentos")]
        [Browsable(false)]
        public String NombreFuente
        {
            get => GetNombreFuente();
        }

        [Category("Información")]
        [Description("Código en la tabla de alimentos")]
        [DisplayName("Código en tabla")]
        [Browsable(false)]
        public String Codigo
        {
            get => GetCodigo();
        }
        #endregion

        /// <summary>
        /// Reestablece la matriz de movimiento cuando el peso neto cambia, esto generalmente se genera en las porciones de alimento.
        /// </summary>
        public virtual void ReconstruirGrupos(List<CambioGrupos> cambios) { }

        /// <summary>
        /// The constructor calls this no-op hook.
        /// </summary>
        public virtual void ReconstruirGrupos()
        {

        }

        #region *** GRUPOS PESO COCIDO, PESO BRUTO ***

        /// <summary>
        /// Obtiene el peso cocido en el grupo especificado
        /// </summary>
        /// <param name="grupo">Número de grupo que va desde 1</param>
        public virtual decimal GetPesoCocidoGrupo(int grupo)
        {
            // These group defaults return zero for any group number, and SetPesoCocidoGrupo
            // ignores its arguments.
            return decimal.Zero;
        }

        /// <summary>
        /// Obtiene el peso neto en el grupo especificado
        /// </summary>
        /// <param name="grupo">Número de grupo que va desde 1</param>
        public virtual decimal GetPesoNetoGrupo(int grupo)
        {
            return decimal.Zero;
        }

        /// <summary>
        /// Obtiene el peso bruto en el grupo especificado
        /// </summary>
        /// <param name="grupo">Número de grupo que va desde 1</param>
        public virtual decimal GetPesoBrutoGrupo(int grupo)
        {
            return decimal.Zero;
        }

        /// <summary>
        /// Establece el peso cocido en el grupo especificado
        /// </summary>
        /// <param name="grupo">Número de grupo que va desde 1</param>
        ///<param name="valor">Valor establecido en el grupo especificado</param>
        public virtual void SetPesoCocidoGrupo(int grupo, decimal valor)
        {

        }

        #endregion


        /// <summary>
        /// Obtiene el color para representar el componente.
        /// </summary>
        [Browsable(false)]
        public Color ColorCosto
        {
            // Reads the virtual GetColorCosto, which is black by default.
            get => GetColorCosto();
        }

        /// <summary>
        /// Obtiene el color para representar el nutriente
        /// </summary>
        /// <param name="index">Número del nutriente</param>
        /// <returns></returns>
        public Color ColorNutriente(int index)
        {
            // Reads the virtual GetColorNutriente, which returns black for every index.
            return GetColorNutriente(index);
        }

        public override void FormatProp(ref string propName, ref bool CanShow, ref Color Color)
        {
            // Adds nothing of its own and only forwards to the base class.
            base.FormatProp(ref propName, ref CanShow, ref Color);
        }

        protected virtual Color GetColorCosto()
        {
            return Color.Black;
        }

        protected virtual Color GetColorNutriente(int index)
        {
            return Color.Black;
        }

        public void VerificarIndiceNutriente(int index)
        {
            // Valid indexes run from 0 to NUM_NUTRIENTES - 1. For example, with 40 nutrients both
            // -1 and 40 throw a plain Exception naming the index.
            if (index < 0 || index >= Configuracion.NUM_NUTRIENTES())
            {
                throw (new Exception("ERROR:  El indice del nutriente no es valido ->" + index.ToString()));
            }
        }

        public override void Dispose()
        {
            Dispose(true);
            // Suppressing finalization is valid here because Dispose(true) has already released
            // everything this object holds.
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool disposing)
        {
            // The guard and the disposing flag both must pass before the helpers are released. A
            // second call skips this block.
            if (!disposed)
                if (disposing)
                {
                    // Drops the partner and the list's back reference first, then nulls the
                    // nutrient array, then disposes the five helpers.
                    Socio = null;
                    Nutrientes.CQuimica = null;
                    FCantNutriente = null;
                    ValorCalorico.Dispose();
                    PorVctTotal.Dispose();
                    PorVctSumatoria.Dispose();
                    DProteinas.Dispose();
                    DGrasas.Dispose();
                }
            // Set even when disposing is false, so a later call with true will not release the
            // helpers.
            disposed = true;
            // The base class is told on every call, including repeat calls after the first
            // disposal.
            base.Dispose(disposing);

        }
    }
}
