namespace TormeRa.Importar.Menus
{
    partial class DlgImportarCicloMenu
    {
        private System.ComponentModel.IContainer components = null;
        
        private DevComponents.DotNetBar.Metro.MetroTileItem tileMenus;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileCiclo;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileCicloComponentes;
        private System.Windows.Forms.DataGridView dgvNutrientes;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileFrecuenciaColumnas;
        private DevComponents.DotNetBar.Metro.MetroTileItem tileFrecuenciaFilas;
        private DevComponents.DotNetBar.TabControl navImportarExcel;
        private DevComponents.DotNetBar.TabItem kpImportarCiclo;
        private DevComponents.DotNetBar.TabItem kpImportarFCD;
        private DevComponents.DotNetBar.TabItem kp5;
        private DevComponents.DotNetBar.TabItem kp3;
        private DevComponents.DotNetBar.TabItem kp4;
        private DevComponents.DotNetBar.TabItem kp2;
        private DevComponents.DotNetBar.TabItem kp1;
        private DevComponents.DotNetBar.StepItem stepItem1;
        private DevComponents.DotNetBar.StepItem stepItem2;
        private DevComponents.DotNetBar.StepItem stepItem3;
        private DevComponents.DotNetBar.StepItem stepItem4;
        private DevComponents.DotNetBar.StepItem stepFormato;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
