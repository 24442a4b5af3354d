/*
 * Edits an ordered list of age groups in a virtual tree grid, where group rows and their
 * ControlPersona rows get their cells through the two row bindings set up in the designer.
 * Assigning Grupos fills a working list and a baseline list, points the tree at the working list
 * and sets EsGrupos, which the child and parent handlers check. Cell edits go through SetCellValue
 * to the row binding, then raise OnRegistroModificado. The duplicate, up, down and delete columns
 * get images in GetCellData and send clicks to ProcesarClic, which does nothing unless Editable is
 * true. CalcularCambiosGrupos compares the two lists to map each group's new position to its old
 * one.
 */
using IxveLin;
using IxveLin.Antro;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using TormeRa.Clases;
using TormeRa.Dialogos;
using EvleLia.Clases;

namespace TormeRa.Controles
{
    // https://www.infralution.com/control-virtualtree-cellbindings.html#basic-grids

    public partial class ucEditorGrupoEtario : UserControl
    {
        #region .   VARIABLES LOCALES   .

        /// <summary>
        /// Shortcut to the static main form, used to queue work and, in GetCellData, reached
        /// directly for its image list.
        /// </summary>
        private FormMenusPlus Mp { get { return FormMenusPlus.Principal; } }

        #endregion

        #region .   DECLARACIONES   .

        [Browsable(false)]
        internal ListaGrupoEtario Grupos
        {
            // Returns the working list, which the tree edits in place.
            get { return _grupos; }
            set
            {
                EsGrupos = true;
                // Both lists are filled from the same value; _grupos is what the tree shows and
                // edits, while _gruposOriginal stays as the baseline that CalcularCambiosGrupos
                // compares against.
                _grupos.Copiar(value);
                _gruposOriginal.Copiar(value);
                arbolRegistro.DataSource = _grupos;
                // Opens the root and its child rows so groups show already expanded after each
                // assignment.
                arbolRegistro.RootRow.Expand();

                arbolRegistro.RootRow.ExpandChildren(true);

                // Se elimino porqué es innecesaria al ser un valor calculado
                if (arbolRegistro.Columns.Contains(colEdad)) arbolRegistro.Columns.Remove(colEdad); // Edad
            }
        }

        /// <summary>
        /// Null when nothing is selected or the selected row is a ControlPersona row.
        /// </summary>
        [Browsable(false)]
        public GrupoEtario GrupoEtario { get { return arbolRegistro.SelectedItem as GrupoEtario; } }

        /// <summary>
        /// Null unless the selected row is a ControlPersona row.
        /// </summary>
        [Browsable(false)]
        public ControlPersona ControlPersonaGenero { get { return arbolRegistro.SelectedItem as ControlPersona; } }
        /// <summary>
        /// Created once and only refilled by the Grupos setter, so the tree's DataSource keeps
        /// pointing at the same _grupos instance.
        /// </summary>
        ListaGrupoEtario _grupos = new ListaGrupoEtario();
        ListaGrupoEtario _gruposOriginal = new ListaGrupoEtario();
        private string RefGrupoActual = "";

        /// <summary>
        /// Plain delegate properties, not events: assigning one replaces any handler set before.
        /// </summary>
        public EventHandler OnRegistroSelecionado { get; set; }
        public EventHandler OnRegistroModificado { get; set; }

        [Browsable(false)]
        public bool Editable
        {
            get { return _editable; }
            set
            {
                // UpdateRows makes the tree ask for cell data again, so GetCellData adds or strips
                // editors to match the new value.
                _editable = value;
                arbolRegistro.UpdateRows(true); // revolver los indices de fila y mostrar los cambios    
            }
        }
        bool _editable = false;

        [Browsable(false)] public bool VerAntropometrias = true;
        /// <summary>
        /// False until Grupos is first assigned; while false, GetChildren and GetParent return no
        /// rows.
        /// </summary>
        bool EsGrupos;

        #endregion

        #region .   CONSTRUCTOR Y DESTRUCTOR   .
        public ucEditorGrupoEtario()
        {
            InitializeComponent();
        }
        #endregion

        #region .   VARIABLES   .
        #endregion

        #region .   PROPIEDADES   .
        #endregion

        #region .   ADMINISTRACIÓN   .

        /// <summary>
        /// Appends at the end of the list with no check for repeated names, then selects the new
        /// group.
        /// </summary>
        public void AgregarGrupo(string nombre)
        {
            GrupoEtario nuevo = new GrupoEtario { Nombre = nombre };
            Grupos.Add(nuevo);
            arbolRegistro.UpdateRows(true); // revolver los indices de fila y mostrar los cambios    
            arbolRegistro.SelectedItem = nuevo;
        }

        public void DuplicarGrupo()
        {
            // Works on the current selection, which is why ProcesarClic selects the clicked row
            // before queueing this call.
            GrupoEtario grupoSeleccionando = arbolRegistro.SelectedItem as GrupoEtario;
            if (grupoSeleccionando == null) return;

            string nuevoNombre = MPInputBox.Show("Duplicar grupo de personas", "Nuevo nombre",
                    grupoSeleccionando.Nombre + " - copia");
            // A null answer stops without adding anything; any other text, even empty, becomes the
            // name.
            if (nuevoNombre == null) return;

            GrupoEtario nuevo = new GrupoEtario().Copiar(grupoSeleccionando, false);
            // CalcularIndiceAnterior follows Original, so the copy reports the source group's
            // position in the baseline as its previous index.
            nuevo.Original = grupoSeleccionando; // nos debe editar el original

            nuevo.Nombre = nuevoNombre; // si importa el quien nos hace la copia
            Grupos.Add(nuevo);
            arbolRegistro.UpdateRows(true); // revolver los indices de fila y mostrar los cambios    
            arbolRegistro.SelectedItem = nuevo;

        }

        /// <summary>
        /// Removes the group and refreshes, without changing the selection.
        /// </summary>
        public void BorrarGrupo(GrupoEtario registro)
        {
            Grupos.Remove(registro);
            arbolRegistro.UpdateRows(true); // revolver los indices de fila y mostrar los cambios    
        }

        public void SubirGrupo(GrupoEtario registro)
        {
            int currentIndex = Grupos.IndexOf(registro);
            // The first group cannot move up; for example, index 2 moves to 1, but index 0 stays.
            if (currentIndex == 0) return;

            Grupos.Move(currentIndex, currentIndex -1);
            arbolRegistro.UpdateRows(true); // revolver los indices de fila y mostrar los cambios    
            arbolRegistro.SelectedItem = registro;
        }

        public void BajarGrupo(GrupoEtario registro)
        {
            int currentIndex = Grupos.IndexOf(registro);
            // The last group cannot move down; with 4 groups, index 3 stays.
            if (currentIndex == Grupos.Count - 1) return;

            Grupos.Move(currentIndex, currentIndex + 1);
            arbolRegistro.UpdateRows(true); // revolver los indices de fila y mostrar los cambios    
            arbolRegistro.SelectedItem = registro;
        }

        #endregion

        #region .   EVENTOS DE ARBOLES   .

        private void cellEditor1_InitializeControl(object sender, CellEditorInitializeEventArgs e)
        {
            // The editor control is reused across cells, so the Tag is refreshed for each cell,
            // while Validating is hooked only when the control is new so it fires once per edit.
            e.Control.Tag = e.CellWidget;
            if (e.NewControl)
            {
                e.Control.Validating += ControlOnValidating;
            }
        }


        private void ControlOnValidating(object sender, CancelEventArgs e)
        {
            UniversalEditBox control = sender as UniversalEditBox;
            CellWidget cell = control.Tag as CellWidget;
            // A null, empty or blank value cancels Validating, which in WinForms keeps focus in
            // the editor; for example "  " is rejected but "0" passes.
            string valorControl = control.Value?.ToString();
            if (string.IsNullOrWhiteSpace(valorControl))
            {
                e.Cancel = true;
            }
        }

        private void arbolRegistro_GetChildren(object sender, GetChildrenEventArgs e)
        {
            if (!EsGrupos)
            {
                e.Children = null;
                return;
            }

            // Only the root row, whose item is the list itself, gets the groups as children here.
            if (e.Row.Item?.ClassName() == "ListaGrupoEtario")
            {
                e.Children = Grupos;
            }
        }

        private void arbolRegistro_GetParent(object sender, GetParentEventArgs e)
        {
            if (!EsGrupos)
            {
                e.Parent = null;
                return;
            }

        }

        private void arbolRegistro_SetCellValue(object sender, SetCellValueEventArgs e)
        {
            RowBinding rb = arbolRegistro.GetRowBinding(e.Row);

            // Only text typed over a value that is not text goes through the edit rules.
            object newValue = e.NewValue is string && !(e.OldValue is string) ? GetNewValueCell(e.OldValue, e.NewValue) : e.NewValue;
            // With no binding for the row the value is not written, but the change is still
            // reported and the rows refreshed.
            if (rb != null)
            {
                rb.SetCellValue(e.Row, e.Column, e.OldValue, newValue);
            }
            OnRegistroModificado?.Invoke(sender, e);
            // Refreshes row data so the grid shows the stored values after the write.
            arbolRegistro.UpdateRowData();
        }

        private void arbolRegistro_SelectionChanged(object sender, EventArgs e)
        {
            OnRegistroSelecionado?.Invoke(sender, e);
        }

        private void arbolRegistro_GetCellData(object sender, GetCellDataEventArgs e)
        {
            RowBinding rb = arbolRegistro.GetRowBinding(e.Row);
            Column cMostrar = e.Column;
            rb.GetCellData(e.Row, cMostrar, e.CellData);

            // Must run after the binding fills the cell, because the binding sets the editor that
            // this line then clears.
            if (!Editable)
            {
                e.CellData.Editor = null; // Hace que las celdas sean de solo lectura
            }

            // The name column keeps only its bound text and never gets a button image.
            if (cMostrar == colNombre) return;

            Image imaBoton = null;
            string tooltip = "";

            if (cMostrar == colDuplicar)
            {
                imaBoton = FormMenusPlus.Principal.ilSmall.Images[Iconos.Copiar];
                tooltip = "Duplicar";
            }
            else if (e.Column == colBorrar)
            {
                imaBoton = FormMenusPlus.Principal.ilSmall.Images[Iconos.Borrar];
                tooltip = "Borrar";
            }
            else if (e.Column == colSubir)
            {
                imaBoton = FormMenusPlus.Principal.ilSmall.Images[Iconos.Subir];
                tooltip = "Subir";
            }
            else if (e.Column == colBajar)
            {
                imaBoton = FormMenusPlus.Principal.ilSmall.Images[Iconos.Bajar];
                tooltip = "Bajar";
            }
            else
            {
                // Data columns keep their bound values; only the four action columns continue to
                // the image and tooltip.
                return;
            }

            e.CellData.ToolTip = tooltip;
            e.CellData.AlwaysDisplayToolTip = true;
            VirtualTreeUtil.CeldaImagen(e, imaBoton, null);
        }

        private void ArbolRegistro_CellClick(object sender, EventArgs e)
        {
            // The tree raises CellClick with the clicked CellWidget as sender.
            CellWidget cell = sender as CellWidget;
            ProcesarClic(cell);
        }

        #endregion

        #region   CALCULAR CAMBIOS   .

        public List<CambioGrupos> CalcularCambiosGrupos()
        {
            // Baseline from the last Grupos assignment against the list as edited since.
            ListaGrupoEtario original = _gruposOriginal;
            ListaGrupoEtario nuevo = Grupos;
            return CalcularCambiosGrupos(original, nuevo);
        }

        /// <summary>
        /// Gives one entry per group in nuevos; for example, with baseline [A, B] and new list [B,
        /// copy of A], the entries are (0 from 1) and (1 from 0), because the copy's Original is A.
        /// </summary>
        public List<CambioGrupos> CalcularCambiosGrupos(ListaGrupoEtario actual, ListaGrupoEtario nuevos)
        {
            Dictionary<string, CambioGrupos> cambios = new Dictionary<string, CambioGrupos>();
            int count = nuevos.Count;
            for (int i = 0; i < count; i++)
            {
                GrupoEtario grupo = nuevos[i];
                // Each key is a new Guid, so entries never collide, even when two groups point to
                // the same original.
                cambios.Add(Guid.NewGuid().ToString(),
                    new CambioGrupos
                    {
                        IndiceNuevo = i,
                        IndiceAnterior = CalcularIndiceAnterior(actual, grupo)
                    });
            }
            return cambios.Values.ToList();
        }


        private int CalcularIndiceAnterior(ListaGrupoEtario actual, GrupoEtario valor)
        {
            GrupoEtario grupo = valor;
            // Follows Original one level, so a copy is matched by the Id of the group it was
            // duplicated from.
            if (grupo.Original != null) grupo = grupo.Original;
            return actual.IndexOf(actual.FirstOrDefault(g => g.Id.Equals(grupo.Id)));
        }

        /// <summary>
        /// Decides the stored value when text replaces a non-text value: "70" parses to non-zero
        /// and is returned as typed; "abc" or "0.0" parse to zero, so the old value is kept if its
        /// text is not empty; only an old value whose text is "" yields the number 0. Parsing uses
        /// the current culture.
        /// </summary>
        public virtual object GetNewValueCell(object oldValue, object newValue)
        {
            if (newValue == null) return null;
            // Literal "0" is accepted as typed, before parsing would treat it the same as text
            // that fails to parse.
            if (newValue.ToString() == "0") return newValue;
            decimal val;
            decimal.TryParse(newValue?.ToString(), out val);

            if (val != 0) return newValue;
            if (oldValue?.ToString() != "") return oldValue;
            return 0;
        }


        #endregion

        #region .   CONTROLES   .

        /// <summary>
        /// Carga propiedades a los botones de la celda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellButtonX_InitializeControl(object sender, CellEditorInitializeEventArgs e)
        {
            // Skips reused buttons so Click is wired once. The Tag is set for every cell first,
            // and ProcesarClic reads it at click time.
            e.Control.Tag = e.CellWidget;
            if (!e.NewControl) return;
            Column col = e.CellWidget.Column;

            ButtonX button = (ButtonX)e.Control;
            button.AccessibleRole = AccessibleRole.PushButton;
            button.ColorTable = eButtonColor.MagentaWithBackground;
            button.Style = eDotNetBarStyle.OfficeMobile2014;
            button.SymbolSize = 16.0F;
            button.Tag = e.CellWidget;

            // The handler reads the button's Tag at click time instead of capturing e.CellWidget,
            // which would tie a reused button to the first cell it was created for.
            button.Click += (o, args) =>
            {
                ButtonX currentButton = o as ButtonX;
                ProcesarClic(currentButton.Tag as CellWidget);
            };

            // Look is chosen from the column the button was created for, since later reuses return
            // before this point.
            if (col == colSubir)
            {
                button.Symbol = "\uF062";
                button.Tooltip = "Subir grupo";
            }
            else
            {
                if (col == colBajar)
                {
                    button.Symbol = "\uF063";
                    button.Tooltip = "Bajar grupo";
                }
                else
                {
                    if (col == colBorrar)
                    {
                        button.Tooltip = "Borrar grupo";
                        button.Symbol = "\uF00D";
                    }
                    if (col == colDuplicar)
                    {
                        button.Tooltip = "Duplicar grupo";
                        button.Symbol = "\uF0C5";
                    }
                }
            }
        }

        private void ProcesarClic(CellWidget cell)
        {
            // When not editable, clicks on action buttons do nothing.
            if (!Editable) return;

            Column col = cell.Column;
            // The row item is cast to a group; the action methods all receive this value.
            GrupoEtario grupo = cell.Row.Item as GrupoEtario;
            if (col == colSubir)
            {
                SubirGrupo(grupo);
            }
            else
            {
                if (col == colBajar)
                {
                    BajarGrupo(grupo);
                }
                else if (col == colBorrar)
                {
                    BorrarGrupo(grupo);
                }
                else if (col == colDuplicar)
                {
                    // DuplicarGrupo reads the selected row when it runs, so the clicked row is
                    // selected first. It also waits on an input box, which is why it is queued.
                    arbolRegistro.SelectedItem = grupo;
                    Mp.EjecutarAsincronico(() => { DuplicarGrupo(); }); ;
                }
            }
        }

        private void CellImagen_InitializeControl(object sender, CellEditorInitializeEventArgs e)
        {
            // Each new label gets the same glyph, whatever its row.
            if (!e.NewControl) return;
            Column col = e.CellWidget.Column;

            LabelX control = (LabelX)e.Control;
            control.AccessibleRole = AccessibleRole.PushButton;
            control.Style = eDotNetBarStyle.OfficeMobile2014;
            control.SymbolSize = 12;
            control.Symbol = "\uF0C0";
        }

        #endregion
    }
}
