/*
 * Extends a source-coded food with its cooking methods, and saves and loads both through a
 * CAttribParser. Guardar writes the base fields first. It then serializes each method into a
 * scratch parser and stores that parser's comma text under Metodo0, Metodo1 and so on. Cargar
 * clears the method list and rebuilds it from those keys, stopping at the first missing index.
 */
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;

namespace IxveLin.Clases
{
    public class AlimentoCoccion : FuenteCodigo, IMetodosCoccion
    {
        public ListaMetodoCoccion MetodosCoccion { get; set; } = new ListaMetodoCoccion();


        public override void Guardar(CAttribParser parser)
        {
            base.Guardar(parser);
            CAttribParser parserAux = new CAttribParser();
            for (int i = 0, max = this.MetodosCoccion.Count; i < max; i++)
            {
                this.MetodosCoccion[i].Guardar(parserAux);
                parser[$"Metodo{i}"] = parserAux.CommaText;
                parserAux.Clear();
            }
        }

        public override void Cargar(CAttribParser parser)
        {
            base.Cargar(parser);
            CAttribParser parserAux = new CAttribParser();
            int i = 0;
            this.MetodosCoccion.Clear();
            for (; parser.IndexOfName($"Metodo{i}") != -1; i++)
            {
                StrUtil.AsignarCommaText(parserAux, parser[$"Metodo{i}"]);
                MetodoCoccion metodo = new MetodoCoccion();
                metodo.Cargar(parserAux);
                this.MetodosCoccion.Add(metodo);
            }
        }

        /// <summary>
        /// Makes the protected base match public, so ListaAlimentoCoccion.BuscarPor can call it on
        /// each entry.
        /// </summary>
        public new bool Es(CIAFuenteCQ fuenteCq)
        {
            return base.Es(fuenteCq);
        }
    }
}
