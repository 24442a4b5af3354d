// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Metro.MetroAppButton), written from this program's callers.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Metro
{
    /// <summary>Application button of the shell: a click opens or closes its backstage (a tab
    /// control shown over the form).</summary>
    public class MetroAppButton : ButtonItem
    {
        private bool _Expanded;

        public MetroAppButton() { AutoExpandOnClick = true; }

        /// <summary>Control shown as the backstage while the button is expanded.</summary>
        public Control BackstageTab
        {
            get { return _BackstageTab; }
            set
            {
                _BackstageTab = value;
                // The backstage stays hidden until the button opens it.
                if (value != null) value.Visible = _Expanded;
            }
        }

        private Control _BackstageTab;

        public bool CanCustomize { get; set; }

        /// <summary>Whether the backstage is open.</summary>
        public override bool Expanded
        {
            get { return BackstageTab != null ? _Expanded : base.Expanded; }
            set
            {
                if (BackstageTab == null)
                {
                    base.Expanded = value;
                    return;
                }
                if (_Expanded == value) return;
                if (value && !OnPopupOpening()) return;
                _Expanded = value;
                BackstageTab.Visible = value;
                if (value) BackstageTab.BringToFront();
                OnExpandChange();
            }
        }

        public override void ClosePopup()
        {
            if (BackstageTab != null) Expanded = false;
            else base.ClosePopup();
        }

        protected override void OnClick()
        {
            base.OnClick();
            if (AutoExpandOnClick && BackstageTab != null) Expanded = !_Expanded;
        }
    }
}
