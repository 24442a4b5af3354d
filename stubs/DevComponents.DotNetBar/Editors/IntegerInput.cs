// Stand-in for DevComponents DotNetBar (DevComponents.Editors.IntegerInput), written from this program's callers.
using System;

namespace DevComponents.Editors
{
    /// <summary>Input of a whole number.</summary>
    public class IntegerInput : DoubleInput
    {
        public IntegerInput() : base(true) { MinValue = int.MinValue; MaxValue = int.MaxValue; }

        public new int Value
        {
            get { return (int)Math.Round(base.Value); }
            set { base.Value = value; }
        }

        public new int MinValue { get { return (int)base.MinValue; } set { base.MinValue = value; } }
        public new int MaxValue { get { return (int)base.MaxValue; } set { base.MaxValue = value; } }
    }
}
