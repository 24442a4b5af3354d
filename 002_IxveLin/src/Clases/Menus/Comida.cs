using System.Linq;
using VelvaTix;

namespace IxveLin.Clases.Menus
{
    /// <summary>
    /// Tiempo de comida del proyecto, con sus componentes.
    /// </summary>
    public class Comida : ElementoPadre
    {
        /// <summary>
        /// Fracción de la recomendación diaria que cubre este tiempo de comida (0.3 = 30 %).
        /// </summary>
        public double PorcentajeRec { get; set; }

        /// <summary>
        /// Planes, además del primero, que comparten este tiempo de comida en un ciclo.
        /// </summary>
        public int Referencias { get; set; }

        /// <summary>
        /// Formato antiguo: una línea con el nombre.
        /// </summary>
        public void Cargar(string linea)
        {
            Nombre = linea ?? "";
            Hijos.Clear();
        }

        /// <summary>
        /// Lee el tiempo de comida i: nombre y componentes de la línea "i".
        /// </summary>
        public void Cargar(int i, CAttribParser parser)
        {
            var datos = new CAttribParser();
            StrUtil.AsignarCommaText(datos, parser[i.ToString()]);
            Nombre = datos["Nombre"];
            PorcentajeRec = datos.GetValue("PorcentajeRec", 0d);
            Hijos.Clear();
            for (int j = 0; datos.IndexOfName($"Componente{j}") > -1; j++)
            {
                Hijos.Add(new Componente
                {
                    Padre = this,
                    Nombre = datos[$"Componente{j}"],
                    RangoPesoBruto = datos.ReadBool($"RangoPesoBruto{j}", false)
                });
            }
        }

        /// <summary>
        /// Escribe el tiempo de comida i como la línea "i" del parser.
        /// </summary>
        public void Guardar(int i, CAttribParser parser)
        {
            var datos = new CAttribParser();
            datos["Nombre"] = Nombre;
            datos.SetValue("PorcentajeRec", PorcentajeRec, 0d);
            var componentes = Hijos.OfType<Componente>().ToList();
            for (int j = 0; j < componentes.Count; j++)
            {
                datos[$"Componente{j}"] = componentes[j].Nombre;
                datos.WriteBool($"RangoPesoBruto{j}", componentes[j].RangoPesoBruto, false);
            }
            parser[i.ToString()] = datos.CommaText;
        }
    }

    public class ListaComidas : RangeObservableColletion<Comida>
    {
    }
}
