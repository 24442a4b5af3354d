namespace TormeRa
{
public partial class FormMenusPlus : FormPrincipal
{
    private void InitializeComponentPart5()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMenusPlus));
      this.btnCopiarPesoGrupo2.BeginGroup = true;
      this.btnCopiarPesoGrupo2.Name = "btnCopiarPesoGrupo2";
      this.btnCopiarPesoGrupo2.Text = "CPG";
      //
      // metroToolbar1
      //
      this.metroToolbar1.BackColor = System.Drawing.Color.White;
      this.metroToolbar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.metroToolbar1.ContainerControlProcessDialogKey = true;
      this.metroToolbar1.Dock = System.Windows.Forms.DockStyle.Top;
      this.metroToolbar1.DragDropSupport = true;
      this.metroToolbar1.ExpandButtonVisible = false;
      this.metroToolbar1.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.metroToolbar1.ForeColor = System.Drawing.Color.Black;
      this.metroToolbar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNutrientes,
            this.btnRecomendaciones2,
            this.btnGrupos,
            this.btnComida,
            this.btnGenerarReportes,
            this.btnBuscar3,
            this.btnUtilizados,
            this.btnAportes1,
            this.btnProyecto2,
            this.btnCiclo3,
            this.btnDoble});
      this.metroToolbar1.ItemSpacing = 2;
      this.metroToolbar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.metroToolbar1.Location = new System.Drawing.Point(6, 37);
      this.metroToolbar1.Name = "metroToolbar1";
      this.metroToolbar1.Size = new System.Drawing.Size(1250, 53);
      this.metroToolbar1.TabIndex = 68;
      this.metroToolbar1.Text = "metroToolbar1";
      //
      // btnNutrientes
      //
      this.btnNutrientes.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnNutrientes.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnNutrientes.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.btnNutrientes.Name = "btnNutrientes";
      this.btnNutrientes.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnNutrientes.Symbol = "\uF043";
      this.btnNutrientes.Text = "Nutrientes";
      //
      // btnRecomendaciones2
      //
      this.btnRecomendaciones2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnRecomendaciones2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnRecomendaciones2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.btnRecomendaciones2.Name = "btnRecomendaciones2";
      this.btnRecomendaciones2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnRecomendaciones2.SubItemsExpandWidth = 14;
      this.btnRecomendaciones2.Symbol = "\uF004";
      this.btnRecomendaciones2.Text = "RIEN";
      //
      // btnGrupos
      //
      this.btnGrupos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnGrupos.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnGrupos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.btnGrupos.Name = "btnGrupos";
      this.btnGrupos.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnGrupos.Symbol = "\uF0C0";
      this.btnGrupos.Text = "Grupos";
      //
      // btnComida
      //
      this.btnComida.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnComida.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnComida.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.btnComida.Name = "btnComida";
      this.btnComida.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnComida.Symbol = "\uF0F5";
      this.btnComida.Text = "Tiempos";
      //
      // btnGenerarReportes
      //
      this.btnGenerarReportes.BeginGroup = true;
      this.btnGenerarReportes.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnGenerarReportes.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnGenerarReportes.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.btnGenerarReportes.Name = "btnGenerarReportes";
      this.btnGenerarReportes.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnGenerarReportes.Symbol = "\uF0E7";
      this.btnGenerarReportes.Text = "Reportes";
      //
      // btnBuscar3
      //
      this.btnBuscar3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnBuscar3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnBuscar3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnBuscar3.Name = "btnBuscar3";
      this.btnBuscar3.Symbol = "\uF002";
      this.btnBuscar3.Text = "Buscar";
      //
      // btnUtilizados
      //
      this.btnUtilizados.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnUtilizados.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnUtilizados.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnUtilizados.Name = "btnUtilizados";
      this.btnUtilizados.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnUtilizados.Symbol = "\uF161";
      this.btnUtilizados.Text = "Más utlizados";
      //
      // btnAportes1
      //
      this.btnAportes1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnAportes1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnAportes1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnAportes1.Name = "btnAportes1";
      this.btnAportes1.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnAportes1.Symbol = "\uF184";
      this.btnAportes1.Text = "Aportes";
      //
      // btnProyecto2
      //
      this.btnProyecto2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnProyecto2.Checked = true;
      this.btnProyecto2.ForeColor = System.Drawing.Color.Black;
      this.btnProyecto2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnProyecto2.Name = "btnProyecto2";
      this.btnProyecto2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnProyecto2.Symbol = "59631";
      this.btnProyecto2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.btnProyecto2.Text = "Detalles";
      //
      // btnCiclo3
      //
      this.btnCiclo3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnCiclo3.ForeColor = System.Drawing.Color.Black;
      this.btnCiclo3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnCiclo3.Name = "btnCiclo3";
      this.btnCiclo3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnCiclo3.Symbol = "59632";
      this.btnCiclo3.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.btnCiclo3.Text = "Ciclo";
      //
      // btnDoble
      //
      this.btnDoble.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnDoble.ForeColor = System.Drawing.Color.Black;
      this.btnDoble.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.btnDoble.Name = "btnDoble";
      this.btnDoble.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnDoble.Symbol = "59634";
      this.btnDoble.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.btnDoble.Text = "Doble";
      //
      // barHerramientas
      //
      this.barHerramientas.BackColor = System.Drawing.Color.White;
      this.barHerramientas.BackgroundStyle.BackColor = System.Drawing.Color.White;
      this.barHerramientas.BackgroundStyle.BackColorGradientAngle = 90;
      this.barHerramientas.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.barHerramientas.BackgroundStyle.BorderBottomWidth = 1;
      this.barHerramientas.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
      this.barHerramientas.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.barHerramientas.BackgroundStyle.BorderLeftWidth = 1;
      this.barHerramientas.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.barHerramientas.BackgroundStyle.BorderRightWidth = 1;
      this.barHerramientas.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.barHerramientas.BackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
      this.barHerramientas.BackgroundStyle.BorderTopWidth = 1;
      this.barHerramientas.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.barHerramientas.ContainerControlProcessDialogKey = true;
      this.barHerramientas.Dock = System.Windows.Forms.DockStyle.Top;
      this.barHerramientas.DragDropSupport = true;
      this.barHerramientas.ExpandButtonVisible = false;
      this.barHerramientas.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.barHerramientas.ForeColor = System.Drawing.Color.Black;
      this.barHerramientas.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblDivIzq,
            this.labelItem10,
            this.lblPrecios,
            this.buttonItem19,
            this.lblDivDer,
            this.buttonItem15,
            this.labelItem7});
      this.barHerramientas.ItemSpacing = 2;
      this.barHerramientas.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.barHerramientas.Location = new System.Drawing.Point(6, 3);
      this.barHerramientas.Margin = new System.Windows.Forms.Padding(3, 3, 3, 16);
      this.barHerramientas.Name = "barHerramientas";
      this.barHerramientas.Padding = new System.Windows.Forms.Padding(0, 0, 0, 50);
      this.barHerramientas.Size = new System.Drawing.Size(1250, 34);
      this.barHerramientas.TabIndex = 62;
      this.barHerramientas.Text = "metroToolbar1";
      this.barHerramientas.Visible = false;
      //
      // lblDivIzq
      //
      this.lblDivIzq.DividerStyle = true;
      this.lblDivIzq.Name = "lblDivIzq";
      this.lblDivIzq.PaddingLeft = 4;
      this.lblDivIzq.Visible = false;
      //
      // labelItem10
      //
      this.labelItem10.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.labelItem10.Name = "labelItem10";
      //
      // lblPrecios
      //
      this.lblPrecios.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblPrecios.Name = "lblPrecios";
      this.lblPrecios.Symbol = "\uF0D6";
      this.lblPrecios.Visible = false;
      //
      // buttonItem19
      //
      this.buttonItem19.AutoExpandOnClick = true;
      this.buttonItem19.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.buttonItem19.Name = "buttonItem19";
      this.buttonItem19.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
      this.buttonItem19.ShowSubItems = false;
      this.buttonItem19.SplitButton = true;
      this.buttonItem19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAgregarListaPrecios,
            this.btnModificarListaPrecios,
            this.btnDuplicarListaPrecios,
            this.btnCambiarNombreListaPrecios,
            this.btnBorrarListaPrecios,
            this.btnCargarPrecios});
      this.superTooltip1.SetSuperTooltip(this.buttonItem19, new DevComponents.DotNetBar.SuperTooltipInfo("Opciones de precios de alimentos", "", "Permite gestionar los precios de alimentos de MenusPlus", null, null, DevComponents.DotNetBar.eTooltipColor.System));
      this.buttonItem19.Symbol = "58835";
      this.buttonItem19.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.buttonItem19.Text = "Precios";
      this.buttonItem19.Visible = false;
      this.buttonItem19.ExpandChange += new System.EventHandler(this.btnItem_ExpandChange);
      //
      // btnAgregarListaPrecios
      //
      this.btnAgregarListaPrecios.Name = "btnAgregarListaPrecios";
      this.btnAgregarListaPrecios.Symbol = "\uF067";
      this.btnAgregarListaPrecios.Text = "Agregar";
      this.btnAgregarListaPrecios.Click += new System.EventHandler(this.btnAgregarListaPrecios_Click);
      //
      // btnModificarListaPrecios
      //
      this.btnModificarListaPrecios.BeginGroup = true;
      this.btnModificarListaPrecios.Name = "btnModificarListaPrecios";
      this.btnModificarListaPrecios.Symbol = "\uF040";
      this.btnModificarListaPrecios.Text = "Modificar";
      this.btnModificarListaPrecios.Click += new System.EventHandler(this.btnModificarListaPrecios_Click);
      //
      // btnDuplicarListaPrecios
      //
      this.btnDuplicarListaPrecios.Name = "btnDuplicarListaPrecios";
      this.btnDuplicarListaPrecios.Symbol = "\uF0C5";
      this.btnDuplicarListaPrecios.Text = "Duplicar";
      this.btnDuplicarListaPrecios.Click += new System.EventHandler(this.btnDuplicarListaPrecios_Click);
      //
      // btnCambiarNombreListaPrecios
      //
      this.btnCambiarNombreListaPrecios.Name = "btnCambiarNombreListaPrecios";
      this.btnCambiarNombreListaPrecios.Symbol = "\uF044";
      this.btnCambiarNombreListaPrecios.Text = "Cambiar nombre";
      this.btnCambiarNombreListaPrecios.Click += new System.EventHandler(this.btnCambiarNombreListaPrecios_Click);
      //
      // btnBorrarListaPrecios
      //
      this.btnBorrarListaPrecios.Name = "btnBorrarListaPrecios";
      this.btnBorrarListaPrecios.Symbol = "\uF00D";
      this.btnBorrarListaPrecios.Text = "Borrar";
      this.btnBorrarListaPrecios.Click += new System.EventHandler(this.btnBorrarListaPrecios_Click);
      //
      // btnCargarPrecios
      //
      this.btnCargarPrecios.BeginGroup = true;
      this.btnCargarPrecios.Name = "btnCargarPrecios";
      this.btnCargarPrecios.Symbol = "\uF021";
      this.btnCargarPrecios.Text = "Actualizar listas";
      this.btnCargarPrecios.Click += new System.EventHandler(this.btnCargarPrecios_Click);
      //
      // lblDivDer
      //
      this.lblDivDer.DividerStyle = true;
      this.lblDivDer.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblDivDer.Name = "lblDivDer";
      this.lblDivDer.PaddingRight = 4;
      //
      // buttonItem15
      //
      this.buttonItem15.AutoExpandOnClick = true;
      this.buttonItem15.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.buttonItem15.Name = "buttonItem15";
      this.buttonItem15.ShowSubItems = false;
      this.buttonItem15.SplitButton = true;
      this.buttonItem15.Symbol = "\uF141";
      this.buttonItem15.Text = "Más";
      this.buttonItem15.Visible = false;
      this.buttonItem15.ExpandChange += new System.EventHandler(this.btnItem_ExpandChange);
      //
      // labelItem7
      //
      this.labelItem7.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.labelItem7.Name = "labelItem7";
      this.labelItem7.Text = " ";
      this.labelItem7.Visible = false;
      //
      // statusBar
      //
      this.statusBar.BackgroundStyle.BackColor = System.Drawing.Color.White;
      this.statusBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.statusBar.ContainerControlProcessDialogKey = true;
      this.statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.statusBar.DragDropSupport = true;
      this.styleManagerAmbient1.SetEnableAmbientSettings(this.statusBar, DevComponents.DotNetBar.eAmbientSettings.None);
      this.statusBar.Font = new System.Drawing.Font("Lucida Sans Typewriter", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.statusBar.ForeColor = System.Drawing.Color.DimGray;
      this.statusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnContar,
            this.labelItem18,
            this.btnFiltrarAlimentos3,
            this.cboxPrecios,
            this.btnCostoAlimentos,
            this.btnProblemas3,
            this.btnAnteriorProblema,
            this.btnSiguienteProblema2});
      this.statusBar.ItemSpacing = 6;
      this.statusBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.statusBar.Location = new System.Drawing.Point(1, 647);
      this.statusBar.Name = "statusBar";
      this.statusBar.Size = new System.Drawing.Size(1262, 32);
      this.statusBar.TabIndex = 61;
      this.statusBar.Text = "metroStatusBar1";
      //
      // btnContar
      //
      this.btnContar.AutoExpandOnClick = true;
      this.btnContar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnContar.ForeColor = System.Drawing.Color.Black;
      this.btnContar.Name = "btnContar";
      this.btnContar.PopupSide = DevComponents.DotNetBar.ePopupSide.Top;
      this.btnContar.SplitButton = true;
      this.btnContar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer6,
            this.itemContainer12,
            this.itemContainer2});
      this.superTooltip1.SetSuperTooltip(this.btnContar, new DevComponents.DotNetBar.SuperTooltipInfo("Contar elementos", "", "Número de elementos que tiene el elemento actual", null, null, DevComponents.DotNetBar.eTooltipColor.System));
      this.btnContar.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.btnContar.SymbolSize = 16F;
      this.btnContar.Text = "Alimentos: 0 / 0";
      this.btnContar.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.btnContar_PopupOpen);
      this.btnContar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnContar_MouseDown);
      //
      // itemContainer6
      //
      this.itemContainer6.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer6.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer6.BackgroundStyle.BorderRightWidth = 1;
      this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer6.BackgroundStyle.PaddingLeft = 8;
      this.itemContainer6.BeginGroup = true;
      this.itemContainer6.ItemSpacing = 4;
      this.itemContainer6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer6.Name = "itemContainer6";
      this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblSemanas,
            this.lblMinutasPatron,
            this.lblMenus,
            this.lblPreparaciones,
            this.lblAlimentos});
      this.itemContainer6.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer6.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer6.TitleStyle.BorderBottomColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer6.TitleStyle.BorderBottomWidth = 1;
      this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer6.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.itemContainer6.TitleStyle.PaddingLeft = 8;
      this.itemContainer6.TitleStyle.PaddingRight = 8;
      this.itemContainer6.TitleText = "Total de elementos";
      //
      // lblSemanas
      //
      this.lblSemanas.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblSemanas.Name = "lblSemanas";
      this.lblSemanas.Text = "4 semanas";
      //
      // lblMinutasPatron
      //
      this.lblMinutasPatron.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblMinutasPatron.Name = "lblMinutasPatron";
      this.lblMinutasPatron.Text = "1 minuta(s) patrón";
      //
      // lblMenus
      //
      this.lblMenus.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblMenus.Name = "lblMenus";
      this.lblMenus.Text = "9 menús";
      //
      // lblPreparaciones
      //
      this.lblPreparaciones.Name = "lblPreparaciones";
      this.lblPreparaciones.Text = "40 preparaciones";
      //
      // lblAlimentos
      //
      this.lblAlimentos.FontBold = true;
      this.lblAlimentos.Name = "lblAlimentos";
      this.lblAlimentos.Text = "0 alimentos en total";
      //
      // itemContainer12
      //
      this.itemContainer12.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer12.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer12.BackgroundStyle.BorderRightWidth = 1;
      this.itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer12.BackgroundStyle.PaddingLeft = 8;
      this.itemContainer12.BeginGroup = true;
      this.itemContainer12.ItemSpacing = 4;
      this.itemContainer12.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer12.Name = "itemContainer12";
      this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblPersonalizados,
            this.lblAlimentosTabla});
      this.itemContainer12.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer12.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer12.TitleStyle.BorderBottomColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer12.TitleStyle.BorderBottomWidth = 1;
      this.itemContainer12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer12.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.itemContainer12.TitleStyle.PaddingLeft = 8;
      this.itemContainer12.TitleStyle.PaddingRight = 8;
      this.itemContainer12.TitleText = "Alimentos por fuente";
      //
      // lblPersonalizados
      //
      this.lblPersonalizados.Name = "lblPersonalizados";
      this.lblPersonalizados.Text = "0 alimentos personalizados";
      //
      // lblAlimentosTabla
      //
      this.lblAlimentosTabla.Name = "lblAlimentosTabla";
      this.lblAlimentosTabla.Text = "0 alimentos de tabla";
      //
      // itemContainer2
      //
      this.itemContainer2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer2.BackgroundStyle.BorderRightColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer2.BackgroundStyle.BorderRightWidth = 1;
      this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer2.BackgroundStyle.PaddingLeft = 8;
      this.itemContainer2.BeginGroup = true;
      this.itemContainer2.ItemSpacing = 4;
      this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.itemContainer2.Name = "itemContainer2";
      this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblVisitas,
            this.lblPersonas});
      this.itemContainer2.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer2.TitleStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.itemContainer2.TitleStyle.BorderBottomColor = System.Drawing.SystemColors.AppWorkspace;
      this.itemContainer2.TitleStyle.BorderBottomWidth = 1;
      this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.itemContainer2.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.itemContainer2.TitleStyle.PaddingLeft = 8;
      this.itemContainer2.TitleStyle.PaddingRight = 8;
      this.itemContainer2.TitleText = "Historias nutricionales";
      //
      // lblVisitas
      //
      this.lblVisitas.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.lblVisitas.Name = "lblVisitas";
      this.lblVisitas.Text = "3 visitas";
      //
      // lblPersonas
      //
      this.lblPersonas.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.lblPersonas.Name = "lblPersonas";
      this.lblPersonas.Text = "1 persona(s)";
      //
      // labelItem18
      //
      this.labelItem18.Name = "labelItem18";
      this.labelItem18.Text = " ";
      //
      // btnFiltrarAlimentos3
      //
      this.btnFiltrarAlimentos3.AutoExpandOnClick = true;
      this.btnFiltrarAlimentos3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnFiltrarAlimentos3.ImagePaddingHorizontal = 16;
      this.btnFiltrarAlimentos3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnFiltrarAlimentos3.Name = "btnFiltrarAlimentos3";
      this.btnFiltrarAlimentos3.PopupSide = DevComponents.DotNetBar.ePopupSide.Top;
      this.btnFiltrarAlimentos3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkPersonalizado,
            this.chk2018,
            this.chk2015,
            this.chk2005,
            this.chk1978,
            this.chkUsda});
      this.btnFiltrarAlimentos3.Symbol = "\uF1DE";
      this.btnFiltrarAlimentos3.Text = "Fuentes de alimentos";
      //
      // chkPersonalizado
      //
      this.chkPersonalizado.AutoCollapseOnClick = false;
      this.chkPersonalizado.Name = "chkPersonalizado";
      this.chkPersonalizado.Text = "<h5>Alimentos personalizados</h5>\r\nAlimentos adicionales agregados a MenusPlus";
      //
      // chk2018
      //
      this.chk2018.AutoCollapseOnClick = false;
      this.chk2018.BeginGroup = true;
      this.chk2018.Name = "chk2018";
      this.chk2018.Text = "<h5>TCAC 2018</h5>\r\nTabla de Composición de Alimentos Colombianos (2018)";
      //
      // chk2015
      //
      this.chk2015.AutoCollapseOnClick = false;
      this.chk2015.Name = "chk2015";
      this.chk2015.Text = "<h5>TCAC 2015</h5>Tabla de Composición de Alimentos Colombianos (V 2015)";
      //
      // chk2005
      //
      this.chk2005.AutoCollapseOnClick = false;
      this.chk2005.Name = "chk2005";
      this.chk2005.Text = "<h5>TCAC 2005</h5> - Tabla de composición de alimentos colombianos, 2005";
      //
      // chk1978
      //
      this.chk1978.AutoCollapseOnClick = false;
      this.chk1978.Name = "chk1978";
      this.chk1978.Text = "<h5>ICBF 1978</h5>Tabla de Composición de Alimentos Colombianos (1978)";
      //
      // chkUsda
      //
      this.chkUsda.AutoCollapseOnClick = false;
      this.chkUsda.BeginGroup = true;
      this.chkUsda.Name = "chkUsda";
      this.chkUsda.Text = "<h5>USDA SR 28</h5>USDA National Nutrient Database for Standard Reference,<br/>\r\n    Release 28 (2015)";
      //
      // cboxPrecios
      //
      this.cboxPrecios.AlwaysShowCaption = true;
      this.cboxPrecios.BeginGroup = true;
      this.cboxPrecios.Caption = "Costo por ";
      this.cboxPrecios.ComboWidth = 260;
      this.cboxPrecios.DropDownHeight = 220;
      this.cboxPrecios.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
      this.cboxPrecios.ItemHeight = 18;
      this.cboxPrecios.Name = "cboxPrecios";
      this.superTooltip1.SetSuperTooltip(this.cboxPrecios, new DevComponents.DotNetBar.SuperTooltipInfo("Precios de alimentos", "", "Listados de precios de alimentos disponibles en MenusPlus.\r\n\r\nAl seleccionar un listado se actualizarán los costos de los alimentos del proyecto.\r\n", null, null, DevComponents.DotNetBar.eTooltipColor.System));
      //
      // btnCostoAlimentos
      //
      this.btnCostoAlimentos.BeginGroup = true;
      this.btnCostoAlimentos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnCostoAlimentos.ImagePaddingHorizontal = 16;
      this.btnCostoAlimentos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnCostoAlimentos.Name = "btnCostoAlimentos";
      this.btnCostoAlimentos.Symbol = "\uF0D6";
      this.btnCostoAlimentos.Text = "Alimentos personalizados";
      this.btnCostoAlimentos.Visible = false;
      //
      // btnProblemas3
      //
      this.btnProblemas3.BeginGroup = true;
      this.btnProblemas3.ImagePaddingHorizontal = 16;
      this.btnProblemas3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnProblemas3.Name = "btnProblemas3";
      this.btnProblemas3.NotificationMarkOffset = new System.Drawing.Point(3, 0);
      this.btnProblemas3.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.TopLeft;
      this.btnProblemas3.NotificationMarkText = "0";
      this.btnProblemas3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
      this.btnProblemas3.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
      this.btnProblemas3.Symbol = "57345";
      this.btnProblemas3.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      this.btnProblemas3.Text = "Problemas de diseño";
      //
      // btnAnteriorProblema
      //
      this.btnAnteriorProblema.ForeColor = System.Drawing.Color.Black;
      this.btnAnteriorProblema.ImagePaddingHorizontal = 0;
      this.btnAnteriorProblema.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnAnteriorProblema.Name = "btnAnteriorProblema";
      this.btnAnteriorProblema.NotificationMarkOffset = new System.Drawing.Point(0, -6);
      this.btnAnteriorProblema.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.TopLeft;
      this.btnAnteriorProblema.NotificationMarkSize = 12;
      this.btnAnteriorProblema.Symbol = "58820";
      this.btnAnteriorProblema.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      //
      // btnSiguienteProblema2
      //
      this.btnSiguienteProblema2.ForeColor = System.Drawing.Color.Black;
      this.btnSiguienteProblema2.ImagePaddingHorizontal = 0;
      this.btnSiguienteProblema2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnSiguienteProblema2.Name = "btnSiguienteProblema2";
      this.btnSiguienteProblema2.NotificationMarkOffset = new System.Drawing.Point(0, -6);
      this.btnSiguienteProblema2.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.TopLeft;
      this.btnSiguienteProblema2.NotificationMarkSize = 12;
      this.btnSiguienteProblema2.Symbol = "58824";
      this.btnSiguienteProblema2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
      //
      // headerSoloLectura
      //
      this.headerSoloLectura.BackColor = System.Drawing.Color.White;
      this.headerSoloLectura.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
      this.headerSoloLectura.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.headerSoloLectura.ContainerControlProcessDialogKey = true;
      this.headerSoloLectura.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerSoloLectura.DragDropSupport = true;
      this.headerSoloLectura.ExpandButtonVisible = false;
      this.headerSoloLectura.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.headerSoloLectura.ForeColor = System.Drawing.Color.Black;
      this.headerSoloLectura.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem4});
      this.headerSoloLectura.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.headerSoloLectura.Location = new System.Drawing.Point(1, 67);
      this.headerSoloLectura.Name = "headerSoloLectura";
      this.headerSoloLectura.Size = new System.Drawing.Size(1262, 40);
      this.headerSoloLectura.TabIndex = 40;
      this.headerSoloLectura.Text = "metroToolbar6";
      this.headerSoloLectura.Visible = false;
      //
      // labelItem4
      //
      this.labelItem4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
      this.labelItem4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.labelItem4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
      this.labelItem4.ImageTextSpacing = 16;
      this.labelItem4.Name = "labelItem4";
      this.labelItem4.PaddingBottom = 1;
      this.labelItem4.PaddingLeft = 10;
      this.labelItem4.PaddingTop = 1;
      this.labelItem4.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
      this.labelItem4.Symbol = "\uF071";
      this.labelItem4.Text = "<b>Solo lectura</b>.  No se puede modificar el proyecto con esta versión de Menu" +
    "sPlus. <a href=\"SOLO-LECTURA\">Saber más...</a>";
      this.labelItem4.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.label_MarkupLinkClick);
      //
      // headerSinInternet
      //
      this.headerSinInternet.BackColor = System.Drawing.Color.White;
      this.headerSinInternet.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
      this.headerSinInternet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.headerSinInternet.ContainerControlProcessDialogKey = true;
      this.headerSinInternet.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerSinInternet.DragDropSupport = true;
      this.headerSinInternet.ExpandButtonVisible = false;
      this.headerSinInternet.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.headerSinInternet.ForeColor = System.Drawing.Color.Black;
      this.headerSinInternet.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblSinInternet,
            this.buttonItem2,
            this.btnProxy});
      this.headerSinInternet.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.headerSinInternet.Location = new System.Drawing.Point(1, 107);
      this.headerSinInternet.Name = "headerSinInternet";
      this.headerSinInternet.Size = new System.Drawing.Size(1262, 40);
      this.headerSinInternet.TabIndex = 39;
      this.headerSinInternet.Visible = false;
      //
      // lblSinInternet
      //
      this.lblSinInternet.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
      this.lblSinInternet.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.lblSinInternet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
      this.lblSinInternet.ImageTextSpacing = 16;
      this.lblSinInternet.Name = "lblSinInternet";
      this.lblSinInternet.PaddingBottom = 1;
      this.lblSinInternet.PaddingLeft = 10;
      this.lblSinInternet.PaddingTop = 1;
      this.lblSinInternet.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
      this.lblSinInternet.Symbol = "\uF071";
      this.lblSinInternet.Text = "<b>Sin conexión a Internet</b>. No se puede validar la licencia. <a href=\"SIN-IN" +
    "TERNET\">Saber más...</a>";
      this.lblSinInternet.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.label_MarkupLinkClick);
      //
      // buttonItem2
      //
      this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.buttonItem2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.buttonItem2.Name = "buttonItem2";
      this.buttonItem2.Symbol = "\uF021";
      this.buttonItem2.Text = "Volver a intentar";
      this.buttonItem2.Click += new System.EventHandler(this.btnReintentar_Click);
      //
      // btnProxy
      //
      this.btnProxy.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnProxy.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnProxy.Name = "btnProxy";
      this.btnProxy.Symbol = "\uF0AD";
      this.btnProxy.Text = "Configurar Proxy";
      this.btnProxy.Click += new System.EventHandler(this.btnProxy_Click);
      //
      // headerEvaluacion
      //
      this.headerEvaluacion.BackColor = System.Drawing.Color.White;
      this.headerEvaluacion.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
      this.headerEvaluacion.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.headerEvaluacion.ContainerControlProcessDialogKey = true;
      this.headerEvaluacion.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerEvaluacion.DragDropSupport = true;
      this.headerEvaluacion.ExpandButtonVisible = false;
      this.headerEvaluacion.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.headerEvaluacion.ForeColor = System.Drawing.Color.Black;
      this.headerEvaluacion.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.btnCerrarHeaderEvaluacion});
      this.headerEvaluacion.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.headerEvaluacion.Location = new System.Drawing.Point(1, 147);
      this.headerEvaluacion.Name = "headerEvaluacion";
      this.headerEvaluacion.Size = new System.Drawing.Size(1262, 40);
      this.headerEvaluacion.TabIndex = 41;
      this.headerEvaluacion.Text = "metroToolbar6";
      this.headerEvaluacion.Visible = false;
      //
      // labelItem3
      //
      this.labelItem3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
      this.labelItem3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.labelItem3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
      this.labelItem3.ImageTextSpacing = 16;
      this.labelItem3.Name = "labelItem3";
      this.labelItem3.PaddingBottom = 1;
      this.labelItem3.PaddingLeft = 10;
      this.labelItem3.PaddingTop = 1;
      this.labelItem3.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
      this.labelItem3.Symbol = "\uF05A";
      this.labelItem3.Text = "Esta usando la versión de <b>Personal</b> de MenusPlus.  Algunas funciones están" +
    " restringidas. <a href=\"EVALUACION\">Saber más...</a>";
      this.labelItem3.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.label_MarkupLinkClick);
      //
      // btnCerrarHeaderEvaluacion
      //
      this.btnCerrarHeaderEvaluacion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
      this.btnCerrarHeaderEvaluacion.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.btnCerrarHeaderEvaluacion.Name = "btnCerrarHeaderEvaluacion";
      this.btnCerrarHeaderEvaluacion.Symbol = "\uF00D";
      this.btnCerrarHeaderEvaluacion.Text = "Cerrar";
      this.btnCerrarHeaderEvaluacion.Click += new System.EventHandler(this.btnCerrarHeaderEvaluacion_Click);
      //
      // headerSinSoporte
      //
      this.headerSinSoporte.BackColor = System.Drawing.Color.White;
      this.headerSinSoporte.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
      this.headerSinSoporte.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.headerSinSoporte.ContainerControlProcessDialogKey = true;
      this.headerSinSoporte.Dock = System.Windows.Forms.DockStyle.Top;
      this.headerSinSoporte.DragDropSupport = true;
      this.headerSinSoporte.ExpandButtonVisible = false;
      this.headerSinSoporte.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.headerSinSoporte.ForeColor = System.Drawing.Color.Black;
      this.headerSinSoporte.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5});
      this.headerSinSoporte.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.headerSinSoporte.Location = new System.Drawing.Point(1, 187);
      this.headerSinSoporte.Name = "headerSinSoporte";
      this.headerSinSoporte.Size = new System.Drawing.Size(1262, 40);
      this.headerSinSoporte.TabIndex = 42;
      this.headerSinSoporte.Visible = false;
      //
      // labelItem5
      //
      this.labelItem5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
      this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.labelItem5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
      this.labelItem5.ImageTextSpacing = 16;
      this.labelItem5.Name = "labelItem5";
      this.labelItem5.PaddingBottom = 1;
      this.labelItem5.PaddingLeft = 10;
      this.labelItem5.PaddingTop = 1;
      this.labelItem5.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
      this.labelItem5.Symbol = "\uF071";
      this.labelItem5.Text = "<b>Tiene el soporte vencido </b>para esta versión de MenusPlus. <a href=\"SIN-SOP" +
    "ORTE\">Saber más...</a>";
      //
      // wboxActualizacion
      //
      this.wboxActualizacion.BackColor = System.Drawing.Color.White;
      this.wboxActualizacion.CloseButtonTooltip = "Cerrar";
      this.wboxActualizacion.ColorScheme = DevComponents.DotNetBar.Controls.eWarningBoxColorScheme.Yellow;
      this.wboxActualizacion.Dock = System.Windows.Forms.DockStyle.Top;
      this.wboxActualizacion.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.wboxActualizacion.ForeColor = System.Drawing.Color.Black;
      this.wboxActualizacion.Image = ((System.Drawing.Image)(resources.GetObject("wboxActualizacion.Image")));
      this.wboxActualizacion.Location = new System.Drawing.Point(1, 269);
      this.wboxActualizacion.Name = "wboxActualizacion";
      this.wboxActualizacion.OptionsButtonVisible = false;
      this.wboxActualizacion.OptionsText = "Actualizar...";
    }
}
}
