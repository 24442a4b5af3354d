using System.Collections.Generic;
using IxveLin.ItemArbol;
using MPDalc;

namespace TormeRa.Controles
{
    /// <summary>
    /// Grupo de las estadísticas del ciclo: un nombre con los nodos del proyecto que lo usan.
    /// Sin fuente, CompararResultado lo ordena por nombre.
    /// </summary>
    public class CIAResultado : ComposicionAlimento
    {
        public List<CIAItemArbol> Nodos { get; } = new List<CIAItemArbol>();

        /// <summary>
        /// Texto de la fila del grupo: el nombre y cuántas veces se usa.
        /// </summary>
        public string Resultado => $"{Nombre} ({Nodos.Count})";
    }
}
