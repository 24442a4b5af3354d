// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.ToolboxControl), written from this program's callers.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// Toolbox: groups of items, each under a title that expands or collapses it, with a search
    /// box that shows only the items whose text contains the typed words.
    /// </summary>
    public class ToolboxControl : UserControl
    {
        private readonly Label _title = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly TextBoxX _search = new TextBoxX { Dock = DockStyle.Top };
        private readonly ItemPanel _panel = new ItemPanel { Dock = DockStyle.Fill, LayoutOrientation = eOrientation.Vertical, AutoScroll = true };

        public ToolboxControl()
        {
            Controls.Add(_panel);
            Controls.Add(_search);
            Controls.Add(_title);
            _search.TextChanged += (s, e) => ApplyFilter();
            var groups = new ObservableCollection<ToolboxGroup>();
            groups.CollectionChanged += (s, e) => RebuildGroups();
            Groups = groups;
        }

        public Collection<ToolboxGroup> Groups { get; }

        public ElementStyle BackgroundStyle { get { return _panel.BackgroundStyle; } }
        /// <summary>
        /// Only stored: nothing in this stub lets the user drag items to a new place, while
        /// DotNetBar lets the user rearrange the toolbox's items by dragging when this is set.
        /// </summary>
        public string LicenseKey { get; set; }
        public int ExpandedWidth { get; set; }
        public bool ExpandSingleGroupOnly { get; set; }
        public bool ItemRearrangeEnabled { get; set; }
        public bool MenuVisible { get; set; }
        public string TitleText { get { return _title.Text; } set { _title.Text = value; } }
        public bool TitleVisible { get { return _title.Visible; } set { _title.Visible = value; } }
        public string SearchBoxWatermark { get { return _search.WatermarkText; } set { _search.WatermarkText = value; } }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; if (_panel != null) _panel.BackColor = value; }
        }

        private void RebuildGroups()
        {
            _panel.Items.Clear();
            foreach (var g in Groups)
            {
                var group = g;
                if (group.Header == null)
                {
                    group.Header = new ButtonItem { FontBold = true, ButtonStyle = eButtonStyle.TextOnlyAlways };
                    group.Header.Click += (s, e) =>
                    {
                        if (ExpandSingleGroupOnly && !group.Expanded)
                            foreach (var other in Groups) if (other != group) other.Expanded = false;
                        group.Expanded = !group.Expanded;
                    };
                }
                group.Header.Text = group.HeaderText;
                _panel.Items.Add(group.Header);
                _panel.Items.Add(group);
            }
            ApplyFilter();
        }

        /// <summary>Hides the items that do not contain every word of the search text.</summary>
        private void ApplyFilter()
        {
            var words = _search.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var compare = CultureInfo.CurrentCulture.CompareInfo;
            foreach (var group in Groups)
                foreach (var item in group.SubItems)
                {
                    item.FilteredOut = words.Any(w => compare.IndexOf(item.Text ?? "", w, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) < 0);
                    item.Refresh();
                }
        }

        public void RecalcLayout() { _panel.RecalcLayout(); }

        public override void Refresh()
        {
            foreach (var group in Groups) group.Refresh();
            base.Refresh();
        }
    }
}
