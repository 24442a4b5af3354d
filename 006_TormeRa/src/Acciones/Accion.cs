/*
 * Models recorded edit actions and the UI commands that trigger them. Accion captures where an
 * edit happened, meaning the parent's path and Herencia2 text, at the moment Padre is set, and
 * exposes undo and redo only as callbacks. AccionElemento adds the affected item's index and path,
 * and the concrete subclasses differ only in their display names. AccionesGui maps AccionMenusPlus
 * keys to AccionGui commands, and assigning through its indexer links each command back to the
 * dictionary and attaches tooltips. AccionGui extends a DotNetBar Command: it binds up to three
 * buttons and a menu item, keeps their enabled state and shortcut text in step, and queues its
 * handler onto the main form's UI thread after activation, license and validation checks pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using VelvaTix;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using MenusPlus.Domain;
using MenusPlus.Domain.Tipos;
using KeysConverter = System.Windows.Forms.KeysConverter;
using Keys = System.Windows.Forms.Keys;

namespace TormeRa.Acciones
{
    /// <summary>
    /// Subclasses supply the name and Transformar. Deshacer and Rehacer only raise OnDeshacer and
    /// OnRehacer with the action itself as argument, so the actual reversal is done by whoever
    /// subscribes.
    /// </summary>
    public abstract class Accion
    {
        public string HerenciaPadre;
        protected CIACustomContenedor _padre;
        public string CadenaElemento;
        public OnAccionDelegate OnDeshacer;
        public OnAccionDelegate OnRehacer;
        internal abstract string GetNombre();

        public string Nombre => GetNombre();

        public CIACustomContenedor Padre
        {
            get { return _padre; }
            // Snapshots the container's path, joined with "> ", and its Herencia2 value as strings
            // at assignment time, so RutaPadre and HerenciaPadre keep describing the original
            // location after the container changes.
            set
            {
                _padre = value;
                RutaPadre = _padre.Ruta("> ");
                HerenciaPadre = _padre?.Herencia2;
            }
        }

        public string RutaPadre { get; set; }
        public abstract void Transformar();
        public virtual void Deshacer()
        {
            OnDeshacer?.Invoke(this);
        }
        public virtual void Rehacer()
        {
            OnRehacer?.Invoke(this);
        }
    }

    public abstract class AccionElemento:Accion
    {
        public string HerenciaHijo;
        protected CIAItemArbol _item;
        public int Indice;
        public CIAItemArbol Item
        {
            get { return _item; }
            // A null item is stored, but Indice, RutaHijo and HerenciaHijo keep their previous
            // values. Otherwise all three are copied from the item as it is at this moment, so
            // Indice is the position the item held when it was assigned.
            set
            {
                _item = value;
                if (_item == null) return;
                Indice = _item.Indice;
                RutaHijo = _item.Ruta("> ");
                HerenciaHijo = _item.Herencia2;
            }
        }

        public string RutaHijo { get; set; }
    }

    public  class AccionBorrar:AccionElemento
    {
        internal override string  GetNombre()
        {
            return "Borrar";
        }

        public override void Transformar()
        {
            throw new NotImplementedException();
        }
    }

    public class AccionAgregar : AccionElemento
    {
        internal override string GetNombre()
        {
            return "Agregar";
        }

        public override void Transformar()
        {
            throw new NotImplementedException();
        }
    }

    public class AccionModificar : AccionElemento
    {
        internal override string GetNombre()
        {
            return "Modificar";
        }

        public override void Transformar()
        {
            throw new NotImplementedException();
        }
        public string CadenaModificacion  { get; set; }
    }

    /// <summary>
    /// Indice comes from the item when Item is assigned, while NuevoIndice and AnteriorIndice are
    /// only ever set by callers.
    /// </summary>
    public class AccionMover : AccionElemento
    {
        public int NuevoIndice { get; set; }
        public int AnteriorIndice { get; set; }

        internal override string GetNombre()
        {
            return "Mover";
        }

        public override void Transformar()
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// The four directional subclasses inherit all state from AccionMover and change only the name
    /// shown for the action.
    /// </summary>
    public class AccionMoverArriba : AccionMover
    {
        internal override string GetNombre()
        {
            return "Mover Arriba";
        }
    }

    public class AccionMoverAbajo : AccionMover
    {
        internal override string GetNombre()
        {
            return "Mover abajo";
        }
    }

    public class AccionMoverIzquierda : AccionMover
    {
        internal override string GetNombre()
        {
            return "Mover Izquierda";
        }
    }

    public class AccionMoverDerecha : AccionMover
    {
        internal override string GetNombre()
        {
            return "Mover Derecha";
        }
    }

    public class PilaAcciones : Stack<Accion>
    {
        
    }

    /// <summary>
    /// Keyed by the menu action enum, so each AccionMenusPlus value maps to at most one command.
    /// </summary>
    public class AccionesGui : Dictionary<AccionMenusPlus, AccionGui>
    {
        public SuperTooltip Tooltip { get; set;}
        public Action<AccionGui> OnAgregarAccion;
        public Action OnEjecutarAccion { get; set; }
        /// <summary>
        /// Declared with new rather than override, so the linking below only runs when assigning
        /// through a reference typed as AccionesGui. Add and base-typed indexer access store the
        /// entry without linking it.
        /// </summary>
        public new AccionGui this[AccionMenusPlus accion] 
        {
            get { return base[accion]; }
            set 
            {
                base[accion] = value;
                // A null value is still stored as the entry's value, but no linking or tooltip
                // work is done.
                if (value == null) return;
                value.AccionMenusPlus = accion;
                // When OnAgregarAccion is set, it replaces the tooltip step instead of running
                // alongside it.
                value.Acciones = this;
                (OnAgregarAccion ?? new Action<AccionGui>(DoAgregarAccion)).Invoke(value);
            }
        }

        /// <summary>
        /// Builds one tooltip info per command and applies it to each bound button. The menu item
        /// gets no tooltip here, and nothing is attached while Tooltip is null.
        /// </summary>
        internal void DoAgregarAccion(AccionGui accion)
        {
            var info = DotNetBarUtil.CrearTooltipInfo(accion);
            if (accion.Boton1 != null) Tooltip?.SetSuperTooltip(accion.Boton1, info);
            if (accion.Boton2 != null) Tooltip?.SetSuperTooltip(accion.Boton2, info);
            if (accion.Boton3 != null) Tooltip?.SetSuperTooltip(accion.Boton3, info);
        }

        /// <summary>
        /// Throws when the key was never registered. Otherwise it returns the command's result:
        /// false if a check blocked it, true once the handler has been queued.
        /// </summary>
        public bool Ejecutar(AccionMenusPlus indice)
        {
            AccionGui accion;
            if (TryGetValue(indice, out accion))
            {
                return accion.Ejecutar(null, null);
            }
            throw new Exception("No se pudo cargar la acción");
        }

        /// <summary>
        /// Calls DoAgregarAccion directly for every entry, so a custom OnAgregarAccion is not used
        /// here.
        /// </summary>
        public void RecargarTooltips()
        {
            foreach (KeyValuePair<AccionMenusPlus, AccionGui> pair in this)
            {
                DoAgregarAccion(pair.Value);
            }
        }
    }

    public class AccionGui : Command
    {
        /// <summary>
        /// Queried by Actualizar before every run, and its result becomes Activo. While it is null,
        /// Activo keeps whatever value was last assigned, which starts at true.
        /// </summary>
        public Func<bool> OnActivar;
        private Component _menu;
        private Component _boton1;
        private Component _boton2;
        private Component _boton3;

        public AccionesGui Acciones { get; set; }
        public string Nombre { get; set; }
        private string _titulo;
        public string Titulo
        {
            get { return _titulo;}
            // Also sets the Command's Text, so DotNetBar items linked through the command show the
            // title.
            set
            {
                _titulo = value;
                Text = value;
            }
        }
        public string Titulo1 { get; set; }
        public string Titulo2 { get; set; }
        public string Descripcion { get; set; }
        public string NombreImagen { get; set; }

        private bool _activo=true;
        public bool Activo 
        { 
            get {return _activo;}
            // Command.Enabled covers DotNetBar items linked by Command. ToolStrip buttons and the
            // menu item are not linked that way, so their Enabled flags are set by hand.
            set
            {
                _activo = value;
                Enabled = value;
                HabilitarBoton(_boton1);
                HabilitarBoton(_boton2);
                HabilitarBoton(_boton3);
                if (_menu != null)
                {
                    var item = _menu as ToolStripMenuItem;
                    if (item != null) item.Enabled = _activo;
                }
            }
        }

        /// <summary>
        /// Components that are not ToolStripItems are skipped, because they follow the Command's
        /// Enabled state instead.
        /// </summary>
        private void HabilitarBoton(Component boton)
        {
            ToolStripItem item;
            if (boton == null) return;
            item = boton as ToolStripItem;
            if (item == null) return;
            item.Enabled = _activo;
        }

        public string AccesoDirecto { get; set; }
        public Shortcut Shortcut { get; set; }

        private string m_ShortcutString = "";
        private readonly List<eShortcut> _shortcuts=new List<eShortcut>();

        public eShortcut[] Shortcuts 
        { 
            get { return _shortcuts.ToArray();}
            // Replaces the stored list, rebuilds the display text from the first shortcut, writes
            // that text to the buttons, and then adds the keys to a single item. The keys are
            // appended to that item's existing Shortcuts rather than replacing them.
            set
            {
                _shortcuts.Clear();
                _shortcuts.AddRange(value);
                RefreshShortcutString();
                TextoShorcut(Boton1,Boton2,Boton3);
                // Picks the highest-numbered bound ButtonItem. For example, with ButtonItems in
                // Boton1 and Boton3, only Boton3 receives the keys.
                var button = (Boton3 as ButtonItem) 
                          ?? (Boton2 as ButtonItem) 
                          ?? (Boton1 as ButtonItem);
                if (button != null)
                {
                    foreach (var shortcut in value)
                    {
                        button.Shortcuts.Add(shortcut);
                    }

                    // Once a ButtonItem has taken the keys, CheckBoxItems are not considered. They
                    // only receive the keys when no ButtonItem is bound.
                    return;
                }

                var chkBox = (Boton3 as CheckBoxItem)
                             ?? (Boton2 as CheckBoxItem)
                             ?? (Boton1 as CheckBoxItem);
                if (chkBox != null)
                {
                    foreach (var shortcut in value)
                    {
                        chkBox.Shortcuts.Add(shortcut);
                    }
                }

            }
        }

        /// <summary>
        /// Only ButtonItems show the alternate text, and other component types are left untouched.
        /// </summary>
        private void TextoShorcut(Component boton1, Component boton2, Component boton3)
        {
            ButtonItem item1 = (boton1 as ButtonItem);
            if (item1 != null)
            {
                item1.AlternateShortCutText = ShortcutString;
            }
            
            ButtonItem item2 = (boton2 as ButtonItem);
            if (item2 != null)
            {
                item2.AlternateShortCutText = ShortcutString;
            }
            
            ButtonItem item3 = (boton3 as ButtonItem);
            if (item3 != null)
            {
                item3.AlternateShortCutText = ShortcutString;
            }
        }

        public string ShortcutString
        {
            get
            {
                // Translates English key names by substring replacement. For example,
                // "Ctrl+Shift+Left" becomes "Ctrl+Máyus+Izquierda".
                return m_ShortcutString
                    .Replace("Left", "Izquierda")
                    .Replace("Right", "Derecha")
                    .Replace("Shift", "Máyus")
                    .Replace("Up", "Arriba")
                    .Replace("Down", "Abajo");
            }
            set
            {
                // Stores the raw text and pushes the translated form to the buttons. The next
                // assignment to Shortcuts overwrites it through RefreshShortcutString.
                m_ShortcutString = value;
                TextoShorcut(Boton1, Boton2, Boton3);
            }
        }

        /// <summary>
        /// Only the first shortcut is shown. Its eShortcut value is cast numerically to Keys and
        /// formatted with the current thread's culture. An empty list leaves the text empty.
        /// </summary>
        internal void RefreshShortcutString()
        {
            m_ShortcutString = "";
            if (_shortcuts.Count == 0) return;
            KeysConverter tecla = new KeysConverter();
            m_ShortcutString = tecla.ConvertToString(null, System.Threading.Thread.CurrentThread.CurrentCulture,
                (Keys)_shortcuts[0]);
        }

        /// <summary>
        /// Each assignment stores the component and binds it at once, so Titulo, Descripcion,
        /// NombreImagen, AccesoDirecto and the images must already be set.
        /// </summary>
        public Component Boton1
        {
            get { return _boton1; }
            set
            {
                _boton1 = value;
                EnlazarBoton(value);
            }
        }

        public Component Boton2
        {
            get { return _boton2; }
            set
            {
                _boton2 = value;
                EnlazarBoton(value);
            }
        }

        public Component Boton3
        {
            get { return _boton3; }
            set
            {
                _boton3 = value;
                EnlazarBoton(value);
            }
        }

        /// <summary>
        /// The getter returns the field that EnlazarMenu stores, which keeps a reference even when
        /// the component is not a ToolStripMenuItem.
        /// </summary>
        public Component Menu
        {
            get { return _menu; }
            set { EnlazarMenu(value); }
        }

        public Image Imagen
        {
            get { return Image; }
            set { Image = value; }
        }

        public Image ImagenPequeña
        {
            get { return ImageSmall; }
            set { ImageSmall = value; }
        }

        public Action<AccionGui, object,EventArgs> _onEjecutar;
        public Action<AccionGui, object, EventArgs> OnEjecutar
        {
            get { return _onEjecutar; }
            // A non-null handler also subscribes the Command's Executed event to Ejecutar, so
            // DotNetBar items bound to the command run the same checks as ToolStrip clicks.
            set
            {
                _onEjecutar = value;
                if (value != null)
                {
                    Executed += (sender, args) => Ejecutar(sender, args);
                }
            }
        }

        public Action OnPreEjecutar { get; set; }
        public AccionMenusPlus AccionMenusPlus { get; set; }

        public AccionGui()
        {

        }

        public AccionGui(IContainer container) : base(container)
        {

        }
        /// <summary>
        /// Null means any license is accepted. Otherwise the current license's exact runtime type
        /// must appear in the array.
        /// </summary>
        public Type[] TiposLicencia;
        private readonly object _lock= new object();
        /// <summary>
        /// Set only while the checks run, so a call made during them returns false instead of
        /// entering twice.
        /// </summary>
        bool enProceso;
        /// <summary>
        /// Runs the checks in order: activation, license, action validation, then the main form's
        /// state. It returns true once the handler is queued, not after it has run. The flag is
        /// cleared in finally, so it guards only the synchronous checks and not the queued handler.
        /// </summary>
        public virtual bool Ejecutar(object sender = null, EventArgs e = null)
        {
            lock (_lock)
            {
                if (enProceso) return false;
            }
            try
            {
                lock (_lock)
                {
                    enProceso = true;
                }
                // Refreshes Activo from OnActivar first, so the check below sees the current state
                // rather than a stale one.
                Actualizar();
                if (!Activo) return false;

                if (!ValidarTipoLicencia()) return false;
                FormMenusPlus principal = FormMenusPlus.Principal;
                if (!FormMenusPlus.Validar.ValidarAccion(AccionMenusPlus, true)) return false;
                // BeginInvoke needs a live window handle, so a disposed or not-yet-created form
                // makes the run return false rather than throw.
                if (principal.IsDisposed || !principal.IsHandleCreated) return false;

                // The collection-wide notification fires before the handler is queued, on the
                // calling thread.
                Acciones?.OnEjecutarAccion?.Invoke();

                // Queues the work to the form's UI thread and returns immediately. OnPreEjecutar
                // always runs before OnEjecutar within the same queued call.
                principal.BeginInvoke(new MethodInvoker(() =>
                {
                    OnPreEjecutar?.Invoke();
                    OnEjecutar?.Invoke(this, sender, e);
                }));
                return true;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                lock (_lock)
                {
                    enProceso = false;
                }
            }
        }

        /// <summary>
        /// Matches by exact Type equality, so a subclass of an allowed license type does not count.
        /// For example, with TiposLicencia {A, B} and a current license of type C, the notification
        /// lists "A, B" and the method returns false.
        /// </summary>
        internal bool ValidarTipoLicencia()
        {
            if (TiposLicencia == null) return true;
            if (TiposLicencia.Contains(FormMenusPlus.TipoLicencia.GetType())) return true;
            var stringLicencias = TiposLicencia.Select(t => t.Name).ToArray();
            string requerida = string.Join(", ", stringLicencias);
            FormMenusPlus.Principal.EjecutarAsincronico(
                () => FormMenusPlus.Principal.MensajeNotificar(this.Nombre, null, FormMenusPlus.TipoLicencia.Nombre, requerida, null));
            return false;
        }

        /// <summary>
        /// Handles three kinds of component. ToolStrip items copy the title, description and image
        /// key, and their Click runs Ejecutar. DotNetBar BaseItems link to the command and get
        /// shortcuts and image. ButtonX only links the command. Null and any other type are
        /// ignored.
        /// </summary>
        public void EnlazarBoton(Component boton)
        {
            ToolStripItem botonItem;
            BaseItem item;
            ButtonX button;
            if (boton == null) return;
            
            botonItem = boton as ToolStripItem;
            if (botonItem != null)
            {
                botonItem.Text = Titulo;
                botonItem.ToolTipText = Descripcion;
                botonItem.Click += (sender, e) => Validar(sender, e);
                if (!string.IsNullOrEmpty(NombreImagen))
                {
                    botonItem.ImageKey = NombreImagen;
                }

                return;
            }
            item = boton as BaseItem;
            if (item != null)
            {
                item.Command = this;
                if (!string.IsNullOrEmpty(AccesoDirecto))
                {
                    // Each comma-separated part is parsed as an eShortcut name, and parts that
                    // fail to parse are skipped without notice.
                    foreach (string tecla in AccesoDirecto.Split(','))
                    {
                        eShortcut shorterKey;
                        if (Enum.TryParse(tecla, out shorterKey))
                        {
                            item.Shortcuts.Add(shorterKey);
                        }
                    }
                }

                // The small image is preferred, and it is applied only when the item is a
                // ToolboxItem.
                Image image = ImagenPequeña ?? Imagen;
                if (image == null) return;
                var toolBoxItem = item as ToolboxItem;
                if (toolBoxItem == null) return;
                toolBoxItem.Symbol = "";
                toolBoxItem.Image = image;
                return;
            }
            button = boton as ButtonX;
            if (button == null) return;
            button.Command = this;
        }
        /// <summary>
        /// The menu text comes from Nombre, not Titulo, unlike ToolStrip buttons.
        /// </summary>
        public void EnlazarMenu(Component menu)
        {
            _menu = menu;
            if (_menu == null) return;
            ToolStripMenuItem menuItem = menu as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Text = Nombre;
                menuItem.ToolTipText = Descripcion;
                menuItem.Click += (sender, e) => Validar(sender, e);
                if (!string.IsNullOrEmpty(NombreImagen))
                {
                    menuItem.ImageKey = NombreImagen;
                }

                // Shortcut text that cannot be parsed, such as the comma-separated names used for
                // buttons, and combinations that the menu item rejects are both logged here.
                try
                {
                    Keys shortcutKeys = GetShorcutKeys();
                    if (shortcutKeys != Keys.None)
                        menuItem.ShortcutKeys = shortcutKeys;
                }
                catch (Exception ex)
                {
                    LogUtil.AgregarAdvertencia(ex);
                }
            }
        }

        /// <summary>
        /// AccesoDirecto, parsed by KeysConverter, takes priority. When it is empty, the Shortcut
        /// enum is cast to Keys, so the default value of 0 gives Keys.None and no shortcut is
        /// assigned.
        /// </summary>
        private Keys GetShorcutKeys()
        {
            Keys shortcutKeys = Keys.None;
            if (!string.IsNullOrEmpty(AccesoDirecto))
            {
                KeysConverter converter = new KeysConverter();
                var convertFromString = converter.ConvertFromString(AccesoDirecto);
                if (convertFromString != null)
                    shortcutKeys = (Keys)convertFromString;
            }
            else
                shortcutKeys = (Keys)Shortcut;
            return shortcutKeys;
        }

        public void EnlazarControles()
        {
        }
        
        /// <summary>
        /// Does nothing while OnActivar is null. Otherwise its result goes through the Activo
        /// setter, updating every bound control while the lock is held.
        /// </summary>
        public void Actualizar()
        {
            lock (_lock)
            {
                if (OnActivar != null) Activo = (OnActivar?.Invoke() ?? true);
            }
        }

        /// <summary>
        /// Adapts Click events to Ejecutar, and the bool result is discarded.
        /// </summary>
        private void Validar(object sender, EventArgs eventArgs)
        {
            Ejecutar(sender, eventArgs);
        }
    }
}
