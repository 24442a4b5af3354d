/*
 * Manages the food tree grid. IniciarColumnas builds the columns and tags each one with a Columna
 * value. On_GetCellData and ArbolMenu_SetCellValue both switch on that tag to read and write the
 * fields of the row's CIAAlimento. Reads show zero or absent values as blank cells and attach
 * EditorUniversal to the weight, price and cooking-factor cells. Writes convert and store the
 * entered value, report a failed conversion in a tray message and cancel the edit, then rebuild
 * the tree. IniciarColumnas also keeps the tree's first editor in adi, which the main-source cells
 * later receive through ConEditor.
 */
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using Infralution.Controls.VirtualTree;
using TormeRa.Clases;
using TormeRa.TypeEditor.Alimento;
using EvleLia;
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace TormeRa
{
    public class ManArbolAlimentos : ManArbolInfra
    {

        /// <summary>
        /// Column tags that both cell handlers switch on. A column whose Tag is not a Columna falls
        /// back to 0, which is Nombre.
        /// </summary>
        enum Columna { Nombre, Descripcion, Medida, ParteComestible, Precio, Fuente, CodigoTabla, FuentePrincipal, CodigoReferencia, PesoUnidad, FactorCocido, Creado }

        /// <summary>
        /// Assigned from outside this class. On_GetCellData hands it to each weight, price and
        /// cooking-factor cell.
        /// </summary>
        public CellEditor EditorUniversal { get; set; }

        
        protected override void IniciarColumnas()
        {
            // Stores the tree's first editor for the main-source column, whose cells
            // On_GetCellData pass to ConEditor together with this editor.
            adi = Arbol.Editors[0];

            AgregarColumna("Nombre", 200).Tag = Columna.Nombre;

            AgregarColumna("Código de\nreferencia", 60).Tag = Columna.CodigoReferencia;

            // This is the only column given an auto-size policy. It shrinks and grows with its
            // content but stays between 150 and 300 wide.
            var colFuente = AgregarColumna("Fuente\nprincipal", 150, "Fuente de Nutrientes Principal");
            colFuente.Tag = Columna.FuentePrincipal;
            colFuente.MinWidth = 150;
            colFuente.MaxAutoSizeWidth = 300;
            colFuente.AutoSizePolicy = ColumnAutoSizePolicy.ShrinkAndGrow;

            // The three numeric columns (weight, price, cooking factor) are right-aligned with a
            // sunken border. They are the only columns whose edits ArbolMenu_SetCellValue stores.
            var colPeso = AgregarColumna("Peso\nunidad", 60);
            colPeso.Tag = Columna.PesoUnidad;
            colPeso.CellStyle.HorzAlignment = StringAlignment.Far;
            colPeso.CellStyle.BorderStyle = Border3DStyle.Sunken;

            var colPrecio = AgregarColumna("Precio\nunidad", 60);
            colPrecio.Tag = Columna.Precio;
            colPrecio.CellStyle.HorzAlignment = StringAlignment.Far;
            colPrecio.CellStyle.BorderStyle = Border3DStyle.Sunken;

            var colFactorCocido = AgregarColumna("Factor\ncocido", 60);
            colFactorCocido.Tag = Columna.FactorCocido;
            colFactorCocido.CellStyle.HorzAlignment = StringAlignment.Far;
            colFactorCocido.CellStyle.BorderStyle = Border3DStyle.Sunken;

            AgregarColumna("Descripción", 100).Tag = Columna.Descripcion;

            var colmedida = AgregarColumna("medida", 60);
            colmedida.Tag = Columna.Medida;
            colmedida.CellStyle.HorzAlignment = StringAlignment.Center;

            AgregarColumna("Parte\ncomestible", 70).Tag = Columna.ParteComestible;

            AgregarColumna("Creado", 120).Tag = Columna.Creado;
        }

        /// <summary>
        /// Writes an edited weight, price or cooking factor back to the row's CIAAlimento. Rows
        /// that hold anything else return at once, before the rebuild. Edits to other columns store
        /// nothing, but they still reach the rebuild at the end.
        /// </summary>
        public void ArbolMenu_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            CIAAlimento iaal = e.Row.Item as CIAAlimento;

            if (iaal == null)
                return;

            // A Tag that is missing or of another type becomes 0, which is Columna.Nombre, so that
            // edit falls to the default case.
            var columna = (Columna) (e.Column.Tag as Columna? ?? 0);
            switch (columna)
            {
                case Columna.PesoUnidad:
                    try
                    {
                        // Convert.ToDecimal turns null into 0 and throws on text such as "abc".
                        // When it throws, CantUnidad is left unchanged, the message goes to a tray
                        // notification, and e.Cancel rejects the edit.
                        iaal.CantUnidad = MathUtil.RedondearPeso(Convert.ToDecimal(e.NewValue));
                    }
                    catch (Exception ex)
                    {
                        FormUtil.MensajeTray(ex.Message, null, ToolTipIcon.Error);
                        e.Cancel = true;
                    }
                    break;
                case Columna.Precio:
                    try
                    {
                        // Same conversion and failure handling as the weight case; only the
                        // rounding helper differs.
                        iaal.Precio = MathUtil.RedondearCosto(Convert.ToDecimal(e.NewValue));
                    }
                    catch (Exception ex)
                    {
                        FormUtil.MensajeTray(ex.Message, null, ToolTipIcon.Error);
                        e.Cancel = true;
                    }
                    
                    break;
                case Columna.FactorCocido:

                    // The factor lives on the first cooking method. If the food has none, a
                    // "COCIDO" method is created and added first, and it stays on the food even
                    // when the conversion below fails.
                    MetodoCoccion metc = null;
                    if(!iaal.MetodosCoccion.Any())
                    {
                        metc = new MetodoCoccion { Metodo = "COCIDO" };
                        iaal.MetodosCoccion.Add(metc);
                    }
                    else
                    {
                        metc = iaal.MetodosCoccion[0];
                    }

                    try
                    {
                        var fac = Convert.ToDecimal(e.NewValue);
                        // Negative factors are replaced by 1. For example, -2 is stored as 1,
                        // while 0 and 0.85 are stored unchanged and unrounded.
                        metc.Factor = fac < 0 ? 1 : fac;
                    }
                    catch (Exception ex)
                    {
                        FormUtil.MensajeTray(ex.Message, null, ToolTipIcon.Error);
                        e.Cancel = true;
                    }

                    break;
                default:
                    break;
            }

            // Runs for every food row that reached the switch, including edits that were cancelled
            // above.
            RebuildAll(true);
        }

        /// <summary>
        /// Recupera el dato a mostrar en la celda indicada
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
        {
            // Rows that are not tree items show an empty cell. Tree items that are not foods leave
            // iaal null, and most cases then show null or an empty string.
            CIAItemArbol iar = e.Row.Item as CIAItemArbol;

            if (iar == null)
            {
                e.CellData.Value = "";
                return;
            }

            CIAAlimento iaal = iar as CIAAlimento;

            var columna = (Columna)(e.Column.Tag as Columna? ?? 0);

            switch (columna)
            {
                case Columna.Nombre:
                    e.CellData.Value = iaal?.Nombre;
                    e.CellData.Error = MPUtil.ErrorRepetido(iaal);
                    break;
                case Columna.Creado:
                    // Only foods that are CIAFuenteCQ have a creation value; other rows show null.
                    e.CellData.Value = (iaal as CIAFuenteCQ)?.Creado;
                    break;
                case Columna.Descripcion:
                    e.CellData.Value = iaal?.Descripcion;
                    break;
                case Columna.Medida:
                    if (iaal == null)
                    {
                        e.CellData.Value = "";
                    }
                    else
                    {
                        // Foods measured by weight (tmPeso) show "g"; every other measure shows
                        // "cm³".
                        e.CellData.Value = iaal.Medida == TTipoMedida.tmPeso ? "g" : "cm³";
                    }
                    break;
                case Columna.ParteComestible:

                    if (iaal == null)
                    {
                        e.CellData.Value = "";
                    }
                    else
                    {
                        // The edible part PC is rounded and given a " %" suffix, so this cell is
                        // always text rather than a number.
                        e.CellData.Value = MathUtil.RedondearDecimal((iaal as CIAFuenteCQ).PC).ToString() + " %";
                    }

                    break;
                case Columna.Precio:
                    e.CellData.Editor = EditorUniversal;
                    if (iaal == null)
                    {
                        e.CellData.Value = "";
                    }
                    else
                    {
                        // A zero price shows as blank instead of 0; any other price is shown
                        // rounded, and that is the value the editor starts from.
                        if (iaal.Precio == 0)
                            e.CellData.Value = "";
                        else
                            e.CellData.Value = MathUtil.RedondearCosto( iaal.Precio);
                    }
                    break;
                case Columna.PesoUnidad:
                    e.CellData.Editor = EditorUniversal;
                    if (iaal == null)
                    {
                        e.CellData.Value = "";
                    }
                    else
                    {
                        // A zero unit weight shows as blank; any other value is shown exactly as
                        // stored, because the setter has already rounded it.
                        if (iaal.CantUnidad == 0)
                            e.CellData.Value = "";
                        else
                            e.CellData.Value = iaal.CantUnidad;
                    }
                    break;
                case Columna.FactorCocido:
                    e.CellData.Editor = EditorUniversal;
                    if (iaal == null)
                    {
                        e.CellData.Value = "";
                    }
                    else
                    {
                        // Shows the factor of the first cooking method, which is the same method
                        // the setter writes to. A food with no methods shows blank.
                        if (iaal.MetodosCoccion.Count() == 0)
                            e.CellData.Value = "";
                        else
                        {
                            e.CellData.Value = iaal.MetodosCoccion.FirstOrDefault()?.Factor;
                        }
                    }
                    break;
                case Columna.Fuente:
                    
                    if (iaal == null)
                    {
                        e.CellData.Value = "";
                    }
                    else
                    {
                        e.CellData.Value = iaal.NombreFuente;
                    }

                    break;
                case Columna.CodigoTabla:
                    
                    e.CellData.Value = iaal?.Codigo ?? "";

                    break;
                case Columna.CodigoReferencia:

                    e.CellData.Value = iaal?.CodigoContratista ?? "";

                    break;
                case Columna.FuentePrincipal:

                    // Format carries NombreDetallado. Value prefers NombreAlimentoTb and falls
                    // back to Nombre when that is null or empty, so an empty NombreAlimentoTb with
                    // Nombre "Arroz" shows "Arroz".
                    e.CellData.Format = iaal?.NombreDetallado ?? "";
                    e.CellData.Value = !string.IsNullOrEmpty(iaal?.NombreAlimentoTb) ? iaal?.NombreAlimentoTb ?? "" : iaal?.Nombre ?? "";

                    ConEditor(e.CellData, adi);
                    // A new FuentePrincipalEditor2 is created on every read, with ActualizarArbol
                    // as its OnActualizarInterface callback. UseDefaultTypeEditor is switched off
                    // next.
                    e.CellData.TypeEditor = new FuentePrincipalEditor2() {OnActualizarInterface = ActualizarArbol};

                    e.CellData.UseDefaultTypeEditor = false;
                    break;
                default:
                    // Every Columna value has its own case, so only a value outside the enum
                    // reaches this line. A Columna value added later without a case here would
                    // throw on read.
                    throw new ArgumentOutOfRangeException();
            }

        }

        /// <summary>
        /// Callback for the main-source type editor: it abandons the edit in progress, then asks
        /// the tree to refresh its row data.
        /// </summary>
        private void ActualizarArbol()
        {
            Arbol.AbandonEdit();
            Arbol.UpdateRowData();
        }
    }
}
