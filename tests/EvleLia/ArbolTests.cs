/*
 * Tests for VirtualTreeCw's keyboard navigation and header painting, and for the VirtualTreeUtil
 * column and style helpers. ArbolPrueba.Crear builds the shared fixture: three Fila rows shown
 * through an ObjectRowBinding, a Nombre column, and a Peso column bound to a cell editor. It then
 * creates the handle and selects the first row. The navigation tests send keys through Tecla,
 * which calls ProcessCmdKey. They check the result only after Application.DoEvents, because the
 * move to another cell or row happens later than the call.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EvleLia;
using EvleLia.Clases;
using Infralution.Controls.VirtualTree;
using Xunit;

namespace Tests.EvleLia
{
    /// <summary>
    /// Row item for the fixture; its property names are the ones that AgregarColumna and Vincular
    /// bind to.
    /// </summary>
    public class Fila
    {
        public string Nombre { get; set; }
        public decimal Peso { get; set; }
    }

    /// <summary>A VirtualTreeCw whose key handling the tests can drive.</summary>
    public class ArbolPrueba : VirtualTreeCw
    {
        /// <summary>
        /// ProcessCmdKey gets an empty Message, so only the key data matters; the return value
        /// tells whether the tree handled the key.
        /// </summary>
        public bool Tecla(Keys teclas)
        {
            var m = new Message();
            return ProcessCmdKey(ref m, teclas);
        }

        /// <summary>Tree of three rows with a Nombre column and an editable Peso column.</summary>
        public static ArbolPrueba Crear(out List<Fila> filas)
        {
            filas = new List<Fila> { new Fila { Nombre = "a", Peso = 1 }, new Fila { Nombre = "b", Peso = 2 }, new Fila { Nombre = "c", Peso = 3 } };
            var arbol = new ArbolPrueba { ShowRootRow = false, Size = new Size(300, 200) };
            // nameof(Fila) gives the type name of the row items, so this binding applies to every
            // row in filas.
            var binding = new ObjectRowBinding { TypeName = nameof(Fila) };
            var editor = new CellEditor { Control = new Infralution.Controls.UniversalEditBox() };
            arbol.Editors.Add(editor);
            arbol.Columns.Add(VirtualTreeUtil.AgregarColumna("Nombre", 100).Vincular(binding, "Nombre"));
            // This overload attaches the editor, so Peso cells can be edited; the Nombre column
            // gets only a field name.
            arbol.Columns.Add(VirtualTreeUtil.AgregarColumna("Peso", 60).Vincular(binding, editor));
            arbol.RowBindings.Add(binding);
            arbol.DataSource = filas;
            // Reading Handle creates the control, which selection and the queued navigation calls
            // rely on.
            var handle = arbol.Handle;
            // Row 0 is the starting point, so one Enter should land on filas[1].
            arbol.SelectedItem = filas[0];
            return arbol;
        }
    }

    public class ArbolTests
    {
        // E1: Enter moves to the next row and Tab to the next cell, after the queued call runs.
        [Fact]
        public void E1_EnterYTabNavegan()
        {
            var arbol = ArbolPrueba.Crear(out var filas);

            // Enter is reported as handled at once, but the selection changes only once DoEvents
            // runs the queued call.
            Assert.True(arbol.Tecla(Keys.Enter));
            Application.DoEvents();
            Assert.Same(filas[1], arbol.SelectedItem);

            Assert.True(arbol.Tecla(Keys.Tab));
            Application.DoEvents();
            // Only the column is checked here; the wrap from the last column to the next row is
            // covered by the next test.
            Assert.Equal("Nombre", arbol.SelectedColumn.Name);
        }

        [Fact]
        public void ShiftInvierteYTabPasaDeLaUltimaColumnaALaFilaSiguiente()
        {
            var arbol = ArbolPrueba.Crear(out var filas);
            // Starting on Peso, the last of the two columns, makes Tab wrap to the first column of
            // the next row.
            arbol.SelectedColumn = arbol.Columns[1];

            arbol.Tecla(Keys.Tab);
            Application.DoEvents();
            Assert.Same(filas[1], arbol.SelectedItem);
            Assert.Same(arbol.Columns[0], arbol.SelectedColumn);

            // Shift reverses Enter: from row 1 the selection goes back up to row 0.
            arbol.Tecla(Keys.Shift | Keys.Enter);
            Application.DoEvents();
            Assert.Same(filas[0], arbol.SelectedItem);
        }

        [Fact]
        public void SinNavegacionConEnterLaTeclaPasaALosComandos()
        {
            var arbol = ArbolPrueba.Crear(out var filas);
            arbol.NavegacionConEnter = false;
            var recibidas = new List<Keys>();
            // With Enter navigation off, keys go to this delegate. It claims only Delete, so Tecla
            // should return false for Enter and true for Delete.
            arbol.ProcesarComandos = k => { recibidas.Add(k); return k == Keys.Delete; };

            Assert.False(arbol.Tecla(Keys.Enter));
            Assert.True(arbol.Tecla(Keys.Delete));
            Application.DoEvents();

            // The selection is unchanged, so Enter did not move to another row.
            Assert.Same(filas[0], arbol.SelectedItem);
            // Both keys reached the delegate, in the order they were sent.
            Assert.Equal(new List<Keys> { Keys.Enter, Keys.Delete }, recibidas);
        }

        [Fact]
        public void EnterEnUnaCeldaEditadaGuardaElValorYBaja()
        {
            var arbol = ArbolPrueba.Crear(out var filas);
            arbol.SelectedColumn = arbol.Columns[1];
            // This opens the editor on row 0's Peso cell; EditWidget is non-null while the editor
            // is open.
            arbol.EditCurrentCellInFocusRow();
            Assert.NotNull(arbol.EditWidget);
            // The value is written with a comma as the decimal separator, and the assertion below
            // expects it to be read as 7.5.
            arbol.Editors[0].Control.Text = "7,5";

            Assert.True(arbol.Tecla(Keys.Enter));
            Application.DoEvents();

            // A single Enter closes the editor, writes the value back to the item and moves down
            // one row.
            Assert.Null(arbol.EditWidget);
            Assert.Equal(7.5m, filas[0].Peso);
            Assert.Same(filas[1], arbol.SelectedItem);
        }

        // E2: the tree paints its header through the safe header widgets.
        [Fact]
        public void E2_ElEncabezadoSePinta()
        {
            var arbol = ArbolPrueba.Crear(out _);
            using (var bmp = new Bitmap(300, 200))
            {
                arbol.DrawToBitmap(bmp, new Rectangle(0, 0, 300, 200));
                // The two columns are 100 + 60 = 160 pixels wide, so x = 250 lies in the empty
                // part of the header, which should show SystemColors.Control.
                Assert.Equal(SystemColors.Control.ToArgb(), bmp.GetPixel(250, 5).ToArgb());
                // A dark pixel in the first 60 pixels of the header row means the "Nombre" caption
                // text was drawn there.
                var caption = Enumerable.Range(0, 60).Any(x => bmp.GetPixel(x, 10).GetBrightness() < 0.3f);
                Assert.True(caption);
            }
        }

        [Fact]
        public void UnEncabezadoSinArbolNoPintaNiFalla()
        {
            // The panel wraps a tree that is never given a handle or any columns, and the widget
            // is painted straight onto a bitmap.
            var panel = new PanelWidget(new VirtualTreeCw());
            var widget = new ColumnHeaderWidgetCw(new HeaderWidgetCw(panel), new Column { Caption = "X" }) { Bounds = new Rectangle(0, 0, 40, 20) };
            using (var bmp = new Bitmap(40, 20))
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                widget.OnPaint(g);
                widget.OnMouseLeave(System.EventArgs.Empty);
                // The centre pixel stays white, so OnPaint drew nothing; reaching this line also
                // shows that OnMouseLeave did not throw.
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20, 10).ToArgb());
            }
        }

        // E4: columns made by AgregarColumna and bound with Vincular show the item's property.
        [Fact]
        public void E4_ColumnaVinculadaMuestraLaPropiedad()
        {
            var arbol = ArbolPrueba.Crear(out var filas);
            // filas[2] has Peso 3, so the Peso column's cell data should report 3m.
            var fila = arbol.FindRow(filas[2]);
            var datos = new CellData();

            // Cell data is asked for through the row binding, the same path the tree uses when it
            // displays the cell.
            arbol.GetRowBinding(fila).GetCellData(fila, arbol.Columns[1], datos);

            Assert.Equal(3m, datos.Value);
            // The editor is the one that Vincular attached, not a default one.
            Assert.Same(arbol.Editors[0], datos.Editor);
        }

        [Fact]
        public void AgregarColumnaUsaElTituloSiNoHayCampoYVincularSinBindingNoVincula()
        {
            var col = VirtualTreeUtil.AgregarColumna("Peso", 60);
            var otra = VirtualTreeUtil.AgregarColumna("Peso neto", 60, "PesoNeto");

            // With no field name given, the caption becomes DataField; the third argument
            // overrides it, as with "PesoNeto".
            Assert.Equal("Peso", col.DataField);
            Assert.Equal("PesoNeto", otra.DataField);
            Assert.Equal(30, col.MinWidth);
            // Vincular with a null binding returns the same column without binding it, so it can
            // still be chained into FormatoEditor.
            Assert.Same(col, col.Vincular(null, "Peso").FormatoEditor());
            // FormatoEditor right-aligns the cell (StringAlignment.Far) and gives it a sunken
            // border.
            Assert.Equal(StringAlignment.Far, col.CellStyle.HorzAlignment);
            Assert.Equal(Border3DStyle.Sunken, col.CellStyle.BorderStyle);
        }

        [Fact]
        public void ConfiguracionDelMenuYDelEstilo()
        {
            var arbol = new VirtualTreeCw();
            // The separator's text is read before configuring, to show afterwards that item 2 is
            // left as it was.
            var separador = arbol.HeaderContextMenu.Items[2].Text;
            VirtualTreeUtil.ConfiracionBasica(arbol);
            // Red is set before AsignarEstilo and Blue after it. The unfocused style ends up Red,
            // so AsignarEstilo copies the selected colour at the moment it is called rather than
            // keeping a link to it.
            arbol.RowSelectedStyle.BackColor = Color.Red;
            VirtualTreeUtil.AsignarEstilo(arbol);
            arbol.RowSelectedStyle.BackColor = Color.Blue;

            Assert.Equal("Ordenar Ascendente", arbol.HeaderContextMenu.Items[0].Text);
            Assert.Equal("Selector de Columnas", arbol.HeaderContextMenu.Items[10].Text);
            Assert.Equal(separador, arbol.HeaderContextMenu.Items[2].Text);
            Assert.Equal(Color.Linen, arbol.RowOddStyle.BackColor);
            Assert.Equal(Color.Red, arbol.RowSelectedUnfocusedStyle.BackColor);
            Assert.Equal(30, arbol.RowHeight);

            // With esMenusProcesados set, the row height is still 30.
            VirtualTreeUtil.AsignarEstilo(arbol, esMenusProcesados: true);
            Assert.Equal(30, arbol.RowHeight);
        }

        [Fact]
        public void CeldaImagenSoloPoneAyudaSiSeDa()
        {
            var datos = new CellData { ToolTip = "antes" };
            // The event carries a null row; CeldaImagen works only on the CellData.
            var e = new GetCellDataEventArgs(null, new Column(), datos);
            VirtualTreeUtil.CeldaImagen(e, new Bitmap(16, 16));
            // Without a tooltip argument, the ToolTip that was already there is kept and the cell
            // stops showing text.
            Assert.Equal("antes", datos.ToolTip);
            Assert.False(datos.ShowText);

            VirtualTreeUtil.CeldaImagen(e, new Bitmap(16, 16), "nuevo");
            // Given a tooltip, CeldaImagen replaces the old one and makes it always display.
            Assert.Equal("nuevo", datos.ToolTip);
            Assert.True(datos.AlwaysDisplayToolTip);
        }
    }
}
