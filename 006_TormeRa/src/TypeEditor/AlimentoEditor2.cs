/*
 * Concrete list-view food editor that swaps the food of a custom client item. CargarInformacion
 * resolves the target item from the Fuente property or from the context instance and, when one is
 * found, runs the inherited search over Principal's source tables with the normalized current
 * text. When the user confirms a row, GetValue passes that target and the chosen
 * ComposicionAlimento to CambiarAlimento and returns the food's display name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;
using Infralution.Controls;
using IxveLin;
using IxveLin.AnalisisQuimico;
using static TormeRa.FormMenusPlus;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using MPDalc;
using EvleLia;
using VelvaTix;


namespace TormeRa.TypeEditor
{
    public class AlimentoEditor2 : AlimentoOlvEditor
    {
        /// <summary>
        /// Obtiene o establece the fuente.
        /// </summary>
        /// <value>The fuente.</value>
        protected CIACustomCliente _fuente;

        /// <summary>
        /// When this is set, it takes precedence over the context instance as the item whose food
        /// is changed.
        /// </summary>
        public CIACustomCliente Fuente { get; set; }

        /// <summary>
        /// Obtiene
        /// </summary>
        /// <value>[ actualizar].</value>
        public Action<CIACustomCliente, ComposicionAlimento> CambiarAlimento{ get; set; }

        protected override object GetValue(object valor)
        {
            var item = valor as ComposicionAlimento;
            if (item != null)
            {
                // _fuente was resolved by CargarInformacion earlier in the same edit session.
                CambiarAlimento?.Invoke(_fuente, item);
                return item.Fuente?.Nombre ?? item.Nombre;

            }
            return valor;
        }

        /// <summary>
        /// Cargar informacion.
        /// </summary>
        protected override void CargarInformacion(ITypeDescriptorContext context, object value)
        {
            // The target is resolved anew for each edit and kept in _fuente for GetValue.
            _fuente = Fuente ?? context?.Instance as CIACustomCliente;

            if (_fuente != null)
            {
                var arbol = Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos;

                NodosEncontrados.Clear();
                // There is no ?? fallback here, so a null value reaches FiltrarDatos as null.
                var textoCaseLower = value?.ToString().ToLower().Trim().QuitarAcentos();
                
                var lista = Principal.TablasFuente;

                FiltrarDatos(lista, textoCaseLower);
            }
        }
        
    }
}
