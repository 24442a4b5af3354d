/*
 * Returns a weight by age and gender from a fixed table covering ages 0 to 11. GetPeso rebuilds
 * the table through GetPesos on each call, then takes the first entry with that age and its first
 * weight for that gender.
 */
using IxveLin.Antro;
using IxveLin.Clases.RIEN;
using System.Collections.Generic;
using System.Linq;

namespace MPBll.RIEN
{
    public static class PesoBebeBll
    {
        static List<PesoBebe> GetPesos()
        {
            List<PesoBebe> lst = new List<PesoBebe>();
            dd(0, 4.58M, 4.35M);
            dd(1, 5.50M, 5.14M);
            dd(2, 6.28M, 5.82M);
            dd(3, 6.94M, 6.41M);
            dd(4, 7.48M, 6.92M);
            dd(5, 7.93M, 7.35M);
            dd(6, 8.30M, 7.71M);
            dd(7, 8.62M, 8.03M);
            dd(8, 8.89M, 8.31M);
            dd(9, 9.13M, 8.55M);
            dd(10, 9.37M, 8.78M);
            dd(11, 9.62M, 9M);
            return lst;

            // Appends to the captured lst; the first weight goes to Hombre, the second to Mujer.
            void dd(int e, decimal pesoNino, decimal pesoNina)
            {
                PesoBebe p;
                p = new PesoBebe(e);
                p.Add(Genero.Mujer, pesoNina);
                p.Add(Genero.Hombre, pesoNino);
                lst.Add(p);
            }
        }

        public static decimal GetPeso(int edad, Genero genero)
        {
            PesoBebe peso = GetPesos().FirstOrDefault(i => i.Edad == edad);

            // Ages outside 0 to 11 return 0.
            if (peso == null)
                return 0;

            // For example, age 1 with Mujer gives 5.14.
            return peso.PesoGenero.FirstOrDefault(i => i.Key == genero).Value;
        }
    }
}
