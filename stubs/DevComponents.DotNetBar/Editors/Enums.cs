// Stand-in for DevComponents DotNetBar (DevComponents.Editors enumerations), written from this program's callers.
namespace DevComponents.Editors
{
    /// <summary>When ValueChanged is raised: on each accepted key, or when the text changes.</summary>
    public enum eTriggerType { ValueEntered, KeyPress, TextChange }
    public enum eDateTimePickerFormat { Long, Short, ShortTime, LongTime, Custom }
}
