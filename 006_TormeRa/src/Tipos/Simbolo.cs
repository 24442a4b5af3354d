/*
 * Icon glyphs stored as single Unicode characters from the private-use area, which show correctly
 * only in a font that defines those code points.
 */
namespace TormeRa.Tipos
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal and usable only inside this
    /// assembly.
    /// </summary>
    static class Simbolo
    {
        internal const string Subir = "\uF062";
        internal const string Bajar = "\uF063";
        internal const string Borrar = "\uF00D";
        internal const string Duplicar = "\uF0C5";

        internal const string Grupo = "\uF0C0";
        internal const string Gota = "\uF043";
        internal const string Agregar = "\uF055";

        /// <summary>
        /// These code points lie in a different private-use range from most of the others, so they
        /// depend on a font that covers that range.
        /// </summary>
        internal const string AgregarMaterial = "\uE145";
        internal const string Agregar2 = "\uF067";

        internal const string Quitar = "\uF056";
        internal const string Editar = "\uF040";
        internal const string Carpeta = "\uF115";
        internal const string Archivo = "\uF016";
        internal const string ArchivoExcel = "\uF1C3";
        internal const string ArchivoPdf = "\uF1C1";
        internal const string Cohete = "\uF135";

        internal const string Llave = "\uF084";
        internal const string Persona = "\uE7FF";

        internal const string Error = "\uF06A";
        internal const string Ok = "\uF058";

        internal const string CandadoAbierto = "\uF09C";
        internal const string CandadoCerrado = "\uF023";

        /// <summary>
        /// Its Error and Ok share names with the outer constants, so these must be reached as
        /// Material.Error and Material.Ok.
        /// </summary>
        internal static class Material
        { 
            internal const string Error = "\uE5C9";
            internal const string Ok = "\uE5CA";
        }

    }
}
