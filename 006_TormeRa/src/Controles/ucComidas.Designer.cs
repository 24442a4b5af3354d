namespace TormeRa.Controles;

partial class ucComidas
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding1 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
        Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding2 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
        Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding3 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
        Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding4 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
        this.colNombre = new Infralution.Controls.VirtualTree.Column();
        this.cellEditor1 = new Infralution.Controls.VirtualTree.CellEditor();
        this.universalEditBox1 = new Infralution.Controls.UniversalEditBox();
        this.colPorcentajeRec = new Infralution.Controls.VirtualTree.Column();
        this.colRangoPesoBruto = new Infralution.Controls.VirtualTree.Column();
        this.arbolComidas = new Infralution.Controls.VirtualTree.VirtualTree();
        this.colDuplicar = new Infralution.Controls.VirtualTree.Column();
        this.colSubir = new Infralution.Controls.VirtualTree.Column();
        this.colBajar = new Infralution.Controls.VirtualTree.Column();
        this.colBorrar = new Infralution.Controls.VirtualTree.Column();
        this.cellDuplicar = new Infralution.Controls.VirtualTree.CellEditor();
        this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
        this.cellSubir = new Infralution.Controls.VirtualTree.CellEditor();
        this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
        this.cellBajar = new Infralution.Controls.VirtualTree.CellEditor();
        this.buttonX3 = new DevComponents.DotNetBar.ButtonX();
        this.cellBorrar = new Infralution.Controls.VirtualTree.CellEditor();
        this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
        this.cellDuplicar2 = new Infralution.Controls.VirtualTree.CellEditor();
        this.labelX1 = new DevComponents.DotNetBar.LabelX();
        this.cellEditorBool = new Infralution.Controls.VirtualTree.CellEditor();
        this.universalEditBox2 = new Infralution.Controls.UniversalEditBox();
        this.cellECheckBox = new Infralution.Controls.VirtualTree.CellEditor();
        this.checkBox1 = new System.Windows.Forms.CheckBox();
        this.objectRowBinding1 = new Infralution.Controls.VirtualTree.ObjectRowBinding();
        this.objectRowBinding2 = new Infralution.Controls.VirtualTree.ObjectRowBinding();
        this.labelX2 = new DevComponents.DotNetBar.LabelX();
        this.bar1 = new DevComponents.DotNetBar.Bar();
        this.btnAgregarComidas = new DevComponents.DotNetBar.ButtonItem();
        this.galleryComidas = new DevComponents.DotNetBar.GalleryContainer();
        this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
        this.btnAgregarComponente = new DevComponents.DotNetBar.ButtonItem();
        this.galleryComponentes = new DevComponents.DotNetBar.GalleryContainer();
        this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
        this.btnDuplicar = new DevComponents.DotNetBar.ButtonItem();
        this.btnBorrar = new DevComponents.DotNetBar.ButtonItem();
        this.btnSubir = new DevComponents.DotNetBar.ButtonItem();
        this.btnBajar = new DevComponents.DotNetBar.ButtonItem();
        ((System.ComponentModel.ISupportInitialize)(this.arbolComidas)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
        this.SuspendLayout();
        // 
        // colNombre
        // 
        this.colNombre.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.ByContents;
        this.colNombre.Caption = "Tiempo de comida / componente";
        this.colNombre.CellEditor = this.cellEditor1;
        this.colNombre.MinWidth = 220;
        this.colNombre.Name = "colNombre";
        this.colNombre.Width = 220;
        // 
        // cellEditor1
        // 
        this.cellEditor1.Control = this.universalEditBox1;
        // 
        // universalEditBox1
        // 
        this.universalEditBox1.Location = new System.Drawing.Point(-5, 14);
        this.universalEditBox1.Name = "universalEditBox1";
        this.universalEditBox1.Size = new System.Drawing.Size(195, 21);
        this.universalEditBox1.TabIndex = 16;
        this.universalEditBox1.Visible = false;
        // 
        // colPorcentajeRec
        // 
        this.colPorcentajeRec.Caption = "% Recomendación";
        this.colPorcentajeRec.Name = "colPorcentajeRec";
        // 
        // colRangoPesoBruto
        // 
        this.colRangoPesoBruto.Caption = "Rango peso bruto";
        this.colRangoPesoBruto.CellEditor = this.cellEditor1;
        this.colRangoPesoBruto.Name = "colRangoPesoBruto";
        // 
        // arbolComidas
        // 
        this.arbolComidas.Columns.Add(this.colNombre);
        this.arbolComidas.Columns.Add(this.colDuplicar);
        this.arbolComidas.Columns.Add(this.colSubir);
        this.arbolComidas.Columns.Add(this.colBajar);
        this.arbolComidas.Columns.Add(this.colBorrar);
        this.arbolComidas.Columns.Add(this.colPorcentajeRec);
        this.arbolComidas.Columns.Add(this.colRangoPesoBruto);
        this.arbolComidas.Dock = System.Windows.Forms.DockStyle.Fill;
        this.arbolComidas.EditOnKeyPress = true;
        this.arbolComidas.Editors.Add(this.cellEditor1);
        this.arbolComidas.Editors.Add(this.cellDuplicar);
        this.arbolComidas.Editors.Add(this.cellSubir);
        this.arbolComidas.Editors.Add(this.cellBajar);
        this.arbolComidas.Editors.Add(this.cellBorrar);
        this.arbolComidas.Editors.Add(this.cellDuplicar2);
        this.arbolComidas.Editors.Add(this.cellEditorBool);
        this.arbolComidas.Editors.Add(this.cellECheckBox);
        this.arbolComidas.Location = new System.Drawing.Point(0, 60);
        this.arbolComidas.Name = "arbolComidas";
        this.arbolComidas.RowBindings.Add(this.objectRowBinding1);
        this.arbolComidas.RowBindings.Add(this.objectRowBinding2);
        this.arbolComidas.SelectBeforeEdit = true;
        this.arbolComidas.SelectionMode = Infralution.Controls.VirtualTree.SelectionMode.MultipleRow;
        this.arbolComidas.ShowRootRow = false;
        this.arbolComidas.ShowRowHeaders = true;
        this.arbolComidas.Size = new System.Drawing.Size(638, 540);
        this.arbolComidas.TabIndex = 17;
        this.arbolComidas.GetRowData += new Infralution.Controls.VirtualTree.GetRowDataHandler(this.ArbolComidas_GetRowData);
        this.arbolComidas.GetCellData += new Infralution.Controls.VirtualTree.GetCellDataHandler(this.arbolComidas_GetCellData);
        this.arbolComidas.SetCellValue += new Infralution.Controls.VirtualTree.SetCellValueHandler(this.arbolComidas_SetCellValue);
        this.arbolComidas.GetChildren += new Infralution.Controls.VirtualTree.GetChildrenHandler(this.arbolComidas_GetChildren);
        this.arbolComidas.GetParent += new Infralution.Controls.VirtualTree.GetParentHandler(this.arbolComidas_GetParent);
        this.arbolComidas.CellClick += new System.EventHandler(this.ArbolComidas_CellClick);
        // 
        // colDuplicar
        // 
        this.colDuplicar.Caption = null;
        this.colDuplicar.Name = "colDuplicar";
        this.colDuplicar.Resizable = false;
        this.colDuplicar.Width = 22;
        // 
        // colSubir
        // 
        this.colSubir.Active = false;
        this.colSubir.Caption = null;
        this.colSubir.Name = "colSubir";
        this.colSubir.Resizable = false;
        this.colSubir.Width = 22;
        // 
        // colBajar
        // 
        this.colBajar.Active = false;
        this.colBajar.Caption = null;
        this.colBajar.Name = "colBajar";
        this.colBajar.Resizable = false;
        this.colBajar.Width = 22;
        // 
        // colBorrar
        // 
        this.colBorrar.Caption = null;
        this.colBorrar.Name = "colBorrar";
        this.colBorrar.Resizable = false;
        this.colBorrar.Width = 22;
        // 
        // cellDuplicar
        // 
        this.cellDuplicar.Control = this.buttonX1;
        this.cellDuplicar.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
        this.cellDuplicar.InitializeControl += new Infralution.Controls.VirtualTree.CellEditorInitializeHandler(this.CellDuplicar_InitializeControl);
        // 
        // buttonX1
        // 
        this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.buttonX1.Location = new System.Drawing.Point(0, 0);
        this.buttonX1.Name = "buttonX1";
        this.buttonX1.Size = new System.Drawing.Size(0, 0);
        this.buttonX1.TabIndex = 0;
        this.buttonX1.Visible = false;
        // 
        // cellSubir
        // 
        this.cellSubir.Control = this.buttonX2;
        this.cellSubir.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
        this.cellSubir.InitializeControl += new Infralution.Controls.VirtualTree.CellEditorInitializeHandler(this.CellDuplicar_InitializeControl);
        // 
        // buttonX2
        // 
        this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.buttonX2.Location = new System.Drawing.Point(0, 0);
        this.buttonX2.Name = "buttonX2";
        this.buttonX2.Size = new System.Drawing.Size(0, 0);
        this.buttonX2.TabIndex = 0;
        this.buttonX2.Visible = false;
        // 
        // cellBajar
        // 
        this.cellBajar.Control = this.buttonX3;
        this.cellBajar.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
        this.cellBajar.InitializeControl += new Infralution.Controls.VirtualTree.CellEditorInitializeHandler(this.CellDuplicar_InitializeControl);
        // 
        // buttonX3
        // 
        this.buttonX3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.buttonX3.Location = new System.Drawing.Point(0, 0);
        this.buttonX3.Name = "buttonX3";
        this.buttonX3.Size = new System.Drawing.Size(0, 0);
        this.buttonX3.TabIndex = 0;
        this.buttonX3.Visible = false;
        // 
        // cellBorrar
        // 
        this.cellBorrar.Control = this.buttonX4;
        this.cellBorrar.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
        this.cellBorrar.InitializeControl += new Infralution.Controls.VirtualTree.CellEditorInitializeHandler(this.CellDuplicar_InitializeControl);
        // 
        // buttonX4
        // 
        this.buttonX4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
        this.buttonX4.Location = new System.Drawing.Point(0, 0);
        this.buttonX4.Name = "buttonX4";
        this.buttonX4.Size = new System.Drawing.Size(0, 0);
        this.buttonX4.TabIndex = 0;
        this.buttonX4.Visible = false;
        // 
        // cellDuplicar2
        // 
        this.cellDuplicar2.Control = this.labelX1;
        this.cellDuplicar2.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
        this.cellDuplicar2.InitializeControl += new Infralution.Controls.VirtualTree.CellEditorInitializeHandler(this.CellDuplicar2_InitializeControl);
        // 
        // labelX1
        // 
        // 
        // 
        // 
        this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.labelX1.Location = new System.Drawing.Point(0, 0);
        this.labelX1.Name = "labelX1";
        this.labelX1.Size = new System.Drawing.Size(0, 0);
        this.labelX1.TabIndex = 0;
        this.labelX1.Visible = false;
        // 
        // cellEditorBool
        // 
        this.cellEditorBool.Control = this.universalEditBox2;
        // 
        // universalEditBox2
        // 
        this.universalEditBox2.Location = new System.Drawing.Point(0, 0);
        this.universalEditBox2.Name = "universalEditBox2";
        this.universalEditBox2.Size = new System.Drawing.Size(195, 21);
        this.universalEditBox2.TabIndex = 0;
        this.universalEditBox2.Visible = false;
        // 
        // cellECheckBox
        // 
        this.cellECheckBox.Control = this.checkBox1;
        this.cellECheckBox.DisplayMode = Infralution.Controls.VirtualTree.CellEditorDisplayMode.Always;
        this.cellECheckBox.UseCellHeight = false;
        this.cellECheckBox.UseCellWidth = false;
        this.cellECheckBox.UsePreferredHeight = true;
        this.cellECheckBox.UsePreferredWidth = true;
        this.cellECheckBox.UsesLeftRightKeys = false;
        this.cellECheckBox.UsesUpDownKeys = false;
        // 
        // checkBox1
        // 
        this.checkBox1.AutoSize = true;
        this.checkBox1.Location = new System.Drawing.Point(0, 0);
        this.checkBox1.Name = "checkBox1";
        this.checkBox1.Size = new System.Drawing.Size(104, 24);
        this.checkBox1.TabIndex = 0;
        this.checkBox1.Visible = false;
        // 
        // objectCellBinding1
        // 
        objectCellBinding1.Column = this.colNombre;
        objectCellBinding1.Field = "Nombre";
        // 
        // objectCellBinding2
        // 
        objectCellBinding2.Column = this.colPorcentajeRec;
        objectCellBinding2.Editor = this.cellEditor1;
        objectCellBinding2.Field = "PorcentajeRec";
        objectCellBinding2.FormatUsingTypeConverter = true;
        objectCellBinding2.Style.HorzAlignment = System.Drawing.StringAlignment.Far;
        // 
        // objectRowBinding1
        // 
        this.objectRowBinding1.CellBindings.Add(objectCellBinding1);
        this.objectRowBinding1.CellBindings.Add(objectCellBinding2);
        this.objectRowBinding1.Name = "objectRowBinding1";
        this.objectRowBinding1.TypeName = "Comida";
        // 
        // objectCellBinding3
        // 
        objectCellBinding3.Column = this.colNombre;
        objectCellBinding3.Field = "Nombre";
        // 
        // objectCellBinding4
        // 
        objectCellBinding4.Column = this.colRangoPesoBruto;
        objectCellBinding4.Field = "RangoPesoBruto";
        objectCellBinding4.FormatUsingTypeConverter = true;
        objectCellBinding4.FormatToolTipText = false;
        // 
        // objectRowBinding2
        // 
        this.objectRowBinding2.CellBindings.Add(objectCellBinding3);
        this.objectRowBinding2.CellBindings.Add(objectCellBinding4);
        this.objectRowBinding2.Name = "objectRowBinding2";
        this.objectRowBinding2.TypeName = "Componente";
        // 
        // labelX2
        // 
        // 
        // 
        // 
        this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.labelX2.Dock = System.Windows.Forms.DockStyle.Top;
        this.labelX2.Location = new System.Drawing.Point(0, 0);
        this.labelX2.Name = "labelX2";
        this.labelX2.Size = new System.Drawing.Size(638, 23);
        this.labelX2.Symbol = "\uf05a";
        this.labelX2.TabIndex = 42;
        this.labelX2.Text = "A continuación ingrese los tiempos de comidas y opcionalmente los grupos de aliment" +
            "os que tendrán los menús.";
        this.labelX2.Visible = false;
        // 
        // bar1
        // 
        this.bar1.AntiAlias = true;
        this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
        this.bar1.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.bar1.IsMaximized = false;
        this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAgregarComidas,
            this.btnAgregarComponente,
            this.btnDuplicar,
            this.btnBorrar,
            this.btnSubir,
            this.btnBajar});
        this.bar1.Location = new System.Drawing.Point(0, 23);
        this.bar1.Name = "bar1";
        this.bar1.Size = new System.Drawing.Size(638, 37);
        this.bar1.Stretch = true;
        this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
        this.bar1.TabIndex = 45;
        this.bar1.TabStop = false;
        this.bar1.Text = "bar1";
        // 
        // btnAgregarComidas
        // 
        this.btnAgregarComidas.BeginGroup = true;
        this.btnAgregarComidas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
        this.btnAgregarComidas.ImagePaddingHorizontal = 16;
        this.btnAgregarComidas.Name = "btnAgregarComidas";
        this.btnAgregarComidas.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryComidas,
            this.buttonItem1});
        this.btnAgregarComidas.Symbol = "57390";
        this.btnAgregarComidas.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
        this.btnAgregarComidas.Text = "Tiempo de comida";
        this.btnAgregarComidas.Click += new System.EventHandler(this.btnAgregar_Click);
        // 
        // galleryComidas
        // 
        // 
        // 
        // 
        this.galleryComidas.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.galleryComidas.EnableGalleryPopup = false;
        this.galleryComidas.EqualItemSize = true;
        this.galleryComidas.MinimumSize = new System.Drawing.Size(300, 200);
        this.galleryComidas.Name = "galleryComidas";
        this.galleryComidas.Text = "galleryComidas";
        // 
        // 
        // 
        this.galleryComidas.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.galleryComidas.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // buttonItem1
        // 
        this.buttonItem1.BeginGroup = true;
        this.buttonItem1.Name = "buttonItem1";
        this.buttonItem1.Symbol = "\uf067";
        this.buttonItem1.Text = "Nuevo tiempo de comida";
        this.buttonItem1.Click += new System.EventHandler(this.btnAgregar_Click);
        // 
        // btnAgregarComponente
        // 
        this.btnAgregarComponente.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
        this.btnAgregarComponente.ImagePaddingHorizontal = 16;
        this.btnAgregarComponente.Name = "btnAgregarComponente";
        this.btnAgregarComponente.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.galleryComponentes,
            this.buttonItem2});
        this.btnAgregarComponente.Symbol = "57390";
        this.btnAgregarComponente.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
        this.btnAgregarComponente.Text = "Componente";
        this.btnAgregarComponente.Click += new System.EventHandler(this.btnAgregarComponente_Click);
        // 
        // galleryComponentes
        // 
        // 
        // 
        // 
        this.galleryComponentes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.galleryComponentes.EnableGalleryPopup = false;
        this.galleryComponentes.MinimumSize = new System.Drawing.Size(400, 200);
        this.galleryComponentes.Name = "galleryComponentes";
        this.galleryComponentes.Text = "galleryContainer1";
        // 
        // 
        // 
        this.galleryComponentes.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.galleryComponentes.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // buttonItem2
        // 
        this.buttonItem2.BeginGroup = true;
        this.buttonItem2.Name = "buttonItem2";
        this.buttonItem2.Symbol = "\uf067";
        this.buttonItem2.Text = "Nuevo componente";
        this.buttonItem2.Click += new System.EventHandler(this.btnAgregarComponente_Click);
        // 
        // btnDuplicar
        // 
        this.btnDuplicar.BeginGroup = true;
        this.btnDuplicar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
        this.btnDuplicar.ImagePaddingHorizontal = 16;
        this.btnDuplicar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
        this.btnDuplicar.Name = "btnDuplicar";
        this.btnDuplicar.Symbol = "\uf0c5";
        this.btnDuplicar.Text = "Duplicar";
        this.btnDuplicar.Click += new System.EventHandler(this.btnDuplicar_Click_1);
        // 
        // btnBorrar
        // 
        this.btnBorrar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
        this.btnBorrar.ImagePaddingHorizontal = 16;
        this.btnBorrar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
        this.btnBorrar.Name = "btnBorrar";
        this.btnBorrar.Symbol = "\uf014";
        this.btnBorrar.Text = "Borrar";
        this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click_1);
        // 
        // btnSubir
        // 
        this.btnSubir.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
        this.btnSubir.Name = "btnSubir";
        this.btnSubir.Symbol = "\uf062";
        this.btnSubir.Text = "Subir";
        this.btnSubir.Tooltip = "Subir Comida o Componente";
        this.btnSubir.Click += new System.EventHandler(this.btnSubir_Click);
        // 
        // btnBajar
        // 
        this.btnBajar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
        this.btnBajar.Name = "btnBajar";
        this.btnBajar.Symbol = "\uf063";
        this.btnBajar.Text = "Bajar";
        this.btnBajar.Tooltip = "Bajar Comida o Componente";
        this.btnBajar.Click += new System.EventHandler(this.Bajar_Click);
        // 
        // ucComidas
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.Controls.Add(this.arbolComidas);
        this.Controls.Add(this.universalEditBox1);
        this.Controls.Add(this.bar1);
        this.Controls.Add(this.labelX2);
        this.Name = "ucComidas";
        this.Size = new System.Drawing.Size(638, 600);
        this.Load += new System.EventHandler(this.ucComidas_Load);
        ((System.ComponentModel.ISupportInitialize)(this.arbolComidas)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private Infralution.Controls.VirtualTree.VirtualTree arbolComidas;
    private Infralution.Controls.VirtualTree.Column colNombre;
    private Infralution.Controls.VirtualTree.CellEditor cellEditor1;
    private Infralution.Controls.UniversalEditBox universalEditBox1;
    private Infralution.Controls.VirtualTree.ObjectRowBinding objectRowBinding1;
    private Infralution.Controls.VirtualTree.ObjectRowBinding objectRowBinding2;
    private Infralution.Controls.VirtualTree.Column colDuplicar;
    private Infralution.Controls.VirtualTree.CellEditor cellDuplicar;
    private DevComponents.DotNetBar.ButtonX buttonX1;
    private Infralution.Controls.VirtualTree.Column colSubir;
    private Infralution.Controls.VirtualTree.CellEditor cellSubir;
    private DevComponents.DotNetBar.ButtonX buttonX2;
    private Infralution.Controls.VirtualTree.Column colBajar;
    private Infralution.Controls.VirtualTree.CellEditor cellBajar;
    private DevComponents.DotNetBar.ButtonX buttonX3;
    private Infralution.Controls.VirtualTree.Column colBorrar;
    private Infralution.Controls.VirtualTree.CellEditor cellBorrar;
    private DevComponents.DotNetBar.ButtonX buttonX4;
    private Infralution.Controls.VirtualTree.CellEditor cellDuplicar2;
    private DevComponents.DotNetBar.LabelX labelX1;
    private DevComponents.DotNetBar.LabelX labelX2;
    private DevComponents.DotNetBar.Bar bar1;
    private DevComponents.DotNetBar.ButtonItem btnAgregarComidas;
    private DevComponents.DotNetBar.ButtonItem btnAgregarComponente;
    private DevComponents.DotNetBar.ButtonItem btnDuplicar;
    private DevComponents.DotNetBar.ButtonItem btnBorrar;
    private DevComponents.DotNetBar.ButtonItem btnSubir;
    private DevComponents.DotNetBar.ButtonItem btnBajar;
    private Infralution.Controls.VirtualTree.Column colPorcentajeRec;
    private Infralution.Controls.VirtualTree.Column colRangoPesoBruto;
    private Infralution.Controls.VirtualTree.CellEditor cellEditorBool;
    private Infralution.Controls.UniversalEditBox universalEditBox2;
    private Infralution.Controls.VirtualTree.CellEditor cellECheckBox;
    private System.Windows.Forms.CheckBox checkBox1;
    private DevComponents.DotNetBar.GalleryContainer galleryComponentes;
    private DevComponents.DotNetBar.GalleryContainer galleryComidas;
    private DevComponents.DotNetBar.ButtonItem buttonItem1;
    private DevComponents.DotNetBar.ButtonItem buttonItem2;
}
