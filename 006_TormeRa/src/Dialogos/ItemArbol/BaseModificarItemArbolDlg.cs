using System.Collections.Generic;
using System.Linq;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using EvleLia.Clases;
using TormeRa.Controles;

namespace TormeRa.Dialogos.ItemArbol
{
    /// <summary>
    /// Base de los diálogos que modifican un elemento del árbol sobre una copia temporal: la copia
    /// se edita en la grilla de propiedades y los cambios pasan al elemento en GuardarCambios.
    /// </summary>
    public abstract class BaseModificarItemArbolDlg : TitleMetroForm
    {
        /// <summary>
        /// Grilla de propiedades del diálogo.
        /// </summary>
        protected abstract ucPropiedades controlPropiedades { get; }

        /// <summary>
        /// Elemento original que se modifica.
        /// </summary>
        protected abstract CIAItemArbol itemBase { get; }

        /// <summary>
        /// Copia los cambios hechos en la copia al elemento original.
        /// </summary>
        public abstract void GuardarCambios();

        /// <summary>
        /// Crea una copia del elemento en su mismo contenedor y la saca de la lista de nodos, de
        /// modo que conserva su plan (medidas, alimentos) sin aparecer en el árbol.
        /// </summary>
        protected CIAItemArbol CopiarElemento(CIAItemArbol item)
        {
            var contenedor = item?.Contenedor;
            if (contenedor == null)
                return item;
            var pegados = contenedor.PegarDesdeCadena(new List<CIAItemArbol> { item }.CopiarEnCadena());
            var copia = pegados.FirstOrDefault();
            if (copia == null)
                return item;
            contenedor.Nodos.Remove(copia);
            return copia;
        }

        /// <summary>
        /// Quita del plan el alimento que la copia temporal registró al crearse.
        /// </summary>
        protected void EliminarAlimentoTemp(CIACustomCliente cliente)
        {
            if (cliente == null || cliente == itemBase)
                return;
            cliente.GetPlanAlimentacion()?.Alimentos.RemoverCliente(cliente);
        }

        /// <summary>
        /// Muestra en el título de la ventana la porción (peso neto) del elemento.
        /// </summary>
        protected void ActualizarPorcion()
        {
            if (itemBase is CIACQuimica q)
                Text = $"{q.Nombre} - porción {q.PesoNeto:0.##} g";
            else
                Text = itemBase?.Nombre ?? "";
        }
    }
}
