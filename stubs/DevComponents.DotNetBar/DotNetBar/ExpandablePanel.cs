// Stand-in for DevComponents DotNetBar (ExpandablePanel), written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Panel with a title bar whose button (or a click on the title) collapses the panel
    /// to its title bar and expands it again.</summary>
    public class ExpandablePanel : PanelEx
    {
        private const int TitleHeight = 26;
        private readonly PanelEx _title = new PanelEx { Dock = DockStyle.Top, Height = TitleHeight };
        private readonly Button _button = new Button { Dock = DockStyle.Right, Width = 24, FlatStyle = FlatStyle.Flat, TabStop = false };
        private bool _Expanded = true;
        private Size _expandedSize;
        private Image _ButtonImageExpand;
        private Image _ButtonImageCollapse;

        public ExpandablePanel()
        {
            _button.FlatAppearance.BorderSize = 0;
            _button.Click += (s, e) => Expanded = !Expanded;
            _title.Controls.Add(_button);
            _title.Click += (s, e) => { if (ExpandOnTitleClick) Expanded = !Expanded; };
            _title.Style.Alignment = StringAlignment.Near;
            Controls.Add(_title);
            UpdateButton();
        }

        public ItemStyle TitleStyle { get { return _title.Style; } }
        public string TitleText { get { return _title.Text; } set { _title.Text = value; } }
        public eCollapseDirection CollapseDirection { get; set; } = eCollapseDirection.BottomToTop;
        public bool ExpandOnTitleClick { get; set; }
        public bool HideControlsWhenCollapsed { get; set; }

        public bool ExpandButtonVisible
        {
            get { return _button.Visible; }
            set { _button.Visible = value; }
        }

        public Image ButtonImageExpand { get { return _ButtonImageExpand; } set { _ButtonImageExpand = value; UpdateButton(); } }
        public Image ButtonImageCollapse { get { return _ButtonImageCollapse; } set { _ButtonImageCollapse = value; UpdateButton(); } }

        /// <summary>Whether the panel shows its content; collapsed it keeps only its title bar.</summary>
        public bool Expanded
        {
            get { return _Expanded; }
            set
            {
                if (_Expanded == value) return;
                _Expanded = value;
                bool horizontal = CollapseDirection == eCollapseDirection.LeftToRight || CollapseDirection == eCollapseDirection.RightToLeft;
                if (!value)
                {
                    _expandedSize = Size;
                    if (horizontal) Width = _title.Height; else Height = _title.Height;
                }
                else if (!_expandedSize.IsEmpty)
                {
                    if (horizontal) Width = _expandedSize.Width; else Height = _expandedSize.Height;
                }
                if (HideControlsWhenCollapsed)
                    foreach (Control c in Controls)
                        if (c != _title) c.Visible = value;
                UpdateButton();
            }
        }

        private void UpdateButton()
        {
            Image img = _Expanded ? _ButtonImageCollapse : _ButtonImageExpand;
            _button.Image = img;
            bool up = CollapseDirection == eCollapseDirection.BottomToTop;
            _button.Text = img != null ? "" : _Expanded ? (up ? "▲" : "◀") : (up ? "▼" : "▶");
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The title bar stays docked above the content.
            if (e.Control != _title) _title.SendToBack();
        }
    }
}
