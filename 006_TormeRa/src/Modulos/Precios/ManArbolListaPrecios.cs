/*
 * Sets up a virtual tree grid that shows price-list foods and lets the user edit their unit
 * weight, price and cooking factor. IniciarColumnas creates the columns and stores a Columna value
 * in each column's Tag. On_GetCellData reads that tag to supply each cell's text and editor, and
 * ArbolMenu_SetCellValue reads it to write edits back to the food. After every edit the whole tree
 * is rebuilt. The main-source column gets its own drop-down editor, and that editor's callback
 * refreshes the row data.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using Infralution.Controls.VirtualTree;
using TormeRa.TypeEditor.Alimento;
using TormeRa.TypeEditor.Alimentos;
using EvleLia;
using AlimentoEditor = TormeRa.TypeEditor.Alimentos.AlimentoEditor;

namespace TormeRa.Modulos.Precios;

internal class ManArbolListaPrecios : ManArbolInfra
{
    /// <summary>
    /// Shared cell editor, set by the owner, that the price, unit weight and cooking factor cells
    /// use.
    /// </summary>
    public CellEditor EditorUniversal { get; set; } = null!;

    protected override void IniciarColumnas()
    {
        // Takes the tree's first editor, so the tree needs at least one. It is later passed to
        // ConEditor for the main-source cells.
        adi = Arbol.Editors[0];


        // The handlers read each column's Tag and never its position. The colN variable numbers do
        // not follow the enum order.
        var col0 = AgregarColumna("Nombre", 200);
        col0.Tag = Columna.Nombre;

        var col7 = AgregarColumna("Código de\nreferencia", 60);
        col7.Tag = Columna.CodigoReferencia;

        var col1 = AgregarColumna(
            "Fuente\nprincipal",
            150,
            "Fuente de Nutrientes Principal");

        col1.Tag = Columna.FuentePrincipal;

        // The main-source column sizes itself to its content but stays between 150 and 300 pixels.
        col1.MinWidth = 150;
        col1.MaxAutoSizeWidth = 300;
        col1.AutoSizePolicy = ColumnAutoSizePolicy.AutoSize;

        var col8 = AgregarColumna("Peso\nunidad", 60);
        col8.Tag = Columna.PesoUnidad;
        // The three editable numeric columns are right-aligned and drawn sunken.
        col8.CellStyle.HorzAlignment = StringAlignment.Far;
        col8.CellStyle.BorderStyle = Border3DStyle.Sunken;

        var col2 = AgregarColumna("Precio\nunidad", 60);
        col2.Tag = Columna.Precio;
        col2.CellStyle.HorzAlignment = StringAlignment.Far;
        col2.CellStyle.BorderStyle = Border3DStyle.Sunken;


        var col3 = AgregarColumna("Factor\ncocido", 60);
        col3.Tag = Columna.FactorCocido;
        col3.CellStyle.HorzAlignment = StringAlignment.Far;
        col3.CellStyle.BorderStyle = Border3DStyle.Sunken;

        var col4 = AgregarColumna("Descripción", 100);
        col4.Tag = Columna.Descripcion;

        var col5 = AgregarColumna("medida", 60);
        col5.Tag = Columna.Medida;
        col5.CellStyle.HorzAlignment = StringAlignment.Center;

        var col6 = AgregarColumna("Parte\ncomestible", 70);
        col6.Tag = Columna.ParteComestible;

        var col12 = AgregarColumna("Creado", 120);
        col12.Tag = Columna.Creado;
    }

    public void ArbolMenu_SetCellValue(object sender, SetCellValueEventArgs e)
    {
        // Rows that are not foods are ignored, and the rebuild at the end does not run for them.
        if (e.Row.Item is not CIAAlimento alimento) return;
        // A missing or non-Columna tag becomes 0, which is Nombre. Nombre has no case in this
        // switch, so nothing changes, but the tree is still rebuilt.
        var c = (Columna)(e.Column.Tag is Columna columna ? columna : 0);
        switch (c)
        {
            case Columna.PesoUnidad:
                try
                {
                    // Input that does not convert, such as "abc", shows its message in the tray
                    // and cancels the edit. Valid input is rounded by RedondearPeso.
                    alimento.CantUnidad = Convert.ToDecimal(e.NewValue).RedondearPeso();
                }
                catch (Exception exception)
                {
                    FormUtil.MensajeTray(exception.Message);
                    e.Cancel = true;
                }

                break;
            case Columna.Precio:
                try
                {
                    alimento.Precio = Convert.ToDecimal(e.NewValue).RedondearCosto();
                }
                catch (Exception exception)
                {
                    FormUtil.MensajeTray(exception.Message);
                    e.Cancel = true;
                }

                break;
            case Columna.FactorCocido:
                // Edits go to the first cooking method. When none exists, a "COCIDO" method is
                // added before the value is parsed, so it stays in the list even if conversion
                // fails.
                MetodoCoccion? met = null;
                if (!alimento.MetodosCoccion.Any())
                {
                    met = new MetodoCoccion
                    {
                        Metodo = "COCIDO"
                    };

                    alimento.MetodosCoccion.Add(met);
                }
                else
                {
                    met = alimento.MetodosCoccion[0];
                }

                try
                {
                    var val = Convert.ToDecimal(e.NewValue);
                    // Negative input becomes 1; zero and positive values are kept. For example, -2
                    // stores 1 and 0.85 stores 0.85.
                    met.Factor = val < 0 ? 1 : val;
                }
                catch (Exception exception)
                {
                    FormUtil.MensajeTray(exception.Message);
                    e.Cancel = true;
                }

                break;
        }

        // Runs after every case, including cancelled edits, so the displayed values are
        // recomputed.
        RebuildAll(true);
    }


    internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
    {
        // Rows whose item is not a tree node show empty text in every column.
        if (e.Row.Item is not CIAItemArbol n)
        {
            e.CellData.Value = "";
            return;
        }

        // Null when the node is not a food; most cases below then show an empty string.
        var alm = n as CIAAlimento;
        var c = (Columna)(e.Column.Tag is Columna columna ? columna : 0);
        switch (c)
        {
            case Columna.Nombre:
                e.CellData.Value = alm?.Nombre;
                e.CellData.Error = MPUtil.ErrorRepetido(alm!);
                return;
            case Columna.Creado:
                // Only CIAFuenteCQ foods have a creation value; all other foods show null.
                e.CellData.Value = (alm as CIAFuenteCQ)?.Creado;
                return;
            case Columna.Descripcion:
                e.CellData.Value = alm?.Descripcion;
                return;

            case Columna.Medida:
                if (alm == null)
                {
                    e.CellData.Value = "";
                    return;
                }

                // Weight-measured foods show grams; every other measure type shows cm³.
                if (alm.Medida == TTipoMedida.tmPeso)
                {
                    e.CellData.Value = "g";
                    return;
                }

                e.CellData.Value = "cm³";
                return;
            case Columna.ParteComestible:
                if (alm == null)
                {
                    e.CellData.Value = "";
                    return;
                }

                e.CellData.Value = alm.PC.RedondearDecimal() + " %";
                return;
            case Columna.Precio:
                // The editor is assigned before the null and zero checks, so blank cells can still
                // be edited.
                e.CellData.Editor = EditorUniversal;
                if (alm == null)
                {
                    e.CellData.Value = "";
                    return;
                }

                // A zero price shows as blank instead of 0; unit weight below is handled the same
                // way.
                if (alm.Precio == 0)
                {
                    e.CellData.Value = "";
                    return;
                }

                e.CellData.Value = alm.Precio.RedondearCosto();

                return;
            case Columna.PesoUnidad:
                e.CellData.Editor = EditorUniversal;
                if (alm == null)
                {
                    e.CellData.Value = "";
                    return;
                }

                if (alm.CantUnidad == 0)
                {
                    e.CellData.Value = "";
                    return;
                }

                e.CellData.Value = alm.CantUnidad;
                return;
            case Columna.FactorCocido:
                e.CellData.Editor = EditorUniversal;
                if (alm == null)
                {
                    e.CellData.Value = "";
                    return;
                }

                // Blank when there are no cooking methods. Otherwise it shows the first method's
                // factor, the same method that ArbolMenu_SetCellValue edits.
                if (alm.MetodosCoccion.Count() == 0)
                {
                    e.CellData.Value = "";
                    return;
                }

                e.CellData.Value = alm.MetodosCoccion.FirstOrDefault()?.Factor;
                return;
            case Columna.Fuente:
                if (alm == null)
                {
                    e.CellData.Value = "";
                    return;
                }

                e.CellData.Value = alm.NombreFuente;
                return;
            case Columna.CodigoTabla:

                // This column and the reference-code column fall back to an empty string when
                // there is no food or no code.
                e.CellData.Value = alm?.Codigo ?? "";
                return;

            case Columna.CodigoReferencia:

                e.CellData.Value = alm?.CodigoContratista ?? "";
                return;

            case Columna.FuentePrincipal:
                // Shows the linked table food's name when there is one, and otherwise the food's
                // own name. In both cases Format holds the detailed name.
                if (string.IsNullOrEmpty(alm?.NombreAlimentoTb))
                {
                    e.CellData.Format = alm?.NombreDetallado ?? "";
                    e.CellData.Value = alm?.Nombre ?? "";
                }
                else
                {
                    e.CellData.Format = alm?.NombreDetallado ?? "";
                    e.CellData.Value = alm?.NombreAlimentoTb ?? "";
                }
                // A new FuentePrincipalEditor2 is created on every data request and replaces the
                // default type editor. Its callback refreshes the tree after a source is chosen.
                ConEditor(e.CellData, adi, null);
                e.CellData.TypeEditor = new FuentePrincipalEditor2
                {
                   OnActualizarInterface = ActualizarArbol
                };
                e.CellData.UseDefaultTypeEditor = false;
               

                return;
            default:
                // All twelve Columna members have a case above, so only a value outside the enum
                // reaches this.
                throw new ArgumentOutOfRangeException();
        }
    }

    private void ActualizarArbol()
    {
        // Drops the open edit without committing it, then re-reads the row data so the new source
        // name is shown.
        Arbol.AbandonEdit();
        Arbol.UpdateRowData();
    }

    /// <summary>
    /// Fuente and CodigoTabla have display cases but IniciarColumnas creates no column for them.
    /// </summary>
    private enum Columna
    {
        Nombre,
        Descripcion,
        Medida,
        ParteComestible,
        Precio,
        Fuente,
        CodigoTabla,
        FuentePrincipal,
        CodigoReferencia,
        PesoUnidad,
        FactorCocido,
        Creado
    }
}
