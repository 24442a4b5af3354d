// Stand-in for Infralution.VirtualTree, written from this program's callers.
using System.Windows.Forms;

namespace Infralution.Controls {
    /// <summary>Combo box over a data source; with <see cref="ConstrainToList"/> only listed items can be chosen.</summary>
    public class VirtualDropDownList : ComboBox {
        public VirtualDropDownList() { FormattingEnabled = true; }

        public bool ConstrainToList {
            get => DropDownStyle == ComboBoxStyle.DropDownList;
            set => DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }

        /// <summary>Typing completes the text from the listed items.</summary>
        public bool TextSearchEnabled {
            get => AutoCompleteSource == AutoCompleteSource.ListItems;
            set {
                AutoCompleteSource = value ? AutoCompleteSource.ListItems : AutoCompleteSource.None;
                AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
            }
        }
    }
}
