// Stand-in for DevComponents DotNetBar (DevComponents.AdvTree.AdvTree), written from this program's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    /// <summary>
    /// Tree of nodes with columns. Bound to a DataSource it shows one row per item with a column
    /// per name in DisplayMembers; each node keeps its item in DataKey.
    /// </summary>
    public class AdvTree : ListView, ISupportInitialize
    {
        private object _DataSource;
        private string _DisplayMembers = "";
        private ElementStyle _NodeStyle;

        public AdvTree()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
            HeaderStyle = ColumnHeaderStyle.Nonclickable;
            BackgroundStyle.StyleChanged += (s, e) => { if (!BackgroundStyle.BackColor.IsEmpty) BackColor = BackgroundStyle.BackColor; };
        }

        /// <summary>Raised when the selected node changes.</summary>
        public event EventHandler SelectionChanged;

        /// <summary>Raised for each column created from DisplayMembers, before the rows are added.</summary>
        public event DataColumnEventHandler DataColumnCreated;

        public string LicenseKey { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyleCollection Styles { get; } = new ElementStyleCollection();
        /// <summary>
        /// NodesConnector, ExpandButtonType, Indent and DragDropEnabled are only stored in this
        /// stub, which shows a flat list with no connectors, expand buttons, indentation or node
        /// dragging; DotNetBar's AdvTree draws nested nodes and uses these settings.
        /// </summary>
        public NodeConnector NodesConnector { get; set; }
        public eExpandButtonType ExpandButtonType { get; set; }
        public bool DragDropEnabled { get; set; }
        public int Indent { get; set; }
        public bool SelectionFocusAware { get; set; }
        public string PathSeparator { get; set; } = "\\";

        /// <summary>
        /// HotTracking is only stored here and hides ListView's own setting; DotNetBar's AdvTree
        /// highlights the node under the pointer when it is on.
        /// </summary>
        public new bool HotTracking { get; set; }

        /// <summary>Default style of the nodes; its text colour is used for the rows.</summary>
        public ElementStyle NodeStyle
        {
            get { return _NodeStyle; }
            set
            {
                _NodeStyle = value;
                if (value != null && !value.TextColor.IsEmpty) ForeColor = value.TextColor;
            }
        }

        /// <summary>Comma separated names of the item members shown as columns.</summary>
        public string DisplayMembers
        {
            get { return _DisplayMembers; }
            set { _DisplayMembers = value ?? ""; Bind(); }
        }

        public object DataSource
        {
            get { return _DataSource; }
            set { _DataSource = value; Bind(); }
        }

        public Node SelectedNode
        {
            get { return SelectedItems.Count > 0 ? SelectedItems[0] as Node : null; }
            set
            {
                SelectedItems.Clear();
                if (value != null && value.ListView == this) value.Selected = true;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Bind()
        {
            BeginUpdate();
            try
            {
                Items.Clear();
                Columns.Clear();
                var list = _DataSource as IEnumerable;
                if (_DataSource is IListSource) list = ((IListSource)_DataSource).GetList();
                if (list == null) return;
                var items = list.Cast<object>().ToList();
                var members = _DisplayMembers.Split(',').Select(m => m.Trim()).Where(m => m.Length > 0).ToList();
                var headers = new List<ColumnHeader>();
                foreach (var m in members)
                {
                    var h = new ColumnHeader { DataFieldName = m, ColumnName = m };
                    DataColumnCreated?.Invoke(this, new DataColumnEventArgs(h));
                    headers.Add(h);
                    var col = Columns.Add(h.ColumnName);
                    col.Width = h.Width.AutoSize ? -2 : h.Width.Absolute;
                }
                if (headers.Count == 0) Columns.Add("");
                foreach (var item in items)
                {
                    var props = TypeDescriptor.GetProperties(item);
                    var node = new Node { DataKey = item };
                    if (headers.Count == 0) node.Text = Convert.ToString(item);
                    for (int i = 0; i < headers.Count; i++)
                    {
                        var p = props.Find(headers[i].DataFieldName, true);
                        string text = p != null ? Convert.ToString(p.GetValue(item)) : "";
                        if (i == 0) node.Text = text; else node.SubItems.Add(text);
                    }
                    Items.Add(node);
                }
                for (int i = 0; i < Columns.Count; i++)
                    if (i >= headers.Count || headers[i].Width.AutoSize)
                        Columns[i].Width = headers.Count > i && headers[i].Width.AutoSizeMinHeader ? -2 : -1;
            }
            finally
            {
                EndUpdate();
            }
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}
