/*
 * Declares model enums for file kinds, density kinds, editor kinds, measure units, food
 * composition source tables and import options. Members without explicit values number from 0 in
 * declaration order.
 */
namespace IxveLin.Modelos
{
    #region Enumerados

    public enum TTipoArchivo
    {
        Menus,
        AlmEstandar,
        Preparaciones,
        Precios
    }

    public enum TTipoDensidad
    {
        tdAceite,
        tdAgua,
        tdLeche,
        tdColada,
        tdCompota,
        tdOtra
    }

    public enum TTipoEditor
    {
        teItemArbol,
        teAlimento,
        tePreparacion,
        teDummyAlimento,
        teDummyPreparacion
    }

    /// <summary>
    /// The Description holds the unit symbol: g for tmPeso and cc for tmVolumen.
    /// </summary>
    public enum TTipoMedida
    {
        [System.ComponentModel.Description("g")]
        tmPeso,

        [System.ComponentModel.Description("cc")]
        tmVolumen
    }

    /// <summary>
    /// Values are explicit and sparse (-1, 0, 2 and 8 to 11), so a cast from 1, or from 3 to 7,
    /// yields an undeclared member. An unset field reads as Icbf1978 because that member is 0.
    /// </summary>
    public enum TablaFuente
    {
        [System.ComponentModel.Description("Alimentos personalizados")]
        MisAlimentos = -1,

        [System.ComponentModel.Description("ICBF 1978")]
        Icbf1978 = 0,

        [System.ComponentModel.Description("Anexo ICBF 1978")]
        AnexoIcbf1978 = 2,

        [System.ComponentModel.Description("TCAC 2005")]
        Icbf2005 = 8,

        [System.ComponentModel.Description("TCAC 2015")]
        Icbf2015 = 9,

        [System.ComponentModel.Description("USDA SR 28")]
        Usda28 = 10,

        [System.ComponentModel.Description("TCAC 2018")]
        Icbf2018 = 11,
    }

    public enum TipoOpcionesImportacion
    {
        Alimentos,

        Preparaciones,

        Menus
    }

    #endregion Enumerados
}
