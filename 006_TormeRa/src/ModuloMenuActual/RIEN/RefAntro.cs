/*
 * Anthropometric and personal reference fields, from gender and birth date to feeding form. Only
 * the first three carry Description display labels.
 */
using IxveLin.Extensiones;
using EvleLia;
using TormeRa.Tipos;
using TormeRa.ProyectoMenus;
using TormeRa.Antro;
using System.ComponentModel;

namespace TormeRa.ModuloMenuActual.RIEN
{
    public enum RefAntro
    {
        [Description("Género")]
        Genero,

        [Description("Fecha de Nacimiento")]
        FechaNacimiento,

        [Description("Actividad Física")]
        ActividadFisica,

        Peso,

        Talla,
        AdicionEnergia,

        Trimestre,

        EstadoNutricional,

        Periodo,

        FormaAlimentacion
    }

}
