/*
 * Holds two DotNetBar commands, Abrir and Cerrar, for a property grid.
 */
namespace TormeRa.Antro
{
    using DevComponents.DotNetBar;

    public class PropertyGridCommands
    {
        public Command Abrir { get; set; }
        public Command Cerrar { get; set; }
    }
}
