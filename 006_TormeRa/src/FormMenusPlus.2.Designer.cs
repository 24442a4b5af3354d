namespace TormeRa
{
    public partial class FormMenusPlus : TormeRa.FormPrincipal
    {
        private void InitializeComponentPart3()
        {
            this.labelItem13.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem13.FontBold = true;
            this.labelItem13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem13.Name = "labelItem13";
            this.labelItem13.PaddingBottom = 1;
            this.labelItem13.PaddingTop = 1;
            this.labelItem13.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem13.Text = "Historia nutricional";
            this.btnPersona.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPersona.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnPersona.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnPersona.Name = "btnPersona";
            this.btnPersona.Text = "Persona";
            this.btnVisita2.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnVisita2.Name = "btnVisita2";
            this.btnVisita2.Text = "Visita";
            this.btnMenuIngesta.BeginGroup = true;
            this.btnMenuIngesta.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuIngesta.Enabled = false;
            this.btnMenuIngesta.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnMenuIngesta.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMenuIngesta.Name = "btnMenuIngesta";
            this.btnMenuIngesta.Text = "Menú Ingesta";
            this.btnMenuPlan.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMenuPlan.Enabled = false;
            this.btnMenuPlan.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnMenuPlan.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMenuPlan.Name = "btnMenuPlan";
            this.btnMenuPlan.Text = "Menú Plan";
            this.btnAlimentosPer.ImageFixedSize = new System.Drawing.Size(DiasPruebaExtendida, DiasPruebaExtendida);
            this.btnAlimentosPer.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAlimentosPer.Name = "btnAlimentosPer";
            this.btnAlimentosPer.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnAlimentosPer.Symbol = "\uF091";
            this.btnAlimentosPer.Text = "Alimentos";
            this.btnPreparaciones3.ImageFixedSize = new System.Drawing.Size(DiasPruebaExtendida, DiasPruebaExtendida);
            this.btnPreparaciones3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPreparaciones3.Name = "btnPreparaciones3";
            this.btnPreparaciones3.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnPreparaciones3.Symbol = "\uF005";
            this.btnPreparaciones3.Text = "Preparaciones";
            this.btnPreciosAlimentos2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPreciosAlimentos2.Name = "btnPreciosAlimentos2";
            this.btnPreciosAlimentos2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnPreciosAlimentos2.Symbol = "\uF0D6";
            this.btnPreciosAlimentos2.Text = "Precios de alimentos";
            this.btnAlertas.AutoExpandOnClick = true;
            this.btnAlertas.BeginGroup = true;
            this.btnAlertas.ImagePaddingHorizontal = 4;
            this.btnAlertas.ImagePaddingVertical = 2;
            this.btnAlertas.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAlertas.Name = "btnAlertas";
            this.btnAlertas.NotificationMarkOffset = new System.Drawing.Point(5, 0);
            this.btnAlertas.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.BottomRight;
            this.btnAlertas.NotificationMarkSize = 15;
            this.btnAlertas.NotificationMarkText = "3";
            this.btnAlertas.PopupFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlertas.PopupSide = DevComponents.DotNetBar.ePopupSide.Left;
            this.btnAlertas.ShowSubItems = false;
            this.btnAlertas.SplitButton = true;
            this.btnAlertas.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.containerProblemasDiseño,
            this.containerAlertasAmdr,
            this.containerCaloresAmdr,
            this.labelSinAlertas});
            this.superTooltip1.SetSuperTooltip(this.btnAlertas, new DevComponents.DotNetBar.SuperTooltipInfo("Notificaciones", "", "Muestra las notificaciones del proyecto.\r\n\r\nLas notificaciones pueden ser problemas de" +
        " diseño de menús o nuevas configuraciones que hay que tener en cuenta en MenusPlu" +
        "s", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnAlertas.Symbol = "59381";
            this.btnAlertas.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAlertas.Text = "Notificaciones";
            this.btnAlertas.ExpandChange += new System.EventHandler(this.btnItem_ExpandChange);
            this.containerProblemasDiseño.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerProblemasDiseño.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.containerProblemasDiseño.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.containerProblemasDiseño.Name = "containerProblemasDiseño";
            this.containerProblemasDiseño.ResizeItemsToFit = false;
            this.containerProblemasDiseño.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem33,
            this.btnProblemas});
            this.containerProblemasDiseño.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerProblemasDiseño.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerProblemasDiseño.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.containerProblemasDiseño.TitleText = "Problemas de diseño";
            this.labelItem33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labelItem33.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem33.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem33.ForeColor = System.Drawing.Color.Black;
            this.labelItem33.Name = "labelItem33";
            this.labelItem33.PaddingBottom = 1;
            this.labelItem33.PaddingLeft = 10;
            this.labelItem33.PaddingTop = 1;
            this.labelItem33.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem33.Text = "Muestra problemas más frecuentes de diseño de menús como son:  elementos repetido" +
    "s, ubicación incorrecta de preparaciones o alimentos\r\n";
            this.labelItem33.Width = 300;
            this.labelItem33.WordWrap = true;
            this.btnProblemas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnProblemas.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnProblemas.ForeColor = System.Drawing.Color.Black;
            this.btnProblemas.ImagePaddingHorizontal = 16;
            this.btnProblemas.Name = "btnProblemas";
            this.btnProblemas.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.BottomRight;
            this.btnProblemas.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnProblemas.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnProblemas.Text = "Problemas";
            this.containerAlertasAmdr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerAlertasAmdr.BeginGroup = true;
            this.containerAlertasAmdr.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.containerAlertasAmdr.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.containerAlertasAmdr.Name = "containerAlertasAmdr";
            this.containerAlertasAmdr.ReserveLeftSpace = true;
            this.containerAlertasAmdr.ResizeItemsToFit = false;
            this.containerAlertasAmdr.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem32,
            this.switchAlertasPorAMDR});
            this.containerAlertasAmdr.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerAlertasAmdr.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerAlertasAmdr.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.containerAlertasAmdr.TitleText = "Alertas por AMDR";
            this.labelItem32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labelItem32.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem32.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem32.ForeColor = System.Drawing.Color.Black;
            this.labelItem32.Name = "labelItem32";
            this.labelItem32.PaddingBottom = 1;
            this.labelItem32.PaddingLeft = 10;
            this.labelItem32.PaddingTop = 1;
            this.labelItem32.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem32.Text = "Ahora por defecto las alertas de macronutrientes se calculan por el AMDR del nutr" +
    "iente respecto a la recomendación.";
            this.labelItem32.Width = 300;
            this.labelItem32.WordWrap = true;
            this.switchAlertasPorAMDR.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.switchAlertasPorAMDR.Name = "switchAlertasPorAMDR";
            this.switchAlertasPorAMDR.OffText = "NO";
            this.switchAlertasPorAMDR.OnText = "SI";
            this.switchAlertasPorAMDR.Text = "Alertas por AMDR";
            this.containerCaloresAmdr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerCaloresAmdr.BeginGroup = true;
            this.containerCaloresAmdr.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.containerCaloresAmdr.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.containerCaloresAmdr.Name = "containerCaloresAmdr";
            this.containerCaloresAmdr.ResizeItemsToFit = false;
            this.containerCaloresAmdr.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem35,
            this.switchCaloriasTotalesAMDR2});
            this.containerCaloresAmdr.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerCaloresAmdr.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerCaloresAmdr.TitleStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.containerCaloresAmdr.TitleText = "Calculo de cálorias para AMDR";
            this.labelItem35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(212)))), ((int)(((byte)(212)))));
            this.labelItem35.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem35.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem35.ForeColor = System.Drawing.Color.Black;
            this.labelItem35.Name = "labelItem35";
            this.labelItem35.PaddingBottom = 1;
            this.labelItem35.PaddingLeft = 10;
            this.labelItem35.PaddingTop = 1;
            this.labelItem35.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem35.Text = "Ahora por defecto para calcular las calorías aportadas  se utiliza el valor de l" +
    "as calorías del nutriente.";
            this.labelItem35.Width = 300;
            this.labelItem35.WordWrap = true;
            this.switchCaloriasTotalesAMDR2.Margin.Left = 16;
            this.switchCaloriasTotalesAMDR2.Name = "switchCaloriasTotalesAMDR2";
            this.switchCaloriasTotalesAMDR2.OffText = "NO";
            this.switchCaloriasTotalesAMDR2.OnText = "SI";
            this.switchCaloriasTotalesAMDR2.Text = "Calcular calorías  AMDR por total";
            this.labelSinAlertas.BackColor = System.Drawing.Color.White;
            this.labelSinAlertas.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelSinAlertas.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelSinAlertas.ForeColor = System.Drawing.Color.Black;
            this.labelSinAlertas.Name = "labelSinAlertas";
            this.labelSinAlertas.PaddingBottom = 1;
            this.labelSinAlertas.PaddingLeft = 10;
            this.labelSinAlertas.PaddingTop = 1;
            this.labelSinAlertas.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelSinAlertas.Text = "No tenemos ninguna notificación para mostrarte ahora mismo";
            this.labelSinAlertas.Width = 300;
            this.labelSinAlertas.WordWrap = true;
            this.labelItem25.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.labelItem25.Name = "labelItem25";
            this.labelItem25.Text = " ";
            this.btnPersonalizarMenu.AutoExpandOnClick = true;
            this.btnPersonalizarMenu.BeginGroup = true;
            this.btnPersonalizarMenu.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnPersonalizarMenu.Name = "btnPersonalizarMenu";
            this.btnPersonalizarMenu.ShowSubItems = false;
            this.btnPersonalizarMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPersonalizar3,
            this.labelItem19,
            this.btnPerAlimentosMenu2,
            this.btnPerAlimentosProyecto2,
            this.btnRecargarTodosAlimentosPersonalizados,
            this.labelItem20,
            this.btnRecargarTodasPreparaciones,
            this.labelItem1,
            this.btnRecargarPreparacionesPatron,
            this.labelItem36,
            this.btnCrearMinutaPatron});
            this.btnPersonalizarMenu.Symbol = "\uF0D0";
            this.btnPersonalizarMenu.Text = "Personalizar";
            this.btnPersonalizar3.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btnPersonalizar3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnPersonalizar3.Name = "btnPersonalizar3";
            this.btnPersonalizar3.Text = "Personalizar";
            this.labelItem19.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem19.BeginGroup = true;
            this.labelItem19.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem19.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem19.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem19.FontBold = true;
            this.labelItem19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem19.Name = "labelItem19";
            this.labelItem19.PaddingBottom = 1;
            this.labelItem19.PaddingTop = 1;
            this.labelItem19.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem34});
            this.labelItem19.Text = "  Alimentos personalizados";
            this.labelItem34.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem34.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem34.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem34.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem34.FontBold = true;
            this.labelItem34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem34.Name = "labelItem34";
            this.labelItem34.PaddingBottom = 1;
            this.labelItem34.PaddingTop = 1;
            this.labelItem34.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem34.Text = "  Alimentos personalizados";
            this.btnPerAlimentosMenu2.Name = "btnPerAlimentosMenu2";
            this.btnPerAlimentosMenu2.Text = "Personalizar alimentos del Menú Actual";
            this.btnPerAlimentosProyecto2.Name = "btnPerAlimentosProyecto2";
            this.btnPerAlimentosProyecto2.Text = "Personalizar alimentos del Proyecto";
            this.btnRecargarTodosAlimentosPersonalizados.BeginGroup = true;
            this.btnRecargarTodosAlimentosPersonalizados.Name = "btnRecargarTodosAlimentosPersonalizados";
            this.btnRecargarTodosAlimentosPersonalizados.Symbol = "\uF021";
            this.btnRecargarTodosAlimentosPersonalizados.SymbolSize = 15F;
            this.btnRecargarTodosAlimentosPersonalizados.Text = "Recargar los métodos de cocción";
            this.labelItem20.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem20.BeginGroup = true;
            this.labelItem20.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem20.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem20.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem20.FontBold = true;
            this.labelItem20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem20.Name = "labelItem20";
            this.labelItem20.PaddingBottom = 1;
            this.labelItem20.PaddingTop = 1;
            this.labelItem20.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem20.Text = "  Preparaciones personalizadas";
            this.btnRecargarTodasPreparaciones.Name = "btnRecargarTodasPreparaciones";
            this.btnRecargarTodasPreparaciones.Symbol = "\uF021";
            this.btnRecargarTodasPreparaciones.SymbolSize = 15F;
            this.btnRecargarTodasPreparaciones.Text = "Recargar las preparaciones personalizadas";
            this.labelItem1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem1.BeginGroup = true;
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem1.FontBold = true;
            this.labelItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingBottom = 1;
            this.labelItem1.PaddingTop = 1;
            this.labelItem1.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem1.Text = "  Preparaciones de minuta patrón";
            this.btnRecargarPreparacionesPatron.Name = "btnRecargarPreparacionesPatron";
            this.btnRecargarPreparacionesPatron.Symbol = "\uF021";
            this.btnRecargarPreparacionesPatron.SymbolSize = 15F;
            this.btnRecargarPreparacionesPatron.Text = "Recargar las preparaciones de minuta patrón";
            this.labelItem36.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem36.BeginGroup = true;
            this.labelItem36.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem36.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem36.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem36.FontBold = true;
            this.labelItem36.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem36.Name = "labelItem36";
            this.labelItem36.PaddingBottom = 1;
            this.labelItem36.PaddingTop = 1;
            this.labelItem36.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem36.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem38});
            this.labelItem36.Text = "  Minuta patrón";
            this.labelItem38.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem38.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem38.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem38.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem38.FontBold = true;
            this.labelItem38.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(15)))), ((int)(((byte)(99)))));
            this.labelItem38.Name = "labelItem38";
            this.labelItem38.PaddingBottom = 1;
            this.labelItem38.PaddingTop = 1;
            this.labelItem38.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem38.Text = "  Alimentos personalizados";
            this.btnCrearMinutaPatron.Name = "btnCrearMinutaPatron";
            this.btnCrearMinutaPatron.Symbol = "\uF073";
            this.btnCrearMinutaPatron.SymbolSize = 15F;
            this.btnCrearMinutaPatron.Text = "Crear minuta patrón del ciclo";
            this.btnCrearMinutaPatron.Click += new System.EventHandler(this.btnCrearMinutaPatron_Click);
            this.btnProyecto.AutoExpandOnClick = true;
            this.btnProyecto.BeginGroup = true;
            this.btnProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnProyecto.Name = "btnProyecto";
            this.btnProyecto.ShowSubItems = false;
            this.btnProyecto.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNutrientes3,
            this.btnRecomendaciones,
            this.btnGrupos3,
            this.btnComidas3,
            this.btnExportar,
            this.labelItem37,
            this.btnFiltrarAlimentos,
            this.labelItem8,
            this.switchAlertarPorAMDR2,
            this.switchCaloriasTotalesAMDR,
            this.labelItem9,
            this.btnOpcionesProyecto});
            this.btnProyecto.Symbol = "59507";
            this.btnProyecto.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnProyecto.Text = "Proyecto";
            this.btnNutrientes3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnNutrientes3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnNutrientes3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnNutrientes3.Name = "btnNutrientes3";
            this.btnNutrientes3.Symbol = "\uF043";
            this.btnNutrientes3.SymbolSize = 15F;
            this.btnNutrientes3.Text = "Nutrientes";
            this.btnRecomendaciones.AlternateShortCutText = "Ctrl+R";
            this.btnRecomendaciones.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnRecomendaciones.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnRecomendaciones.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnRecomendaciones.Name = "btnRecomendaciones";
            this.btnRecomendaciones.SubItemsExpandWidth = 14;
            this.btnRecomendaciones.Symbol = "\uF004";
            this.btnRecomendaciones.SymbolSize = 15F;
            this.btnRecomendaciones.Text = "Recomendaciones";
            this.btnGrupos3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGrupos3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnGrupos3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnGrupos3.Name = "btnGrupos3";
            this.btnGrupos3.Symbol = "\uF0C0";
            this.btnGrupos3.SymbolSize = 15F;
            this.btnGrupos3.Text = "Grupos de personas";
            this.btnComidas3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnComidas3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnComidas3.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnComidas3.Name = "btnComidas3";
            this.btnComidas3.Symbol = "\uF0F5";
            this.btnComidas3.SymbolSize = 15F;
            this.btnComidas3.Text = "Tiempos de comida  y grupos de alimentos (Componentes)";
            this.btnExportar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExportar.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Symbol = "\uF0E7";
            this.btnExportar.Text = "Generar reportes";
            this.labelItem37.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem37.BeginGroup = true;
            this.labelItem37.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem37.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem37.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem37.FontBold = true;
            this.labelItem37.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem37.Name = "labelItem37";
            this.labelItem37.PaddingBottom = 1;
            this.labelItem37.PaddingTop = 1;
            this.labelItem37.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem37.Text = "  Alimentos";
            this.btnFiltrarAlimentos.AutoExpandOnClick = true;
            this.btnFiltrarAlimentos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnFiltrarAlimentos.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnFiltrarAlimentos.Name = "btnFiltrarAlimentos";
            this.btnFiltrarAlimentos.SplitButton = true;
            this.btnFiltrarAlimentos.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.switchPersonalizado,
            this.switch2018,
            this.switch2015,
            this.switch2005,
            this.switch1978,
            this.switchUsda});
            this.superTooltip1.SetSuperTooltip(this.btnFiltrarAlimentos, new DevComponents.DotNetBar.SuperTooltipInfo("Filtrar tablas de alimentos", "", "Selecciona las tablas de alimentos a consultar al agregar un alimento o para valid" +
        "ar los alimentos ya agregados al proyecto", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnFiltrarAlimentos.Symbol = "\uF1DE";
            this.btnFiltrarAlimentos.Text = "Fuentes de alimentos del proyecto";
            this.switchPersonalizado.AutoCollapseOnClick = false;
            this.switchPersonalizado.Name = "switchPersonalizado";
            this.switchPersonalizado.Text = "Personalizados";
            this.switch2018.AutoCollapseOnClick = false;
            this.switch2018.BeginGroup = true;
            this.switch2018.Name = "switch2018";
            this.switch2018.Text = "TCAC 2018\r\n - Tabla de Composición de Alimentos Colombianos (2018)";
            this.switch2015.AutoCollapseOnClick = false;
            this.switch2015.Name = "switch2015";
            this.switch2015.Text = "TCAC 2015\r\n - Tabla de Composición de Alimentos Colombianos (V 2015)";
            this.switch2005.AutoCollapseOnClick = false;
            this.switch2005.Name = "switch2005";
            this.switch2005.Text = "TCAC 2005\r\n - Tabla de composición de alimentos colombianos, 2005";
            this.switch1978.AutoCollapseOnClick = false;
            this.switch1978.Name = "switch1978";
            this.switch1978.Text = "ICBF 1978\r\n - Tabla de Composición de Alimentos Colombianos (1978)";
            this.switchUsda.AutoCollapseOnClick = false;
            this.switchUsda.BeginGroup = true;
            this.switchUsda.Name = "switchUsda";
            this.switchUsda.Text = "USDA SR 28\r\n - USDA National Nutrient Database for Standard Reference,\r\n    Rele" +
    "ase 28 (2015)";
            this.labelItem8.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem8.BeginGroup = true;
            this.labelItem8.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem8.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem8.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem8.FontBold = true;
            this.labelItem8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.PaddingBottom = 1;
            this.labelItem8.PaddingTop = 1;
            this.labelItem8.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem8.Text = "  Ajustes AMDR";
            this.labelItem8.Visible = false;
            this.switchAlertarPorAMDR2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.switchAlertarPorAMDR2.Name = "switchAlertarPorAMDR2";
            this.switchAlertarPorAMDR2.OffText = "NO";
            this.switchAlertarPorAMDR2.OnText = "SI";
            this.superTooltip1.SetSuperTooltip(this.switchAlertarPorAMDR2, new DevComponents.DotNetBar.SuperTooltipInfo("Alertas por AMDR", "", "Ahora por defecto las alertas de macronutrientes se calculan por el AMDR del nutr" +
        "iente respecto a la recomendación.", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.switchAlertarPorAMDR2.Text = "Alertas por AMDR";
            this.switchAlertarPorAMDR2.TextPadding.Left = 32;
            this.switchCaloriasTotalesAMDR.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.switchCaloriasTotalesAMDR.Margin.Left = 16;
            this.switchCaloriasTotalesAMDR.Name = "switchCaloriasTotalesAMDR";
            this.switchCaloriasTotalesAMDR.OffText = "NO";
            this.switchCaloriasTotalesAMDR.OnText = "SI";
            this.superTooltip1.SetSuperTooltip(this.switchCaloriasTotalesAMDR, new DevComponents.DotNetBar.SuperTooltipInfo("AMDR por calorías totales", "", "Ahora por defecto para calcular las calorías aportadas  se utiliza el valor de l" +
        "as calorías del nutriente.", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.switchCaloriasTotalesAMDR.Text = "AMDR por calorías  totales";
            this.switchCaloriasTotalesAMDR.TextPadding.Left = 32;
            this.labelItem9.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem9.BeginGroup = true;
            this.labelItem9.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem9.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem9.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem9.FontBold = true;
            this.labelItem9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.PaddingBottom = 1;
            this.labelItem9.PaddingTop = 1;
            this.labelItem9.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem9.Text = "  Proyecto";
            this.btnOpcionesProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpcionesProyecto.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnOpcionesProyecto.Name = "btnOpcionesProyecto";
            this.btnOpcionesProyecto.SubItemsExpandWidth = 14;
            this.btnOpcionesProyecto.Symbol = "\uF022";
            this.btnOpcionesProyecto.Text = "Propiedades del proyecto";
            this.btnBiblioteca.AutoExpandOnClick = true;
            this.btnBiblioteca.BeginGroup = true;
            this.btnBiblioteca.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnBiblioteca.Name = "btnBiblioteca";
            this.btnBiblioteca.ShowSubItems = false;
            this.btnBiblioteca.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAlimentosPer2,
            this.btnPreparaciones2,
            this.btnPreciosAlimentos,
            this.labelItem26,
            this.btnCarpetaPlantillas,
            this.btnEditorPlantillas,
            this.labelItem29,
            this.btnOpcionesMenusPlus});
            this.superTooltip1.SetSuperTooltip(this.btnBiblioteca, new DevComponents.DotNetBar.SuperTooltipInfo("Herramientas de MenusPlus", "Herramientas de MenusPlus", "Muestra aplicaciones para ajustar los recursos de MenusPlus\r\n", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnBiblioteca.Symbol = "58819";
            this.btnBiblioteca.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnBiblioteca.Text = "Herramientas";
            this.btnAlimentosPer2.BeginGroup = true;
            this.btnAlimentosPer2.ImageFixedSize = new System.Drawing.Size(DiasPruebaExtendida, DiasPruebaExtendida);
            this.btnAlimentosPer2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnAlimentosPer2.Name = "btnAlimentosPer2";
            this.btnAlimentosPer2.Symbol = "\uF091";
            this.btnAlimentosPer2.Text = "Alimentos";
            this.btnPreparaciones2.ImageFixedSize = new System.Drawing.Size(DiasPruebaExtendida, DiasPruebaExtendida);
            this.btnPreparaciones2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnPreparaciones2.Name = "btnPreparaciones2";
            this.btnPreparaciones2.Symbol = "\uF005";
            this.btnPreparaciones2.Text = "Preparaciones";
            this.btnPreciosAlimentos.Name = "btnPreciosAlimentos";
            this.btnPreciosAlimentos.Symbol = "\uF0D6";
            this.btnPreciosAlimentos.Text = "Precios de alimentos";
            this.labelItem26.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem26.BeginGroup = true;
            this.labelItem26.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem26.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem26.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem26.FontBold = true;
            this.labelItem26.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem26.Name = "labelItem26";
            this.labelItem26.PaddingBottom = 1;
            this.labelItem26.PaddingTop = 1;
            this.labelItem26.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem26.Text = "  Reportes";
            this.btnCarpetaPlantillas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCarpetaPlantillas.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnCarpetaPlantillas.Name = "btnCarpetaPlantillas";
            this.btnCarpetaPlantillas.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnCarpetaPlantillas, new DevComponents.DotNetBar.SuperTooltipInfo("Carpeta de Plantillas", "", "Muestra la carpeta donde estan ubicadas las plantillas de reportes de MenusPlus", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnCarpetaPlantillas.Symbol = "\uF115";
            this.btnCarpetaPlantillas.SymbolSize = 15F;
            this.btnCarpetaPlantillas.Text = "Abrir carpeta de Plantillas";
            this.btnEditorPlantillas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEditorPlantillas.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnEditorPlantillas.Name = "btnEditorPlantillas";
            this.btnEditorPlantillas.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btnEditorPlantillas, new DevComponents.DotNetBar.SuperTooltipInfo("Diseñador de Plantillas", "", "Herramienta para modificar las plantillas de reportes utilizadas por MenusPlus" +
        "", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnEditorPlantillas.Symbol = "\uF15C";
            this.btnEditorPlantillas.SymbolSize = 15F;
            this.btnEditorPlantillas.Text = "Abrir Editor de Plantillas";
            this.labelItem29.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem29.BeginGroup = true;
            this.labelItem29.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem29.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem29.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem29.FontBold = true;
            this.labelItem29.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem29.Name = "labelItem29";
            this.labelItem29.PaddingBottom = 1;
            this.labelItem29.PaddingTop = 1;
            this.labelItem29.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem29.Text = "  MenusPlus";
            this.btnOpcionesMenusPlus.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnOpcionesMenusPlus.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
            this.btnOpcionesMenusPlus.ImagePaddingHorizontal = 18;
            this.btnOpcionesMenusPlus.KeyTips = "O";
            this.btnOpcionesMenusPlus.Name = "btnOpcionesMenusPlus";
            this.btnOpcionesMenusPlus.Stretch = true;
            this.btnOpcionesMenusPlus.Symbol = "\uF085";
            this.btnOpcionesMenusPlus.Text = "Opciones de MenusPlus";
            this.btnConfiguracionProyecto.AutoExpandOnClick = true;
            this.btnConfiguracionProyecto.BeginGroup = true;
            this.btnConfiguracionProyecto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnConfiguracionProyecto.ImagePaddingVertical = 0;
            this.btnConfiguracionProyecto.Name = "btnConfiguracionProyecto";
            this.btnConfiguracionProyecto.ShowSubItems = false;
            this.btnConfiguracionProyecto.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem13});
            this.btnConfiguracionProyecto.Symbol = "59576";
            this.btnConfiguracionProyecto.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnConfiguracionProyecto.SymbolSize = 15F;
            this.btnConfiguracionProyecto.Text = "Configuración";
            this.btnConfiguracionProyecto.Visible = false;
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.Text = "Reportes";
            this.buttonItem13.Visible = false;
            this.btnVisualizacion.AutoExpandOnClick = true;
            this.btnVisualizacion.BeginGroup = true;
            this.btnVisualizacion.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.TextOnlyAlways;
            this.btnVisualizacion.KeyTips = "W";
            this.btnVisualizacion.Name = "btnVisualizacion";
            this.btnVisualizacion.ShowSubItems = false;
            this.btnVisualizacion.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem23,
            this.btnDetalles,
            this.btnCiclo,
            this.btnDoble2,
            this.btnAgregarColumnas,
            this.labelItem21,
            this.btnBuscar2,
            this.btnUtilizados2,
            this.btnAportes2,
            this.btnPropiedades2,
            this.btnProblemas2,
            this.btnSiguienteProblema,
            this.labelItem22,
            this.btnArchivosGenerados,
            this.btnGraficoNutricional,
            this.btnVistaPrevia,
            this.buttonItem21});
            this.superTooltip1.SetSuperTooltip(this.btnVisualizacion, new DevComponents.DotNetBar.SuperTooltipInfo("Visualización", "", "Permite seleccionar la vista del área de trabajo y las diferentes ventanas y pa" +
        "neles de MenusPlus", null, null, DevComponents.DotNetBar.eTooltipColor.Lime, true, false, new System.Drawing.Size(0, 0)));
            this.btnVisualizacion.Symbol = "58939";
            this.btnVisualizacion.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnVisualizacion.Text = "Ver";
            this.labelItem23.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem23.BeginGroup = true;
            this.labelItem23.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem23.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem23.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem23.FontBold = true;
            this.labelItem23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem23.Name = "labelItem23";
            this.labelItem23.PaddingBottom = 1;
            this.labelItem23.PaddingTop = 1;
            this.labelItem23.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem23.Text = "  Vistas de proyecto";
            this.btnDetalles.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDetalles.Checked = true;
            this.btnDetalles.ForeColor = System.Drawing.Color.Black;
            this.btnDetalles.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnDetalles.Name = "btnDetalles";
            this.btnDetalles.Stretch = true;
            this.btnDetalles.Symbol = "59631";
            this.btnDetalles.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnDetalles.Text = "Vista de detalles";
            this.btnCiclo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnCiclo.ForeColor = System.Drawing.Color.Black;
            this.btnCiclo.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnCiclo.Name = "btnCiclo";
            this.btnCiclo.OptionGroup = "Modo";
            this.btnCiclo.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnCiclo.Symbol = "59632";
            this.btnCiclo.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnCiclo.Text = "Vista de ciclo";
            this.btnDoble2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnDoble2.ForeColor = System.Drawing.Color.Black;
            this.btnDoble2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnDoble2.Name = "btnDoble2";
            this.btnDoble2.OptionGroup = "Modo";
            this.btnDoble2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnDoble2.Symbol = "59625";
            this.btnDoble2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnDoble2.Text = "Vista doble";
            this.btnAgregarColumnas.AutoCollapseOnClick = false;
            this.btnAgregarColumnas.AutoExpandOnClick = true;
            this.btnAgregarColumnas.BeginGroup = true;
            this.btnAgregarColumnas.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAgregarColumnas.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAgregarColumnas.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAgregarColumnas.Name = "btnAgregarColumnas";
            this.btnAgregarColumnas.NotificationMarkPosition = DevComponents.DotNetBar.eNotificationMarkPosition.BottomRight;
            this.btnAgregarColumnas.SplitButton = true;
            this.btnAgregarColumnas.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkPesoBruto,
            this.chkPesoCocido,
            this.chkCantidad,
            this.chkCosto,
            this.chkPorcion,
            this.chkFrecuencia,
            this.chkDescripcion,
            this.chkFuente,
            this.chkNombreconFuente,
            this.chkPorcentajeObjetivo});
            this.superTooltip1.SetSuperTooltip(this.btnAgregarColumnas, new DevComponents.DotNetBar.SuperTooltipInfo("Más detalles", "", "Permite incluir más columnas en la vista de detalles y en algunos reportes", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnAgregarColumnas.Symbol = "58422";
            this.btnAgregarColumnas.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnAgregarColumnas.Text = "Más detalles";
            this.chkPesoBruto.Name = "chkPesoBruto";
            this.chkPesoBruto.Text = "Peso Bruto";
            this.chkPesoCocido.Name = "chkPesoCocido";
            this.chkPesoCocido.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem1});
            this.chkPesoCocido.Text = "Peso Cocido";
            this.checkBoxItem1.AutoCollapseOnClick = false;
            this.checkBoxItem1.Name = "checkBoxItem1";
            this.checkBoxItem1.Text = "Porción Servida";
            this.chkCantidad.Name = "chkCantidad";
            this.chkCantidad.Text = "Cantidad";
            this.chkCosto.BeginGroup = true;
            this.chkCosto.Name = "chkCosto";
            this.chkCosto.Text = "Costo";
            this.chkPorcion.Name = "chkPorcion";
            this.chkPorcion.Text = "Porción Servida";
            this.chkFrecuencia.Name = "chkFrecuencia";
            this.chkFrecuencia.Text = "Frecuencia";
            this.chkDescripcion.Name = "chkDescripcion";
            this.chkDescripcion.Text = "Descripción";
            this.chkFuente.BeginGroup = true;
            this.chkFuente.Name = "chkFuente";
            this.chkFuente.Text = "Tabla de alimentos";
            this.chkNombreconFuente.Name = "chkNombreconFuente";
            this.chkNombreconFuente.Text = "Nombre con tabla de alimentos";
            this.chkPorcentajeObjetivo.Name = "chkPorcentajeObjetivo";
            this.chkPorcentajeObjetivo.Text = "% recomendación del\r\ntiempo de comida";
            this.labelItem21.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem21.BeginGroup = true;
            this.labelItem21.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem21.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem21.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem21.FontBold = true;
            this.labelItem21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem21.Name = "labelItem21";
            this.labelItem21.PaddingBottom = 1;
            this.labelItem21.PaddingTop = 1;
            this.labelItem21.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem21.Text = "  Panel";
            this.btnBuscar2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBuscar2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnBuscar2.Name = "btnBuscar2";
            this.btnBuscar2.Symbol = "\uF002";
            this.btnBuscar2.Text = "Buscar";
            this.btnUtilizados2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUtilizados2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnUtilizados2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnUtilizados2.Name = "btnUtilizados2";
            this.btnUtilizados2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnUtilizados2.Symbol = "\uF161";
            this.btnUtilizados2.Text = "Más utlizados";
            this.btnAportes2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAportes2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAportes2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnAportes2.Name = "btnAportes2";
            this.btnAportes2.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(2);
            this.btnAportes2.Symbol = "\uF184";
            this.btnAportes2.Text = "Aportes del menú";
            this.btnPropiedades2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPropiedades2.Checked = true;
            this.btnPropiedades2.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnPropiedades2.Name = "btnPropiedades2";
            this.btnPropiedades2.Symbol = "58409";
            this.btnPropiedades2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnPropiedades2.Text = "Inspector";
            this.btnProblemas2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnProblemas2.Name = "btnProblemas2";
            this.btnProblemas2.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
            this.btnProblemas2.Symbol = "57345";
            this.btnProblemas2.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnProblemas2.Text = "Problemas de diseño";
            this.btnSiguienteProblema.BeginGroup = true;
            this.btnSiguienteProblema.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnSiguienteProblema.Name = "btnSiguienteProblema";
            this.btnSiguienteProblema.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlShiftE);
            this.btnSiguienteProblema.Symbol = "58824";
            this.btnSiguienteProblema.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.btnSiguienteProblema.Text = "Siguiente problema";
            this.labelItem22.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.labelItem22.BeginGroup = true;
            this.labelItem22.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem22.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem22.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelItem22.FontBold = true;
            this.labelItem22.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelItem22.Name = "labelItem22";
            this.labelItem22.PaddingBottom = 1;
            this.labelItem22.PaddingTop = 1;
            this.labelItem22.SingleLineColor = System.Drawing.Color.DarkGray;
            this.labelItem22.Text = "  Ventanas";
            this.btnArchivosGenerados.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnArchivosGenerados.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnArchivosGenerados.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.btnArchivosGenerados.Name = "btnArchivosGenerados";
            this.btnArchivosGenerados.Symbol = "\uF16C";
            this.btnArchivosGenerados.Text = "&Archivos generados";
            this.btnGraficoNutricional.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnGraficoNutricional.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.btnGraficoNutricional.Name = "btnGraficoNutricional";
            this.superTooltip1.SetSuperTooltip(this.btnGraficoNutricional, new DevComponents.DotNetBar.SuperTooltipInfo("Gráfico Nutricional", "", "Muestra un gráfico con los nutrientes del elemento seleccionado.\r\n\r\nHay diferente" +
        "s tipos de gráficos para seleccionar.  El gráfico se puede copiar.", null, null, DevComponents.DotNetBar.eTooltipColor.Lime));
            this.btnGraficoNutricional.Symbol = "\uF200";
            this.btnGraficoNutricional.Text = "Gráfico nutricional";
            this.btnVistaPrevia.Name = "btnVistaPrevia";
            this.btnVistaPrevia.Text = "Vista Previa";
            this.btnVistaPrevia.Visible = false;
            this.buttonItem21.Name = "buttonItem21";
            this.buttonItem21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnIntercambios});
            this.buttonItem21.Text = "Otras ventanas";
        }
    }
}
