/*
 * Paints a coverage bar for one nutrient in a property grid cell, in one of two modes. PaintValue
 * uses AMDR mode when the nutrient's recommendation has a range text and the project's
 * UsarAlertasAMDR option is checked. In that mode it compares the nutrient's share of energy with
 * the range and writes "AMDR" over the bar. Otherwise the local PintarIndicador draws plain
 * adequacy capped at 100%. Local variables are shared with both local functions, so they must be
 * set before those functions run.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.Drawing;
using static IxveLin.Clases.DatosGrupo;
using IxveLin.Extensiones;

namespace EvleLia.TypeEditor {
    /// <summary>
    /// Editor de <see cref="CaMacronutriente.Factor"/>
    /// </summary>
    public class NutrienteAmdrEditor : UITypeEditor {
        /// <summary>
        /// The bar renderer
        /// </summary>
        private static VisualStyleRenderer barRenderer = VisualStyleRenderer.IsSupported ? new VisualStyleRenderer(VisualStyleElement.ProgressBar.Bar.Normal) : null;
        /// <summary>
        /// The chunk renderer
        /// </summary>
        private static VisualStyleRenderer chunkRenderer = VisualStyleRenderer.IsSupported ? new VisualStyleRenderer(VisualStyleElement.ProgressBar.Chunk.Normal) : null;
        /// <summary>
        /// The amdr
        /// </summary>
        private Amdr _amdr;

        /// <summary>
        /// Initializes a new instance of the <see cref="NutrienteAmdrEditor"/> class.
        /// </summary>
        public NutrienteAmdrEditor() {
        }

        /// <summary>
        /// Read from the project configuration on every access, so toggling the option changes the
        /// next paint.
        /// </summary>
        private bool EsAlertasAmdr => IxveLin.AnalisisQuimico.Configuracion.Proyecto.UsarAlertasAMDR.Checked;

        /// <summary>
        /// Recuperar si se puede pintar
        /// </summary>
        /// <param name="context">Contexto</param>
        /// <returns>Si se puede pintar</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context) {
            return true;
        }

        /// <summary>
        /// Asegurarse que el dato se encuentra en los límites del rango establecido
        /// </summary>
        /// <typeparam name="T">tipo de dato que implemente la clase <see cref="System.IComparable{T}"/></typeparam>
        /// <param name="value">dato el valor</param>
        /// <param name="min">minimo</param>
        /// <param name="max">máximo</param>
        /// <returns>Valor del dato limitado</returns>
        public static T Clamp<T>(T value, T min, T max) where T : System.IComparable<T> {
            // Example: Clamp(150, 0, 100) returns 100 and Clamp(-5, 0, 100) returns 0. The min
            // test comes first, so it wins if min > max.
            if (value.CompareTo(min) < 0)
                return min;
            else if (value.CompareTo(max) > 0)
                return max;
            else
                return value;
        }
        

        /// <summary>
        /// Pintar el valor
        /// </summary>
        /// <param name="e">Evento</param>
        public override void PaintValue(PaintValueEventArgs e) {
            decimal factor = 0;
            decimal rangoMinimo = 0;
            decimal valorCalorico = 0;
            ValorNutrienteAmdr valorNutrienteAmdr = e.Value as ValorNutrienteAmdr;
            // While max is zero, PintarIndicador treats the nutrient as having no upper limit.
            decimal max = 0;
            string rango = null;
            decimal cantidad = 0;

            void PintarIndicador(Rectangle rectangle, decimal valorAdecuacion) {
                Brush color = Brushes.LightCoral;
                // The cast truncates the adequacy before scaling: 75.9 becomes 75, so a 200 px
                // cell gets a 150 px bar.
                rectangle.Width = (int)valorAdecuacion * rectangle.Width / 100;
                if (valorAdecuacion >= 100) {
                    // At full coverage the bar is green unless the amount has reached a nonzero
                    // maximum. In that case it turns yellow over the whole cell.
                    if(max == decimal.Zero || cantidad < max)  {
                        color = Brushes.LightGreen;
                    } else {
                        color = Brushes.Yellow;
                        rectangle = e.Bounds;
                    }
                }
                e.Graphics.FillRectangle(color, rectangle);
            }

            // rango stays null until the recommendation is looked up, so any call before that
            // returns false.
            bool UsarAmdr() {
                return !string.IsNullOrEmpty(rango) && EsAlertasAmdr;
            }

            var adecuacion = valorNutrienteAmdr?.Adecuacion ?? decimal.Zero;
            if (valorNutrienteAmdr != null) {
                // A missing Cq, adequacy or AMDR entry leaves amdr and rango null, which selects
                // the plain adequacy mode.
                var amdr = valorNutrienteAmdr.Cq?.GetIAdecuacion()?.Recomendaciones.Amdr(
                    (int)valorNutrienteAmdr.Nutriente.Nut);
                rango = amdr?.Rango();
                if (UsarAmdr()) {
                    valorCalorico = valorNutrienteAmdr.Cq.ValorCaloricoAmdr().ValorCalorico(valorNutrienteAmdr.Nutriente.Nut);
                    // Minimum and maximum are scaled by 100 to match the percentage from
                    // ValorCalorico: 0.10 and 0.35 become 10 and 35. A missing Maximo gives 0.
                    rangoMinimo = amdr.Minimo.GetValueOrDefault() * 100;
                    max = amdr.Maximo.GetValueOrDefault() * 100;
                    if (valorCalorico < rangoMinimo) {
                        // Below the minimum, the bar shows the fraction of the minimum reached: 8
                        // against 10 gives 80.
                        factor = valorCalorico * 100 / rangoMinimo;
                    } else {
                        factor = 100;
                    }
                } else {
                    max = valorNutrienteAmdr?.Maximo ?? 0;
                    cantidad = valorNutrienteAmdr.Cantidad.GetValueOrDefault();
                    factor = Math.Min(100, adecuacion);
                }
            } else {
                // A plain numeric value is shown as a percentage capped at 100; a null value
                // converts to 0.
                factor = Math.Min(100, Convert.ToDecimal(e.Value));
            }

            var numberFormat = new StringFormat(StringFormatFlags.NoClip) {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Center
            };

            if (UsarAmdr()) {
                var rectangle = e.Bounds;
                if (valorCalorico < rangoMinimo) {
                    // A factor of 80 in a 200 px cell gives a 160 px coral bar.
                    rectangle.Width = (int)factor * rectangle.Width / 100;
                    e.Graphics.FillRectangle(Brushes.LightCoral, rectangle);
                } else if (valorCalorico > max) {
                    e.Graphics.FillRectangle(Brushes.Yellow, rectangle);
                } else {
                    e.Graphics.FillRectangle(Brushes.LightGreen, rectangle);
                }

                // The "AMDR" label is centred over the whole cell, whatever the bar's colour.
                var font = new Font("Segoe UI", 7, FontStyle.Regular);
                e.Graphics.DrawString("AMDR", font, new SolidBrush(Color.Black), e.Bounds, numberFormat);
            } else {
                PintarIndicador(e.Bounds, factor);
            }
        }

        /// <summary>
        /// Está en rango.
        /// </summary>
        /// <param name="cantidad">The cantidad.</param>
        /// <param name="factorCalidad">The factor calidad.</param>
        /// <returns></returns>
        private bool EstaEnRango(decimal cantidad, decimal? factorCalidad) {
            if (!factorCalidad.HasValue) {
                return true;
            } else {
                // Inclusive band around 100: a factor of 10 accepts amounts 90 to 110, and no
                // factor accepts any amount.
                return cantidad >= (100 - factorCalidad) && cantidad <= (100 + factorCalidad);
            }
        }
    }
}
