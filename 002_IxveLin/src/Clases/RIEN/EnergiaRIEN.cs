using IxveLin.Antro;
using IxveLin.BD;

namespace IxveLin.Clases.RIEN
{
    /// <summary>
    /// Requerimiento de energía RIEN: kcal por día, kcal por kg por día y la talla de referencia
    /// de la fila usada para el IMC objetivo. GetEnergia lo calcula para la antropometría de un
    /// sexo de un grupo con el IMC objetivo dado.
    /// </summary>
    public class EnergiaRIEN
    {
        public decimal Energia { get; set; }
        public decimal KCalKgDia { get; set; }
        public decimal TallaIMC { get; set; }

        /// <summary>
        /// IMC objetivo del adulto: 18,5, 21 (también 0, sin valor) o cualquier otro como 24,9.
        /// </summary>
        public decimal IMCObjetivo { get; set; }

        /// <summary>
        /// Energía en kcal/día de la antropometría obj. Sin promedio se busca la edad dada; con
        /// promedio, el promedio de cada edad entera de edadMinima a edadMaxima. En meses la tabla
        /// da kcal/kg, que se multiplican por el peso. La gestación y la lactancia (solo mujeres)
        /// suman su adición de energía e indican, en los parámetros de salida, qué recomendaciones
        /// de micronutrientes aplican.
        /// </summary>
        public decimal GetEnergia(int edadMinima, int edadMaxima, AntroGrupoRIEN obj, RIENRepository recomendaciones, string genero,
            string tipoEdad, int edad, out bool esGestante, out bool esLactante, bool calcularPromedio)
        {
            var mujer = obj as AntroGrupoRIEN_Mujer;
            esGestante = mujer != null && (mujer.Gestacion != Gestacion.NoAplica || mujer.AdicionEnergiaGestante != AdicionEnergiaGestante.NoAplica);
            esLactante = mujer != null && (mujer.PeriodoLactancia != PeriodoLactancia.NoAplica || mujer.EstadoNutricionalLactancia != EstadoNutricionalLactancia.NoAplica);

            // Ligera_1_4 .. Vigorosa_2_2 valen 1..6: nivel 1 a 3 y factor 1,45 a 2,20 de 0,15 en 0,15.
            int af = (int)obj.ActividadFisica;
            int nivel = (af + 1) / 2;
            decimal factor = af == 0 ? 0 : 1.45m + 0.15m * (af - 1);
            int imc = IMCObjetivo == 18.5m ? 1 : IMCObjetivo == 0 || IMCObjetivo == 21 ? 2 : 3;

            decimal EnergiaEdad(int e)
            {
                decimal kcal = recomendaciones.ObtenerEnergia((int)obj.AlimentacionBebe, nivel, factor, genero, tipoEdad, e, obj.Peso, imc, obj.Talla);
                return tipoEdad == "m" ? kcal * obj.Peso : kcal;
            }

            decimal energia = 0;
            if (calcularPromedio)
            {
                for (int e = edadMinima; e <= edadMaxima; e++)
                    energia += EnergiaEdad(e);
                energia /= edadMaxima - edadMinima + 1;
            }
            else
                energia = EnergiaEdad(edad);

            if (esGestante)
                energia += recomendaciones.ObtenerEnergiaGestantes((int)mujer.AdicionEnergiaGestante, (int)mujer.Gestacion);
            if (esLactante)
                energia += recomendaciones.ObtenerEnergiaLactantes(mujer.PeriodoLactancia == PeriodoLactancia.Semestre1 ? "E" : "C",
                    mujer.EstadoNutricionalLactancia == EstadoNutricionalLactancia.Opcion1 ? "S" : "N");

            return MathUtil.TruncarDecimal(energia);
        }
    }
}
