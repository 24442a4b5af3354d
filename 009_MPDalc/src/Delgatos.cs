using System.Data;

namespace MPDalc
{
    /// <summary>
    /// Delegado para obtener los datos obtenidos de una consulta, se deben casar los datos con un objeto específico.
    /// </summary>
    /// <param name="reader">Data reader con los datos seleccionados</param>
    public delegate void ObtenerDatosDelegate(IDataReader reader);

    /// <summary>
    /// Delegado para obtener los datos obtenidos de una consulta, se deben casar los datos con un objeto específico.
    /// </summary>
    /// <typeparam name="T">Tipo de datos a retornar</typeparam>
    /// <param name="reader">Data reader con los datos seleccionados</param>
    public delegate T ObtenerDatosDelegate2<T>(IDataReader reader);
}
