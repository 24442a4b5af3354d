/*
 * Lists error items in a virtual tree and lets the user jump to one of them through the shared
 * FormMenusPlus.Principal form. MostrarErrores binds the list, refreshes the rows and selects that
 * form's current error. Cells are filled on demand as each row is drawn, showing the item's
 * problems and its path. A double-click passes the selected item back to the main form's
 * MostrarError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;

namespace TormeRa.Controles
{
    public class ErroresControl : UserControl
    {
        /// <summary>
        /// Read from the static Principal on every access, so it always points at the current main
        /// form.
        /// </summary>
        FormMenusPlus Mp => FormMenusPlus.Principal;
        #region Inicialización
        public ErroresControl()
        {
            InitializeComponent();
        }

        public void MostrarErrores(List<CIAItemArbol> errores)
        {
            // Only the first list passed is ever bound; later calls keep that list and just
            // re-read its rows with UpdateRows.
            if (arbolErrores.DataSource == null)
            {
                arbolErrores.DataSource = errores;
            }
            //Actualiza el despliegue de errores
            arbolErrores.UpdateRows(true);
            Seleccionar(Mp.errorActual);
        }

        #endregion
        private void ArbolErrores_GetCellData(object sender, Infralution.Controls.VirtualTree.GetCellDataEventArgs e)
        {
            var item = e.Row.Item as CIAItemArbol;

            // Only these two columns are filled; any other column is left empty.
            if (e.Column == colDescripcion)
            {
                var problemas = item.Problemas();
                e.CellData.Value = problemas;
                // The same text also goes into Error, so the cell is drawn as an error.
                e.CellData.Error = problemas;
            }
            else if (e.Column == colRuta)
            {
                e.CellData.Value = item.Ruta("> ");
            }
        }

        private void ArbolErrores_GetRowData(object sender, Infralution.Controls.VirtualTree.GetRowDataEventArgs e)
        {
            var item = e.Row.Item as CIAItemArbol;
        }

        #region Ejecucion

        private void EjecutarIr()
        {
            // Null if nothing is selected or the item is not a CIAItemArbol; MostrarError gets
            // that value as it is.
            var nodo = arbolErrores.SelectedItem as CIAItemArbol;
            Mp.MostrarError(nodo);
        }

        #endregion
        private void ArbolErrores_DoubleClick(object sender, EventArgs e)
        {
            EjecutarIr();
        }

        public void Seleccionar(CIAItemArbol errorActual)
        {
            // The item is made visible first, scrolling and expanding as needed, so the selected
            // row can be seen.
            arbolErrores.EnsureItemVisible(errorActual);
            arbolErrores.SelectedItem = errorActual;
        }

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            arbolErrores = new Infralution.Controls.VirtualTree.VirtualTree();
            colDescripcion = new Infralution.Controls.VirtualTree.Column();
            colRuta = new Infralution.Controls.VirtualTree.Column();
            ((ISupportInitialize)arbolErrores).BeginInit();
            SuspendLayout();
            // 
            // arbolErrores
            // 
            arbolErrores.Columns.Add(colDescripcion);
            arbolErrores.Columns.Add(colRuta);
            arbolErrores.Dock = DockStyle.Fill;
            arbolErrores.Location = new Point(0, 0);
            arbolErrores.Name = "arbolErrores";
            arbolErrores.ShowRootRow = false;
            arbolErrores.Size = new Size(757, 540);
            arbolErrores.TabIndex = 0;
            arbolErrores.GetRowData += ArbolErrores_GetRowData;
            arbolErrores.GetCellData += ArbolErrores_GetCellData;
            arbolErrores.DoubleClick += ArbolErrores_DoubleClick;
            // 
            // colDescripcion
            // 
            colDescripcion.AccessibleName = "Descipción";
            colDescripcion.Caption = "Descripción";
            colDescripcion.Name = "colDescripcion";
            colDescripcion.Width = 400;
            // 
            // colRuta
            // 
            colRuta.Caption = "Ubicación";
            colRuta.Name = "colRuta";
            colRuta.Width = 500;
            // 
            // ErroresControl
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(arbolErrores);
            Name = "ErroresControl";
            Size = new Size(757, 540);
            ((ISupportInitialize)arbolErrores).EndInit();
            ResumeLayout(false);
        }

        internal Infralution.Controls.VirtualTree.VirtualTree arbolErrores;

        #endregion

        private IContainer components;
        private Infralution.Controls.VirtualTree.Column colDescripcion;
        private Infralution.Controls.VirtualTree.Column colRuta;
    }
}
