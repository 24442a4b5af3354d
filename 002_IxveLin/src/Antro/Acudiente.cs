/*
 * Plain holder for three public string fields, all null until assigned.
 */
namespace IxveLin.Antro
{
    public class Acudiente
    {
        public string Nombre;
        public string Telefono;
        public string Parentezo;

        public Acudiente()
        {
        }
    }
}
