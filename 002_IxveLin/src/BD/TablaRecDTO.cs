/*
 * Carries one record with an integer id in ID_F_REC, a name and a description. Construction sets
 * each to zero or an empty string, so none starts as null.
 */
namespace IxveLin.BD
{
    public class TablaRecDTO
    {
        private int idFRec;
        private string nombre;
        private string descrip;

        public int ID_F_REC { set => idFRec = value; get => idFRec; }
        public string NOMBRE { set => nombre = value; get => nombre; }
        public string DESCRIP { set => descrip = value; get => descrip; }

        public TablaRecDTO()
        {
            idFRec = 0;
            nombre = string.Empty;
            descrip = string.Empty;
        }
    }
}
