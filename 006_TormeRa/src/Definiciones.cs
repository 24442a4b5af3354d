/*
 * Shared delegate signatures, interfaces and enums used across the program. The delegates describe
 * callbacks for updating, selecting and listing tree items, and several pass along an
 * esCambioValor flag. CompararGrupo carries Spanish Description labels, while the remaining enums
 * are plain member lists.
 */
using IxveLin.ItemArbol;
using System.Collections.Generic;
using System.ComponentModel;

namespace TormeRa
{
    public delegate void ActualizarItemArbolDelegate(CIAItemArbol itemArbol, string propiedad, bool esCambioValor);

    public delegate void ActualizarListadoItemArbolDelegate(List<CIAItemArbol> listado, bool esCambioValor);

    public delegate void AgregarGraficoDelegate();

    public delegate void Carga();

    public delegate void ListaItemArbolDelegate(LItemArbol elementos);

    public delegate void MEditorNutrient();

    /// <summary>
    /// Unlike the other callbacks, this one returns a bool, so the caller can act on the handler's
    /// answer.
    /// </summary>
    public delegate bool OnAgregarDelegate();

    /// <summary>
    /// Matches handlers for the Infralution VirtualTree row-data event, which receive its
    /// GetRowDataEventArgs.
    /// </summary>
    public delegate void OnSetImage(Infralution.Controls.VirtualTree.GetRowDataEventArgs e);

    public delegate void OpSeleccionar(int valor, string mensaje);

    public delegate void SeleccionarItemArbolDelegate(CIAItemArbol itemArbol, bool esCambioValor);

    /// <summary>
    /// No is the first member, so it is the value of any CompararGrupo left unassigned.
    /// </summary>
    public enum CompararGrupo
    {
        [Description("No")]
        No,
        [Description("Cantidad")]
        Cantidad,
        [Description("Peso neto")]
        PesoNeto,
        [Description("Peso bruto")]
        PesoBruto,
        [Description("Peso cocido")]
        PesoCocido,
        [Description("Porción")]
        Porcion,
        [Description("Peso servido")]
        PesoServido
    }

    /// <summary>
    /// Clipboard operations that a control exposes.
    /// </summary>
    public interface IControlShortCut
    {
        void Copy();
        void Paste();
        void Cut();
    }

    public interface IPerfilFile
    {
        string Nombre { get; set; }
    }

    public enum TipoBusqueda
    {
        Proyecto,
        Preparaciones
    }

    public enum Vista
    {
        Propiedades,
        Columnas,
        Comidas,
        Recomendaciones,
        Nutrientes,
        GruposEtarios
    }

    /// <summary>
    /// Member order gives the underlying values 0 to 5, from Identificador to ReemplazaPor.
    /// </summary>
    public enum enumColsGridEC
    {
        Identificador,
        Nombre,
        Referencias,
        Ignorar,
        BtnReemplazar,
        ReemplazaPor
    }

    public enum enumTipoAlm
    {
        AlmICBF,
        AlmAdicional,
        Anotacion
    }
}
