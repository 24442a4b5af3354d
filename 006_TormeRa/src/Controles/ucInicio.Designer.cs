namespace TormeRa.Controles
{
    partial class ucInicio
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInicio));
            this.metroTilePanel1 = new DevComponents.DotNetBar.Metro.MetroTilePanel();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.tileActualizar = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileLicencia = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileComprarCyteTro = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileProxy = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.containerAyuda = new DevComponents.DotNetBar.ItemContainer();
            this.tileVideos = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileManual = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileCentroSoporte = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileSitioWeb = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileContactenos = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.metroTileItem1 = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroTileItem2 = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroTileItem3 = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroTileItem4 = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroTileItem6 = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroTileItem7 = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroTileItem5 = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.metroTileItem8 = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.containerProyecto = new DevComponents.DotNetBar.ItemContainer();
            this.tileNuevoProyecto = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileAbrir = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileImportar = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.tileRestaurar = new DevComponents.DotNetBar.Metro.MetroTileItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelRecientes = new DevComponents.DotNetBar.ItemPanel();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.metroToolbar2 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnAbrir = new DevComponents.DotNetBar.ButtonItem();
            this.metroToolbar1 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.btnNuevoProyecto = new DevComponents.DotNetBar.ButtonItem();
            this.panelNuevo = new DevComponents.DotNetBar.ItemPanel();
            this.btnMenuSinComidas = new DevComponents.DotNetBar.ButtonItem();
            this.btnMenusComidas = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem72 = new DevComponents.DotNetBar.ButtonItem();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.metroToolbar3 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.lblMensaje = new DevComponents.DotNetBar.LabelItem();
            this.metroToolbar4 = new DevComponents.DotNetBar.Metro.MetroToolbar();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroTilePanel1
            // 
            this.metroTilePanel1.BackgroundStyle.Class = "MetroTilePanel";
            this.metroTilePanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTilePanel1.ContainerControlProcessDialogKey = true;
            this.metroTilePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.metroTilePanel1.DragDropSupport = true;
            this.metroTilePanel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroTilePanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.containerAyuda,
            this.itemContainer1,
            this.containerProyecto});
            this.metroTilePanel1.ItemSpacing = 8;
            this.metroTilePanel1.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.metroTilePanel1.Location = new System.Drawing.Point(11, 23);
            this.metroTilePanel1.MultiLine = true;
            this.metroTilePanel1.Name = "metroTilePanel1";
            this.metroTilePanel1.ReserveLeftSpace = false;
            this.metroTilePanel1.Size = new System.Drawing.Size(431, 613);
            this.metroTilePanel1.TabIndex = 38;
            this.metroTilePanel1.Text = "metroTilePanel1";
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.MultiLine = true;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tileActualizar,
            this.tileLicencia,
            this.tileComprarCyteTro,
            this.tileProxy});
            this.itemContainer2.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.itemContainer2.TitleText = "Herramientas";
            // 
            // tileActualizar
            // 
            this.tileActualizar.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.tileActualizar.Name = "tileActualizar";
            this.tileActualizar.Symbol = "\uf0ed";
            this.tileActualizar.SymbolColor = System.Drawing.Color.Empty;
            this.tileActualizar.Text = "Buscar actualización";
            this.tileActualizar.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.RedOrange;
            this.tileActualizar.TileSize = new System.Drawing.Size(120, 74);
            this.tileActualizar.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileActualizar.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.tileActualizar.TileStyle.WordWrap = true;
            this.tileActualizar.Click += new System.EventHandler(this.tileActualizar_Click);
            // 
            // tileLicencia
            // 
            this.tileLicencia.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.tileLicencia.Name = "tileLicencia";
            this.tileLicencia.Symbol = "\uf09c";
            this.tileLicencia.SymbolColor = System.Drawing.Color.Empty;
            this.tileLicencia.Text = "Activar CyteTro";
            this.tileLicencia.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Maroon;
            this.tileLicencia.TileSize = new System.Drawing.Size(120, 74);
            this.tileLicencia.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileLicencia.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.tileLicencia.TileStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.tileLicencia.TileStyle.WordWrap = true;
            this.tileLicencia.Click += new System.EventHandler(this.tileLicencia_Click);
            // 
            // tileComprarCyteTro
            // 
            this.tileComprarCyteTro.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.tileComprarCyteTro.Name = "tileComprarCyteTro";
            this.tileComprarCyteTro.Symbol = "\uf07a";
            this.tileComprarCyteTro.SymbolColor = System.Drawing.Color.Empty;
            this.tileComprarCyteTro.Text = "Comprar CyteTro";
            this.tileComprarCyteTro.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Yellow;
            this.tileComprarCyteTro.TileSize = new System.Drawing.Size(120, 74);
            this.tileComprarCyteTro.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileComprarCyteTro.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.tileComprarCyteTro.TileStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.tileComprarCyteTro.TileStyle.WordWrap = true;
            this.tileComprarCyteTro.Click += new System.EventHandler(this.tileComprarCyteTro_Click);
            // 
            // tileProxy
            // 
            this.tileProxy.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.tileProxy.Name = "tileProxy";
            this.tileProxy.Symbol = "\uf09e";
            this.tileProxy.SymbolColor = System.Drawing.Color.Empty;
            this.tileProxy.Text = "Configurar conexión a Internet";
            this.tileProxy.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Orange;
            this.tileProxy.TileSize = new System.Drawing.Size(120, 74);
            this.tileProxy.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileProxy.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.tileProxy.TileStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.tileProxy.TileStyle.WordWrap = true;
            this.tileProxy.Visible = false;
            this.tileProxy.Click += new System.EventHandler(this.tileProxy_Click);
            // 
            // containerAyuda
            // 
            this.containerAyuda.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerAyuda.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.containerAyuda.MultiLine = true;
            this.containerAyuda.Name = "containerAyuda";
            this.containerAyuda.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tileVideos,
            this.tileManual,
            this.tileCentroSoporte,
            this.tileSitioWeb,
            this.tileContactenos});
            this.containerAyuda.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerAyuda.TitleStyle.Class = "MetroTileGroupTitle";
            this.containerAyuda.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerAyuda.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.containerAyuda.TitleText = "Ayuda";
            // 
            // tileVideos
            // 
            this.tileVideos.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.tileVideos.Name = "tileVideos";
            this.tileVideos.Symbol = "\uf16a";
            this.tileVideos.SymbolColor = System.Drawing.Color.Empty;
            this.tileVideos.Text = "Videos";
            this.tileVideos.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.RedViolet;
            this.tileVideos.TileSize = new System.Drawing.Size(120, 60);
            this.tileVideos.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileVideos.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.tileVideos.TileStyle.WordWrap = true;
            this.tileVideos.TitleTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.tileVideos.Click += new System.EventHandler(this.tileVideos_Click);
            // 
            // tileManual
            // 
            this.tileManual.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.tileManual.Name = "tileManual";
            this.tileManual.Symbol = "\uf02d";
            this.tileManual.SymbolColor = System.Drawing.Color.Empty;
            this.tileManual.Text = "Manual de usuario";
            this.tileManual.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Teal;
            this.tileManual.TileSize = new System.Drawing.Size(120, 74);
            this.tileManual.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileManual.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.tileManual.Click += new System.EventHandler(this.tileManual_Click);
            // 
            // tileCentroSoporte
            // 
            this.tileCentroSoporte.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.tileCentroSoporte.Name = "tileCentroSoporte";
            this.tileCentroSoporte.Symbol = "\uf128";
            this.tileCentroSoporte.SymbolColor = System.Drawing.Color.Empty;
            this.tileCentroSoporte.Text = "Centro de soporte";
            this.tileCentroSoporte.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Default;
            this.tileCentroSoporte.TileSize = new System.Drawing.Size(120, 74);
            this.tileCentroSoporte.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileCentroSoporte.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.tileCentroSoporte.Click += new System.EventHandler(this.tileCentroSoporte_Click);
            // 
            // tileSitioWeb
            // 
            this.tileSitioWeb.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.tileSitioWeb.Name = "tileSitioWeb";
            this.tileSitioWeb.Symbol = "\uf0ac";
            this.tileSitioWeb.SymbolColor = System.Drawing.Color.Empty;
            this.tileSitioWeb.Text = "Sito Web";
            this.tileSitioWeb.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Default;
            this.tileSitioWeb.TileSize = new System.Drawing.Size(120, 60);
            this.tileSitioWeb.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileSitioWeb.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.tileSitioWeb.Click += new System.EventHandler(this.titleSitioWeb_Click);
            // 
            // tileContactenos
            // 
            this.tileContactenos.ImageTextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.tileContactenos.Name = "tileContactenos";
            this.tileContactenos.Symbol = "\uf1d8";
            this.tileContactenos.SymbolColor = System.Drawing.Color.Empty;
            this.tileContactenos.Text = "Contactar";
            this.tileContactenos.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Azure;
            this.tileContactenos.TileSize = new System.Drawing.Size(120, 60);
            this.tileContactenos.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileContactenos.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.tileContactenos.Click += new System.EventHandler(this.tileContactenos_Click);
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.MultiLine = true;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.metroTileItem1,
            this.metroTileItem2,
            this.metroTileItem3,
            this.metroTileItem4,
            this.metroTileItem6,
            this.metroTileItem7,
            this.metroTileItem5,
            this.metroTileItem8});
            this.itemContainer1.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemContainer1.TitleText = "Tutoriales";
            // 
            // metroTileItem1
            // 
            this.metroTileItem1.ImageTextAlignment = System.Drawing.ContentAlignment.TopRight;
            this.metroTileItem1.Name = "metroTileItem1";
            this.metroTileItem1.SymbolColor = System.Drawing.Color.Empty;
            this.metroTileItem1.Tag = "1";
            this.metroTileItem1.Text = "Crear un nuevo proyecto";
            this.metroTileItem1.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Gray;
            this.metroTileItem1.TileSize = new System.Drawing.Size(120, 50);
            this.metroTileItem1.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTileItem1.TileStyle.WordWrap = true;
            this.metroTileItem1.Click += new System.EventHandler(this.OnTutorialClic);
            // 
            // metroTileItem2
            // 
            this.metroTileItem2.Name = "metroTileItem2";
            this.metroTileItem2.SymbolColor = System.Drawing.Color.Empty;
            this.metroTileItem2.Tag = "2";
            this.metroTileItem2.Text = "Agregar un nuevo menú";
            this.metroTileItem2.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Gray;
            this.metroTileItem2.TileSize = new System.Drawing.Size(120, 50);
            this.metroTileItem2.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTileItem2.Click += new System.EventHandler(this.OnTutorialClic);
            // 
            // metroTileItem3
            // 
            this.metroTileItem3.Name = "metroTileItem3";
            this.metroTileItem3.SymbolColor = System.Drawing.Color.Empty;
            this.metroTileItem3.Tag = "3";
            this.metroTileItem3.Text = "Agregar una preparación";
            this.metroTileItem3.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Gray;
            this.metroTileItem3.TileSize = new System.Drawing.Size(120, 50);
            this.metroTileItem3.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTileItem3.Click += new System.EventHandler(this.OnTutorialClic);
            // 
            // metroTileItem4
            // 
            this.metroTileItem4.Name = "metroTileItem4";
            this.metroTileItem4.SymbolColor = System.Drawing.Color.Empty;
            this.metroTileItem4.Tag = "4";
            this.metroTileItem4.Text = "Agregar un alimento";
            this.metroTileItem4.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Gray;
            this.metroTileItem4.TileSize = new System.Drawing.Size(120, 50);
            this.metroTileItem4.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTileItem4.Click += new System.EventHandler(this.OnTutorialClic);
            // 
            // metroTileItem6
            // 
            this.metroTileItem6.Name = "metroTileItem6";
            this.metroTileItem6.SymbolColor = System.Drawing.Color.Empty;
            this.metroTileItem6.Tag = "6";
            this.metroTileItem6.Text = "Importar menús";
            this.metroTileItem6.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Gray;
            this.metroTileItem6.TileSize = new System.Drawing.Size(120, 50);
            this.metroTileItem6.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTileItem6.Click += new System.EventHandler(this.OnTutorialClic);
            // 
            // metroTileItem7
            // 
            this.metroTileItem7.Name = "metroTileItem7";
            this.metroTileItem7.SymbolColor = System.Drawing.Color.Empty;
            this.metroTileItem7.Tag = "7";
            this.metroTileItem7.Text = "Generar reportes";
            this.metroTileItem7.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Gray;
            this.metroTileItem7.TileSize = new System.Drawing.Size(120, 50);
            this.metroTileItem7.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTileItem7.Click += new System.EventHandler(this.OnTutorialClic);
            // 
            // metroTileItem5
            // 
            this.metroTileItem5.Name = "metroTileItem5";
            this.metroTileItem5.SymbolColor = System.Drawing.Color.Empty;
            this.metroTileItem5.Tag = "5";
            this.metroTileItem5.Text = "Asignar recomendaciones";
            this.metroTileItem5.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Gray;
            this.metroTileItem5.TileSize = new System.Drawing.Size(120, 50);
            this.metroTileItem5.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTileItem5.Click += new System.EventHandler(this.OnTutorialClic);
            // 
            // metroTileItem8
            // 
            this.metroTileItem8.Name = "metroTileItem8";
            this.metroTileItem8.SymbolColor = System.Drawing.Color.Empty;
            this.metroTileItem8.Tag = "8";
            this.metroTileItem8.Text = "Activar MenúsPlus";
            this.metroTileItem8.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Gray;
            this.metroTileItem8.TileSize = new System.Drawing.Size(120, 50);
            this.metroTileItem8.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroTileItem8.Click += new System.EventHandler(this.OnTutorialClic);
            // 
            // containerProyecto
            // 
            this.containerProyecto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerProyecto.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.containerProyecto.MultiLine = true;
            this.containerProyecto.Name = "containerProyecto";
            this.containerProyecto.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tileNuevoProyecto,
            this.tileAbrir,
            this.tileImportar,
            this.tileRestaurar});
            this.containerProyecto.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerProyecto.TitleStyle.Class = "MetroTileGroupTitle";
            this.containerProyecto.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerProyecto.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.containerProyecto.TitleText = "Proyecto";
            this.containerProyecto.Visible = false;
            // 
            // tileNuevoProyecto
            // 
            this.tileNuevoProyecto.Name = "tileNuevoProyecto";
            this.tileNuevoProyecto.Symbol = "\uf016";
            this.tileNuevoProyecto.SymbolColor = System.Drawing.Color.Empty;
            this.tileNuevoProyecto.Text = "<font size=\"+4\">Nuevo</font>";
            this.tileNuevoProyecto.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Azure;
            this.tileNuevoProyecto.TileSize = new System.Drawing.Size(100, 40);
            this.tileNuevoProyecto.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileNuevoProyecto.TileStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.tileNuevoProyecto.TileStyle.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Far;
            this.tileNuevoProyecto.TileStyle.UseMnemonic = true;
            this.tileNuevoProyecto.TileStyle.WordWrap = true;
            this.tileNuevoProyecto.Click += new System.EventHandler(this.tileNuevoProyecto_Click);
            // 
            // tileAbrir
            // 
            this.tileAbrir.Name = "tileAbrir";
            this.tileAbrir.Symbol = "\uf07c";
            this.tileAbrir.SymbolColor = System.Drawing.Color.Empty;
            this.tileAbrir.Text = "<font size=\"+4\">Abrir</font>";
            this.tileAbrir.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Blue;
            this.tileAbrir.TileSize = new System.Drawing.Size(100, 40);
            this.tileAbrir.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileAbrir.Click += new System.EventHandler(this.tileAbrir_Click);
            // 
            // tileImportar
            // 
            this.tileImportar.BeginGroup = true;
            this.tileImportar.Name = "tileImportar";
            this.tileImportar.Symbol = "\uf019";
            this.tileImportar.SymbolColor = System.Drawing.Color.Empty;
            this.tileImportar.Text = "<font size=\"+4\">Importar Excel</font>";
            this.tileImportar.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.DarkOlive;
            this.tileImportar.TileSize = new System.Drawing.Size(100, 60);
            this.tileImportar.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileImportar.Click += new System.EventHandler(this.tileImportar_Click);
            // 
            // tileRestaurar
            // 
            this.tileRestaurar.Name = "tileRestaurar";
            this.tileRestaurar.Symbol = "59571";
            this.tileRestaurar.SymbolColor = System.Drawing.Color.Empty;
            this.tileRestaurar.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.tileRestaurar.Text = "<font size=\"+4\">Restaurar</font>";
            this.tileRestaurar.TileColor = DevComponents.DotNetBar.Metro.eMetroTileColor.Teal;
            this.tileRestaurar.TileSize = new System.Drawing.Size(110, 45);
            this.tileRestaurar.TileStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tileRestaurar.Visible = false;
            this.tileRestaurar.Click += new System.EventHandler(this.tileRestaurar_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(16, 16);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 32, 3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel1.Controls.Add(this.panelRecientes);
            this.splitContainer1.Panel1.Controls.Add(this.metroToolbar4);
            this.splitContainer1.Panel1.Controls.Add(this.labelX3);
            this.splitContainer1.Panel1.Controls.Add(this.metroToolbar2);
            this.splitContainer1.Panel1.Controls.Add(this.metroToolbar1);
            this.splitContainer1.Panel1.Controls.Add(this.panelNuevo);
            this.splitContainer1.Panel1.Controls.Add(this.labelX4);
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(0, 100, 0, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.metroTilePanel1);
            this.splitContainer1.Panel2.Controls.Add(this.labelX2);
            this.splitContainer1.Panel2.Controls.Add(this.panelEx2);
            this.splitContainer1.Size = new System.Drawing.Size(836, 636);
            this.splitContainer1.SplitterDistance = 390;
            this.splitContainer1.TabIndex = 39;
            // 
            // panelRecientes
            // 
            this.panelRecientes.AutoScroll = true;
            this.panelRecientes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelRecientes.ContainerControlProcessDialogKey = true;
            this.panelRecientes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecientes.DragDropSupport = true;
            this.panelRecientes.FitButtonsToContainerWidth = true;
            this.panelRecientes.ForeColor = System.Drawing.Color.Black;
            this.panelRecientes.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.panelRecientes.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.panelRecientes.Location = new System.Drawing.Point(0, 205);
            this.panelRecientes.Name = "panelRecientes";
            this.panelRecientes.ReserveLeftSpace = false;
            this.panelRecientes.Size = new System.Drawing.Size(390, 402);
            this.panelRecientes.TabIndex = 33;
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX3.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.ForeColor = System.Drawing.Color.Black;
            this.labelX3.Location = new System.Drawing.Point(0, 161);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(390, 23);
            this.labelX3.TabIndex = 50;
            this.labelX3.Text = "Proyectos recientes";
            // 
            // metroToolbar2
            // 
            this.metroToolbar2.BackColor = System.Drawing.Color.White;
            this.metroToolbar2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.metroToolbar2.BackgroundStyle.BorderTopColor = System.Drawing.Color.Black;
            this.metroToolbar2.BackgroundStyle.BorderTopWidth = 1;
            this.metroToolbar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar2.ContainerControlProcessDialogKey = true;
            this.metroToolbar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroToolbar2.DragDropSupport = true;
            this.metroToolbar2.ExpandButtonVisible = false;
            this.metroToolbar2.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar2.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAbrir});
            this.metroToolbar2.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.metroToolbar2.Location = new System.Drawing.Point(0, 607);
            this.metroToolbar2.Name = "metroToolbar2";
            this.metroToolbar2.Size = new System.Drawing.Size(390, 29);
            this.metroToolbar2.TabIndex = 55;
            this.metroToolbar2.Text = "metroToolbar2";
            // 
            // btnAbrir
            // 
            this.btnAbrir.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAbrir.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.btnAbrir.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAbrir.Name = "btnAbrir";
            this.btnAbrir.Symbol = "58824";
            this.btnAbrir.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAbrir.Text = "Más proyectos";
            this.btnAbrir.Click += new System.EventHandler(this.tileAbrir_Click);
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
            this.btnNuevoProyecto});
            this.metroToolbar1.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.metroToolbar1.Location = new System.Drawing.Point(0, 132);
            this.metroToolbar1.Name = "metroToolbar1";
            this.metroToolbar1.Size = new System.Drawing.Size(390, 29);
            this.metroToolbar1.TabIndex = 54;
            this.metroToolbar1.Text = "metroToolbar1";
            // 
            // btnNuevoProyecto
            // 
            this.btnNuevoProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNuevoProyecto.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.btnNuevoProyecto.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnNuevoProyecto.Name = "btnNuevoProyecto";
            this.btnNuevoProyecto.Symbol = "58824";
            this.btnNuevoProyecto.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnNuevoProyecto.Text = "Más plantillas";
            this.btnNuevoProyecto.Click += new System.EventHandler(this.tileNuevoProyecto_Click);
            // 
            // panelNuevo
            // 
            this.panelNuevo.AutoScroll = true;
            this.panelNuevo.BackColor = System.Drawing.Color.White;
            this.panelNuevo.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.panelNuevo.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Black;
            this.panelNuevo.BackgroundStyle.BorderBottomWidth = 1;
            this.panelNuevo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelNuevo.ContainerControlProcessDialogKey = true;
            this.panelNuevo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNuevo.DragDropSupport = true;
            this.panelNuevo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelNuevo.ForeColor = System.Drawing.Color.Black;
            this.panelNuevo.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnMenuSinComidas,
            this.btnMenusComidas,
            this.buttonItem72});
            this.panelNuevo.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.panelNuevo.Location = new System.Drawing.Point(0, 23);
            this.panelNuevo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 30);
            this.panelNuevo.MultiLine = true;
            this.panelNuevo.Name = "panelNuevo";
            this.panelNuevo.ReserveLeftSpace = false;
            this.panelNuevo.Size = new System.Drawing.Size(390, 109);
            this.panelNuevo.TabIndex = 53;
            // 
            // btnMenuSinComidas
            // 
            this.btnMenuSinComidas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuSinComidas.ForeColor = System.Drawing.Color.Black;
            this.btnMenuSinComidas.Image = ((System.Drawing.Image)(resources.GetObject("btnMenuSinComidas.Image")));
            this.btnMenuSinComidas.ImagePaddingVertical = 12;
            this.btnMenuSinComidas.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMenuSinComidas.Name = "btnMenuSinComidas";
            this.btnMenuSinComidas.Text = "<span align=\"center\">Proyecto de menús<br/>\r\nbásico</span>";
            this.btnMenuSinComidas.Click += new System.EventHandler(this.btnMenuSinComidas_Click);
            // 
            // btnMenusComidas
            // 
            this.btnMenusComidas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenusComidas.ForeColor = System.Drawing.Color.Black;
            this.btnMenusComidas.Image = ((System.Drawing.Image)(resources.GetObject("btnMenusComidas.Image")));
            this.btnMenusComidas.ImagePaddingHorizontal = 12;
            this.btnMenusComidas.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMenusComidas.Name = "btnMenusComidas";
            this.btnMenusComidas.ShowSubItems = false;
            this.superTooltip1.SetSuperTooltip(this.btnMenusComidas, new DevComponents.DotNetBar.SuperTooltipInfo("Menús con tiempos de comida y grupos de alimentos", "", "Permite hacer el análisis nutricional de:\r\n\r\n- Miinutas Patrón\r\n- Minutas Derivadas\r\n", global::TormeRa.Properties.Resources._2019_01_23_12h31_181, null, DevComponents.DotNetBar.eTooltipColor.White));
            this.btnMenusComidas.Text = "<span align=\"center\">Proyecto de menús <br/>\r\ncon tiempos de comidas </span>";
            this.btnMenusComidas.Click += new System.EventHandler(this.btnMenusComidas_Click);
            // 
            // buttonItem72
            // 
            this.buttonItem72.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem72.ForeColor = System.Drawing.Color.Black;
            this.buttonItem72.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem72.Image")));
            this.buttonItem72.ImagePaddingHorizontal = 12;
            this.buttonItem72.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem72.Name = "buttonItem72";
            this.buttonItem72.Text = "<span align=\"center\">New from<br/>existing</span>";
            this.buttonItem72.Visible = false;
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX4.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX4.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.ForeColor = System.Drawing.Color.Black;
            this.labelX4.Location = new System.Drawing.Point(0, 0);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(390, 23);
            this.labelX4.TabIndex = 52;
            this.labelX4.Text = "Nuevo proyecto";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.labelX2.BackgroundStyle.BorderBottomColor = System.Drawing.Color.Gray;
            this.labelX2.BackgroundStyle.BorderBottomWidth = 1;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelX2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Location = new System.Drawing.Point(11, 0);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(431, 23);
            this.labelX2.TabIndex = 51;
            this.labelX2.Text = "  Escoja una tarea...";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(11, 636);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.Color = System.Drawing.Color.Black;
            this.panelEx2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 52;
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.White);
            this.superTooltip1.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.splitContainer1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(16, 74);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(16);
            this.panelEx1.Size = new System.Drawing.Size(868, 668);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.White;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 55;
            // 
            // metroToolbar3
            // 
            this.metroToolbar3.BackColor = System.Drawing.Color.White;
            this.metroToolbar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar3.ContainerControlProcessDialogKey = true;
            this.metroToolbar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar3.DragDropSupport = true;
            this.metroToolbar3.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar3.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.lblMensaje});
            this.metroToolbar3.ItemSpacing = 6;
            this.metroToolbar3.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.metroToolbar3.Location = new System.Drawing.Point(16, 16);
            this.metroToolbar3.Name = "metroToolbar3";
            this.metroToolbar3.Size = new System.Drawing.Size(868, 58);
            this.metroToolbar3.TabIndex = 62;
            this.metroToolbar3.Text = "metroToolbar3";
            // 
            // labelItem1
            // 
            this.labelItem1.Image = global::TormeRa.Properties.Resources.MenusPlus48;
            this.labelItem1.ImageTextSpacing = 16;
            this.labelItem1.Name = "labelItem1";
            // 
            // lblMensaje
            // 
            this.lblMensaje.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblMensaje.ForeColor = System.Drawing.Color.Black;
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Text = "Buenos  días";
            // 
            // metroToolbar4
            // 
            this.metroToolbar4.BackColor = System.Drawing.Color.White;
            this.metroToolbar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroToolbar4.ContainerControlProcessDialogKey = true;
            this.metroToolbar4.Dock = System.Windows.Forms.DockStyle.Top;
            this.metroToolbar4.DragDropSupport = true;
            this.metroToolbar4.ExpandButtonVisible = false;
            this.metroToolbar4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroToolbar4.ForeColor = System.Drawing.Color.Black;
            this.metroToolbar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.labelItem3});
            this.metroToolbar4.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.metroToolbar4.Location = new System.Drawing.Point(0, 184);
            this.metroToolbar4.Name = "metroToolbar4";
            this.metroToolbar4.Size = new System.Drawing.Size(390, 21);
            this.metroToolbar4.TabIndex = 56;
            this.metroToolbar4.Text = "metroToolbar4";
            // 
            // labelItem2
            // 
            this.labelItem2.ImageTextSpacing = 6;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Symbol = "\uf016";
            this.labelItem2.SymbolSize = 12F;
            this.labelItem2.Text = "Nombre";
            // 
            // labelItem3
            // 
            this.labelItem3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Text = "Fecha de modificación";
            // 
            // ucInicio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.metroToolbar3);
            this.Name = "ucInicio";
            this.Padding = new System.Windows.Forms.Padding(16);
            this.Size = new System.Drawing.Size(900, 758);
            this.Load += new System.EventHandler(this.ucInicio_Load);
            this.VisibleChanged += new System.EventHandler(this.ucInicio_VisibleChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Metro.MetroTilePanel metroTilePanel1;
        private DevComponents.DotNetBar.ItemContainer containerProyecto;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileNuevoProyecto;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileAbrir;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileImportar;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileActualizar;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileProxy;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileLicencia;
        private DevComponents.DotNetBar.ItemContainer containerAyuda;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileSitioWeb;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileManual;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileContactenos;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileComprarCyteTro;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroTileItem1;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroTileItem2;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroTileItem3;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroTileItem4;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroTileItem5;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroTileItem6;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroTileItem7;
        private DevComponents.DotNetBar.Metro.MetroTileItem metroTileItem8;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileCentroSoporte;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileRestaurar;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        internal DevComponents.DotNetBar.ItemPanel panelRecientes;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.ItemPanel panelNuevo;
        private DevComponents.DotNetBar.ButtonItem btnMenuSinComidas;
        internal DevComponents.DotNetBar.ButtonItem btnMenusComidas;
        private DevComponents.DotNetBar.ButtonItem buttonItem72;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar1;
        private DevComponents.DotNetBar.ButtonItem btnNuevoProyecto;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar2;
        private DevComponents.DotNetBar.ButtonItem btnAbrir;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileVideos;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar3;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem lblMensaje;
        private DevComponents.DotNetBar.Metro.MetroToolbar metroToolbar4;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.LabelItem labelItem3;
    }
}
