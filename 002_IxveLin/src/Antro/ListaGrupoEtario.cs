/*
 * Keeps age groups in an observable collection. It finds a group's position by exact name and
 * rebuilds its contents either from another list of groups or from plain names.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;


namespace IxveLin.Antro
{
    public class ListaGrupoEtario : ObservableCollection<GrupoEtario>
    {
        /// <summary>
        /// Position of the first group whose name matches exactly, or -1 when no group matches.
        /// </summary>
        public int Indice(string nombre)
        {
            var grupo = this.FirstOrDefault(g => g.Nombre == nombre);
            if (grupo == null) return -1;
            return IndexOf(grupo);
        }

        public void Copiar(ListaGrupoEtario gruposEtario)
        {

            Clear();
            foreach (var item in gruposEtario)
            {
                // GrupoEtario.Copiar keeps the source Id and Edad objects, so each copy shares
                // them with its source.
                Add(new GrupoEtario().Copiar(item));
            }
        }
        public void Copiar(List<string> grupos)
        {

            Clear();
            foreach (var item in grupos)
            {
                // Each group built from a name gets a fresh Id and default values.
                Add(new GrupoEtario() { Nombre = item });
            }
        }

        public List<string> Lista()
        {
            return this.Select(g => g.Nombre).ToList();

        }
    }
}
