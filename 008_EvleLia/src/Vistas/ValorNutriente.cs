using IxveLin;

namespace EvleLia.Vistas {
    /// <summary>
    /// Valor de un nutriente y su detalle.
    /// </summary>
    public class ValorNutriente {
        /// <summary>
        /// Obtiene o establece el valor
        /// </summary>
        public decimal? Cantidad { get; set; }

        /// <summary>
        /// Obtiene o establece el valor
        /// </summary>
        public decimal Adecuacion { get; set; }

        /// <summary>
        /// Obtiene o establece el valor
        /// </summary>
        public decimal? FactorCalidad { get; set; }

        /// <summary>
        /// Obtiene o establece el valor
        /// </summary>
        public decimal? Maximo { get; set; }

        /// <summary>
        /// Obtiene o establece el valor
        /// </summary>
        public CNutriente Nutriente { get; set; }

        /// <summary>
        /// Obtiene o establece el valor
        /// </summary>
        public decimal? Recomendado { get; set; }

        /// <summary>
        /// Convertir en cadena de texto
        /// </summary>
        /// <returns>Cadena de texto.</returns>
        public override string ToString() {
            // Without a nutriente, only quantity and coverage are shown, with no remaining or
            // excess line. For example, Cantidad 12.5 and Adecuacion 83.33 give "12.5" and then
            // "83.3%".
            if (this.Nutriente is null) {
                if (!Cantidad.HasValue) {
                    return string.Format("{0:N1}%", Adecuacion);
                } else {
                    return string.Format("{0:G}{1}{2:N1}%", Cantidad, System.Environment.NewLine, Adecuacion);
                }
            }

            // A missing quantity shows only the coverage percentage.
            if (!Cantidad.HasValue) {
                return string.Format("{0:N1}%", Adecuacion);
            }

            var resultado = "";
            // The unit stays empty here, so the cell text carries no unit. Tooltip is where the
            // unit appears.
            var unidadMedida = "";

            if (Recomendado.HasValue) {
                // Positive means still short of the recommendation; negative means above it. For
                // example, Recomendado 50 and Cantidad 35 add a line "▼ 15".
                var diferenciaRecomendado = Recomendado.Value - Cantidad ?? default;
                if (diferenciaRecomendado != default) {
                    if (diferenciaRecomendado > default(decimal)) {
                        resultado = string.Format("{0}▼ {1:G}{2}", System.Environment.NewLine, diferenciaRecomendado, unidadMedida);
                    } else if (diferenciaRecomendado < default(decimal)) {
                        // calcular si excede del máximo
                        if(this.Maximo.HasValue) {
                            // A zero Maximo counts as no maximum. Above the recommendation, an
                            // arrow appears only once Cantidad passes Maximo: Maximo 60 and
                            // Cantidad 70 give "▲ 10".
                            if(this.Maximo.Value != default(decimal)) {
                                var diferenciaMaximo = Cantidad.Value - Maximo.Value;
                                if (diferenciaMaximo > 0) {
                                    resultado = string.Format("{0}▲ {1:G}{2}", System.Environment.NewLine, diferenciaMaximo, unidadMedida);
                                }
                            }
                        }
                    }
                }
            }

            return string.Format("{0:G}{1}{2}{3:N1}%", Cantidad, unidadMedida, System.Environment.NewLine, Adecuacion) + resultado;
        }

        /// <summary>
        /// Obtiene el texto de ayuda con el aporte del nutriente y su unidad de medida.<br></br>
        /// </summary>
        public string Tooltip {
            get {
                // No quantity gives an empty tooltip, even when coverage is set.
                if (!Cantidad.HasValue) {
                    return string.Empty;
                }
                var unidadMedida = Nutriente?.Unidad ?? "";
                var resultado = string.Format("Aporte de {0:G} {1}{2} - Cubierto el {3:N1}%", Cantidad, unidadMedida, System.Environment.NewLine, Adecuacion);
                if (Recomendado.HasValue) {
                    resultado += string.Format(" de {0} {1} recomendado", Recomendado, unidadMedida);
                    // Same rules as ToString. The remaining amount is shown below Recomendado, and
                    // an excess only past a non-zero Maximo.
                    var diferenciaRecomendado = Recomendado.Value - Cantidad ?? default;
                    if (diferenciaRecomendado != default) {
                        if (diferenciaRecomendado > default(decimal)) {
                            resultado += string.Format("\n - {0:G} {1} restante", diferenciaRecomendado, unidadMedida);
                        } else if (diferenciaRecomendado < default(decimal)) {
                            // calcular si excede del máximo
                            if (this.Maximo.HasValue) {
                                if (this.Maximo.Value != default(decimal)) {
                                    var diferenciaMaximo = Cantidad.Value - Maximo.Value;
                                    if (diferenciaMaximo > 0) {
                                        resultado += string.Format("\n - {0:G} {1} encima", System.Math.Abs(diferenciaMaximo), unidadMedida);
                                    }
                                }
                            }
                        }
                    }
                }

                return resultado;
            }
        }
    }
}
