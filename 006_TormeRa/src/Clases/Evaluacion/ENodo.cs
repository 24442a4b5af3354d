/*
 * Two enums: error kinds whose display text sits in Description attributes, and the node kinds an
 * evaluation distinguishes, from food through adequacy.
 */
using IxveLin.Extensiones;
using System.ComponentModel;

namespace TormeRa.Clases.Evaluacion
{
    public enum ETipoError
    {
        [Description("NO EXISTE")]
        NoExiste,
        [Description("ERROR NOMBRE")]
        Nombre,
        [Description("ERROR NUTRIENTE")]
        ValorNutriente,
    }

    public enum ENodoEvaluacion
    {
        Alimento,
        Total,
        RecomendacionMin,
        RecomendacionMax,
        Adecuacion

    }
}
