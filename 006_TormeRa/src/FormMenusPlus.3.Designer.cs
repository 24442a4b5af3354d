using DevComponents.DotNetBar;

namespace TormeRa
{
    public partial class FormMenusPlus
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMenusPlus));
            this.btnIntercambios.BeginGroup = true;
            this.btnIntercambios.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnIntercambios.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnIntercambios.Name = "btnIntercambios";
            this.btnIntercambios.Symbol = "\uF0EC";
            this.btnIntercambios.SymbolSize = 18F;
            this.btnIntercambios.Text = "Intercambios de alimentos";
            // 
            // btnAyuda
            // 
            this.btnAyuda.AutoExpandOnClick = true;
            this.btnAyuda.BeginGroup = true;
            this.btnAyuda.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnAyuda.ImagePaddingVertical = 0;
            this.btnAyuda.Name = "btnAyuda";
            this.btnAyuda.ShowSubItems = false;
            this.btnAyuda.SplitButton = true;
            this.btnAyuda.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnVideos,
            this.btnManualUsuario,
            this.btnSitioWeb,
            this.btnCentroSoporte,
            this.btnContactenos2,
            this.btnActualizar,
            this.btnRegistrar,
            this.btnComprar,
            this.btnAcercaDe});
            this.superTooltip1.SetSuperTooltip(this.btnAyuda, new DevComponents.DotNetBar.SuperTooltipInfo("Ayuda", "", "Muestra las opciones de ayuda y soporte de <b>MenusPlus</b>", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnAyuda.Symbol = "59527";
            this.btnAyuda.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAyuda.SymbolSize = 15F;
            this.btnAyuda.Text = "Ayuda";
            // 
            // btnVideos
            // 
            this.btnVideos.Name = "btnVideos";
            this.btnVideos.Symbol = "\uF16A";
            this.btnVideos.Text = "Videos";
            // 
            // btnManualUsuario
            // 
            this.btnManualUsuario.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnManualUsuario.ImagePaddingHorizontal = 16;
            this.btnManualUsuario.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnManualUsuario.Name = "btnManualUsuario";
            this.btnManualUsuario.Symbol = "\uF02D";
            this.btnManualUsuario.SymbolSize = 15F;
            this.btnManualUsuario.Text = "Manual de usuario";
            // 
            // btnSitioWeb
            // 
            this.btnSitioWeb.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSitioWeb.ImagePaddingHorizontal = 16;
            this.btnSitioWeb.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnSitioWeb.Name = "btnSitioWeb";
            this.btnSitioWeb.Symbol = "\uF0AC";
            this.btnSitioWeb.SymbolSize = 15F;
            this.btnSitioWeb.Text = "Sito Web";
            // 
            // btnCentroSoporte
            // 
            this.btnCentroSoporte.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCentroSoporte.ImagePaddingHorizontal = 16;
            this.btnCentroSoporte.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnCentroSoporte.Name = "btnCentroSoporte";
            this.btnCentroSoporte.Symbol = "\uF08A";
            this.btnCentroSoporte.SymbolSize = 15F;
            this.btnCentroSoporte.Text = "Centro de soporte";
            // 
            // btnContactenos2
            // 
            this.btnContactenos2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnContactenos2.ImagePaddingHorizontal = 16;
            this.btnContactenos2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnContactenos2.Name = "btnContactenos2";
            this.btnContactenos2.Symbol = "\uF118";
            this.btnContactenos2.SymbolSize = 15F;
            this.btnContactenos2.Text = "Contáctenos";
            // 
            // btnActualizar
            // 
            this.btnActualizar.BeginGroup = true;
            this.btnActualizar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnActualizar.ImagePaddingHorizontal = 16;
            this.btnActualizar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnActualizar.Name = "btnActualizar";
            this.btnActualizar.Symbol = "\uF0ED";
            this.btnActualizar.SymbolSize = 15F;
            this.btnActualizar.Text = "Buscar actualizaciones";
            // 
            // btnRegistrar
            // 
            this.btnRegistrar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRegistrar.ImagePaddingHorizontal = 16;
            this.btnRegistrar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnRegistrar.Name = "btnRegistrar";
            this.btnRegistrar.Symbol = "\uF084";
            this.btnRegistrar.SymbolSize = 15F;
            this.btnRegistrar.Text = "Registrar";
            // 
            // btnComprar
            // 
            this.btnComprar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnComprar.ImagePaddingHorizontal = 16;
            this.btnComprar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnComprar.Name = "btnComprar";
            this.btnComprar.Symbol = "\uF07A";
            this.btnComprar.SymbolSize = 15F;
            this.btnComprar.Text = "Comprar";
            // 
            // btnAcercaDe
            // 
            this.btnAcercaDe.BeginGroup = true;
            this.btnAcercaDe.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAcercaDe.ImagePaddingHorizontal = 16;
            this.btnAcercaDe.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAcercaDe.Name = "btnAcercaDe";
            this.btnAcercaDe.Symbol = "\uF05A";
            this.btnAcercaDe.SymbolSize = 15F;
            this.btnAcercaDe.Text = "Acerca de...";
            // 
            // btnGuardar2
            // 
            this.btnGuardar2.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnGuardar2.ImagePaddingVertical = 0;
            this.btnGuardar2.Name = "btnGuardar2";
            this.btnGuardar2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnGuardar2.Symbol = "57697";
            this.btnGuardar2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnGuardar2.SymbolSize = 15F;
            this.btnGuardar2.Text = "Guardar";
            // 
            // qatUndo
            // 
            this.qatUndo.Image = ((System.Drawing.Image)(resources.GetObject("qatUndo.Image")));
            this.qatUndo.Name = "qatUndo";
            this.qatUndo.Symbol = "57702";
            this.qatUndo.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.qatUndo.Text = "Deshacer";
            // 
            // qatRedo
            // 
            this.qatRedo.Image = ((System.Drawing.Image)(resources.GetObject("qatRedo.Image")));
            this.qatRedo.Name = "qatRedo";
            this.qatRedo.Symbol = "57690";
            this.qatRedo.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.qatRedo.Text = "Rehacer";
            // 
            // btnLicencia
            // 
            this.btnLicencia.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnLicencia.ColorTable = DevComponents.DotNetBar.eButtonColor.Default;
            this.btnLicencia.ImagePaddingVertical = 0;
            this.btnLicencia.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnLicencia.Name = "btnLicencia";
            this.btnLicencia.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnLicencia.Symbol = "\uF007";
            this.btnLicencia.SymbolSize = 12F;
            this.btnLicencia.Text = "Personal - Activar más funciones";
            this.btnLicencia.Click += new System.EventHandler(this.btnLicencia_Click);
            // 
            // labelItem12
            // 
            this.labelItem12.BeginGroup = true;
            this.labelItem12.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.labelItem12.Name = "labelItem12";
            this.labelItem12.Visible = false;
            // 
            // buttonItem6
            // 
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Symbol = "\uF0D6";
            this.buttonItem6.Text = "Lista de precios";
            // 
            // panelEx2
            // 
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx2.Controls.Add(this.splitTrabajo);
            this.panelEx2.Controls.Add(this.stripGrupos);
            this.panelEx2.Controls.Add(this.metroToolbar2);
            this.panelEx2.Controls.Add(this.metroToolbar1);
            this.panelEx2.Controls.Add(this.barHerramientas);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(1, 302);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(6, 3, 6, 0);
            this.panelEx2.Size = new System.Drawing.Size(1262, 345);
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelEx2.Style.ForeColor.Color = System.Drawing.Color.Black;
            this.panelEx2.TabIndex = 57;
            this.panelEx2.Text = "panelEx2";
            // 
            // splitTrabajo
            // 
            this.splitTrabajo.BackColor = System.Drawing.Color.White;
            this.splitTrabajo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitTrabajo.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitTrabajo.ForeColor = System.Drawing.Color.Black;
            this.splitTrabajo.Location = new System.Drawing.Point(6, 151);
            this.splitTrabajo.Name = "splitTrabajo";
            // 
            // splitTrabajo.Panel1
            // 
            this.splitTrabajo.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitTrabajo.Panel1.Controls.Add(this.tcIzquierda);
            this.splitTrabajo.Panel1.ForeColor = System.Drawing.Color.Black;
            // 
            // splitTrabajo.Panel2
            // 
            this.splitTrabajo.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitTrabajo.Panel2.Controls.Add(this.splitPropiedades);
            this.splitTrabajo.Panel2.ForeColor = System.Drawing.Color.Black;
            this.splitTrabajo.Size = new System.Drawing.Size(1250, 194);
            this.splitTrabajo.SplitterDistance = 423;
            this.splitTrabajo.SplitterWidth = DiasPruebaExtendida;
            this.splitTrabajo.TabIndex = 63;
            // 
            // tcIzquierda
            // 
            this.tcIzquierda.BackColor = System.Drawing.Color.White;
            // 
            // tcIzquierda.ControlBox.CloseBox
            // 
            this.tcIzquierda.ControlBox.CloseBox.Name = "";
            this.tcIzquierda.ControlBox.CloseBox.Visible = true;
            this.tcIzquierda.ControlBox.CloseBox.Click += new System.EventHandler(this.tcIzquierda_ControlBox_CloseBox_Click);
            // 
            // tcIzquierda.ControlBox.MenuBox
            // 
            this.tcIzquierda.ControlBox.MenuBox.Name = "";
            this.tcIzquierda.ControlBox.Name = "";
            this.tcIzquierda.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tcIzquierda.ControlBox.MenuBox,
            this.tcIzquierda.ControlBox.CloseBox});
            this.tcIzquierda.Controls.Add(this.panelBuscar);
            this.tcIzquierda.Controls.Add(this.panelUtilizados2);
            this.tcIzquierda.Controls.Add(this.panelAportes);
            this.tcIzquierda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcIzquierda.ForeColor = System.Drawing.Color.Black;
            this.tcIzquierda.Location = new System.Drawing.Point(0, 0);
            this.tcIzquierda.Name = "tcIzquierda";
            this.tcIzquierda.ReorderTabsEnabled = true;
            this.tcIzquierda.SelectedTabFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.tcIzquierda.SelectedTabIndex = 1;
            this.tcIzquierda.Size = new System.Drawing.Size(423, 194);
            this.tcIzquierda.TabFont = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tcIzquierda.TabIndex = 56;
            this.tcIzquierda.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemBuscar,
            this.itemUtilizados,
            this.itemRecomendaciones});
            this.tcIzquierda.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2005Dock;
            this.tcIzquierda.Text = "superTabControl2";
            this.tcIzquierda.TabItemClose += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripTabItemCloseEventArgs>(this.tcIzquierda_TabItemClose);
            // 
            // panelBuscar
            // 
            this.panelBuscar.Controls.Add(this.controlBuscarEnProyecto);
            this.panelBuscar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBuscar.Location = new System.Drawing.Point(0, 35);
            this.panelBuscar.Name = "panelBuscar";
            this.panelBuscar.Size = new System.Drawing.Size(423, 159);
            this.panelBuscar.TabIndex = 1;
            this.panelBuscar.TabItem = this.itemBuscar;
            // 
            // controlBuscarEnProyecto
            // 
            this.controlBuscarEnProyecto.BackColor = System.Drawing.Color.White;
            this.controlBuscarEnProyecto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlBuscarEnProyecto.ForeColor = System.Drawing.Color.Black;
            this.controlBuscarEnProyecto.Location = new System.Drawing.Point(0, 0);
            this.controlBuscarEnProyecto.Margin = new System.Windows.Forms.Padding(0);
            this.controlBuscarEnProyecto.Name = "controlBuscarEnProyecto";
            this.controlBuscarEnProyecto.Size = new System.Drawing.Size(423, 159);
            this.controlBuscarEnProyecto.TabIndex = 49;
            // 
            // itemBuscar
            // 
            this.itemBuscar.AttachedControl = this.panelBuscar;
            this.itemBuscar.GlobalItem = false;
            this.itemBuscar.Name = "itemBuscar";
            this.itemBuscar.Symbol = "\uF002";
            this.itemBuscar.Text = "Buscar";
            // 
            // panelUtilizados2
            // 
            this.panelUtilizados2.Controls.Add(this.ControlEstadisticas);
            this.panelUtilizados2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUtilizados2.Location = new System.Drawing.Point(0, 35);
            this.panelUtilizados2.Name = "panelUtilizados2";
            this.panelUtilizados2.Size = new System.Drawing.Size(423, 159);
            this.panelUtilizados2.TabIndex = 0;
            this.panelUtilizados2.TabItem = this.itemUtilizados;
            // 
            // ControlEstadisticas
            // 
            this.ControlEstadisticas.BackColor = System.Drawing.Color.White;
            this.ControlEstadisticas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlEstadisticas.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ControlEstadisticas.ForeColor = System.Drawing.Color.Black;
            this.ControlEstadisticas.Location = new System.Drawing.Point(0, 0);
            this.ControlEstadisticas.Name = "ControlEstadisticas";
            this.ControlEstadisticas.Size = new System.Drawing.Size(423, 159);
            this.ControlEstadisticas.TabIndex = 1;
            // 
            // itemUtilizados
            // 
            this.itemUtilizados.AttachedControl = this.panelUtilizados2;
            this.itemUtilizados.GlobalItem = false;
            this.itemUtilizados.Name = "itemUtilizados";
            this.itemUtilizados.Symbol = "\uF161";
            this.itemUtilizados.Text = "Más utilizados";
            // 
            // panelAportes
            // 
            this.panelAportes.Controls.Add(this.controlMenuActual);
            this.panelAportes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAportes.Location = new System.Drawing.Point(0, 35);
            this.panelAportes.Name = "panelAportes";
            this.panelAportes.Size = new System.Drawing.Size(423, 159);
            this.panelAportes.TabIndex = 0;
            this.panelAportes.TabItem = this.itemRecomendaciones;
            // 
            // controlMenuActual
            // 
            this.controlMenuActual.AutoSize = true;
            this.controlMenuActual.BackColor = System.Drawing.Color.White;
            this.controlMenuActual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlMenuActual.ForeColor = System.Drawing.Color.Black;
            this.controlMenuActual.Location = new System.Drawing.Point(0, 0);
            this.controlMenuActual.Name = "controlMenuActual";
            this.controlMenuActual.Size = new System.Drawing.Size(423, 159);
            this.controlMenuActual.TabIndex = 29;
            // 
            // itemRecomendaciones
            // 
            this.itemRecomendaciones.AttachedControl = this.panelAportes;
            this.itemRecomendaciones.GlobalItem = false;
            this.itemRecomendaciones.Name = "itemRecomendaciones";
            this.itemRecomendaciones.Symbol = "\uF184";
            this.itemRecomendaciones.Text = "Aportes del menú";
            // 
            // splitPropiedades
            // 
            this.splitPropiedades.BackColor = System.Drawing.Color.White;
            this.splitPropiedades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitPropiedades.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitPropiedades.ForeColor = System.Drawing.Color.Black;
            this.splitPropiedades.Location = new System.Drawing.Point(0, 0);
            this.splitPropiedades.Name = "splitPropiedades";
            // 
            // splitPropiedades.Panel1
            // 
            this.splitPropiedades.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitPropiedades.Panel1.Controls.Add(this.Trabajo);
            this.splitPropiedades.Panel1.Controls.Add(this.panelUbicacion);
            this.splitPropiedades.Panel1.ForeColor = System.Drawing.Color.Black;
            // 
            // splitPropiedades.Panel2
            // 
            this.splitPropiedades.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.splitPropiedades.Panel2.Controls.Add(this.tcDer);
            this.splitPropiedades.Panel2.ForeColor = System.Drawing.Color.Black;
            this.splitPropiedades.Size = new System.Drawing.Size(807, 194);
            this.splitPropiedades.SplitterDistance = 501;
            this.splitPropiedades.SplitterWidth = DiasPruebaExtendida;
            this.splitPropiedades.TabIndex = 36;
            // 
            // panelUbicacion
            // 
            this.panelUbicacion.AutoSize = true;
            this.panelUbicacion.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelUbicacion.Controls.Add(this.barraSeleccion);
            this.panelUbicacion.Controls.Add(this.barVista);
            this.panelUbicacion.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelUbicacion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelUbicacion.Location = new System.Drawing.Point(0, 154);
            this.panelUbicacion.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.panelUbicacion.Name = "panelUbicacion";
            this.panelUbicacion.Padding = new System.Windows.Forms.Padding(2, 4, 2, 8);
            this.panelUbicacion.ShowFocusRectangle = true;
            this.panelUbicacion.Size = new System.Drawing.Size(501, 40);
            this.panelUbicacion.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelUbicacion.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelUbicacion.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelUbicacion.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.panelUbicacion.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelUbicacion.Style.GradientAngle = 90;
            this.panelUbicacion.TabIndex = 62;
            this.panelUbicacion.Text = "panelEx1";
            // 
            // barraSeleccion
            // 
            this.barraSeleccion.AutoSize = true;
            this.barraSeleccion.BackColor = System.Drawing.Color.White;
            this.barraSeleccion.Dock = System.Windows.Forms.DockStyle.Top;
            this.barraSeleccion.ForeColor = System.Drawing.Color.Black;
            this.barraSeleccion.Location = new System.Drawing.Point(2, 4);
            this.barraSeleccion.Name = "barraSeleccion";
            this.barraSeleccion.Padding = new System.Windows.Forms.Padding(3);
            this.barraSeleccion.Size = new System.Drawing.Size(410, 28);
            this.barraSeleccion.TabIndex = 62;
            // 
            // barVista
            // 
            this.barVista.BackColor = System.Drawing.Color.White;
            this.barVista.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.barVista.ContainerControlProcessDialogKey = true;
            this.barVista.Dock = System.Windows.Forms.DockStyle.Right;
            this.barVista.DragDropSupport = true;
            this.barVista.ExpandButtonVisible = false;
            this.barVista.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.barVista.ForeColor = System.Drawing.Color.Black;
            this.barVista.ItemSpacing = 2;
            this.barVista.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.barVista.Location = new System.Drawing.Point(412, 4);
            this.barVista.Name = "barVista";
            this.barVista.Size = new System.Drawing.Size(87, 28);
            this.barVista.TabIndex = 1;
            this.barVista.Text = "metroToolbar1";
            this.barVista.Visible = false;
            // 
            // tcDer
            // 
            this.tcDer.AutoCloseTabs = false;
            this.tcDer.BackColor = System.Drawing.Color.White;
            // 
            // tcDer.ControlBox.CloseBox
            // 
            this.tcDer.ControlBox.CloseBox.Name = "";
            this.tcDer.ControlBox.CloseBox.Visible = true;
            this.tcDer.ControlBox.CloseBox.Click += new System.EventHandler(this.btnCerrarPropiedades_Click);
            // 
            // tcDer.ControlBox.MenuBox
            // 
            this.tcDer.ControlBox.MenuBox.Name = "";
            this.tcDer.ControlBox.Name = "";
            this.tcDer.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tcDer.ControlBox.MenuBox,
            this.tcDer.ControlBox.CloseBox});
            this.tcDer.Controls.Add(this.panelInspector);
            this.tcDer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDer.ForeColor = System.Drawing.Color.Black;
            this.tcDer.Location = new System.Drawing.Point(0, 0);
            this.tcDer.Name = "tcDer";
            this.tcDer.ReorderTabsEnabled = true;
            this.tcDer.SelectedTabFont = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.tcDer.SelectedTabIndex = 0;
            this.tcDer.Size = new System.Drawing.Size(286, 194);
            this.tcDer.TabFont = new System.Drawing.Font("Segoe UI", 8.25F);
            this.tcDer.TabIndex = 53;
            this.tcDer.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemInspector});
            this.tcDer.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2005Dock;
            this.tcDer.Text = "superTabControl2";
            // 
            // panelInspector
            // 
            this.panelInspector.Controls.Add(this.ControlSeleccion);
            this.panelInspector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInspector.Location = new System.Drawing.Point(0, 37);
            this.panelInspector.Name = "panelInspector";
            this.panelInspector.Size = new System.Drawing.Size(286, 157);
            this.panelInspector.TabIndex = 1;
            this.panelInspector.TabItem = this.itemInspector;
            // 
            // ControlSeleccion
            // 
            this.ControlSeleccion.BackColor = System.Drawing.Color.White;
            this.ControlSeleccion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ControlSeleccion.ForeColor = System.Drawing.Color.Black;
            this.ControlSeleccion.Location = new System.Drawing.Point(0, 0);
            this.ControlSeleccion.Margin = new System.Windows.Forms.Padding(6);
            this.ControlSeleccion.Name = "ControlSeleccion";
            this.ControlSeleccion.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ControlSeleccion.Size = new System.Drawing.Size(286, 157);
            this.ControlSeleccion.TabIndex = 49;
            // 
            // itemInspector
            // 
            this.itemInspector.AttachedControl = this.panelInspector;
            this.itemInspector.GlobalItem = false;
            this.itemInspector.Name = "itemInspector";
            this.itemInspector.Symbol = "58409";
            this.itemInspector.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.itemInspector.Text = "Inspector";
            // 
            // stripGrupos
            // 
            this.stripGrupos.AutoCloseTabs = false;
            this.stripGrupos.AutoSelectAttachedControl = false;
            this.stripGrupos.BackColor = System.Drawing.Color.White;
            this.stripGrupos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.stripGrupos.ContainerControlProcessDialogKey = true;
            // 
            // stripGrupos.ControlBox.CloseBox
            // 
            this.stripGrupos.ControlBox.CloseBox.Name = "";
            // 
            // stripGrupos.ControlBox.MenuBox
            // 
            this.stripGrupos.ControlBox.MenuBox.Name = "";
            this.stripGrupos.ControlBox.MenuBox.ShowImages = false;
            this.stripGrupos.ControlBox.Name = "";
            this.stripGrupos.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.stripGrupos.ControlBox.MenuBox,
            this.stripGrupos.ControlBox.CloseBox});
            this.stripGrupos.Dock = System.Windows.Forms.DockStyle.Top;
            this.stripGrupos.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stripGrupos.ForeColor = System.Drawing.Color.Black;
            this.stripGrupos.Location = new System.Drawing.Point(6, 123);
            this.stripGrupos.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.stripGrupos.Name = "stripGrupos";
            this.stripGrupos.ReorderTabsEnabled = true;
            this.stripGrupos.SelectedTabFont = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stripGrupos.SelectedTabIndex = 0;
            this.stripGrupos.Size = new System.Drawing.Size(1250, 28);
            this.stripGrupos.TabCloseButtonHot = null;
            this.stripGrupos.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stripGrupos.TabIndex = 61;
            this.stripGrupos.TabLayoutType = DevComponents.DotNetBar.eSuperTabLayoutType.MultiLineFit;
            this.stripGrupos.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem1});
            this.stripGrupos.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.Flat;
            this.stripGrupos.Text = "superTabStrip1";
            this.stripGrupos.TextAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.stripGrupos.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.stripGrupos_SelectedTabChanged);
            // 
            // superTabItem1
            // 
            this.superTabItem1.GlobalItem = false;
            this.superTabItem1.Name = "superTabItem1";
            this.superTabItem1.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Blue;
            this.superTabItem1.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.superTabItem1.SymbolSize = 15F;
            this.superTabItem1.Text = "General";
            // 
            // metroToolbar2
            // 
            this.metroToolbar2.BackColor = System.Drawing.Color.White;
            this.metroToolbar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar2.ContainerControlProcessDialogKey = true;
            this.metroToolbar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar2.DragDropSupport = true;
            this.metroToolbar2.ExpandButtonVisible = false;
            this.metroToolbar2.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar2.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAgregar,
            this.qatCortar2,
            this.qatCopiar2,
            this.qatPegar2,
            this.btnPortapapeles,
            this.qatModificar1,
            this.btnCambiarAlimento1,
            this.btnPersonalizar,
            this.qatBorrar2,
            this.qatExpandir1,
            this.qatContraer1,
            this.qatSubir1,
            this.qatBajar1,
            this.qatIzquierda1,
            this.qatDerecha1,
            this.btnMoverElemento,
            this.btnAgregarColumnas2,
            this.cboxCompararGrupos,
            this.comboCiclos,
            this.btnPropiedades,
            this.btnCopiarPesoGrupo2});
            this.metroToolbar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroToolbar2.Location = new System.Drawing.Point(6, 90);
            this.metroToolbar2.Name = "metroToolbar2";
            this.metroToolbar2.Size = new System.Drawing.Size(1250, 33);
            this.metroToolbar2.TabIndex = 67;
            this.metroToolbar2.Text = "metroToolbar2";
            // 
            // btnAgregar
            // 
            this.btnAgregar.AutoExpandOnClick = true;
            this.btnAgregar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnAgregar.ShowSubItems = false;
            this.btnAgregar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblHistoriaNutricional,
            this.containerHistoriaNutricional,
            this.labelItem11,
            this.itemContainer5,
            this.btnMenu3,
            this.btnPreparacion,
            this.btnAlimento,
            this.btnSemana3,
            this.btnMenuPatron,
            this.btnContenedor3,
            this.btnAnotacion3});
            this.superTooltip1.SetSuperTooltip(this.btnAgregar, new DevComponents.DotNetBar.SuperTooltipInfo("Agregar elemento", "", "Opciones para agregar elementos al proyecto.\r\n\r\nSirve para agregar elementos como menús, preparaciones, alimentos, semanas, minutas patrón, contenedores, anotaciones, entre" +
                    " otros.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnAgregar.Symbol = "57390";
            this.btnAgregar.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAgregar.Text = "Agregar";
            // 
            // lblHistoriaNutricional
            // 
            this.lblHistoriaNutricional.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblHistoriaNutricional.BeginGroup = true;
            this.lblHistoriaNutricional.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblHistoriaNutricional.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblHistoriaNutricional.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHistoriaNutricional.FontBold = true;
            this.lblHistoriaNutricional.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblHistoriaNutricional.Name = "lblHistoriaNutricional";
            this.lblHistoriaNutricional.PaddingBottom = 1;
            this.lblHistoriaNutricional.PaddingTop = 1;
            this.lblHistoriaNutricional.SingleLineColor = System.Drawing.Color.DarkGray;
            this.lblHistoriaNutricional.Text = "Historia nutricional";
            // 
            // containerHistoriaNutricional
            // 
            this.containerHistoriaNutricional.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerHistoriaNutricional.Name = "containerHistoriaNutricional";
            this.containerHistoriaNutricional.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPersona2,
            this.btnVisita,
            this.btnMenuPlan2,
            this.btnMenuIngesta2});
            this.containerHistoriaNutricional.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerHistoriaNutricional.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnPersona2
            // 
            this.btnPersona2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPersona2.ImagePaddingVertical = 12;
            this.btnPersona2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnPersona2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPersona2.Name = "btnPersona2";
            this.btnPersona2.Text = "Persona";
            // 
            // btnVisita
            // 
            this.btnVisita.AutoExpandOnClick = true;
            this.btnVisita.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnVisita.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnVisita.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnVisita.Name = "btnVisita";
            this.btnVisita.SplitButton = true;
            this.btnVisita.Text = "Visita";
            // 
            // btnMenuPlan2
            // 
            this.btnMenuPlan2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuPlan2.Enabled = false;
            this.btnMenuPlan2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMenuPlan2.Name = "btnMenuPlan2";
            this.btnMenuPlan2.Text = "Menú Plan";
            // 
            // btnMenuIngesta2
            // 
            this.btnMenuIngesta2.BeginGroup = true;
            this.btnMenuIngesta2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuIngesta2.Enabled = false;
            this.btnMenuIngesta2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMenuIngesta2.Name = "btnMenuIngesta2";
            this.btnMenuIngesta2.Text = "Menú Ingesta";
            // 
            // labelItem11
            // 
            this.labelItem11.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem11.BeginGroup = true;
            this.labelItem11.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem11.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem11.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem11.FontBold = true;
            this.labelItem11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem11.Name = "labelItem11";
            this.labelItem11.PaddingBottom = 1;
            this.labelItem11.PaddingTop = 1;
            this.labelItem11.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem11.Text = "Análisis nutricional";
            this.labelItem11.Visible = false;
            // 
            // itemContainer5
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.BackgroundStyle.PaddingBottom = 8;
            this.itemContainer5.BackgroundStyle.PaddingLeft = 8;
            this.itemContainer5.BackgroundStyle.PaddingRight = 8;
            this.itemContainer5.BackgroundStyle.PaddingTop = 8;
            this.itemContainer5.EqualItemSize = true;
            this.itemContainer5.FixedSize = new System.Drawing.Size(240, 0);
            this.itemContainer5.ItemSpacing = 4;
            this.itemContainer5.MultiLine = true;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnMenu3
            // 
            this.btnMenu3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenu3.ImagePaddingHorizontal = 16;
            this.btnMenu3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnMenu3.Name = "btnMenu3";
            this.btnMenu3.Text = "Menú";
            // 
            // btnPreparacion
            // 
            this.btnPreparacion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPreparacion.ImagePaddingHorizontal = 16;
            this.btnPreparacion.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPreparacion.Name = "btnPreparacion";
            this.btnPreparacion.SymbolSize = 12F;
            this.btnPreparacion.Text = "Preparación";
            // 
            // btnAlimento
            // 
            this.btnAlimento.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAlimento.ImagePaddingHorizontal = 16;
            this.btnAlimento.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAlimento.Name = "btnAlimento";
            this.btnAlimento.SymbolSize = 12F;
            this.btnAlimento.Text = "Alimento";
            // 
            // btnSemana3
            // 
            this.btnSemana3.BeginGroup = true;
            this.btnSemana3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSemana3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnSemana3.Name = "btnSemana3";
            this.btnSemana3.Text = "Semana";
            // 
            // btnMenuPatron
            // 
            this.btnMenuPatron.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuPatron.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnMenuPatron.Name = "btnMenuPatron";
            this.btnMenuPatron.Text = "Minuta Patrón";
            // 
            // btnContenedor3
            // 
            this.btnContenedor3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnContenedor3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnContenedor3.Name = "btnContenedor3";
            this.btnContenedor3.Text = "Contenedor";
            // 
            // btnAnotacion3
            // 
            this.btnAnotacion3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAnotacion3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAnotacion3.Name = "btnAnotacion3";
            this.btnAnotacion3.Text = "\r\nAnotación";
            // 
            // qatCortar2
            // 
            this.qatCortar2.BeginGroup = true;
            this.qatCortar2.Name = "qatCortar2";
            this.qatCortar2.Text = "X";
            // 
            // qatCopiar2
            // 
            this.qatCopiar2.Name = "qatCopiar2";
            this.qatCopiar2.Text = "C";
            // 
            // qatPegar2
            // 
            this.qatPegar2.Name = "qatPegar2";
            this.qatPegar2.Text = "P";
            // 
            // btnPortapapeles
            // 
            this.btnPortapapeles.AutoExpandOnClick = true;
            this.btnPortapapeles.Name = "btnPortapapeles";
            this.btnPortapapeles.ShowSubItems = false;
            this.btnPortapapeles.SplitButton = true;
            this.superTooltip1.SetSuperTooltip(this.btnPortapapeles, new DevComponents.DotNetBar.SuperTooltipInfo("Portapapeles", "", "Permite copiar, cortar y pegar elementos", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnPortapapeles.Symbol = "57679";
            this.btnPortapapeles.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnPortapapeles.SymbolSize = 16F;
            this.btnPortapapeles.Text = "Portapapeles";
            this.btnPortapapeles.Visible = false;
            // 
            // qatModificar1
            // 
            this.qatModificar1.Name = "qatModificar1";
            this.qatModificar1.Text = "M";
            // 
            // btnCambiarAlimento1
            // 
            this.btnCambiarAlimento1.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnCambiarAlimento1.Name = "btnCambiarAlimento1";
            this.btnCambiarAlimento1.Text = "CA";
            // 
            // btnPersonalizar
            // 
            this.btnPersonalizar.ImagePaddingHorizontal = 16;
            this.btnPersonalizar.Name = "btnPersonalizar";
            this.btnPersonalizar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPersonalizar2,
            this.labelItem15,
            this.btnActulaizarAlimentoPersonalizado,
            this.btnRecargarAlimentoPersonalizado,
            this.labelItem28,
            this.btnActualizarPreparacion,
            this.btnRecargarPreparacion});
            this.btnPersonalizar.Text = "P";
            // 
            // btnPersonalizar2
            // 
            this.btnPersonalizar2.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnPersonalizar2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPersonalizar2.Name = "btnPersonalizar2";
            this.btnPersonalizar2.Text = "Personalizar";
            // 
            // labelItem15
            // 
            this.labelItem15.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem15.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem15.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem15.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem15.FontBold = true;
            this.labelItem15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem15.Name = "labelItem15";
            this.labelItem15.PaddingBottom = 1;
            this.labelItem15.PaddingTop = 1;
            this.labelItem15.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem15.Text = "  Alimentos personalizados";
            // 
            // btnActulaizarAlimentoPersonalizado
            // 
            this.btnActulaizarAlimentoPersonalizado.Name = "btnActulaizarAlimentoPersonalizado";
            this.btnActulaizarAlimentoPersonalizado.Text = "Actualizar alimento";
            // 
            // btnRecargarAlimentoPersonalizado
            // 
            this.btnRecargarAlimentoPersonalizado.Name = "btnRecargarAlimentoPersonalizado";
            this.btnRecargarAlimentoPersonalizado.Text = "Recargar método de cocción";
            // 
            // labelItem28
            // 
            this.labelItem28.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem28.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem28.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem28.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem28.FontBold = true;
            this.labelItem28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem28.Name = "labelItem28";
            this.labelItem28.PaddingBottom = 1;
            this.labelItem28.PaddingTop = 1;
            this.labelItem28.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem28.Text = "  Preparaciones personalizadas";
            // 
            // btnActualizarPreparacion
            // 
            this.btnActualizarPreparacion.Name = "btnActualizarPreparacion";
            this.btnActualizarPreparacion.Text = "Actualizar preparación";
            // 
            // btnRecargarPreparacion
            // 
            this.btnRecargarPreparacion.Name = "btnRecargarPreparacion";
            this.btnRecargarPreparacion.Text = "Recargar preparación";
            // 
            // qatBorrar2
            // 
            this.qatBorrar2.Name = "qatBorrar2";
            this.qatBorrar2.Text = "B";
            // 
            // qatExpandir1
            // 
            this.qatExpandir1.BeginGroup = true;
            this.qatExpandir1.ImagePaddingHorizontal = 4;
            this.qatExpandir1.Name = "qatExpandir1";
            this.qatExpandir1.Text = "E";
            // 
            // qatContraer1
            // 
            this.qatContraer1.ImagePaddingHorizontal = 4;
            this.qatContraer1.Name = "qatContraer1";
            this.qatContraer1.Text = "C";
            // 
            // qatSubir1
            // 
            this.qatSubir1.BeginGroup = true;
            this.qatSubir1.ImagePaddingHorizontal = 4;
            this.qatSubir1.Name = "qatSubir1";
            this.qatSubir1.Text = "S";
            // 
            // qatBajar1
            // 
            this.qatBajar1.AutoCollapseOnClick = false;
            this.qatBajar1.ImagePaddingHorizontal = 4;
            this.qatBajar1.Name = "qatBajar1";
            this.qatBajar1.Text = "B";
            // 
            // qatIzquierda1
            // 
            this.qatIzquierda1.AutoCollapseOnClick = false;
            this.qatIzquierda1.ImagePaddingHorizontal = 4;
            this.qatIzquierda1.Name = "qatIzquierda1";
            this.qatIzquierda1.Text = "I";
            // 
            // qatDerecha1
            // 
            this.qatDerecha1.AutoCollapseOnClick = false;
            this.qatDerecha1.ImagePaddingHorizontal = 4;
            this.qatDerecha1.Name = "qatDerecha1";
            this.qatDerecha1.Text = "D";
            // 
            // btnMoverElemento
            // 
            this.btnMoverElemento.AutoExpandOnClick = true;
            this.btnMoverElemento.Name = "btnMoverElemento";
            this.btnMoverElemento.ShowSubItems = false;
            this.btnMoverElemento.SplitButton = true;
            this.superTooltip1.SetSuperTooltip(this.btnMoverElemento, new DevComponents.DotNetBar.SuperTooltipInfo("Mover elemento", "", "Muestra las opciones para mover el elemento seleccionado", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnMoverElemento.Symbol = "58835";
            this.btnMoverElemento.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnMoverElemento.SymbolSize = 16F;
            this.btnMoverElemento.Text = "Mover elemento";
            this.btnMoverElemento.Visible = false;
            // 
            // btnAgregarColumnas2
            // 
            this.btnAgregarColumnas2.AutoExpandOnClick = true;
            this.btnAgregarColumnas2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregarColumnas2.ForeColor = System.Drawing.Color.Black;
            this.btnAgregarColumnas2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnAgregarColumnas2.Name = "btnAgregarColumnas2";
            this.btnAgregarColumnas2.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.BottomLeft;
            this.btnAgregarColumnas2.ShowSubItems = false;
            this.btnAgregarColumnas2.SplitButton = true;
            this.btnAgregarColumnas2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkPesoBruto2,
            this.chkPesoCocido2,
            this.chkCantidad2,
            this.chkFrecuencia2,
            this.chkDescripcion2,
            this.chkCosto2,
            this.chkFuente2,
            this.chkNombreconFuente2,
            this.chkParteComestible,
            this.chkPorcentajeObjetivo2,
            this.labelItem17,
            this.chkPorcion2});
            this.superTooltip1.SetSuperTooltip(this.btnAgregarColumnas2, new DevComponents.DotNetBar.SuperTooltipInfo("Más columnas", "", "Muestra más columnas para la vista de detalles  y los reportes de análisis nutricional", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnAgregarColumnas2.Symbol = "58422";
            this.btnAgregarColumnas2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAgregarColumnas2.Text = "Más columnas";
            // 
            // chkPesoBruto2
            // 
            this.chkPesoBruto2.Name = "chkPesoBruto2";
            this.chkPesoBruto2.Text = "Peso Bruto";
            // 
            // chkPesoCocido2
            // 
            this.chkPesoCocido2.Name = "chkPesoCocido2";
            this.chkPesoCocido2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem13});
            this.chkPesoCocido2.Text = "Peso Cocido";
            // 
            // checkBoxItem13
            // 
            this.checkBoxItem13.AutoCollapseOnClick = false;
            this.checkBoxItem13.Name = "checkBoxItem13";
            this.checkBoxItem13.Text = "Porción Servida";
            // 
            // chkCantidad2
            // 
            this.chkCantidad2.Name = "chkCantidad2";
            this.chkCantidad2.Text = "Cantidad";
            // 
            // chkFrecuencia2
            // 
            this.chkFrecuencia2.Name = "chkFrecuencia2";
            this.chkFrecuencia2.Text = "Frecuencia";
            // 
            // chkDescripcion2
            // 
            this.chkDescripcion2.Name = "chkDescripcion2";
            this.chkDescripcion2.Text = "Descripción";
            // 
            // chkCosto2
            // 
            this.chkCosto2.BeginGroup = true;
            this.chkCosto2.Name = "chkCosto2";
            this.chkCosto2.Text = "Costo";
            // 
            // chkFuente2
            // 
            this.chkFuente2.Name = "chkFuente2";
            this.chkFuente2.Text = "Tabla de alimentos";
            // 
            // chkNombreconFuente2
            // 
            this.chkNombreconFuente2.Name = "chkNombreconFuente2";
            this.chkNombreconFuente2.Text = "Nombre con tabla ";
            // 
            // chkParteComestible
            // 
            this.chkParteComestible.Name = "chkParteComestible";
            this.chkParteComestible.Text = "Parte comestible (PC)";
            // 
            // chkPorcentajeObjetivo2
            // 
            this.chkPorcentajeObjetivo2.Name = "chkPorcentajeObjetivo2";
            this.chkPorcentajeObjetivo2.Text = "% recomendación";
            // 
            // labelItem17
            // 
            this.labelItem17.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem17.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem17.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem17.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem17.FontBold = true;
            this.labelItem17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem17.Name = "labelItem17";
            this.labelItem17.PaddingBottom = 1;
            this.labelItem17.PaddingTop = 1;
            this.labelItem17.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem17.Text = "  Reportes";
            // 
            // chkPorcion2
            // 
            this.chkPorcion2.Name = "chkPorcion2";
            this.chkPorcion2.Text = "Porción Servida";
            // 
            // cboxCompararGrupos
            // 
            this.cboxCompararGrupos.AlwaysShowCaption = true;
            this.cboxCompararGrupos.BeginGroup = true;
            this.cboxCompararGrupos.Caption = "Columnas por grupo";
            this.cboxCompararGrupos.ComboWidth = 150;
            this.cboxCompararGrupos.DropDownHeight = 106;
            this.cboxCompararGrupos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.cboxCompararGrupos.ItemHeight = 21;
            this.cboxCompararGrupos.Name = "cboxCompararGrupos";
            this.superTooltip1.SetSuperTooltip(this.cboxCompararGrupos, new DevComponents.DotNetBar.SuperTooltipInfo("Columnas por grupo", "", "En la vista de diseño de grupos permite seleccionar con que propiedad se van a editar" +
                    " los alimentos de cada grupo.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // comboCiclos
            // 
            this.comboCiclos.AlwaysShowCaption = true;
            this.comboCiclos.BeginGroup = true;
            this.comboCiclos.Caption = "Semana   ";
            this.comboCiclos.ComboWidth = 100;
            this.comboCiclos.DropDownHeight = 106;
            this.comboCiclos.Enabled = false;
            this.comboCiclos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.comboCiclos.ItemHeight = 21;
            this.comboCiclos.Name = "comboCiclos";
            this.superTooltip1.SetSuperTooltip(this.comboCiclos, new DevComponents.DotNetBar.SuperTooltipInfo("Filtrar menús por semana ", "", "En la visto de ciclo permite seleccionar los menús de  semana en el área de trabaj" +
                    "o.  Con la opción \"Todas\"  no se filtran los menús.", null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // btnPropiedades
            // 
            this.btnPropiedades.BeginGroup = true;
            this.btnPropiedades.Checked = true;
            this.btnPropiedades.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnPropiedades.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnPropiedades.Name = "btnPropiedades";
            this.btnPropiedades.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnPropiedades.Symbol = "58409";
            this.btnPropiedades.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnPropiedades.Text = "Inspector";
        }
    }
}
