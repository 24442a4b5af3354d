/*
 * Enums for a stepped import: tab pages, kind of import and step numbers. tpPaso0 is declared
 * last, so its underlying value is 4.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;

namespace TormeRa.Importar.Menus
{
    public enum EnumTabPages
    {
        tpPaso1,
        tpPaso2,
        tpPaso3,
        tpPaso4,
        tpPaso0,
    }

    public enum enumTipoImportacion
    {
        CicloMenu,
        ListadoMenus,
        CumpliMinuta,
        FormatoFFQ,
        FormatoFCD
    }

    public enum enumPaso
    {
        paso1,
        paso2,
        paso3,
        paso4,
        paso5
    }
}
