using System;
using System.Collections.Generic;
using System.Globalization;
using IxveLin.Antro.Control;
using VelvaTix;

namespace IxveLin.Clases
{
    /// <summary>
    /// Objetivos de nutrientes de un grupo etario, los rangos AMDR de proteínas, grasas y
    /// carbohidratos (fracciones de la energía) y la consulta RIEN con la que se calcularon.
    /// </summary>
    [Serializable]
    public class DatosGrupo
    {
        const int NutCalorias = (int)Basicas.Nutriente.CALORIAS, NutProteinas = (int)Basicas.Nutriente.PROTEINAS,
            NutGrasas = (int)Basicas.Nutriente.GRASAS, NutCho = (int)Basicas.Nutriente.CHO;

        /// <summary>
        /// Rango AMDR como fracción de la energía total, por ejemplo 0.10 a 0.35.
        /// </summary>
        [Serializable]
        public class Amdr
        {
            public decimal? Minimo { get; set; }
            public decimal? Maximo { get; set; }

            /// <summary>
            /// Texto del rango en porcentaje, por ejemplo "10-35%"; vacío sin límites.
            /// </summary>
            public string Rango()
            {
                if (Minimo == null && Maximo == null)
                    return "";
                return $"{(Minimo ?? 0) * 100:0.##}-{(Maximo ?? 0) * 100:0.##}%";
            }
        }

        public Dictionary<int, Objetivo> Objetivos { get; set; } = new Dictionary<int, Objetivo>();
        public Amdr AmdrProteinas { get; } = new Amdr();
        public Amdr AmdrGrasas { get; } = new Amdr();
        public Amdr AmdrCho { get; } = new Amdr();
        public InfoAntroRIEN ConsultaRIEN { get; } = new InfoAntroRIEN();

        public DatosGrupo()
        {
        }

        public DatosGrupo(DatosGrupo origen)
        {
            Copiar(origen);
        }

        /// <summary>
        /// Deja el grupo sin objetivos ni rangos AMDR, como en un proyecto nuevo.
        /// </summary>
        public void Iniciar()
        {
            Objetivos.Clear();
            foreach (var amdr in new[] { AmdrProteinas, AmdrGrasas, AmdrCho })
            {
                amdr.Minimo = null;
                amdr.Maximo = null;
            }
        }

        public void Copiar(DatosGrupo origen)
        {
            Objetivos.Clear();
            foreach (var kv in origen.Objetivos)
                Objetivos.Add(kv.Key, kv.Value);
            CopiarAmdr(AmdrProteinas, origen.AmdrProteinas);
            CopiarAmdr(AmdrGrasas, origen.AmdrGrasas);
            CopiarAmdr(AmdrCho, origen.AmdrCho);
            ConsultaRIEN.Copiar(origen.ConsultaRIEN);
        }

        static void CopiarAmdr(Amdr destino, Amdr origen)
        {
            destino.Minimo = origen.Minimo;
            destino.Maximo = origen.Maximo;
        }

        /// <summary>
        /// Rango AMDR del macronutriente; null para los demás nutrientes.
        /// </summary>
        public Amdr GetAmdr(int nut)
        {
            switch (nut)
            {
                case NutProteinas: return AmdrProteinas;
                case NutGrasas: return AmdrGrasas;
                case NutCho: return AmdrCho;
                default: return null;
            }
        }

        /// <summary>
        /// Posición 0 es el mínimo y 1 el máximo.
        /// </summary>
        public decimal? GetAmdr(int nut, int pos)
        {
            var amdr = GetAmdr(nut);
            if (amdr == null)
                return null;
            return pos == 0 ? amdr.Minimo : pos == 1 ? amdr.Maximo : null;
        }

        public void SetAmdr(int nut, int pos, decimal? valor)
        {
            var amdr = GetAmdr(nut);
            if (amdr == null)
                return;
            if (pos == 0)
                amdr.Minimo = valor;
            else if (pos == 1)
                amdr.Maximo = valor;
        }

        /// <summary>
        /// Objetivo guardado del nutriente; uno vacío si no existe.
        /// </summary>
        public Objetivo Objetivo(int nut)
        {
            Objetivos.TryGetValue(nut, out var objetivo);
            return objetivo;
        }

        /// <summary>
        /// Objetivo del nutriente; para proteínas, grasas y carbohidratos con AMDR definido los
        /// gramos salen de las calorías objetivo (4, 9 y 4 kcal por gramo). Por ejemplo 2000 kcal
        /// con AMDR mínimo 0.10 dan 2000 × 0.10 / 4 = 50 g de proteína.
        /// </summary>
        public Objetivo GetObjetivo(int nut)
        {
            var objetivo = Objetivo(nut);
            var amdr = GetAmdr(nut);
            if (amdr == null)
                return objetivo;
            decimal kcalGramo = nut == NutGrasas ? 9 : 4;
            var calorias = Objetivo(NutCalorias);
            if (amdr.Minimo != null)
                objetivo.Minimo = MathUtil.RedondearDecimal(calorias.Minimo * amdr.Minimo.Value / kcalGramo);
            if (amdr.Maximo != null)
                objetivo.Maximo = MathUtil.RedondearDecimal(calorias.Maximo * amdr.Maximo.Value / kcalGramo);
            return objetivo;
        }

        /// <summary>
        /// Guarda mínimos, máximos e interpretaciones con el id del nutriente como clave.
        /// </summary>
        public void GuardarObjetivos(CAttribParser minimos, CAttribParser maximos, CAttribParser interpretaciones)
        {
            foreach (var kv in Objetivos)
            {
                string id = kv.Key.ToString();
                minimos.SetValue(id, kv.Value.Minimo);
                if (kv.Value.Maximo != 0)
                    maximos.SetValue(id, kv.Value.Maximo);
                if (!string.IsNullOrEmpty(kv.Value.Interpretacion))
                    interpretaciones[id] = StrUtil.SinEnter(kv.Value.Interpretacion);
            }
        }

        public void CargarRecomendacionesMin(CAttribParser parser)
        {
            Cargar(parser, (o, v) => { o.Minimo = v; return o; });
        }

        public void CargarRecomendacionesMax(CAttribParser parser)
        {
            Cargar(parser, (o, v) => { o.Maximo = v; return o; });
        }

        public void CargarInterpretaciones(CAttribParser parser)
        {
            for (int i = 0; i < parser.Count; i++)
            {
                if (!int.TryParse(parser.Names(i), out int id))
                    continue;
                var objetivo = Objetivo(id);
                objetivo.Interpretacion = StrUtil.ConEnter(parser.ValueFromIndex(i));
                Objetivos[id] = objetivo;
            }
        }

        void Cargar(CAttribParser parser, Func<Objetivo, decimal, Objetivo> asignar)
        {
            for (int i = 0; i < parser.Count; i++)
            {
                if (!int.TryParse(parser.Names(i), out int id))
                    continue;
                var valor = parser.ReadDecimal(parser.Names(i));
                if (valor == null)
                    continue;
                Objetivos[id] = asignar(Objetivo(id), valor.Value);
            }
        }

        /// <summary>
        /// Formato anterior: solo los mínimos, uno por nutriente en orden de índice.
        /// </summary>
        public void CargarRecomendacionesAnt(CAttribParser lista)
        {
            for (int i = 0; i < lista.Count; i++)
            {
                if (string.IsNullOrEmpty(lista[i]))
                    continue;
                var objetivo = Objetivo(i);
                objetivo.Minimo = Convert.ToDecimal(lista[i], CultureInfo.InvariantCulture);
                Objetivos[i] = objetivo;
            }
        }

        public void GuardarAmdr(CAttribParser minimos, CAttribParser maximos)
        {
            foreach (var nut in new[] { NutProteinas, NutGrasas, NutCho })
            {
                minimos.SetValue(nut.ToString(), GetAmdr(nut, 0));
                maximos.SetValue(nut.ToString(), GetAmdr(nut, 1));
            }
        }

        public void CargarAmdr(CAttribParser minimos, CAttribParser maximos)
        {
            foreach (var nut in new[] { NutProteinas, NutGrasas, NutCho })
            {
                SetAmdr(nut, 0, minimos.ReadDecimal(nut.ToString()));
                SetAmdr(nut, 1, maximos.ReadDecimal(nut.ToString()));
            }
        }
    }
}
