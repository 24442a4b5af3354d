/*
 * Lists the lactation periods by semester; NoAplica is 0, so an unset value reads as not
 * applicable.
 */
using System.ComponentModel;
using IxveLin.Converter;

namespace IxveLin.Antro
{
    [TypeConverter(typeof(EnumConverter2))]
    public enum PeriodoLactancia
    {
        [Description("-- No aplica --")]
        NoAplica = 0,

        [Description("1 Semestre")]
        Semestre1 = 1,

        [Description("2 Semestre")]
        Semestre2 = 2
    }
}
