/*
 * Holds a named list of preparations; Preparacion casts each node back to CIAPreparacion and
 * throws on a node of another type.
 */
namespace IxveLin.AnalisisQuimico
{
    public class CIAPreparaciones : CIAContenedorGUID
    {
        protected CIAPreparacion GetPreparacion(int index)
        {
            return (CIAPreparacion)Nodos[index];
        }

        public CIAPreparaciones() : base()
        {
            FNombre = "Lista de Preparaciones";
        }

        public CIAPreparacion Preparacion(int index)
        {
            return GetPreparacion(index);
        }
    }
}
