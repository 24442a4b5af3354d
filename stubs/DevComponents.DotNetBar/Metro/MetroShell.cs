// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.MetroShell), written from this program's callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>
    /// Shell at the top of the main form: a caption row with the quick access items, the title and
    /// the settings and help buttons, and below it a strip with the shell's items.
    /// </summary>
    public class MetroShell : ContainerControl
    {
        private readonly MetroToolbar _caption = new MetroToolbar { Dock = DockStyle.Top, Height = 26 };
        private readonly MetroTabStrip _strip;
        private readonly LabelItem _title = new LabelItem { ItemAlignment = eItemAlignment.Far };
        private readonly ButtonItem _settings = new ButtonItem { ItemAlignment = eItemAlignment.Far, Visible = true };
        private readonly ButtonItem _help = new ButtonItem { ItemAlignment = eItemAlignment.Far, Visible = true };

        public MetroShell()
        {
            _strip = new MetroTabStrip(this) { Dock = DockStyle.Fill };
            Controls.Add(_strip);
            Controls.Add(_caption);
            Dock = DockStyle.Top;
            Height = 66;
            _settings.Click += (s, e) => SettingsButtonClick?.Invoke(this, EventArgs.Empty);
            _help.Click += (s, e) => HelpButtonClick?.Invoke(this, EventArgs.Empty);
            QuickToolbarItems = new SubItemsCollection(RebuildCaption, _caption);
            BackgroundStyle.StyleChanged += (s, e) => { if (!BackgroundStyle.BackColor.IsEmpty) BackColor = BackgroundStyle.BackColor; };
            RebuildCaption();
        }

        /// <summary>Raised when the selected ribbon tab changes; the shell's items here are buttons,
        /// not tabs, so there is no tab selection to change.</summary>
        public event EventHandler SelectedTabChanged;
        public event EventHandler SettingsButtonClick;
        public event EventHandler HelpButtonClick;

        /// <summary>Items of the shell (tabs, the application button and other items).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Items { get { return _strip.Items; } }

        /// <summary>Items of the quick access toolbar in the caption.</summary>
        public SubItemsCollection QuickToolbarItems { get; }

        /// <summary>The strip showing the items.</summary>
        public MetroTabStrip MetroTabStrip { get { return _strip; } }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public bool CanCustomize { get; set; }
        public bool UseCustomizeDialog { get; set; }
        public Font KeyTipsFont { get; set; }
        public string LicenseKey { get; set; }
        public bool ShowIcon { get; set; }

        public bool CaptionVisible { get { return _caption.Visible; } set { _caption.Visible = value; } }
        public Font CaptionFont { get { return _caption.Font; } set { _caption.Font = value; } }
        public Font TabStripFont { get { return _strip.Font; } set { _strip.Font = value; } }
        public string TitleText { get { return _title.Text; } set { _title.Text = value; } }
        public string HelpButtonText { get { return _help.Text; } set { _help.Text = value; } }
        public bool HelpButtonVisible { get { return _help.Visible; } set { _help.Visible = value; } }
        public bool SettingsButtonVisible { get { return _settings.Visible; } set { _settings.Visible = value; } }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; _caption.BackColor = value; _strip.BackColor = value; }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; _caption.ForeColor = value; _strip.ForeColor = value; }
        }

        internal int CaptionHeight { get { return _caption.Visible ? _caption.Height : 0; } }

        private void RebuildCaption()
        {
            _caption.Items.Clear();
            _caption.Items.AddRange(QuickToolbarItems.ToArray());
            _caption.ExtraItems.Clear();
            _caption.ExtraItems.AddRange(new BaseItem[] { _help, _settings, _title });
        }
    }
}
