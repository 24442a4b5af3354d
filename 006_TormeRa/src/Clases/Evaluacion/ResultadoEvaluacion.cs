/*
 * One finding in an evaluation report, with the path, food names, source, code, cell and kind of
 * finding stored as text. The nutrient columns read through the NutrienteEvaluacion reference, so
 * they show that object's current values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxveLin.ItemArbol;
using VelvaTix;

namespace TormeRa.Clases.Evaluacion
{
    public class ResultadoEvaluacion
    {
        NutrienteEvaluacion _nutriente;

        public string HALLAZGO { get; set; }
        public string RUTA { get; set; }
        public string ALIMENTO_ARCHIVO { get; set; }
        public string ALIMENTO_FUENTE { get; set; }
        public string CELDA { get; set; }
        public string FUENTE { get; set; }
        public string CODIGO { get; set; }
        public string NUTRIENTE => _nutriente?.NombreNutriente;
        public decimal? VALOR_ARCHIVO => _nutriente?.ValorArchivo;
        public decimal? VALOR_FUENTE => _nutriente?.ValorFuente;

        /// <summary>
        /// When celda is left empty, the cell is taken from nutriente.Ubicacion, so a non-null
        /// nutriente is required in that case.
        /// </summary>
        public ResultadoEvaluacion(string nombreElemento, NutrienteEvaluacion nutriente, ETipoError tipoError, string codigo = "", string nombreImportado = "", string fuente = "", string celda = "")
        {
            KeyValuePair<string, string> proceso = ProcesarNombre(nombreElemento);
            RUTA = proceso.Key;
            ALIMENTO_FUENTE = proceso.Value;
            _nutriente = nutriente;
            CODIGO = codigo;
            ALIMENTO_ARCHIVO = nombreImportado;
            FUENTE = fuente;
            CELDA = celda == "" ? _nutriente.Ubicacion : celda;
            // The finding text is the description attached to the ETipoError value.
            HALLAZGO = EnumUtil.GetDescription(tipoError);
        }

        /// <summary>
        /// Splits at every '&gt;' and keeps the last piece as the food. "Plan&gt;Lunes&gt;Arroz"
        /// becomes ("Plan&gt;Lunes", "Arroz"). A name without '&gt;' fills both halves, and null
        /// gives (null, null).
        /// </summary>
        KeyValuePair<string, string> ProcesarNombre(string nombre)
        {
            if (nombre != null && nombre.Contains(">"))
            {
                string[] partes = nombre.Split('>');
                string alimento = partes[partes.Length - 1];
                IEnumerable<string> ruta = partes.Take(partes.Length - 1);
                return new KeyValuePair<string, string>(string.Join(">", ruta), alimento);
            }
            return new KeyValuePair<string, string>(nombre, nombre);
        }
    }
}
