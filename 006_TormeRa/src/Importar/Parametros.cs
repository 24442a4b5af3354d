/*
 * Relative, backslash-separated folder names for the three import kinds.
 * Menus.PathPlantillaDefault is a property, so ArchivoLocalUser runs again on every read instead
 * of once.
 */
using IxveLin.Extensiones;

namespace TormeRa.Importar
{
    public static class Parametros
    {
        public static readonly string PathPlantillaPreparaciones = "Importar\\Preparaciones\\";
        public static readonly string PathPlantillaAlimentos = "Importar\\Alimentos\\";
        public static readonly string PathPlantillaMenus = "Importar\\Menus\\";
        public static class Menus
        {
            public static string PathPlantillaDefault { get { return @"Importar\OpcionesMenus.json".ArchivoLocalUser(); } }
        }
    }
}
