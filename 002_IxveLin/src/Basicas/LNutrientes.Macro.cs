namespace IxveLin
{
    public partial class LNutrientes
    {
        /// <summary>
        /// Proteínas de la lista (nulo si la lista no las tiene).
        /// </summary>
        public CNutriente Proteinas => Nutriente(nut_proteinas);

        /// <summary>
        /// Grasas de la lista (nulo si la lista no las tiene).
        /// </summary>
        public CNutriente Grasas => Nutriente(nut_grasas);

        /// <summary>
        /// Carbohidratos de la lista (nulo si la lista no los tiene).
        /// </summary>
        public CNutriente CHO => Nutriente(nut_cho);
    }
}
