/*
 * Holds a pending replacement for one food and resolves it to a client node inside the
 * annotation's container. Assigning Anotacion also caches that annotation's container, which
 * ResolverConflicto then searches by the replacement food's name.
 */
using System.Collections.Generic;
using System.Linq;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using TormeRa.ProyectoMenus;

namespace TormeRa.Clases.Evaluacion
{
    public class AlimentoCambio
    {
        CIAAnotacion _anotacion;

        #region Propiedades
        public CIACustomContenedor ContenedorAnotacion { get; set; }

        public CIAAnotacion Anotacion
        {
            get => _anotacion;
            set
            {
                _anotacion = value;
                // The container is taken once, at assignment, so later changes to the annotation's
                // Contenedor are not seen here until Anotacion is assigned again.
                ContenedorAnotacion = _anotacion.Contenedor;
            }
        }

        public decimal Peso { get; set; }
        public List<KeyValuePair<int, decimal>> Pesos { get; set; }

        public NewAlmEstandar AlimentoC { get; set; }
        #endregion

        public AlimentoCambio(CIAAnotacion anotacion, NewAlmEstandar newAlm, List<KeyValuePair<int, decimal>> pesos)
        {
            Anotacion = anotacion;
            AlimentoC = newAlm;
            Pesos = pesos;
        }

        public CIACustomCliente ResolverConflicto()
        {
            if (AlimentoC.Accion == enumAccionAlimentoNE.Ignorar)
            {
                return null;
            }
            // Returns the first node whose name equals the food's name. The result is null when
            // there is no such node or the match is not a CIACustomCliente.
            return ContenedorAnotacion.Nodos.FirstOrDefault(i => i.Nombre == AlimentoC.Alimento.Nombre) as CIACustomCliente;
        }
    }
}
