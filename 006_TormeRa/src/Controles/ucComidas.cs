/*
 * Edits a two-level list of meal times (Comida), each holding child components (Componente) in its
 * Hijos list, shown in a virtual tree that pulls its structure through the GetParent and
 * GetChildren events and its cell text through row bindings. Name edits are trimmed, blank names
 * are rejected, and names must be unique among siblings, ignoring case, before the value is
 * written. Toolbar buttons, cell clicks and in-cell button editors all lead to Subir, Bajar,
 * Borrar and Duplicar. These act on the tree's selected item and then refresh the rows.
 * AsignarComidas must run before the tree has data to show, since it binds Comidas as the
 * DataSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using IxveLin.Clases.Menus;
using IxveLin.Extensiones;
using DevComponents.DotNetBar;
using static TormeRa.FormMenusPlus;
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using EvleLia;
using EvleLia.Clases;
using ButtonItem = DevComponents.DotNetBar.ButtonItem;
using Comida = IxveLin.Clases.Menus.Comida;

namespace TormeRa.Controles;

public partial class ucComidas : UserControl
{
    /// <summary>
    /// Set once in the constructor; when true, both the constructor and Load skip runtime setup, so
    /// the designer never fills the galleries or hooks editor events.
    /// </summary>
    private bool _designMode;

    /// <summary>
    /// One list instance for the control's lifetime, since the property has no setter;
    /// AsignarComidas refills it with Clear/AddRange, so the reference GetParent returns for
    /// top-level rows stays the tree's DataSource.
    /// </summary>
    [Browsable(false)]
    public ListaComidas Comidas { get; } = [];

    public ucComidas()
    {
        // Must run before the galleries are filled, because it creates galleryComidas and
        // galleryComponentes.
        InitializeComponent();
        _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;

        if (_designMode) return;
        // Preset meal names; each becomes a gallery button that passes its exact text to
        // AgregarNuevaComida.
        string[] comidas =
        [
            "DESAYUNO", "MEDIA MAÑANA", "NUEVES", "REFRIGERIO", "ALMUERZO", "MEDIA TARDE", "ONCES",
            "COMIDA", "CENA", "MEDIA NOCHE", "TRASNOCHO"

        ];
        // Preset component names; clicking one adds it under the selected meal, or under the
        // selected component's meal, and does nothing when nothing is selected.
        string[] componentes =
        [
            "ARROZ", "AZÚCAR", "BEBIDA", "BEBIDA EN LECHE",
            "CEREAL", "CEREAL DE LA BEBIDA", "ENERGÉTICO", "ENSALADA", "FRUTA", "FRUTAS",
            "GRASA", "HORTALIZAS Y VERDURAS", "JUGO", "POSTRE", "PROTEICO", "SOPA", "SOPA O FRUTA", "TUBÉRCULO"
        ];
        galleryComidas.SubItems.AddRange(comidas.Select(c => CrearBotonAgregar(c, AgregarNuevaComida)).ToArray());
        galleryComponentes.SubItems.AddRange(componentes.Select(c => CrearBotonAgregar(c, AgregarNuevoComponente)).ToArray());
    }

    internal static ButtonItem CrearBotonAgregar(string nombre, Action<string> agregar)
    {
        // The lambda captures nombre, so each button passes its own text rather than the last name
        // in the loop.
        ButtonItem button = new()
        {
            ButtonStyle = eButtonStyle.ImageAndText,
            SymbolSet = eSymbolSet.Material,
            Symbol = "\ue145",
            Text = nombre
        };

        button.Click += (sender, args) =>
        {
            agregar.Invoke(nombre);
        };
        return button;
    }

    internal static DevComponents.DotNetBar.Controls.ToolboxGroup CrearGrupo(string nombre)
    {
        // Returns a titled group that is already expanded.
        DevComponents.DotNetBar.Controls.ToolboxGroup p0 = new()
        {
            TitleText = nombre
        };
        p0.Expanded = true;

        return p0;
    }

    #region Eventos

    private void arbolComidas_GetParent(object sender, GetParentEventArgs e)
    {
        // The cases compare the string from ClassName() with literal type names, so they match
        // only if it yields exactly "Componente" or "Comida"; any other item leaves Parent unset.
        switch (e.Item?.ClassName())
        {
            case "Componente":
                e.Parent = (e.Item as Componente)?.Comida;
                break;
            case "Comida":
                // Top-level meals report the Comidas list as parent, the same object bound as
                // DataSource in AsignarComidas.
                e.Parent = Comidas;
                break;
        }
    }

    private void arbolComidas_GetChildren(object sender, GetChildrenEventArgs e)
    {
        // The root row returns the list itself and a meal returns Hijos; components fall through
        // with no children, so they show as leaves.
        switch (e.Row.Item?.ClassName())
        {
            case "ListaComidas":
                e.Children = e.Row.Item as System.Collections.IList;
                break;
            case "Comida":
                e.Children = (e.Row.Item as Comida)?.Hijos;
                break;
        }
    }

    private void ArbolComidas_CellClick(object sender, EventArgs e)
    {
        CellWidget cell = sender as CellWidget;
        ProcesarClic(cell);
    }

    /// <summary>
    /// Picks the value to keep for an edit. Traces: null gives null; "0" is kept as is; "12.5"
    /// parses to non-zero and is kept; "abc" parses to 0, so oldValue is returned unless its text
    /// is empty, in which case 0 is returned. A null oldValue also yields oldValue, because null !=
    /// "". Parsing uses the current culture.
    /// </summary>
    public virtual object GetNewValueCell(object oldValue, object newValue)
    {
        if (newValue == null) return null;
        if (newValue.ToString() == "0") return newValue;

        decimal lorc;
        _ = decimal.TryParse(newValue?.ToString(), out lorc);
        if (lorc != 0) return newValue;
        if (oldValue?.ToString() != "") return oldValue;
        return 0;
    }

    private void EditorTextoOnInitializeControl(object sender, CellEditorInitializeEventArgs e)
    {
        // The widget is stored in Tag so ControlOnValidating can find which column is being
        // edited.
        e.Control.Tag = e.CellWidget;
        // Validating is hooked only when the control is first created, so a reused editor control
        // never gets the handler twice.
        if (e.NewControl)
            e.Control.Validating += ControlOnValidating;
    }

    private void arbolComidas_GetCellData(object sender, GetCellDataEventArgs e)
    {
        // The default binding fills the cell first; the code below only adds an error, tooltip or
        // image on top of it.
        arbolComidas.GetRowBinding(e.Row).GetCellData(e.Row, e.Column, e.CellData);

        if (colNombre == e.Column)
        {
            if (e.Row.Item is Comida c)
            {
                // FirstOrDefault returns the first meal with a matching name, so with "Cena" and
                // later "CENA" both rows match the first one and only the second row is flagged.
                Comida otro = Comidas.FirstOrDefault(ct => ct.Nombre.Equals(c.Nombre, StringComparison.CurrentCultureIgnoreCase));
                if (otro != null && otro != (object)c)
                {
                    e.CellData.Error = "Hay otro tiempo de comida con este nombre";
                }
            }
            else if (e.Row.Item is Componente ct)
            {
                // Components are compared only with siblings in the same meal, so one name may
                // repeat across different meals.
                ElementoMenu otro = ct.Comida.Hijos.FirstOrDefault(c => c.Nombre.Equals(ct.Nombre, StringComparison.CurrentCultureIgnoreCase));
                if (otro != null && otro != (object)ct)
                {
                    e.CellData.Error = "Hay otro componente con este nombre";
                }
            }
        }

        // Only ElementoPadre rows get the action-column images; the name column was already
        // handled above.
        if (e.Row.Item is not ElementoPadre) return;

        Column column = e.Column;
        if (column == colNombre) return;
        Image selectedImage = null;
        string toolTip = "";

        if (column == colDuplicar)
        {
            selectedImage = Principal.ilSmall.Images[Clases.Iconos.Copiar];
            toolTip = "Duplicar";
        }
        else if (e.Column == colBorrar)
        {
            selectedImage = Principal.ilSmall.Images[Clases.Iconos.Borrar];
            toolTip = "Borrar";
        }
        else if (e.Column == colSubir)
        {
            selectedImage = Principal.ilSmall.Images[Clases.Iconos.Subir];
            toolTip = "Subir";
        }
        else if (e.Column == colBajar)
        {
            selectedImage = Principal.ilSmall.Images[Clases.Iconos.Bajar];
            toolTip = "Bajar";
        }
        else
            return;

        e.CellData.ToolTip = toolTip;
        e.CellData.AlwaysDisplayToolTip = true;

        VirtualTreeUtil.CeldaImagen(e, selectedImage, null);
    }

    private void arbolComidas_SetCellValue(object sender, SetCellValueEventArgs e)
    {
        RowBinding ct = arbolComidas.GetRowBinding(e.Row);
        // The trimmed text is checked and stored, so "  Cena " is saved as "Cena" and
        // whitespace-only input cancels the edit.
        string valor = e.NewValue?.ToString().Trim() ?? "";
        if (string.IsNullOrWhiteSpace(valor))
        {
            e.Cancel = true;
            return;
        }

        switch (e.Row.Item)
        {
            case Comida comida:
                // The edited meal is excluded, so changing only the letter case of its own name is
                // allowed.
                Comida otro = Comidas.FirstOrDefault(c => c != comida && c.Nombre.Equals(valor, StringComparison.CurrentCultureIgnoreCase));
                if (otro != null)
                {
                    FormUtil.MensajeTray("Hay otro tiempo de comida con ese nombre", null, ToolTipIcon.Error);
                    e.Cancel = true;
                    return;
                }
                break;
            case Componente c:
                ElementoMenu otro1 = c.Comida.Hijos.FirstOrDefault(ct1 => ct1 != (object)c && ct1.Nombre.Equals(valor, StringComparison.CurrentCultureIgnoreCase));
                if (otro1 != null)
                {
                    FormUtil.MensajeTray("Hay otro componente con ese nombre", null, ToolTipIcon.Error);
                    e.Cancel = true;
                    return;
                }
                break;
        }


        // The trimmed value, not e.NewValue, is written through the row binding; a null binding
        // skips the write but still marks the element below.
        ct?.SetCellValue(e.Row, e.Column, e.OldValue, valor);
        if (e.Row.Item is not ElementoPadre padre) return;
        // The pre-edit name is recorded only on the first edit: renaming "Cena" to "Comida" and
        // then to "Almuerzo" leaves NombreOriginal as "Cena". Modificado is set on every edit.
        if (string.IsNullOrWhiteSpace(padre.NombreOriginal) && !padre.Modificado)
            padre.NombreOriginal = e.OldValue as string;
        padre.Modificado = true;
    }

    private void ArbolComidas_GetRowData(object sender, GetRowDataEventArgs e)
    {
        ImageList images = Principal.ilSmall;
        switch (e.Row.Item)
        {
            case ElementoPadre elemento:
            {
                if (elemento is Comida)
                {
                    e.RowData.Image = images.Images["Food-39.png"];
                }
                else if (elemento is Componente)
                {
                    e.RowData.Image = images.Images["Food-28.png"];
                }

                // string.Equals here is ordinal and case-sensitive, so an element "Cena" whose
                // containers are named "Cena" and "cena" lists "cena" as different.
                string[] other = elemento.Contenedores
                                         .Where(c => !string.Equals(elemento.Nombre, c.Nombre))
                                         .Select(c => c.Nombre).ToArray();
                // The mismatch error shows only on untouched rows; after one rename, Modificado
                // clears it.
                if (string.IsNullOrWhiteSpace(elemento.NombreOriginal) && !elemento.Modificado && other.Any())
                {
                    e.RowData.Error = "Los nombres no son iguales: " + string.Join(", ", other) + "\n" +
                                      "Modifique el nombre para que todos queden iguales";
                }
                else e.RowData.Error = "";

                break;
            }
        }
    }

    private void CellDuplicar_InitializeControl(object sender, CellEditorInitializeEventArgs e)
    {
        // Setup runs once per created control; the four button editors share this handler and
        // differ only in symbol and tooltip, chosen from the column.
        if (e.NewControl)
        {
            Column column = e.CellWidget.Column;
            ButtonX button = (ButtonX)e.Control;
            button.AccessibleRole = AccessibleRole.PushButton;
            button.ColorTable = eButtonColor.BlueOrb;
            button.Style = eDotNetBarStyle.StyleManagerControlled;
            button.SymbolSize = 16f;
            // The click handler reads the widget back from Tag to learn which action column was
            // pressed.
            button.Tag = e.CellWidget;
            button.Click += delegate(object o, EventArgs args)
            {
                ButtonX x = o as ButtonX;
                ProcesarClic(x.Tag as CellWidget);
            };
            if (column == colSubir)
            {
                button.Symbol = "\uf062";
                button.Tooltip = "Subir";
            }
            else if (column == colBajar)
            {
                button.Symbol = "\uf063";
                button.Tooltip = "Bajar";
            }
            else if (column == colBorrar)
            {
                button.Tooltip = "Borrar";
                button.Symbol = "\uf00d";
            }
            else if (column == colDuplicar)
            {
                button.Tooltip = "Duplicar";
                button.Symbol = "\uf0c5";
            }
        }
    }

    private void CellDuplicar2_InitializeControl(object sender, CellEditorInitializeEventArgs e)
    {
        // The label-based counterpart of the button setup: same column-to-symbol mapping and click
        // routing, but no tooltips or colour table.
        if (e.NewControl)
        {
            Column column = e.CellWidget.Column;
            LabelX label = (LabelX)e.Control;
            label.AccessibleRole = AccessibleRole.PushButton;
            label.Style = eDotNetBarStyle.StyleManagerControlled;
            label.SymbolSize = 16f;
            label.Tag = e.CellWidget;
            label.Click += delegate(object o, EventArgs args)
            {
                LabelX x = o as LabelX;
                ProcesarClic(x.Tag as CellWidget);
            };
            if (column == colSubir)
            {
                label.Symbol = "\uf062";
            }
            else if (column == colBajar)
            {
                label.Symbol = "\uf063";
            }
            else if (column == colBorrar)
            {
                label.Symbol = "\uf00d";
            }
            else if (column == colDuplicar)
            {
                label.Symbol = "\uf0c5";
            }
        }
    }

    #endregion Eventos

    private void ControlOnValidating(object sender, CancelEventArgs e)
    {
        UniversalEditBox universalEditBox = sender as UniversalEditBox;
        CellWidget cell = universalEditBox?.Tag as CellWidget;
        if (cell == null) return;
        // Only the name column is checked; any other column may be left blank here.
        if (cell.Column != colNombre) return;
        // Cancelling keeps focus in the editor, so a name cell cannot be left empty.
        if (string.IsNullOrWhiteSpace(((object)universalEditBox.Value)?.ToString())) e.Cancel = true;
    }

    private void ProcesarClic(CellWidget cell)
    {
        // The column picks the action, but each action works on arbolComidas.SelectedItem rather
        // than on the clicked row's item.
        Column column = cell.Column;
        object hijo = cell.Row.Item;
        if (column == colSubir)
        {
            Subir();
        }
        else if (column == colBajar)
        {
            Bajar();
        }
        else if (column == colBorrar)
        {
            Borrar();
        }
        else if (column == colDuplicar)
        {
            Duplicar();
        }
    }

    private void btnSubir_Click(object sender, EventArgs e)
    {
        Subir();
    }

    private void Bajar_Click(object sender, EventArgs e)
    {
        Bajar();
    }

    private void ucComidas_Load(object sender, EventArgs e)
    {
        if (_designMode) return;
        // Hooked at load and only at runtime, so name editors get the Tag and Validating wiring
        // described above.
        cellEditor1.InitializeControl += EditorTextoOnInitializeControl;
    }

    private void btnAgregar_Click(object sender, EventArgs e)
    {
        string nombre = "";
        // Prompts again after each duplicate; a blank or cancelled prompt ends without adding
        // anything.
        while (true)
        {
            nombre = Dialogos.MPInputBox.Show("Tiempos de comida", "Nuevo tiempo de comida");
            if (string.IsNullOrWhiteSpace(nombre)) return;

            if (!Comidas.Any(c => c.Nombre.Equals(nombre, StringComparison.CurrentCultureIgnoreCase))) break;
            else MensajeErrorComida();
        }
        // AgregarComida checks the trimmed name for duplicates again before adding.
        AgregarComida(nombre.Trim());
    }

    private void btnDuplicar_Click(object sender, EventArgs e)
    {
        Duplicar();
    }

    private void btnDuplicar_Click_1(object sender, EventArgs e)
    {
        Duplicar();
    }

    private void btnBorrar_Click_1(object sender, EventArgs e)
    {
        Borrar();
    }

    private void btnBorrar_Click(object sender, EventArgs e)
    {
        Borrar();
    }

    private void Borrar()
    {
        object selectedItem = arbolComidas.SelectedItem;
        // Only the single SelectedItem is removed, even though the tree allows selecting several
        // rows.
        if (selectedItem == null) return;
        // A component is removed from its meal's Hijos and a meal from Comidas, so each item
        // leaves its own list.
        if (selectedItem is Componente c)
            c.Comida.Hijos.Remove(c);
        else if (selectedItem is Comida p)
            Comidas.Remove(p);
        // The tree reads data through events, so rows must be refreshed after the list changes.
        arbolComidas.UpdateRows(true);
    }

    private void Bajar()
    {
        object selectedItem = arbolComidas.SelectedItem;
        if (selectedItem == null) return;
        if (selectedItem is Componente c)
        {
            // Swaps the component with its next sibling: with [A,B,C] and B selected at index 1, j
            // is 2 and the list becomes [A,C,B]; the last item stays put.
            int i = c.Comida.Hijos.IndexOf(c);
            if (i < c.Comida.Hijos.Count - 1)
            {
                int j = i + 1;
                ElementoMenu temp = c.Comida.Hijos[j];
                c.Comida.Hijos[i] = temp;
                c.Comida.Hijos[j] = c;
            }
        }
        else if (selectedItem is Comida p)
        {
            // Same swap at meal level; components never move between meals.
            int i = Comidas.IndexOf(p);
            if (i < Comidas.Count - 1)
            {
                int j = i + 1;
                Comida temp = Comidas[j];
                Comidas[i] = temp;
                Comidas[j] = p;
            }
        }
        arbolComidas.UpdateRows(true);
    }

    private void Subir()
    {
        object selectedItem = arbolComidas.SelectedItem;
        if (selectedItem == null) return;
        if (selectedItem is Componente c)
        {
            // Mirror of Bajar: swaps with the previous sibling, and index 0 stays unchanged.
            int i = c.Comida.Hijos.IndexOf(c);
            if (i > 0)
            {
                int j = i - 1;
                ElementoMenu temp = c.Comida.Hijos[j];
                c.Comida.Hijos[i] = temp;
                c.Comida.Hijos[j] = c;
            }
        }
        else if (selectedItem is Comida p)
        {
            int i = Comidas.IndexOf(p);
            if (i > 0)
            {
                int j = i - 1;
                Comida temp = Comidas[j];
                Comidas[i] = temp;
                Comidas[j] = p;
            }
        }
        arbolComidas.UpdateRows(true);
    }

    private void Duplicar()
    {
        if (arbolComidas.SelectedItem == null)
        {
            FormUtil.MensajeError("Debe seleccionar un tiempo de comida o componente", "Agregar componente");
            return;
        }

        object selectedItem = arbolComidas.SelectedItem;
        Componente componente1 = selectedItem as Componente;
        // For a selected component this is its meal; for a selected meal it is the meal itself.
        Comida comida = componente1?.Comida ?? selectedItem as Comida;
        if (componente1 != null)
        {
            // A component copy goes into the same meal and keeps RangoPesoBruto through the
            // template argument.
            AgregarComponente(comida, componente1.Nombre + " - copia", componente1);
        }
        else
        {
            // A meal copy gets " - copia" added to its name, while its components keep their
            // names. If that copy name already exists, AgregarComida returns null and every
            // AgregarComponente call below returns at its null check, so nothing is added.
            Comida c = AgregarComida(comida.Nombre + " - copia");
            IEnumerable<Componente> hijos = comida.Hijos.OfType<Componente>();
            foreach (Componente componente in hijos)
            {
                AgregarComponente(c, componente.Nombre, componente);
            }
        }
    }

    public void AsignarComidas(ListaComidas comidas = null)
    {
        ImageList images = Principal.ilSmall;
        // Index 0 is the Comida binding and index 1 the Componente binding, in the order the
        // designer adds them.
        arbolComidas.RowBindings[0].Image = images.Images["Food-39.png"];
        arbolComidas.RowBindings[1].Image = images.Images["Food-28.png"];
        arbolComidas.StyleTemplate = StyleTemplate.Sheet;
        // Passing null keeps the current list and only rebinds and relinks it.
        if (comidas != null)
        {
            Comidas.Clear();
            Comidas.AddRange(comidas);
        }

        // Sets Padre on every child to the meal that holds it, so links are correct whatever the
        // loaded objects carried.
        foreach (Comida comida in Comidas)
        {
            foreach (ElementoMenu hijo in comida.Hijos)
            {
                hijo.Padre = comida;
            }
        }
        // Binding the list and then expanding every row shows all meals with their components
        // open.
        arbolComidas.DataSource = Comidas;
        arbolComidas.RootRow.Expand();
        arbolComidas.RootRow.ExpandChildren(true);
    }

    private Comida AgregarComida(string nombre)
    {
        // The duplicate check ignores case; on a clash the method shows a message and returns
        // null, which callers must handle.
        if (Comidas.Any(c => c.Nombre.Equals(nombre, StringComparison.CurrentCultureIgnoreCase)))
        {
            MensajeErrorComida();
            return null;
        }
        Comida comida = new() { Nombre = nombre, EsNuevo = true };
        Comidas.Add(comida);
        arbolComidas.UpdateRows(true);
        // Selecting the new meal makes it the target for the next component add or action.
        arbolComidas.SelectedItem = comida;
        return comida;
    }

    private static void MensajeErrorComida()
    {
        FormUtil.MensajeTray("El tiempo de comida ya existe", "Error en tiempo de comida", ToolTipIcon.Error);
    }

    private void MensajeErrorComponente()
    {
        FormUtil.MensajeTray("El componente ya existe", "Error en componente", ToolTipIcon.Error);
    }

    private void AgregarNuevaComida(string nombre)
    {
        AgregarComida(nombre);
    }

    private void btnAgregarComponente_Click(object sender, EventArgs e)
    {
        // A selection is required because the new component's meal comes from the selected row.
        if (arbolComidas.SelectedItem == null)
        {
            FormUtil.MensajeTray("Debe seleccionar un tiempo de comida  o componente", "Agregar componente", ToolTipIcon.Error);
            return;
        }

        string nombre = "";
        while (true)
        {
            nombre = Dialogos.MPInputBox.Show("Componente", "Nuevo componente");
            object ct = arbolComidas.SelectedItem;
            Componente ct0 = ct as Componente;

            if (string.IsNullOrWhiteSpace(nombre)) return;
            // The parent is found again on each pass, from a selected component's meal or from the
            // selected meal.
            Comida padre = ct0?.Comida ?? (ct as Comida);
            if (padre == null) return;
            if (!padre.Hijos.Any(c => c.Nombre.Equals(nombre, StringComparison.CurrentCultureIgnoreCase))) break;
            else MensajeErrorComponente();
        }
        AgregarNuevoComponente(nombre.Trim());
    }

    private void AgregarNuevoComponente(string nombre)
    {
        object ct = arbolComidas.SelectedItem;
        Componente componente = ct as Componente;
        if (string.IsNullOrWhiteSpace(nombre)) return;
        // A selected component passes itself as template, so the new sibling copies its
        // RangoPesoBruto; under a selected meal the flag starts false.
        if (componente != null)
            AgregarComponente(componente.Comida, nombre, componente);
        else
        {
            Comida comida = ct as Comida;
            if (comida == null) return;
            AgregarComponente(comida, nombre, null);
        }
    }

    private void AgregarComponente(Comida padre, string nombre, Componente componente1)
    {
        if (padre == null) return;
        // This check uses exact, case-sensitive equality, while the prompt and the edit checks
        // ignore case.
        if (padre.Hijos.Any(c => c.Nombre.Equals(nombre)))
        {
            MensajeErrorComponente();
            return;
        }
        Componente componente = new()
        {
            Padre = padre,
            Nombre = nombre,
            RangoPesoBruto = componente1?.RangoPesoBruto ?? false,
            EsNuevo = true
        };
        padre.Hijos.Add(componente);
        arbolComidas.UpdateRows();
        // Selecting the new component makes the next add create a sibling in the same meal.
        arbolComidas.SelectedItem = componente;
    }
}
