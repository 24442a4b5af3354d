using IxveLin.Basicas;

namespace IxveLin.Repositorios
{
    /// <summary>
    /// Ids de los macronutrientes con rango AMDR, como los piden GetAmdr y las variables AMDR_*.
    /// </summary>
    public static class NUT
    {
        public const int PRO = (int)Nutriente.PROTEINAS;

        public const int GRAS = (int)Nutriente.GRASAS;

        public const int CHO = (int)Nutriente.CHO;
    }
}
