using System.Collections.Generic;

namespace IxveLin
{
    /// <summary>
    /// Grupo de alimentos de la base de datos, con su padre y sus subgrupos.
    /// </summary>
    public class CGrupoAlimentos
    {
        public int Id { get; set; }

        public int IdPadre { get; set; } = -1;

        public string Nombre { get; set; } = "";

        public CGrupoAlimentos Padre { get; set; }

        public List<CGrupoAlimentos> Grupos { get; } = new List<CGrupoAlimentos>();

        /// <summary>
        /// Grupo raíz, sin fila propia en la base de datos.
        /// </summary>
        public CGrupoAlimentos()
        {
        }

        public CGrupoAlimentos(int id, int idPadre, string nombre)
        {
            Id = id;
            IdPadre = idPadre;
            Nombre = nombre;
        }
    }

    public class LGruposAlimentos : List<CGrupoAlimentos>
    {
        /// <summary>
        /// Primer grupo con el id dado; null si no hay.
        /// </summary>
        public CGrupoAlimentos BuscarPorId(int id) => Find(g => g.Id == id);
    }
}
