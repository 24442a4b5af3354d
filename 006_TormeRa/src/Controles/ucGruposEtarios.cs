/*
 * Lets the user edit the project's age groups through an embedded ucEditorGrupoEtario and a
 * toolbar. The add, duplicate, delete and move buttons act on the editor's list and on its
 * selected group, and the project stays untouched until Aceptar. Aceptar requires at least one
 * group and a confirmation. It then applies the computed changes to the project, rebuilds the menu
 * tabs and trees, marks the project modified and reloads the editor. Reset must be called to load
 * groups, because the editor starts read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelvaTix;
using IxveLin.Antro;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Metro;
using Infralution.Controls.VirtualTree;
using TormeRa.Dialogos;
using EvleLia;

namespace TormeRa.Controles;

public class ucGruposEtarios : UserControl
{
    private IContainer components;
    internal ucEditorGrupoEtario EditorGrupoEtario;
    private MetroToolbar metroToolbar1;
    private ButtonItem btnSubir;
    private ButtonItem btnBajar;
    private ButtonItem btnAgregarComidas;
    private ButtonItem btnDuplicar;
    private ButtonItem btnBorrar;
    private ButtonItem btnAceptar;

    [Browsable(false)]
    private ListaGrupoEtario _grupos = new();
    
    private ListaGrupoEtario _gruposOriginal = new();

    public ucGruposEtarios()
    {
        InitializeComponent();
    }

    private void btnAceptar_Click(object sender, EventArgs e)
    {
        // An empty list is refused before the confirmation is shown.
        if (EditorGrupoEtario.Grupos.Count == 0)
        {
            FormUtil.MensajeError("Debe tener por lo menos un grupo", "Grupos de personas");
            return;
        }

        if (FormUtil.MensajePreguntaSiNo(
            "El sistema va aplicar los cambios realizados en los grupos de personas. ¿Desea continuar?",
            "Mensaje Sistema") != DialogResult.Yes)
            return;

        // The groups reach the project in their new order; the recommendations of each group, in
        // the project and in the menus, follow their group through its previous index.
        var proyecto = IxveLin.AnalisisQuimico.Configuracion.Proyecto;
        // The changes are computed from the editor before the project is altered, and the same
        // result feeds both the update and the notification.
        var cambios = EditorGrupoEtario.CalcularCambiosGrupos();
        proyecto.AplicarCambiosGrupos(EditorGrupoEtario.Grupos, cambios);
        FormMenusPlus.Principal.ConstruirPestañasMenus();
        proyecto.NotificarCambioGrupos(cambios);
        proyecto.Modificado = true;
        FormMenusPlus.Principal.RecostruirArboles();
        // The editor is reloaded from the project's own list, so later edits start from what was
        // just applied.
        Reset(proyecto.GruposEtarios);
    }

    /// <summary>
    /// The returned check gives null for an acceptable name and an error message otherwise. It
    /// refuses blank names and any name whose GetStringBase form equals that of an existing group.
    /// </summary>
    private Func<string, string> GetFuncValidar(List<string> lstGrupos)
    {
        return grupo =>
        {
            if (string.IsNullOrWhiteSpace(grupo)) return "Debe ingresar un valor válido.";
            var encontrado = lstGrupos.FirstOrDefault(i => StrUtil.GetStringBase(i).Equals(StrUtil.GetStringBase(grupo)));
            return encontrado == null ? null : $"El grupo '{grupo}' ya existe. Por favor ingrese otro nombre.";
        };
    }

    private void btnAgregar_Click(object sender, EventArgs e)
    {
        // The names are taken once, when the dialog opens, and the validator checks against that
        // snapshot.
        var lstGrupos = EditorGrupoEtario.Grupos.Select(g => g.Nombre).ToList();
        using var dlg = new DlgAgregarGrupo
        {
            Text = "Nuevo grupo",
            OnValidar = GetFuncValidar(lstGrupos)
        };

        if (FormUtil.MostrarDialogo(dlg, false) != DialogResult.OK)
            return;

        AgregarGrupo(dlg);
    }

    private void AgregarGrupo(DlgAgregarGrupo dlg)
    {
        var grupo = dlg.Nombre;
        EditorGrupoEtario.AgregarGrupo(grupo);
    }

    private void btnDuplicar_Click(object sender, EventArgs e)
    {
        EditorGrupoEtario.DuplicarGrupo();
    }

    private void btnModificar_Click(object sender, EventArgs e)
    {
    }

    private void btnBorrar_Click(object sender, EventArgs e)
    {
        var g = EditorGrupoEtario.GrupoEtario;
        // With no selected group, the delete, up and down buttons do nothing.
        if (g == null) return;

        if (FormUtil.MensajePreguntaSiNo("¿Desea eliminar el grupo seleccionado?", "Quitar Grupo") !=
            DialogResult.Yes)
            return;

        EditorGrupoEtario.BorrarGrupo(g);
    }

    private void btnSubir_Click(object sender, EventArgs e)
    {
        var g = EditorGrupoEtario.GrupoEtario;
        if (g == null) return;

        EditorGrupoEtario.SubirGrupo(g);
    }

    private void btnBajar_Click(object sender, EventArgs e)
    {
        var g = EditorGrupoEtario.GrupoEtario;
        if (g == null) return;

        EditorGrupoEtario.BajarGrupo(g);
    }

    private void lboxGrupos_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The editor works on a copy of the groups; nothing reaches the project until Aceptar.
    /// </summary>
    public void Reset(ListaGrupoEtario grupos)
    {
        EditorGrupoEtario.Grupos = grupos;
        // The designer starts the editor read-only, and loading groups here turns editing on.
        EditorGrupoEtario.Editable = true;
    }


    #region Eventos manejados internamente

    private void arbolRegistro_GetChildren(object sender, GetChildrenEventArgs e)
    {
        // Only the row holding the ListaGrupoEtario itself gets children, with its items taken
        // through IList. Other rows get no children from this handler.
        if (e.Row.Item?.ClassName() is "ListaGrupoEtario") e.Children = e.Row.Item as System.Collections.IList;
    }

    #endregion

    private void arbolRegistro_SelectionChanged(object sender, EventArgs e)
    {
        _ = EditorGrupoEtario.GrupoEtario;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// The toolbar docks at the top, 30 px high, above the editor. The button labelled "Grupo de
    /// edad" is btnAgregarComidas and raises btnAgregar_Click.
    /// </summary>
    private void InitializeComponent()
    {
        EditorGrupoEtario = new ucEditorGrupoEtario();
        metroToolbar1 = new MetroToolbar();
        btnSubir = new ButtonItem();
        btnBajar = new ButtonItem();
        btnDuplicar = new ButtonItem();
        btnBorrar = new ButtonItem();
        btnAgregarComidas = new ButtonItem();
        btnAceptar = new ButtonItem();
        SuspendLayout();
        // 
        // EditorGrupoEtario
        // 
        EditorGrupoEtario.Dock = DockStyle.Fill;
        EditorGrupoEtario.Editable = false;
        EditorGrupoEtario.Location = new Point(0, 30);
        EditorGrupoEtario.Name = "EditorGrupoEtario";
        EditorGrupoEtario.OnRegistroModificado = null;
        EditorGrupoEtario.OnRegistroSelecionado = null;
        EditorGrupoEtario.Size = new Size(526, 367);
        EditorGrupoEtario.TabIndex = 23;
        // 
        // metroToolbar1
        // 
        metroToolbar1.BackColor = Color.White;
        metroToolbar1.BackgroundStyle.CornerType = eCornerType.Square;
        metroToolbar1.ContainerControlProcessDialogKey = true;
        metroToolbar1.Dock = DockStyle.Top;
        metroToolbar1.DragDropSupport = true;
        metroToolbar1.ExpandButtonVisible = false;
        metroToolbar1.Font = new Font("Segoe UI", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        metroToolbar1.ForeColor = Color.Black;
        metroToolbar1.Items.AddRange(new BaseItem[] { btnDuplicar, btnBorrar, btnSubir, btnBajar, btnAgregarComidas, btnAceptar });
        metroToolbar1.LicenseKey = "YOUR_DOTNETBAR_LICENSE_KEY";
        metroToolbar1.Location = new Point(0, 0);
        metroToolbar1.Name = "metroToolbar1";
        metroToolbar1.Size = new Size(526, 30);
        metroToolbar1.TabIndex = 35;
        metroToolbar1.Text = "metroToolbar1";
        // 
        // btnSubir
        // 
        btnSubir.ItemAlignment = eItemAlignment.Center;
        btnSubir.Name = "btnSubir";
        btnSubir.Symbol = "\uF062";
        btnSubir.Text = "Subir";
        btnSubir.Tooltip = "Subir Grupo";
        btnSubir.Click += btnSubir_Click;
        // 
        // btnBajar
        // 
        btnBajar.ItemAlignment = eItemAlignment.Center;
        btnBajar.Name = "btnBajar";
        btnBajar.Symbol = "\uF063";
        btnBajar.Text = "Bajar";
        btnBajar.Tooltip = "Bajar Grupo";
        btnBajar.Click += btnBajar_Click;
        // 
        // btnDuplicar
        // 
        btnDuplicar.ButtonStyle = eButtonStyle.ImageAndText;
        btnDuplicar.ImagePaddingHorizontal = 16;
        btnDuplicar.ItemAlignment = eItemAlignment.Far;
        btnDuplicar.Name = "btnDuplicar";
        btnDuplicar.Symbol = "\uF0C5";
        btnDuplicar.Text = "Duplicar";
        btnDuplicar.Click += btnDuplicar_Click;
        // 
        // btnBorrar
        // 
        btnBorrar.ButtonStyle = eButtonStyle.ImageAndText;
        btnBorrar.ImagePaddingHorizontal = 16;
        btnBorrar.ItemAlignment = eItemAlignment.Far;
        btnBorrar.Name = "btnBorrar";
        btnBorrar.Symbol = "\uF014";
        btnBorrar.Text = "Borrar";
        btnBorrar.Click += btnBorrar_Click;
        // 
        // btnAgregarComidas
        // 
        btnAgregarComidas.ButtonStyle = eButtonStyle.ImageAndText;
        btnAgregarComidas.ImagePaddingHorizontal = 16;
        btnAgregarComidas.Name = "btnAgregarComidas";
        btnAgregarComidas.Symbol = "\uF055";
        btnAgregarComidas.Text = "Grupo de edad";
        btnAgregarComidas.Click += btnAgregar_Click;
        // 
        // btnAceptar
        // 
        btnAceptar.ButtonStyle = eButtonStyle.ImageAndText;
        btnAceptar.ImagePaddingHorizontal = 16;
        btnAceptar.ItemAlignment = eItemAlignment.Far;
        btnAceptar.Name = "btnAceptar";
        btnAceptar.Symbol = "\uF00C";
        btnAceptar.Text = "Aceptar";
        btnAceptar.Click += btnAceptar_Click;
        // 
        // ucGruposEtarios
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        Controls.Add(EditorGrupoEtario);
        Controls.Add(metroToolbar1);
        Name = "ucGruposEtarios";
        Size = new Size(526, 397);
        ResumeLayout(false);
    }
}
