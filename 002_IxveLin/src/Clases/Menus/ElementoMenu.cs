using System.Collections.Generic;
using System.Linq;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;

namespace IxveLin.Clases.Menus
{
    /// <summary>
    /// Elemento de la estructura de comidas del ciclo de menús: tiempo de comida, componente,
    /// preparación o ingrediente, con los nodos de los menús que lo representan.
    /// </summary>
    public class ElementoMenu
    {
        public string Nombre { get; set; } = "";

        public ElementoPadre Padre { get; set; }

        /// <summary>
        /// Agregado en la edición actual, todavía sin contenedores en los menús.
        /// </summary>
        public bool EsNuevo { get; set; }

        /// <summary>
        /// Nodos de los menús (a lo más uno por plan) que corresponden a este elemento.
        /// </summary>
        public List<CIAItemArbol> Contenedores { get; } = new List<CIAItemArbol>();

        /// <summary>
        /// Nodo de este elemento en el plan dado; null si el plan no lo tiene.
        /// </summary>
        public CIAItemArbol BuscarPorPlan(CIAPlanAlimentacion plan) =>
            Contenedores.FirstOrDefault(c => c != null && c.GetPlanAlimentacion() == plan);

        public override string ToString() => Nombre;
    }

    /// <summary>
    /// Elemento con hijos.
    /// </summary>
    public class ElementoPadre : ElementoMenu
    {
        public List<ElementoMenu> Hijos { get; } = new List<ElementoMenu>();

        /// <summary>
        /// Elemento del proyecto del que se copió este; null si no es copia.
        /// </summary>
        public ElementoPadre Original { get; set; }

        /// <summary>
        /// Nombre antes del primer cambio de nombre.
        /// </summary>
        public string NombreOriginal { get; set; }

        public bool Modificado { get; set; }
    }

    /// <summary>
    /// Elemento que se lista por posición dentro de su padre (preparación o ingrediente).
    /// </summary>
    public interface IElementoListado
    {
    }

    /// <summary>
    /// Componente de un tiempo de comida.
    /// </summary>
    public class Componente : ElementoPadre
    {
        public Comida Comida => Padre as Comida;

        public bool RangoPesoBruto { get; set; }
    }

    /// <summary>
    /// Ingrediente de una preparación; Indice es su posición en la preparación.
    /// </summary>
    public class Ingrediente : ElementoMenu, IElementoListado
    {
        public int Indice { get; set; }
    }

    /// <summary>
    /// Raíz de la estructura de comidas de un ciclo de menús.
    /// </summary>
    public class EstructuraMenu : ElementoPadre
    {
        /// <summary>
        /// Agrega a la lista todas las preparaciones de la estructura.
        /// </summary>
        public void ConsultarPreparaciones(List<ElementoMenu> elementos) => Consultar<Preparacion>(this, elementos);

        /// <summary>
        /// Agrega a la lista todos los ingredientes de la estructura.
        /// </summary>
        public void ConsultarIngredientes(List<ElementoMenu> elementos) => Consultar<Ingrediente>(this, elementos);

        private static void Consultar<T>(ElementoPadre padre, List<ElementoMenu> elementos) where T : ElementoMenu
        {
            foreach (var hijo in padre.Hijos)
            {
                if (hijo is T)
                    elementos.Add(hijo);
                if (hijo is ElementoPadre p)
                    Consultar<T>(p, elementos);
            }
        }
    }
}
