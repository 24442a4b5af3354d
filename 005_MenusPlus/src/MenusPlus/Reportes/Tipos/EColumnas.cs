/*
 * Enums shared by reports: column numbers, file formats, process steps, and enumColRM column
 * positions.
 */
namespace MenusPlus.Reportes.Tipos {
  /// <summary>
  /// Numbered from 1, so Descripcion is 10.
  /// </summary>
  public enum EColumnas {
    TiempoComida = 1,
    Preparacion,
    CantidadPorPreparacion,
    Porcion,
    Alimento,
    PesoBruto,
    TotalPesoBruto,
    CostoUnidad,
    CostoTotal,
    Descripcion
    }
    public enum TipoArchivo
    {
        Excel,
        Pdf,
        Html,
        Word
    }

  public enum TipoPaso
  {
    Paso5Formato,
    Paso6Resumen,
    PasoPersonas,
    Comprimir,
    Control,
    MenuNutricional,
    Exportar,
    Datos,
    Reporte
  }
  public enum enumColRM
  {
    /// <summary>
    /// ColFinalGrupos is -1, so ColInicialGrupos falls to 0, Codigo to 1 and Costo to 16.
    /// </summary>
    ColFinalGrupos = -1,
    ColInicialGrupos,
    Codigo,
    Categoria,
    Proveedor,
    Producto,
    FC,
    TotalPesoNeto,
    TotalPesoBruto,
    FUnidadCompra,
    PrecioUnidadC,
    FechaPrecioUnidadC,
    Subtotal,
    Adicion,
    Cancelacion,
    Total,
    CostoNeto,
    Costo
  }
}
