// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.MetroForm), written from this program's callers.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>Form of the Metro style; its title text is the form's caption.</summary>
    public class MetroForm : Form
    {
        public MetroForm()
        {
            BackColor = Color.White;
        }

        /// <summary>Text shown in the title bar.</summary>
        public string TitleText
        {
            get { return Text; }
            set { Text = value; }
        }

        public bool RenderFormIcon { get; set; } = true;
        public bool RenderFormText { get; set; } = true;
        public BorderColors BorderColor { get; set; }
        public Thickness BorderThickness { get; set; }
    }
}
