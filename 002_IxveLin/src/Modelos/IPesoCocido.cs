/*
 * Declares a settable cooked weight plus a lookup of the cooked weight by group index.
 */
namespace IxveLin.Modelos
{
    public interface IPesoCocido
    {
        decimal PesoCocido { get; set; }

        decimal GetPesoCocido(int indiceGrupo);
    }
}
