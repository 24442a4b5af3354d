/*
 * Carries one row of the MedidaVolumen table as TablaMedidaVolumen reads it: an integer id, a name
 * and a decimal value. None of them is null after construction.
 */
namespace IxveLin.BD
{
    public class MedidaVolumenDTO
    {
        private int idMVol;
        private string nombre;
        private decimal valor;

        public int ID_M_VOL { set => idMVol = value; get => idMVol; }
        public decimal VALOR { set => valor = value; get => valor; }
        public string NOMBRE { set => nombre = value; get => nombre; }

        public MedidaVolumenDTO()
        {
            idMVol = 0;
            valor = 0;
            nombre = string.Empty;
        }

    }
}
