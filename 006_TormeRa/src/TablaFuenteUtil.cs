using System;
using System.Collections.Generic;
using System.Linq;
using IxveLin.Modelos;

namespace TormeRa
{
    /// <summary>
    /// Tablas de composición de alimentos en que se buscan alimentos.
    /// </summary>
    public static class TablaFuenteUtil
    {
        /// <summary>
        /// Identificador de la tabla en la base de datos; nulo para los alimentos personalizados,
        /// que no están en una tabla publicada.
        /// </summary>
        public static int? IdTabla(this TablaFuente tabla) =>
            tabla == TablaFuente.MisAlimentos ? (int?)null : (int)tabla;

        /// <summary>
        /// Todas las tablas publicadas, sin los alimentos personalizados.
        /// </summary>
        public static HashSet<TablaFuente> TablasPublicadas() =>
            new HashSet<TablaFuente>(Enum.GetValues(typeof(TablaFuente)).Cast<TablaFuente>()
                .Where(t => t != TablaFuente.MisAlimentos));
    }
}
