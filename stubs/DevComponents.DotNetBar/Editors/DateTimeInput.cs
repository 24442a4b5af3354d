// Stand-in for DevComponents DotNetBar (DevComponents.Editors.DateTimeAdv.DateTimeInput), written from this program's callers.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors.DateTimeAdv
{
    /// <summary>Date input, shown with the Windows Forms date picker.</summary>
    public class DateTimeInput : DateTimePicker, System.ComponentModel.ISupportInitialize
    {
        /// <summary>
        /// Unlike DotNetBar, where DateTimeInput is its own control, this stub derives from the
        /// Windows Forms DateTimePicker.
        /// </summary>
        public DateTimeInput()
        {
            Format = DateTimePickerFormat.Short;
        }

        /// <summary>Culture used by the editors to read and show numbers and dates.</summary>
        public static CultureInfo GetActiveCulture() { return CultureInfo.CurrentCulture; }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings("▼") { Visible = true };
        public InputButtonSettings ButtonClear { get; } = new InputButtonSettings("×");
        public MonthCalendarSettings MonthCalendar { get; } = new MonthCalendarSettings();
        public eDotNetBarStyle Style { get; set; }
        /// <summary>
        /// Setting this opens nothing here, while in DotNetBar it opens or closes the popup
        /// calendar.
        /// </summary>
        public bool IsPopupCalendarOpen { get; set; }

        /// <summary>Date and time format of the input.</summary>
        public eDateTimePickerFormat DateTimeFormat
        {
            get
            {
                switch (Format)
                {
                    case DateTimePickerFormat.Long: return eDateTimePickerFormat.Long;
                    case DateTimePickerFormat.Time: return eDateTimePickerFormat.LongTime;
                    case DateTimePickerFormat.Custom: return eDateTimePickerFormat.Custom;
                }
                return eDateTimePickerFormat.Short;
            }
            set
            {
                switch (value)
                {
                    case eDateTimePickerFormat.Long: Format = DateTimePickerFormat.Long; break;
                    case eDateTimePickerFormat.LongTime: Format = DateTimePickerFormat.Time; break;
                    // When read back, ShortTime gives Custom here, because it is stored as a
                    // custom format; DotNetBar returns the format that was set.
                    case eDateTimePickerFormat.ShortTime: Format = DateTimePickerFormat.Custom; CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern; break;
                    case eDateTimePickerFormat.Custom: Format = DateTimePickerFormat.Custom; break;
                    default: Format = DateTimePickerFormat.Short; break;
                }
            }
        }

        /// <summary>Layout is suspended while the designer code sets the properties.</summary>
        void System.ComponentModel.ISupportInitialize.BeginInit() { SuspendLayout(); }

        void System.ComponentModel.ISupportInitialize.EndInit() { ResumeLayout(true); }
    }
}
