using IxveLin.Extensiones;
using IxveLin.RIEN.Referencias;
using IxveLin.UIUtil;
using MenusPlusService.Endpoints.Modelos;
using TormeRa.Clases.RIEN;
using EvleLia;
using TormeRa.Tipos;
using MenusPlus.Antropometria;
using TormeRa.ProyectoMenus;
using IxveLin.RIEN.Evaluacion.Macro;
using IxveLin.Exportar;
using IxveLin.RIEN.WPF.CategoriaEvaluacionMacro;
using TormeRa.Antro;
using System.ComponentModel;

namespace TormeRa.ModuloMenuActual.RIEN
{
    /// <summary>
    /// Only some members carry a Description; the rest are shown by their member name.
    /// </summary>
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
