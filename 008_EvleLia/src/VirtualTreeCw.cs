using Infralution.Controls.VirtualTree;
using System;
using System.Windows.Forms;
using EvleLia.Clases;

namespace EvleLia {
    /// <summary>
    /// Clase de arbol <see cref="VirtualTreeCw"/>.
    /// </summary>
    public class VirtualTreeCw : VirtualTree {
        /// <summary>
        /// Enter navigation is on by default. The flag is passed to
        /// VirtualTreeUtil.ProcesarNavegacion on every key press.
        /// </summary>
        bool navegacionConEnter = true;

        /// <summary>
        /// Activar o desactvar la navegación con la tecla ENTER.
        /// </summary>
        [System.ComponentModel.Browsable(false)] // quito el componente de la ventana de propiedades
        public bool NavegacionConEnter {
            get {
                return this.navegacionConEnter;
            }
            set {
                this.navegacionConEnter = value;
            }
        }

        /// <summary>
        /// Procesar código de control <see cref="Keys.Enter"/>.
        /// </summary>
        protected override bool ProcessEditEnterCmdKey(Keys modifiers) {
            var resultado = base.ProcessEditEnterCmdKey(modifiers);

            if (resultado) {
                // SelectNextRow runs through FormUtil.InvocarAsinc only when the base class
                // reported that it handled Enter. Otherwise the key is left to the caller.
                FormUtil.InvocarAsinc(this, () => SelectNextRow());
            }

            return resultado;
        }

        /// <summary>
        /// Procesar comando de aplicación <see cref="Keys.Apps"/>.
        /// </summary>
        /// <param name="modifiers"></param>
        /// <returns></returns>
        protected override bool ProcessAppsCmdKey(Keys modifiers) {
            return base.ProcessAppsCmdKey(modifiers);
        }

        /// <summary>
        /// Procesar código de control <see cref="Keys.Tab"/>.
        /// </summary>
        /// <param name="modifiers"></param>
        /// <returns></returns>
        protected override bool ProcessEditTabCmdKey(Keys modifiers) {
            return base.ProcessEditTabCmdKey(modifiers);
        }

        /// <summary>
        /// Procesar pulsación de una tecla.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keys) {
            // cuando se esta en edición no procesa por nuestra cuenta
            //	IsHeaderFocused no es publico no se puede comprobar si el foco esta en el
            //	encabezado, y por lo tanto no funciona adecuadamente este método si el
            // foco esta en el encabezado.

            if (EditWidget != null) {
                // While a cell editor is open, every key goes straight to the base class, so the
                // editor keeps Enter, Tab and the arrows.
                return base.ProcessCmdKey(ref msg, keys);
            } else if (VirtualTreeUtil.ProcesarNavegacion(this, keys, this.navegacionConEnter)) {
                return true;
            } else if (ProcesarComandos?.Invoke(keys) ?? false) {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keys);
        } // ProcessCmdKey

        /// <summary>
        /// Crear panel de encabezado.
        /// </summary>
        /// <param name="panelWidget">Panel.</param>
        /// <return>Panel de encabezado.</return>
        protected override HeaderWidget CreateHeaderWidget(PanelWidget panelWidget) {
            // Replacing the header widgets here makes every panel and column header in this tree
            // use the Belroren variants.
            return new HeaderWidgetCw(panelWidget);
        }

        /// <summary>
        /// Crear columna de panel de encabezado.
        /// </summary>
        /// <param name="parentWidget">Control del panel.</param>
        /// <param name="column">Columna.</param>
        /// <returns></returns>
        protected override ColumnHeaderWidget CreateColumnHeaderWidget(
            Infralution.Controls.Widget parentWidget,
            Column column
        ) {
            return new ColumnHeaderWidgetCw(parentWidget, column);
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public VirtualTreeCw() { }

        /// <summary>
        /// Procesar comandos de una tecla.
        /// </summary>
        public Func<Keys, bool> ProcesarComandos;

    } // clase VirtualTreeCw

} // namespace
