// Stand-in for DevComponents DotNetBar (ButtonX), written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Push button; clicking it runs the bound command.</summary>
    public class ButtonX : Button, ICommandSource
    {
        private readonly ToolTip _tip = new ToolTip();
        private Command _Command;
        private string _Tooltip = "";
        private eImagePosition _ImagePosition;

        public ButtonX()
        {
            UseVisualStyleBackColor = true;
        }

        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        /// <summary>
        /// Only stored: this stub never draws the symbol, while DotNetBar's ButtonX draws it as a
        /// font glyph on the button.
        /// </summary>
        public string Symbol { get; set; } = "";
        public float SymbolSize { get; set; }
        public eSymbolSet SymbolSet { get; set; }
        public Color SymbolColor { get; set; } = Color.Empty;
        public eItemAlignment ItemAlignment { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public bool Stretch { get; set; }
        public string KeyTips { get; set; } = "";
        public ShapeDescriptor Shape { get; set; }
        /// <summary>
        /// Only stored: the button looks the same whether checked or not and no event is raised,
        /// while DotNetBar's ButtonX draws a checked button in its pressed state.
        /// </summary>
        public bool Checked { get; set; }

        public eImagePosition ImagePosition
        {
            get { return _ImagePosition; }
            set
            {
                _ImagePosition = value;
                TextImageRelation = value == eImagePosition.Top ? TextImageRelation.ImageAboveText
                    : value == eImagePosition.Right ? TextImageRelation.TextBeforeImage
                    : value == eImagePosition.Bottom ? TextImageRelation.TextAboveImage : TextImageRelation.ImageBeforeText;
            }
        }

        public string Tooltip
        {
            get { return _Tooltip; }
            set { _Tooltip = value ?? ""; _tip.SetToolTip(this, _Tooltip); }
        }

        public Command Command
        {
            get { return _Command; }
            set
            {
                _Command?.Unbind(this);
                _Command = value;
                _Command?.Bind(this);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            _Command?.Execute(this);
        }

        void ICommandSource.OnCommandTextChanged(string text) { if (!string.IsNullOrEmpty(text)) Text = text; }
        void ICommandSource.OnCommandEnabledChanged(bool enabled) { Enabled = enabled; }
        void ICommandSource.OnCommandCheckedChanged(bool isChecked) { Checked = isChecked; }
        void ICommandSource.OnCommandImageChanged(Image image) { Image = image; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _Command?.Unbind(this);
                _tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
