/*
 * Column numbers from 1: Preparacion is 1, Ingrediente 2, Descripcion 9.
 */
namespace TormeRa.Reportes 
{
    public enum ColsRP
    {
        Preparacion = 1,
        Ingrediente,
        ParteComestible,
        PesoBruto,
        PesoNeto,
        UnidadMedidaCompra,
        CostoUnidadMedidaCompra,
        CostoPorcion,
        Descripcion
    }
}
