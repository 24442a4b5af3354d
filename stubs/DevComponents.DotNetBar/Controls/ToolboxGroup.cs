// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls.ToolboxGroup), written from this program's callers.
namespace DevComponents.DotNetBar.Controls
{
    /// <summary>Group of toolbox items under a title; collapsed, its items are hidden.</summary>
    public class ToolboxGroup : ItemContainer
    {
        private bool _Expanded = true;

        public ToolboxGroup()
        {
            LayoutOrientation = eOrientation.Vertical;
        }

        public ToolboxGroup(string name, string titleText) : this()
        {
            Name = name;
            TitleText = titleText;
        }

        /// <summary>The header item shows the title.</summary>
        internal override bool ShowsTitleInline { get { return false; } }

        /// <summary>Header item that shows the title and toggles the group.</summary>
        internal ButtonItem Header { get; set; }

        public bool Expanded
        {
            get { return _Expanded; }
            set
            {
                _Expanded = value;
                base.Visible = value;
                if (Header != null) Header.Text = HeaderText;
            }
        }

        internal string HeaderText { get { return (_Expanded ? "▾ " : "▸ ") + TitleText; } }
    }
}
