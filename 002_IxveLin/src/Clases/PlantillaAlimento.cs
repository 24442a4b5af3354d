/*
 * Describes a food template: a name, the source codes it draws on, and lists of labelled values
 * and portions. Guardar flattens everything into one parser. Each child is serialized into a
 * scratch parser, and its comma text is stored under Fuente{i}, Valor{i} or Porcion{i}. Cargar
 * clears each list and rebuilds it from consecutive indices starting at 0, so the first missing
 * index ends that list.
 */
using VelvaTix;
using System.Collections.Generic;

namespace IxveLin.Clases
{
    public class PlantillaAlimento
    {
        public string Nombre { get; set; }

        public List<FuenteCodigo> Fuentes { get; set; } = new List<FuenteCodigo>();
        public ListaDescripcionValor Valores { get; set; } = new ListaDescripcionValor();
        public ListaDescripcionValor Porciones { get; set; } = new ListaDescripcionValor();


        public void Guardar(CAttribParser parser)
        {
            parser.GuardarProp(Nombre, nameof(Nombre));
            CAttribParser parserAux = new CAttribParser();
            for (int i = 0, max = Fuentes.Count; i < max; i++)
            {
                Fuentes[i].Guardar(parserAux);
                parser[$"Fuente{i}"] = parserAux.CommaText;
                // Clearing the scratch parser keeps one child's keys out of the next child's text,
                // here and in the two loops that follow.
                parserAux.Clear();
            }
            for (int i = 0, max = Valores.Count; i < max; i++)
            {
                Valores[i].Guardar(parserAux);
                parser[$"Valor{i}"] = parserAux.CommaText;
                parserAux.Clear();
            }
            for (int i = 0, max = Porciones.Count; i < max; i++)
            {
                Porciones[i].Guardar(parserAux);
                parser[$"Porcion{i}"] = parserAux.CommaText;
                parserAux.Clear();
            }
        }

        public void Cargar(CAttribParser parser)
        {
            Nombre = parser.ReadString(nameof(Nombre));
            CAttribParser parserAux = new CAttribParser();
            int i = 0;
            Fuentes.Clear();
            for (; parser.IndexOfName($"Fuente{i}") != -1; i++)
            {
                StrUtil.AsignarCommaText(parserAux, parser[$"Fuente{i}"]);
                // Sources always load as a plain FuenteCodigo, whatever type was saved.
                FuenteCodigo Fuente = new FuenteCodigo();
                Fuente.Cargar(parserAux);
                Fuentes.Add(Fuente);
            }
            Valores.Clear();
            // The shared index restarts at 0 for each key family, because each family is numbered
            // on its own.
            i = 0;
            for (; parser.IndexOfName($"Valor{i}") != -1; i++)
            {
                StrUtil.AsignarCommaText(parserAux, parser[$"Valor{i}"]);
                DescripcionValor descripcionValor = new DescripcionValor();
                descripcionValor.Cargar(parserAux);
                Valores.Add(descripcionValor);
            }
            Porciones.Clear();
            i = 0;
            for (; parser.IndexOfName($"Porcion{i}") != -1; i++)
            {
                StrUtil.AsignarCommaText(parserAux, parser[$"Porcion{i}"]);
                DescripcionValor Porcion = new DescripcionValor();
                Porcion.Cargar(parserAux);
                Porciones.Add(Porcion);
            }
        }
    }
}
