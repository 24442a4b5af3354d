/*
 * Names a preparation; Medidas is get-only, so measures are added to the existing list instead of
 * replacing it.
 */
using System.Collections.Generic;
using IxveLin.Modelos;

namespace IxveLin.Clases
{
    public class PreparacionPorcion
    {
        public string Nombre { get; set; }
        public List<MedidaCasera> Medidas { get; } = new List<MedidaCasera>();
    }
}
