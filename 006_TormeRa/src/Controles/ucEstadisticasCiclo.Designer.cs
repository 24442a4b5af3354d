namespace TormeRa.Controles
{
    partial class ucEstadisticasCiclo
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding1 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding2 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding3 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding4 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding5 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding6 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding7 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding8 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding9 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding10 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding11 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding12 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding13 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding14 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding15 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding16 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding17 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding18 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding19 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding20 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding21 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding22 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding23 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding24 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding25 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding26 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            Infralution.Controls.VirtualTree.ObjectCellBinding objectCellBinding27 = new Infralution.Controls.VirtualTree.ObjectCellBinding();
            this.colPreview = new Infralution.Controls.VirtualTree.Column();
            this.colNombre = new Infralution.Controls.VirtualTree.Column();
            this.colPorcion = new Infralution.Controls.VirtualTree.Column();
            this.colPesoNeto = new Infralution.Controls.VirtualTree.Column();
            this.colPesoBruto = new Infralution.Controls.VirtualTree.Column();
            this.colPesoCocido = new Infralution.Controls.VirtualTree.Column();
            this.colCalorias = new Infralution.Controls.VirtualTree.Column();
            this.colProteinas = new Infralution.Controls.VirtualTree.Column();
            this.colGrasas = new Infralution.Controls.VirtualTree.Column();
            this.colCarbohidratos = new Infralution.Controls.VirtualTree.Column();
            this.ArbolElementos = new Infralution.Controls.VirtualTree.VirtualTree();
            this.bindingContenedor = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            this.bindingItem = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            this.objectRowBinding1 = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            this.objectRowBinding2 = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            this.objectRowBinding3 = new Infralution.Controls.VirtualTree.ObjectRowBinding();
            this.barComandos = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnIr = new DevComponents.DotNetBar.ButtonItem();
            this.btnAgregar = new DevComponents.DotNetBar.ButtonItem();
            this.btnBorrar = new DevComponents.DotNetBar.ButtonItem();
            this.flexCelSVGExport1 = new FlexCel.Render.FlexCelSVGExport();
            this.textBuscar = new DevComponents.DotNetBar.Controls.TextBoxDropDown();
            this.navTipo = new DevComponents.DotNetBar.SuperTabStrip();
            this.tabPreparaciones = new DevComponents.DotNetBar.SuperTabItem();
            this.tabAlimentos = new DevComponents.DotNetBar.SuperTabItem();
            this.panelFiltro = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.comboCiclos = new DevComponents.DotNetBar.ComboBoxItem();
            this.lbResultado = new DevComponents.DotNetBar.LabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.ArbolElementos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navTipo)).BeginInit();
            this.SuspendLayout();
            // 
            // colPreview
            // 
            this.colPreview.Caption = "Nombre";
            this.colPreview.ContextSensitive = true;
            this.colPreview.HeaderStyle.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.colPreview.HeaderStyle.HorzAlignment = System.Drawing.StringAlignment.Near;
            this.colPreview.Movable = false;
            this.colPreview.Name = "colPreview";
            this.colPreview.Selectable = false;
            this.colPreview.Sortable = false;
            this.colPreview.Width = 661;
            // 
            // colNombre
            // 
            this.colNombre.AutoSizePolicy = Infralution.Controls.VirtualTree.ColumnAutoSizePolicy.AutoSize;
            this.colNombre.Caption = "Nombre";
            this.colNombre.ContextSensitive = true;
            this.colNombre.MaxAutoSizeWidth = 500;
            this.colNombre.MinWidth = 300;
            this.colNombre.Name = "colNombre";
            this.colNombre.Width = 300;
            // 
            // colPorcion
            // 
            this.colPorcion.Caption = "Porción";
            this.colPorcion.ContextSensitive = true;
            this.colPorcion.Name = "colPorcion";
            // 
            // colPesoNeto
            // 
            this.colPesoNeto.Caption = "Peso neto";
            this.colPesoNeto.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;
            this.colPesoNeto.ContextSensitive = true;
            this.colPesoNeto.Name = "colPesoNeto";
            this.colPesoNeto.Width = 80;
            // 
            // colPesoBruto
            // 
            this.colPesoBruto.Caption = "Peso bruto";
            this.colPesoBruto.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;
            this.colPesoBruto.ContextSensitive = true;
            this.colPesoBruto.Name = "colPesoBruto";
            this.colPesoBruto.Width = 80;
            // 
            // colPesoCocido
            // 
            this.colPesoCocido.Caption = "Peso cocido";
            this.colPesoCocido.ContextSensitive = true;
            this.colPesoCocido.Name = "colPesoCocido";
            this.colPesoCocido.Width = 80;
            // 
            // colCalorias
            // 
            this.colCalorias.Caption = "Calorías";
            this.colCalorias.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;
            this.colCalorias.ContextSensitive = true;
            this.colCalorias.Name = "colCalorias";
            this.colCalorias.Width = 80;
            // 
            // colProteinas
            // 
            this.colProteinas.Caption = "Proteínas";
            this.colProteinas.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;
            this.colProteinas.ContextSensitive = true;
            this.colProteinas.Name = "colProteinas";
            this.colProteinas.Width = 80;
            // 
            // colGrasas
            // 
            this.colGrasas.Caption = "Grasas";
            this.colGrasas.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;
            this.colGrasas.ContextSensitive = true;
            this.colGrasas.Name = "colGrasas";
            this.colGrasas.Width = 80;
            // 
            // colCarbohidratos
            // 
            this.colCarbohidratos.Caption = "CHO";
            this.colCarbohidratos.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;
            this.colCarbohidratos.ContextSensitive = true;
            this.colCarbohidratos.Name = "colCarbohidratos";
            this.colCarbohidratos.Width = 80;
            // 
            // ArbolElementos
            // 
            this.ArbolElementos.Columns.Add(this.colPreview);
            this.ArbolElementos.Columns.Add(this.colNombre);
            this.ArbolElementos.Columns.Add(this.colPorcion);
            this.ArbolElementos.Columns.Add(this.colPesoBruto);
            this.ArbolElementos.Columns.Add(this.colPesoNeto);
            this.ArbolElementos.Columns.Add(this.colPesoCocido);
            this.ArbolElementos.Columns.Add(this.colCalorias);
            this.ArbolElementos.Columns.Add(this.colProteinas);
            this.ArbolElementos.Columns.Add(this.colGrasas);
            this.ArbolElementos.Columns.Add(this.colCarbohidratos);
            this.ArbolElementos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ArbolElementos.IndentOffset = 14;
            this.ArbolElementos.IndentWidth = 0;
            this.ArbolElementos.Location = new System.Drawing.Point(0, 89);
            this.ArbolElementos.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.ArbolElementos.Name = "ArbolElementos";
            this.ArbolElementos.RowBindings.Add(this.bindingContenedor);
            this.ArbolElementos.RowBindings.Add(this.bindingItem);
            this.ArbolElementos.RowBindings.Add(this.objectRowBinding1);
            this.ArbolElementos.RowBindings.Add(this.objectRowBinding2);
            this.ArbolElementos.RowBindings.Add(this.objectRowBinding3);
            this.ArbolElementos.RowHeight = 20;
            this.ArbolElementos.RowSelectedStyle.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ArbolElementos.RowSelectedStyle.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.ArbolElementos.RowSelectedStyle.BorderRadius = 4;
            this.ArbolElementos.RowSelectedStyle.BorderSide = System.Windows.Forms.Border3DSide.All;
            this.ArbolElementos.RowSelectedStyle.GradientColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.ArbolElementos.RowStyle.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
            this.ArbolElementos.RowStyle.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.ArbolElementos.RowStyle.BorderWidth = 1;
            this.ArbolElementos.SelectBeforeEdit = true;
            this.ArbolElementos.ShowRootRow = false;
            this.ArbolElementos.Size = new System.Drawing.Size(560, 337);
            this.ArbolElementos.StyleTemplate = Infralution.Controls.VirtualTree.StyleTemplate.Office2007;
            this.ArbolElementos.TabIndex = 0;
            this.ArbolElementos.GetRowData += new Infralution.Controls.VirtualTree.GetRowDataHandler(this.ArbolElementos_GetRowData);
            this.ArbolElementos.GetCellData += new Infralution.Controls.VirtualTree.GetCellDataHandler(this.ArbolElementos_GetCellData);
            this.ArbolElementos.GetChildren += new Infralution.Controls.VirtualTree.GetChildrenHandler(this.ArbolElementos_GetChildren);
            this.ArbolElementos.GetParent += new Infralution.Controls.VirtualTree.GetParentHandler(this.ArbolElementos_GetParent);
            this.ArbolElementos.GetColumnInContext += new Infralution.Controls.VirtualTree.GetColumnInContextHandler(this.ArbolElementos_GetColumnInContext);
            this.ArbolElementos.SelectionChanged += new System.EventHandler(this.ArbolElementos_SelectionChanged);
            this.ArbolElementos.DoubleClick += new System.EventHandler(this.ArbolElementos_DoubleClick);
            // 
            // bindingContenedor
            // 
            objectCellBinding1.Column = this.colPreview;
            objectCellBinding1.Field = "Resultado";
            objectCellBinding1.Style.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bindingContenedor.CellBindings.Add(objectCellBinding1);
            this.bindingContenedor.Name = "bindingContenedor";
            this.bindingContenedor.SpanningRow = true;
            this.bindingContenedor.Style.BorderColor = System.Drawing.Color.LightBlue;
            this.bindingContenedor.Style.BorderWidth = 2;
            this.bindingContenedor.Style.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.bindingContenedor.TypeName = "CIAResultado";
            // 
            // bindingItem
            // 
            objectCellBinding2.Column = this.colNombre;
            objectCellBinding2.Field = "RutaGui";
            objectCellBinding3.Column = this.colPorcion;
            objectCellBinding3.Field = "Porcion";
            objectCellBinding4.Column = this.colPesoNeto;
            objectCellBinding4.Field = "PesoNeto";
            objectCellBinding5.Column = this.colPesoBruto;
            objectCellBinding5.Field = "PesoBruto";
            objectCellBinding6.Column = this.colPesoCocido;
            objectCellBinding6.Field = "PesoCocido";
            objectCellBinding7.Column = this.colCalorias;
            objectCellBinding7.Field = "Calorias";
            objectCellBinding8.Column = this.colProteinas;
            objectCellBinding8.Field = "Proteinas";
            objectCellBinding9.Column = this.colGrasas;
            objectCellBinding9.Field = "Grasas";
            objectCellBinding10.Column = this.colCarbohidratos;
            objectCellBinding10.Field = "CHO";
            this.bindingItem.CellBindings.Add(objectCellBinding2);
            this.bindingItem.CellBindings.Add(objectCellBinding3);
            this.bindingItem.CellBindings.Add(objectCellBinding4);
            this.bindingItem.CellBindings.Add(objectCellBinding5);
            this.bindingItem.CellBindings.Add(objectCellBinding6);
            this.bindingItem.CellBindings.Add(objectCellBinding7);
            this.bindingItem.CellBindings.Add(objectCellBinding8);
            this.bindingItem.CellBindings.Add(objectCellBinding9);
            this.bindingItem.CellBindings.Add(objectCellBinding10);
            this.bindingItem.Name = "bindingItem";
            this.bindingItem.TypeName = "CIAAlimentoCliente";
            // 
            // objectRowBinding1
            // 
            objectCellBinding11.Column = this.colNombre;
            objectCellBinding11.Field = "RutaGui";
            objectCellBinding12.Column = this.colPorcion;
            objectCellBinding12.Field = "Porcion";
            objectCellBinding13.Column = this.colPesoCocido;
            objectCellBinding13.Field = "PesoCocido";
            objectCellBinding14.Column = this.colCalorias;
            objectCellBinding14.Field = "Calorias";
            objectCellBinding15.Column = this.colProteinas;
            objectCellBinding15.Field = "Proteinas";
            objectCellBinding16.Column = this.colGrasas;
            objectCellBinding16.Field = "Grasas";
            objectCellBinding17.Column = this.colCarbohidratos;
            objectCellBinding17.Field = "CHO";
            this.objectRowBinding1.CellBindings.Add(objectCellBinding11);
            this.objectRowBinding1.CellBindings.Add(objectCellBinding12);
            this.objectRowBinding1.CellBindings.Add(objectCellBinding13);
            this.objectRowBinding1.CellBindings.Add(objectCellBinding14);
            this.objectRowBinding1.CellBindings.Add(objectCellBinding15);
            this.objectRowBinding1.CellBindings.Add(objectCellBinding16);
            this.objectRowBinding1.CellBindings.Add(objectCellBinding17);
            this.objectRowBinding1.Name = "objectRowBinding1";
            this.objectRowBinding1.TypeName = "CIAContenedorDieta";
            // 
            // objectRowBinding2
            // 
            objectCellBinding18.Column = this.colNombre;
            objectCellBinding18.Field = "RutaGui";
            objectCellBinding19.Column = this.colPorcion;
            objectCellBinding19.Field = "Porcion";
            objectCellBinding20.Column = this.colPesoBruto;
            objectCellBinding20.Field = "PesoBruto";
            objectCellBinding21.Column = this.colPesoNeto;
            objectCellBinding21.Field = "PesoNeto";
            objectCellBinding22.Column = this.colPesoCocido;
            objectCellBinding22.Field = "PesoCocido";
            objectCellBinding23.Column = this.colCalorias;
            objectCellBinding23.Field = "Calorias";
            objectCellBinding24.Column = this.colProteinas;
            objectCellBinding24.Field = "Proteinas";
            objectCellBinding25.Column = this.colGrasas;
            objectCellBinding25.Field = "Grasas";
            objectCellBinding26.Column = this.colCarbohidratos;
            objectCellBinding26.Field = "CHO";
            this.objectRowBinding2.CellBindings.Add(objectCellBinding18);
            this.objectRowBinding2.CellBindings.Add(objectCellBinding19);
            this.objectRowBinding2.CellBindings.Add(objectCellBinding20);
            this.objectRowBinding2.CellBindings.Add(objectCellBinding21);
            this.objectRowBinding2.CellBindings.Add(objectCellBinding22);
            this.objectRowBinding2.CellBindings.Add(objectCellBinding23);
            this.objectRowBinding2.CellBindings.Add(objectCellBinding24);
            this.objectRowBinding2.CellBindings.Add(objectCellBinding25);
            this.objectRowBinding2.CellBindings.Add(objectCellBinding26);
            this.objectRowBinding2.Name = "objectRowBinding2";
            this.objectRowBinding2.TypeName = "CIAAlimentoTablaCliente";
            // 
            // objectRowBinding3
            // 
            objectCellBinding27.Column = this.colNombre;
            objectCellBinding27.Field = "RutaGui";
            this.objectRowBinding3.CellBindings.Add(objectCellBinding27);
            this.objectRowBinding3.Name = "objectRowBinding3";
            this.objectRowBinding3.TypeName = "CIAAnotacion";
            // 
            // barComandos
            // 
            this.barComandos.BackColor = System.Drawing.Color.White;
            this.barComandos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.barComandos.ContainerControlProcessDialogKey = true;
            this.barComandos.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barComandos.DragDropSupport = true;
            this.barComandos.ExpandButtonVisible = false;
            this.barComandos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barComandos.ForeColor = System.Drawing.Color.Black;
            this.barComandos.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnIr,
            this.btnAgregar,
            this.btnBorrar});
            this.barComandos.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.barComandos.Location = new System.Drawing.Point(0, 426);
            this.barComandos.Name = "barComandos";
            this.barComandos.Size = new System.Drawing.Size(560, 30);
            this.barComandos.TabIndex = 2;
            this.barComandos.Text = "metroToolbar1";
            // 
            // btnIr
            // 
            this.btnIr.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnIr.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnIr.Name = "btnIr";
            this.btnIr.Symbol = "\uF1D8";
            this.btnIr.SymbolSize = 15F;
            this.btnIr.Text = "Ir";
            this.btnIr.Click += new System.EventHandler(this.btnIr_Click);
            // 
            // btnAgregar
            // 
            this.btnAgregar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Symbol = "\uF067";
            this.btnAgregar.SymbolSize = 15F;
            this.btnAgregar.Text = "Agregar";
            this.btnAgregar.Click += new System.EventHandler(this.btnAgregar_Click);
            // 
            // btnBorrar
            // 
            this.btnBorrar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBorrar.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnBorrar.Name = "btnBorrar";
            this.btnBorrar.Symbol = "\uF00D";
            this.btnBorrar.SymbolSize = 15F;
            this.btnBorrar.Text = "Borrar";
            this.btnBorrar.Click += new System.EventHandler(this.btnBorrar_Click);
            // 
            // flexCelSVGExport1
            // 
            this.flexCelSVGExport1.AllVisibleSheets = false;
            this.flexCelSVGExport1.ExportType = default;
            this.flexCelSVGExport1.IdPrefix = null;
            this.flexCelSVGExport1.LinksInNewWindow = false;
            this.flexCelSVGExport1.PageSize = null;
            this.flexCelSVGExport1.ResetPageNumberOnEachSheet = false;
            this.flexCelSVGExport1.Workbook = null;
            // 
            // textBuscar
            // 
            this.textBuscar.BackgroundStyle.Class = "TextBoxBorder";
            this.textBuscar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBuscar.ButtonClear.Visible = true;
            this.textBuscar.ButtonCustom.DisplayPosition = 1;
            this.textBuscar.ButtonCustom.Symbol = "\uF021";
            this.textBuscar.ButtonCustom.Visible = true;
            this.textBuscar.ButtonDropDown.DisplayPosition = 2;
            this.textBuscar.ButtonDropDown.Symbol = "\uF141";
            this.textBuscar.Dock = System.Windows.Forms.DockStyle.Top;
            this.textBuscar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBuscar.Location = new System.Drawing.Point(0, 0);
            this.textBuscar.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.textBuscar.Name = "textBuscar";
            this.textBuscar.Size = new System.Drawing.Size(560, 24);
            this.textBuscar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.textBuscar.TabIndex = 0;
            this.textBuscar.Text = "";
            this.textBuscar.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            this.textBuscar.WatermarkImage = global::TormeRa.Properties.Resources.general_05;
            this.textBuscar.WatermarkText = "Buscar en utilizados";
            this.textBuscar.ButtonClearClick += new System.ComponentModel.CancelEventHandler(this.TextBuscar_ButtonClearClick);
            this.textBuscar.ButtonCustomClick += new System.EventHandler(this.btnEjecutar_Click);
            // 
            // navTipo
            // 
            this.navTipo.AutoSelectAttachedControl = false;
            this.navTipo.BackColor = System.Drawing.Color.White;
            this.navTipo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.navTipo.ContainerControlProcessDialogKey = true;
            this.navTipo.ControlBox.CloseBox.Name = "";
            this.navTipo.ControlBox.MenuBox.Name = "";
            this.navTipo.ControlBox.Name = "";
            this.navTipo.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.navTipo.ControlBox.MenuBox,
            this.navTipo.ControlBox.CloseBox});
            this.navTipo.Dock = System.Windows.Forms.DockStyle.Top;
            this.navTipo.ForeColor = System.Drawing.Color.Black;
            this.navTipo.Location = new System.Drawing.Point(0, 53);
            this.navTipo.Name = "navTipo";
            this.navTipo.ReorderTabsEnabled = true;
            this.navTipo.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.navTipo.SelectedTabIndex = 0;
            this.navTipo.Size = new System.Drawing.Size(560, 36);
            this.navTipo.TabCloseButtonHot = null;
            this.navTipo.TabFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.navTipo.TabIndex = 53;
            this.navTipo.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabPreparaciones,
            this.tabAlimentos});
            this.navTipo.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.OneNote2007;
            this.navTipo.Text = "superTabStrip1";
            this.navTipo.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.navTipo_SelectedTabChanged);
            this.navTipo.TabIndexChanged += new System.EventHandler(this.navTipo_TabIndexChanged);
            // 
            // tabPreparaciones
            // 
            this.tabPreparaciones.GlobalItem = false;
            this.tabPreparaciones.Name = "tabPreparaciones";
            this.tabPreparaciones.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Teal;
            this.tabPreparaciones.Text = "Preparaciones";
            // 
            // tabAlimentos
            // 
            this.tabAlimentos.GlobalItem = false;
            this.tabAlimentos.Name = "tabAlimentos";
            this.tabAlimentos.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Apple;
            this.tabAlimentos.Text = "Alimentos";
            // 
            // panelFiltro
            // 
            this.panelFiltro.BackColor = System.Drawing.Color.White;
            this.panelFiltro.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelFiltro.ContainerControlProcessDialogKey = true;
            this.panelFiltro.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFiltro.DragDropSupport = true;
            this.panelFiltro.ExpandButtonVisible = false;
            this.panelFiltro.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelFiltro.ForeColor = System.Drawing.Color.Black;
            this.panelFiltro.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboCiclos,
            this.lbResultado});
            this.panelFiltro.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.panelFiltro.Location = new System.Drawing.Point(0, 24);
            this.panelFiltro.Name = "panelFiltro";
            this.panelFiltro.Size = new System.Drawing.Size(560, 29);
            this.panelFiltro.TabIndex = 54;
            this.panelFiltro.Text = "metroToolbar1";
            // 
            // comboCiclos
            // 
            this.comboCiclos.AlwaysShowCaption = true;
            this.comboCiclos.Caption = "Semana";
            this.comboCiclos.ComboWidth = 220;
            this.comboCiclos.DropDownHeight = 106;
            this.comboCiclos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.comboCiclos.ItemHeight = 21;
            this.comboCiclos.Name = "comboCiclos";
            this.comboCiclos.SelectedIndexChanged += new System.EventHandler(this.comboCiclos_Click);
            // 
            // lbResultado
            // 
            this.lbResultado.FontBold = true;
            this.lbResultado.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lbResultado.Name = "lbResultado";
            this.lbResultado.Text = "0 alimentos";
            // 
            // ucEstadisticasCiclo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ArbolElementos);
            this.Controls.Add(this.barComandos);
            this.Controls.Add(this.navTipo);
            this.Controls.Add(this.panelFiltro);
            this.Controls.Add(this.textBuscar);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucEstadisticasCiclo";
            this.Size = new System.Drawing.Size(560, 456);
            this.Load += new System.EventHandler(this.ucEstadisticasCiclo_Load);
            this.SizeChanged += new System.EventHandler(this.ucEstadisticasCiclo_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.ucEstadisticasCiclo_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ArbolElementos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navTipo)).EndInit();
            this.ResumeLayout(false);
        }

        private Infralution.Controls.VirtualTree.VirtualTree ArbolElementos;
        private Infralution.Controls.VirtualTree.Column colNombre;
        private Infralution.Controls.VirtualTree.ObjectRowBinding bindingContenedor;
        private Infralution.Controls.VirtualTree.ObjectRowBinding bindingItem;
        private Infralution.Controls.VirtualTree.ObjectRowBinding objectRowBinding1;
        private Infralution.Controls.VirtualTree.ObjectRowBinding objectRowBinding2;
        private Infralution.Controls.VirtualTree.ObjectRowBinding objectRowBinding3;
        private Infralution.Controls.VirtualTree.Column colPesoNeto;
        private Infralution.Controls.VirtualTree.Column colPesoBruto;
        private Infralution.Controls.VirtualTree.Column colCalorias;
        private Infralution.Controls.VirtualTree.Column colProteinas;
        private Infralution.Controls.VirtualTree.Column colGrasas;
        private Infralution.Controls.VirtualTree.Column colCarbohidratos;
        internal DevComponents.DotNetBar.Metro.MetroToolbar barComandos;
        private Infralution.Controls.VirtualTree.Column colPreview;
        private DevComponents.DotNetBar.ButtonItem btnIr;
        private DevComponents.DotNetBar.ButtonItem btnAgregar;
        private FlexCel.Render.FlexCelSVGExport flexCelSVGExport1;
        private DevComponents.DotNetBar.Controls.TextBoxDropDown textBuscar;
        private DevComponents.DotNetBar.ButtonItem btnBorrar;
        private DevComponents.DotNetBar.SuperTabStrip navTipo;
        private DevComponents.DotNetBar.SuperTabItem tabPreparaciones;
        private DevComponents.DotNetBar.SuperTabItem tabAlimentos;
        private Infralution.Controls.VirtualTree.Column colPorcion;
        private Infralution.Controls.VirtualTree.Column colPesoCocido;
        private DevComponents.DotNetBar.Metro.MetroToolbar panelFiltro;
        internal DevComponents.DotNetBar.ComboBoxItem comboCiclos;
        private DevComponents.DotNetBar.LabelItem lbResultado;
    }
}
