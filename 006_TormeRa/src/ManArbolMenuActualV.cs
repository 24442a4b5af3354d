/*
 * Manages a nutrient tree that compares what a client's plan supplies with recommended minimum and
 * maximum amounts and AMDR limits, all kept in the current Adecuacion. The constructor points the
 * base class's objective and AMDR delegates at Adecuacion.Recomendaciones; while Adecuacion is
 * null, getters yield null or a default and setters do nothing. AgregarColumnasNutrientes tags
 * each numeric column with a Columna value. ProcesarCelda reads that tag to route every cell to
 * the interpretation, AMDR, aporte or recommendation logic.
 */
using IxveLin;
using Infralution.Controls.VirtualTree;
using EvleLia.Clases;
using System;
using System.ComponentModel;
using System.Text;
using IxveLin.Modelos;
using IxveLin.ItemArbol;
using IxveLin.AnalisisQuimico;
using IxveLin.Converter;
using System.Drawing;
using Style = Infralution.Controls.Style;
using IxveLin.Clases;
using IxveLin.Clases.RIEN;

namespace TormeRa
{
    public class ManArbolMenuActualV : ManArbolRecomendacion
    {
        internal IAdecuacion Adecuacion
        {
            get
            {
                return  _adecuacion;
            }
            set
            {
                _adecuacion = null;
                _adecuacion = value;
            }
        }

        public int IndiceAQ;

        private IAdecuacion _adecuacion;

        public string Nombre { get; set; }

        public TipoColumna Tipo { get; set; } = TipoColumna.Nombres;

        public ManArbolMenuActualV() : base()
		{
            IndiceAQ = 0;
            Nombre = "Menús";

            GetObjetivo = GetObjetivoFunc;
            SetObjetivo = SetObjetivoFunc;
            GetAmdr = GetAdecuacionAmdr;
            SetAmdr = SetAdecuacionAmdr;
        }

        /// <summary>
        /// Position 0 holds the AMDR minimum and position 1 the maximum, matching how
        /// EsRegistroAMDR reads them.
        /// </summary>
        private void SetAdecuacionAmdr(int nut, int pos, decimal? valor)
        {
            Adecuacion?.Recomendaciones.SetAmdr(nut, pos, valor);
        }

        private decimal? GetAdecuacionAmdr(int nut, int pos)
        {
            return Adecuacion?.Recomendaciones.GetAmdr(nut, pos);
        }

        /// <summary>
        /// Unlike the delegate targets above, these two dereference Adecuacion directly, so callers
        /// must check it first, as ProcesarCelda does.
        /// </summary>
        private decimal GetRecomendacionMaxFunc(int indice)
        {
            return Adecuacion.Recomendaciones.CantNutrienteMax(indice);
        }

        private decimal GetRecomendacionMinFunc(int indice)
        {
            return Adecuacion.Recomendaciones.CantNutriente(indice);
        }

        private Objetivo GetObjetivoFunc(int indice)
        {
            return (Adecuacion?.Recomendaciones.Objetivo(indice)) ?? default(Objetivo);
        }

        private void SetObjetivoFunc(int nut, Objetivo objetivo)
        {
            Adecuacion?.Recomendaciones.SetObjetivo(nut, objetivo);
        }

		/// <summary>
		/// Adds nothing until a project is loaded. Each numeric column stores its Columna value in
		/// Tag, which ProcesarCelda and EsRegistroAMDR read back to choose the cell logic; a column
		/// without an int tag is treated as the name column.
		/// </summary>
		protected override void AgregarColumnasNutrientes(ObjectRowBinding recomendacionBinding  = default(ObjectRowBinding))
        {
            if(Configuracion.Proyecto == null)
            {
                return;
            }
            var colAporte = AgregarColumna("Aporte\nnutricional", 160);
            colAporte.Tag = (int)Columna.Aporte;
            colAporte.AutoSizePolicy = ColumnAutoSizePolicy.FillAvailableWidth;
            colAporte.MinWidth = 70;
            colAporte.CellStyle.HorzAlignment = StringAlignment.Center;
            var anchoCol = 160;
            var _colMinimo = 90;
            var colMin = AgregarColumna("Mínimo\nrecomendado", anchoCol);
            colMin.CellEditor = adi;
            colMin.Tag = (int)Columna.Mínimo;
            colMin.AutoSizePolicy = ColumnAutoSizePolicy.FillAvailableWidth;
            colMin.MinWidth = _colMinimo;
            colMin.CellStyle.HorzAlignment = StringAlignment.Far;
            colMin.ToolTip = "Mínimo recomendado";

            var colMax = AgregarColumna("Máximo\nrecomendado", anchoCol);
            colMax.CellEditor = adi;
            colMax.Tag = (int)Columna.Máximo;
            colMax.AutoSizePolicy = ColumnAutoSizePolicy.FillAvailableWidth;
            colMax.MinWidth = _colMinimo;
            colMax.CellStyle.HorzAlignment = StringAlignment.Far;
            colMax.ToolTip = "Máximo recomendado";

            AgregarColumnaInterpretacion();
        }

        protected override void IniciarColumnas()
        {
            base.IniciarColumnas(); // llamar al padre (ManArbolRecomendacion) que ya asigna las columnas
        }

        /// <summary>
        /// Returns false only for non-AMDR rows. For any AMDR row it returns true even when it
        /// leaves the cell unset, so the caller stops processing.
        /// </summary>
        private bool EsRegistroAMDR(GetCellDataEventArgs e, AMDR esAmbr, int? esMinimo)
        {
            if(esAmbr is null)
            {
                return false;
            }

            // An untagged column is the name column, which shows the fixed label.
            if (!esMinimo.HasValue)
            {
                e.CellData.Value = "AMDR";
                e.CellData.Editor = null;
                return true;
            }

            if(Adecuacion == null)
            {
                return true;
            }

            var cant = 0.0m;
            var porc = 0.0m;
            var nut = esAmbr.Nutriente.Id;
            // The multiplier is 9 for nutrient id 5 and 4 for every other nutrient. The product is
            // then divided by the recommended calories below.
            var coef = nut == 5 ? 9 : 4;
            
            switch ((Columna)esMinimo.Value)
            {
                
                case Columna.Mínimo:
                    // When a minimum percentage is stored, it is shown in bold. Otherwise the cell
                    // gets a normal editor and a percentage implied by the recommended amounts.
                    var pamdr = GetAmdr(nut, 0);
                    e.CellData.Value = pamdr;
                    e.CellData.TypeConverter = new PorcentajeDecimalConverter();
                    e.CellData.FormatUsingTypeConverter = true;
                    if(!pamdr.HasValue)
                    {
                        // Example: a recommendation of 50 for the nutrient, coef 4 and 2000
                        // recommended calories give porc 0.1, so the format ends in 10.00% after
                        // the placeholder. A zero calorie recommendation skips the division and
                        // leaves the format unchanged.
                        cant = Adecuacion?.Recomendaciones.CantNutriente(LNutrientes.nut_calorias)??0.0m;
                        if(cant != 0.0m)
                        {
                            porc = Adecuacion.Recomendaciones.CantNutriente(nut) * coef / cant;

                            e.CellData.Format = "{0}"+(porc * 100).ToString("N2") + "%";
                            
                        }
                        
                        ConEditor(e.CellData, adi);
                    }
                    else
                    {
                        ConEditorNegrita(e.CellData, adi);
                    }
                    break;
                case Columna.Máximo:
                    // Same as the minimum case, but with position 1 and the maximum
                    // recommendations.
                    var bamdr = GetAmdr(nut, 1);
                    e.CellData.Value = bamdr;
                    e.CellData.TypeConverter = new PorcentajeDecimalConverter();
                    e.CellData.FormatUsingTypeConverter = true;
                    if (!bamdr.HasValue)
                    {
                        cant = Adecuacion?.Recomendaciones.CantNutrienteMax(LNutrientes.nut_calorias) ?? 0.0m;
                        if (cant != 0.0m)
                        {
                            porc = Adecuacion.Recomendaciones.CantNutrienteMax(nut) * coef / cant;

                            e.CellData.Format = "{0}" + (porc * 100).ToString("N2") + "%";
                        }
                        ConEditor(e.CellData, adi);
                    }
                    else
                    {
                        ConEditorNegrita(e.CellData, adi,_estiloNegrita);
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Every cell of the interpretation column returns true, so the caller stops. A cell is
        /// left unset when there is no Adecuacion, for an AMDR row, or for a non-nutrient row. Only
        /// nutrient rows get the objective's interpretation (empty when null) and an editor.
        /// </summary>
        protected override bool EsColInterpretacion(GetCellDataEventArgs e)
        {
            if (e.Column == ColInterpretacion)
            {
                if(Adecuacion == null)
                {
                    return true;
                }
                var amdr = e.Row.Item as AMDR;
                if(amdr != null)
                {
                    return true;
                }
                var nutriente = e.Row.Item as CNutriente;
                if (nutriente is null)
                {
                    return true;
                }
                
               
                e.CellData.Value = GetObjetivo(nutriente.Id).Interpretacion??"";
                ConEditor(e.CellData, adi);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Editors are removed after ProcesarCelda because that step assigns them; in the other
        /// order, cells would stay editable in read-only mode.
        /// </summary>
        internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
        {
            ProcesarCelda(e);
            if (TormeRa.FormMenusPlus.Principal.SoloLectura)
            {
                SinEditor(e.CellData);
            }
        }

        protected virtual void ProcesarCelda(GetCellDataEventArgs e)
		{
            // Puts a name on two lines at its last space, so "Acido folico" becomes "Acido" and
            // "folico". A name without a space, or whose only space is its first character, is
            // returned unchanged.
            string Replace(string nombre)
            {
                int lastIndex = nombre.LastIndexOf(' ');
                if (lastIndex > 0)
                {
                    // Reemplazar el último espacio por una nueva línea
                    StringBuilder sb = new StringBuilder(nombre);
                    sb[lastIndex] = '\n'; // Reemplaza el último espacio con una nueva línea
                    return sb.ToString();
                }
                return nombre;
            }

            // The tag is null for the name column and a Columna value otherwise. The checks below
            // run in order, and the first one that settles the cell ends processing.
            var columna = e.Column.Tag as int?;
            var amdr = e.Row.Item as ManArbolRecomendacion.AMDR;
            var nutriente = e.Row.Item as CNutriente;
            
            if(EsColInterpretacion(e))
            {
                return;
            }

            if (EsRegistroAMDR(e, amdr, columna))
            {
                return;
            }

            // Rows that are neither AMDR entries nor nutrients get an empty cell.
            if (nutriente == null)
            {
                e.CellData.Value = "";
                return;
            }

            if (!columna.HasValue)
            {// es el nutriente basico que se mostrara
                e.CellData.Value = Replace(nutriente.Nombre);
                e.CellData.Editor = null;
            }

            // Without an Adecuacion only the name can be shown, since the value columns need its
            // recommendations.
            if (Adecuacion == null)
            {
                return;
            }
            if (!columna.HasValue)
			{
                return;
            }
            var recomendacion = 0.0m;
            switch ((Columna)columna)
			{

                case Columna.Aporte:
					recomendacion = Adecuacion.Cliente.CantNutriente(nutriente.Id).RedondearDecimal();
                    MostrarAporteNutriente(e, Adecuacion.Cliente, nutriente.Id, recomendacion, true);
					break;
				case Columna.Mínimo:
					recomendacion = GetRecomendacionMinFunc(nutriente.Id);
                    
                    ProcesarObjetivo(e, recomendacion);
					break;
				case Columna.Máximo:
					recomendacion = GetRecomendacionMaxFunc(nutriente.Id);
					ProcesarObjetivo(e, recomendacion);
					break;
			}
		}

        /// <summary>
        /// Writes one line per project nutrient with a nonzero recommendation, giving the supplied
        /// amount and its share of that recommendation. For example, 30 supplied against 60
        /// recommended gives 0.5, printed as a percentage with two decimals. Zero recommendations
        /// are skipped, which avoids dividing by zero.
        /// </summary>
        string DatosNutrientes(CIAPlanAlimentacion plan, CIACQuimica cq)
        {
            StringBuilder sb = new StringBuilder();
            foreach(var nut in Configuracion.Proyecto.Nutrientes)
            {
                int idNut = nut.Id;
                decimal recom = plan.Recomendaciones.CantNutriente(idNut);
                if(recom != 0)
                {
                    decimal aporte = cq.CantNutriente(idNut);
                    decimal porcent = aporte/recom;
                    sb.AppendLine(string.Format("{0}: {1:N2} ({2:P2})",nut.Nombre,cq.CantNutriente(idNut),porcent));
                }
            }
            return sb.ToString();
        }

        string DatosPreparaciones(CIAPlanAlimentacion plan, CIACQuimica cq)
        {
            StringBuilder sb = new StringBuilder();
            // Nodes that aren't CIAItemArbol still produce an empty line, so there is one line per
            // node.
            foreach(var prep in cq.Nodos)
            {
                sb.AppendLine((prep as CIAItemArbol)?.Nombre??"");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each write is followed by SincronizarItem. The maximum variant tolerates a null
        /// Adecuacion, while the minimum variant requires one.
        /// </summary>
        void SetRecomendacionMaxAction(int indice, decimal valor)
        {
            Adecuacion?.Recomendaciones.SetCantNutrienteMax(indice, valor);
            Adecuacion?.Recomendaciones.SincronizarItem();
        }

        void SetRecomendacionMinAction(int indice, decimal valor)
		{
			Adecuacion.Recomendaciones.SetCantNutriente(indice, valor);
			Adecuacion.Recomendaciones.SincronizarItem();
		}

		public enum TipoColumna
		{
			Nutrientes,
			Nombres
		}
	}
}
