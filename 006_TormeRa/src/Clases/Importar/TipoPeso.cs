/*
 * The weight basis an import uses, gross, net or cooked, each with a Spanish label in its
 * System.ComponentModel Description attribute.
 */
using IxveLin.AnalisisQuimico;
using TormeRa.ProyectoMenus;
using IxveLin.Extensiones;
using VelvaTix;
using System.Windows.Forms;

namespace TormeRa.Clases.Importar
{
    #region TipoPeso

    public enum TipoPeso
    {
        [System.ComponentModel.Description("Peso bruto")]
        PesoBruto,
        [System.ComponentModel.Description("Peso neto")]
        PesoNeto,
        [System.ComponentModel.Description("Peso cocido")]
        PesoCocido
    }
    #endregion TipoPeso
}
