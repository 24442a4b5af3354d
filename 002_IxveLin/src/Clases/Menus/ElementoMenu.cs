using System.Collections.Generic;
using IxveLin.AnalisisQuimico;

namespace IxveLin.Clases.Menus
{
    /// <summary>
    /// Elemento de la lista de comidas y componentes del ciclo de menús.
    /// </summary>
    public class ElementoMenu
    {
        public string Nombre { get; set; } = "";

        public ElementoPadre Padre { get; set; }

        /// <summary>
        /// Agregado en la edición actual, todavía sin contenedores en los menús.
        /// </summary>
        public bool EsNuevo { get; set; }

        public override string ToString() => Nombre;
    }

    /// <summary>
    /// Elemento con hijos y con los contenedores de los menús que lo representan.
    /// </summary>
    public class ElementoPadre : ElementoMenu
    {
        public List<ElementoMenu> Hijos { get; } = new List<ElementoMenu>();

        public List<CIAContenedorDieta> Contenedores { get; } = new List<CIAContenedorDieta>();

        /// <summary>
        /// Nombre antes del primer cambio de nombre.
        /// </summary>
        public string NombreOriginal { get; set; }

        public bool Modificado { get; set; }
    }

    /// <summary>
    /// Elemento que se lista dentro de un tiempo de comida o componente (p. ej. una preparación).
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
}
