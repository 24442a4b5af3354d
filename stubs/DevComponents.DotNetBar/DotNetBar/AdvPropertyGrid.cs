// Stand-in for DevComponents DotNetBar (AdvPropertyGrid), written from this program's callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Property grid. Properties marked with a <see cref="PropertyValueEditor"/> attribute are
    /// edited with the control the attribute creates. ValidatePropertyValue may refuse a new value,
    /// which is then put back, and PropertyValueChanged reports accepted changes by name.
    /// </summary>
    public class AdvPropertyGrid : PropertyGrid, System.ComponentModel.ISupportInitialize
    {
        private object _SelectedObject;

        public AdvPropertyGrid()
        {
            ToolbarVisible = true;
        }

        public new event PropertyChangedEventHandler PropertyValueChanged;
        public event ValidatePropertyValueEventHandler ValidatePropertyValue;

        public AdvPropertyGridSystemText SystemText { get; } = new AdvPropertyGridSystemText();
        public PropertyTree PropertyTree { get; } = new PropertyTree();
        public string LicenseKey { get; set; }

        public Color GridLinesColor
        {
            get { return LineColor; }
            set { LineColor = value; }
        }

        public ePropertySort SubPropertiesDefaultSort { get; set; }

        private string[] _IgnoredProperties = new string[0];

        /// <summary>Names of the properties that are not shown.</summary>
        public string[] IgnoredProperties
        {
            get { return _IgnoredProperties; }
            set
            {
                _IgnoredProperties = value ?? new string[0];
                SelectedObject = _SelectedObject;
            }
        }

        /// <summary>Object whose properties are shown.</summary>
        public new object SelectedObject
        {
            get { return _SelectedObject; }
            set
            {
                _SelectedObject = value;
                base.SelectedObject = value == null ? null : new EditorTypeDescriptor(value, _IgnoredProperties);
            }
        }

        /// <summary>Reads the property values again.</summary>
        public void RefreshPropertyValues() { Refresh(); }

        protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
        {
            var pd = e.ChangedItem?.PropertyDescriptor;
            if (pd != null && ValidatePropertyValue != null)
            {
                var args = new ValidatePropertyValueEventArgs(pd.Name, e.ChangedItem.Value, _SelectedObject);
                ValidatePropertyValue(this, args);
                if (args.Cancel)
                {
                    pd.SetValue(_SelectedObject, e.OldValue);
                    Refresh();
                    if (!string.IsNullOrEmpty(args.Message))
                        MessageBox.Show(FindForm(), args.Message, SystemText.ErrorSettingPropertyValueTooltip ?? "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            base.OnPropertyValueChanged(e);
            PropertyValueChanged?.Invoke(this, new PropertyChangedEventArgs(pd?.Name));
        }

        /// <summary>Layout is suspended while the designer code sets the properties.</summary>
        void System.ComponentModel.ISupportInitialize.BeginInit() { SuspendLayout(); }

        void System.ComponentModel.ISupportInitialize.EndInit() { ResumeLayout(true); }
    }
}
