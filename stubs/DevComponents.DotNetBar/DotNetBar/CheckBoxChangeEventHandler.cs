// Stand-in for DevComponents DotNetBar (CheckBoxChangeEventHandler), written from this program's callers.
namespace DevComponents.DotNetBar
{
    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);
}
