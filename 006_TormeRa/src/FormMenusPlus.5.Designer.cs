using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxveLin;
using DevComponents.DotNetBar;
using Infralution.Controls.VirtualTree;
using TormeRa.Properties;
using EvleLia;
using MPDalc;
namespace TormeRa
{
    public partial class FormMenusPlus : FormPrincipal
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TormeRa.FormMenusPlus));
            this.wboxActualizacion.Size = new System.Drawing.Size(1262, 33);
            this.wboxActualizacion.TabIndex = 43;
            this.wboxActualizacion.Text = "Hay una nueva versión de MenusPlus";
            this.wboxActualizacion.Visible = false;
            this.wboxActualizacion.CloseClick += new System.EventHandler(this.WarningBox_CloseClick);
            this.wboxActualizacion.OptionsClick += new System.EventHandler(this.wboxActualizacion_OptionsClick);
            this.wboxActualizacion.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.label_MarkupLinkClick);
            // 
            // itemRecMenu
            // 
            this.itemRecMenu.Text = "RECOMENDACIÓN POR MENÚ";
            this.itemRecMenu.Value = ((object)("0"));
            this.itemRecProyecto.Text = "RECOMENDACIÓN POR PROYECTO";
            this.itemRecProyecto.Value = ((object)("1"));
            // 
            // buttonItem47
            // 
            this.buttonItem47.BeginGroup = true;
            this.buttonItem47.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem47.Image")));
            this.buttonItem47.Name = "buttonItem47";
            this.buttonItem47.Text = "Search for Templates Online...";
            // 
            // buttonItem48
            // 
            this.buttonItem48.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem48.Image")));
            this.buttonItem48.Name = "buttonItem48";
            this.buttonItem48.Text = "Browse for Templates...";
            // 
            // buttonItem49
            // 
            this.buttonItem49.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem49.Image")));
            this.buttonItem49.Name = "buttonItem49";
            this.buttonItem49.Text = "Save Current Template...";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "6";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "7";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "8";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "9";
            // 
            // comboItem5
            // 
            this.comboItem5.Text = "10";
            // 
            // comboItem6
            // 
            this.comboItem6.Text = "11";
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "12";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "13";
            // 
            // comboItem9
            // 
            this.comboItem9.Text = "14";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.Gray);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip1.PositionBelowControl = false;
            // 
            // panelDockContainer8
            // 
            this.panelDockContainer8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelDockContainer8.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainer8.Location = new System.Drawing.Point(3, 23);
            this.panelDockContainer8.Name = "panelDockContainer8";
            this.panelDockContainer8.Size = new System.Drawing.Size(689, 158);
            this.panelDockContainer8.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainer8.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelDockContainer8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainer8.Style.GradientAngle = 90;
            this.panelDockContainer8.TabIndex = 10;
            // 
            // dockInfoControl
            // 
            this.dockInfoControl.Name = "dockInfoControl";
            // 
            // dockContainerItem4
            // 
            this.dockContainerItem4.Control = this.panelDockContainer8;
            this.dockContainerItem4.Name = "dockContainerItem4";
            this.dockContainerItem4.Text = "dockContainerItem4";
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "dockContainerItem1";
            // 
            // ilAgregar
            // 
            this.ilAgregar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAgregar.ImageStream")));
            this.ilAgregar.TransparentColor = System.Drawing.Color.Transparent;
            this.ilAgregar.Images.SetKeyName(0, "Interface-35-plus.png");
            this.ilAgregar.Images.SetKeyName(1, "Actions-05-plus.png");
            this.ilAgregar.Images.SetKeyName(2, "Actions-66.png");
            this.ilAgregar.Images.SetKeyName(3, "Food-11-plus.png");
            this.ilAgregar.Images.SetKeyName(4, "Household-50-plus.png");
            this.ilAgregar.Images.SetKeyName(5, "Interface-37-plus.png");
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2});
            this.itemContainer3.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "labelItem2";
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerColorTint = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.OfficeMobile2014;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(183, 71, 42));

            // 
            // buttonItem1
            // 
            this.buttonItem1.GlobalItem = false;
            this.buttonItem1.Name = "buttonItem1";
            // 
            // comboItem10
            // 
            this.comboItem10.Text = "Listado";
            // 
            // comboItem11
            // 
            this.comboItem11.Text = "Ciclo";
            // 
            // comboItem12
            // 
            this.comboItem12.Text = "Listado y Ciclo";
            // 
            // flyoutTabs
            // 
            this.flyoutTabs.DropShadow = false;
            this.flyoutTabs.PrepareContent += new System.EventHandler(this.FlyoutTabs_PrepareContent);
            // 
            // buttonItem3
            // 
            this.buttonItem3.BeginGroup = true;
            this.buttonItem3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem3.Image")));
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "Search for Templates Online...";
            // 
            // buttonItem7
            // 
            this.buttonItem7.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem7.Image")));
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Text = "Browse for Templates...";
            // 
            // buttonItem8
            // 
            this.buttonItem8.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem8.Image")));
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Text = "Save Current Template...";
            // 
            // comboItem13
            // 
            this.comboItem13.Text = "6";
            // 
            // comboItem14
            // 
            this.comboItem14.Text = "7";
            // 
            // comboItem15
            // 
            this.comboItem15.Text = "8";
            // 
            // comboItem16
            // 
            this.comboItem16.Text = "9";
            // 
            // comboItem17
            // 
            this.comboItem17.Text = "10";
            // 
            // comboItem18
            // 
            this.comboItem18.Text = "11";
            // 
            // comboItem19
            // 
            this.comboItem19.Text = "12";
            // 
            // comboItem20
            // 
            this.comboItem20.Text = "13";
            // 
            // comboItem21
            // 
            this.comboItem21.Text = "14";
            // 
            // buttonItem9
            // 
            this.buttonItem9.AutoExpandOnClick = true;
            this.buttonItem9.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.ShowSubItems = false;
            this.buttonItem9.SplitButton = true;
            this.buttonItem9.Symbol = "58835";
            this.buttonItem9.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem9.Text = "buttonItem9";
            // 
            // flyoutEdicion
            // 
            this.flyoutEdicion.CloseMode = DevComponents.DotNetBar.Controls.eFlyoutCloseMode.ClickOutside;
            this.flyoutEdicion.DisplayMode = DevComponents.DotNetBar.Controls.eFlyoutDisplayMode.Manual;
            this.flyoutEdicion.DropShadow = false;
            this.flyoutEdicion.Parent = this;
            this.flyoutEdicion.PointerSide = DevComponents.DotNetBar.Controls.ePointerSide.Top;
            // 
            // pnlWarning
            // 
            this.pnlWarning.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlWarning.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.pnlWarning.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlWarning.Location = new System.Drawing.Point(1, 227);
            this.pnlWarning.Name = "pnlWarning";
            this.pnlWarning.Size = new System.Drawing.Size(1262, 42);
            this.pnlWarning.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlWarning.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.pnlWarning.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlWarning.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.pnlWarning.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.pnlWarning.Style.GradientAngle = 90;
            this.pnlWarning.TabIndex = 74;
            this.pnlWarning.Text = "panelEx3";
            this.pnlWarning.Visible = false;
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // FormMenusPlus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderColor = new DevComponents.DotNetBar.Metro.BorderColors(System.Drawing.SystemColors.ActiveBorder, System.Drawing.SystemColors.ActiveBorder, System.Drawing.SystemColors.ActiveBorder, System.Drawing.SystemColors.ActiveBorder);
            this.BorderThickness = new DevComponents.DotNetBar.Metro.Thickness(2D, 2D, 2D, 2D);
            this.ClientSize = new System.Drawing.Size(1264, 680);
            this.Controls.Add(this.superTabControl1);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.wboxActualizacion);
            this.Controls.Add(this.pnlWarning);
            this.Controls.Add(this.headerSinSoporte);
            this.Controls.Add(this.headerEvaluacion);
            this.Controls.Add(this.headerSinInternet);
            this.Controls.Add(this.headerSoloLectura);
            this.Controls.Add(this.metroShell1);
            this.Controls.Add(this.statusBar);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMenusPlus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MenusPlus";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMenusPlus_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMenusPlus_FormClosed);
            this.Load += new System.EventHandler(this.FormMenusPlus_Load);
            this.Shown += new System.EventHandler(this.FormMenusPlus_Shown);
            this.SizeChanged += new System.EventHandler(this.FormMenusPlus_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.splitTrabajo.Panel1.ResumeLayout(false);
            this.splitTrabajo.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitTrabajo)).EndInit();
            this.splitTrabajo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcIzquierda)).EndInit();
            this.tcIzquierda.ResumeLayout(false);
            this.panelBuscar.ResumeLayout(false);
            this.panelUtilizados2.ResumeLayout(false);
            this.panelAportes.ResumeLayout(false);
            this.panelAportes.PerformLayout();
            this.splitPropiedades.Panel1.ResumeLayout(false);
            this.splitPropiedades.Panel1.PerformLayout();
            this.splitPropiedades.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPropiedades)).EndInit();
            this.splitPropiedades.ResumeLayout(false);
            this.panelUbicacion.ResumeLayout(false);
            this.panelUbicacion.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcDer)).EndInit();
            this.tcDer.ResumeLayout(false);
            this.panelInspector.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stripGrupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
