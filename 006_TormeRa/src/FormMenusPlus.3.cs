using System.Linq;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using MenusPlus.App;
using MenusPlus.Domain.Tipos;
using TormeRa.Acciones;
using IxveLin.Utilidades;
using TormeRa.Ayuda;
using IxveLin;

using DevComponents.DotNetBar;
using IxveLin.Clases;
using IxveLin.Extensiones;


using TormeRa.Clases;
using MenusPlus.Reportes;
using EvleLia;
using Newtonsoft.Json;
using Infralution.Controls.VirtualTree;



namespace TormeRa
{
    public partial class FormMenusPlus : FormPrincipal
    {
        #region AccionesGUI

        
        /// <summary>
        /// Registers the view-switching and side-panel actions. Each entry is keyed by its
        /// AccionMenusPlus value, so assigning a key a second time replaces the earlier entry.
        /// </summary>
        private void AccionesVer()
        {
            // Starts checked because the details view is the initial mode. The view switches run
            // through EjecutarAsincronico rather than directly in the click handler.
            Acciones[AccionMenusPlus.MostrarDetalle] = new AccionGui
            {
                Nombre = "Vista de detalles",
                Titulo = "Detalles",
                Descripcion = AyudaContextual.VerProyecto,
                OnEjecutar = (a, o, e) => EjecutarAsincronico(() => ActivarModo(AccionMenusPlus.MostrarDetalle)),
                Boton1 = btnProyecto2,
                Boton2 = btnDetalles,
                Checked = true,
                Shortcuts = new[] { eShortcut.Ctrl1 }
            };

            Acciones[AccionMenusPlus.MostrarCiclo] = new AccionGui
            {
                Nombre = "Vista de ciclo de menús",
                Titulo = "Ciclo",
                Descripcion = AyudaContextual.VerCiclo,
                OnEjecutar = (a, o, e) => EjecutarAsincronico(() => ActivarModo(AccionMenusPlus.MostrarCiclo)),
                Boton1 = btnCiclo3,
                Boton2 = btnCiclo,
                Shortcuts = new[] {eShortcut.Ctrl2}
            };

            Acciones[AccionMenusPlus.MostrarDobleVista] = new AccionGui
            {
                Nombre = "Vista doble",
                Titulo = "Doble",
                Descripcion = AyudaContextual.VerCicloMenus,
                OnEjecutar = (a, o, e) => EjecutarAsincronico(() => ActivarModo(AccionMenusPlus.MostrarDobleVista)),
                Boton1 = btnDoble,
                Boton2 = btnDoble2,
                Shortcuts = new[] {eShortcut.Ctrl3}
            };

            // Has no buttons, so it is reached only by Ctrl+4. TiposLicencia limits it to the
            // Empresarial license.
            Acciones[AccionMenusPlus.VerGrupos] = new AccionGui
            {
                Nombre = "Cambia a la vista de grupos por alimento",
                Titulo = "Grupos",
                Descripcion = AyudaContextual.VerGrupos,
                OnEjecutar = (a, o, e) => EjecutarAsincronico(() => ActivarModo(AccionMenusPlus.VerGrupos)),							
			    Shortcuts = new[] {eShortcut.Ctrl4},
			    TiposLicencia=new[] { typeof(Licencia.Empresarial) }
            };

            // The left-panel toggles read Checked before anything changes, so activo is the state
            // being switched to. They select their tab first so the panel never expands on another
            // tab. Collapsing Panel1 hides whichever left panel is open.
            Acciones[AccionMenusPlus.MostrarBuscar] = new AccionGui
            {
                Nombre = "Buscar en proyecto",
                Titulo = "Buscar",
                Descripcion = AyudaContextual.BuscarProyecto,
                OnEjecutar = (a, b, c) =>
                {
                    // Pressing the shortcut while Buscar is already shown closes the panel instead
                    // of reopening it.
                    var activo = !Acciones[AccionMenusPlus.MostrarBuscar].Checked;
                    tcIzquierda.SelectedTab = itemBuscar;
                    splitTrabajo.Panel1Collapsed = !activo;

                	// The search text is focused only when opening, so the user can type at once.
                	if (activo)
                	{
                		SeleccionarBotonIzq(AccionMenusPlus.MostrarBuscar);
                		controlBuscarEnProyecto.SeleccionarTextoBuscar();
                	}
                	else
                	    DeseleccionarBotonesIzq();
                },
                Boton2 = btnBuscar2,
                Boton3 = btnBuscar3,
                Shortcuts = new[] { eShortcut.CtrlB },
            };

            Acciones[AccionMenusPlus.MostrarUtilizados] = new AccionGui
            {
                Nombre = "Más utilizados",
                Titulo = "Más utilizados",
                Descripcion = AyudaContextual.MasUtilizados,
                OnEjecutar = (a, b, c) =>
                {
                    var activo = !Acciones[AccionMenusPlus.MostrarUtilizados].Checked;
                    tcIzquierda.SelectedTab = itemUtilizados;
                    splitTrabajo.Panel1Collapsed = !activo;

                    if (activo)
                    {
                        SeleccionarBotonIzq(AccionMenusPlus.MostrarUtilizados);
                        ControlEstadisticas.SeleccionarTextoBuscar();
                    }
                    else
                        DeseleccionarBotonesIzq();


                },
                Boton1 = btnUtilizados,
                Boton2 = btnUtilizados2,
                Shortcuts = new[] { eShortcut.CtrlU }
            };

            // Reads selection through EstaSeleccionado instead of the action's Checked flag, but
            // otherwise follows the same open/close pattern as Buscar and Más utilizados.
            Acciones[AccionMenusPlus.MostrarRecomendacionesItem] = new AccionGui
            {
                Nombre = "Aportes del menú",
                Titulo = "Aportes",
                Descripcion = AyudaContextual.RecomendacionesElemento,
                OnEjecutar = (a, b, c) =>
                {
                    var activo = !EstaSeleccionado(AccionMenusPlus.MostrarRecomendacionesItem);
                    tcIzquierda.SelectedTab = itemRecomendaciones;
                    splitTrabajo.Panel1Collapsed = !activo;

                    if (activo)
                        SeleccionarBotonIzq(AccionMenusPlus.MostrarRecomendacionesItem);
                    else
                        DeseleccionarBotonesIzq();

                },
                Boton1 = btnAportes1,
                Boton2 = btnAportes2,
                Shortcuts = new[] { eShortcut.CtrlShiftR }
            };

            // Checked means the inspector is visible, which matches the initial Checked = true and
            // an expanded Panel2.
            Acciones[AccionMenusPlus.MostrarProperiedades] = new AccionGui
            {
                Nombre = "Panel Inspector",
                Titulo = "Inspector",
                Checked = true,
                Descripcion = AyudaContextual.Propiedades,
                OnEjecutar = (a, b, c) =>
                {
                    // The current state is read once. The panel is collapsed when it was visible,
                    // and then Checked is flipped by hand. Swapping the two assignments would
                    // invert the toggle.
                    var activo = Acciones[AccionMenusPlus.MostrarProperiedades].Checked;
                    splitPropiedades.Panel2Collapsed = activo;
                    Acciones[AccionMenusPlus.MostrarProperiedades].Checked = !activo;

                },
                Boton1 = btnPropiedades,
                Boton2 = btnPropiedades2,
                Shortcuts = new[] { eShortcut.CtrlI }
            };

            Acciones[AccionMenusPlus.MostrarConfigRemoto] = new AccionGui
            {
                Nombre = "Fuentes de alimentos del proyecto",
                Titulo = "Fuentes de alimentos",
                Descripcion = AyudaContextual.FiltrarTablasAlimentos,
                Boton1 = btnFiltrarAlimentos3,
                Boton2 = btnFiltrarAlimentos
            };

            Acciones[AccionMenusPlus.MostrarPreciosAlimentos] = new AccionGui
            {
                Nombre = "Precios de alimentos",
                Titulo = "Precios de alimentos",
                Descripcion = AyudaContextual.PreciosAlimentos,
                OnEjecutar = (a, b, c) => { MostrarPanelPrecios(); },
                Boton1 = btnPreciosAlimentos2,
                Boton2 = btnPreciosAlimentos,
                Boton3 = btnPrecios
            };

            // Expands either the menu cycle or the menus tree, depending on which is active.
            // ShortcutString only gives the keys as display text, not as entries in Shortcuts.
            Acciones[AccionMenusPlus.Expandir] = new AccionGui
            {
                Nombre = "Expandir todo",
                Titulo = "Expandir",
                Descripcion = AyudaContextual.Expandir,
                NombreImagen = Iconos.Expandir,
                Imagen = ilSmall.Images[Iconos.Expandir],
                OnEjecutar = (a, o, e) =>
                {
                    // ControlCiclo may not exist yet, so the cycle branch does nothing in that
                    // case. The menus branch expands starting from the current ItemArbol.
                    if (EsCicloActivo)
                        ControlCiclo?.Expandir();
                    else
                        Trabajo.ControlMenus.Expandir(ItemArbol);
                },
                ShortcutString = "*, +",
                Boton1 = qatExpandir1,
                Boton2 = qatExpandir2
            };

            Acciones[AccionMenusPlus.Contraer] = new AccionGui
            {
                Nombre = "Contraer todo",
                Titulo = "Contraer",
                Descripcion = AyudaContextual.Contraer,
                NombreImagen = Iconos.Contraer,
                Imagen = ilSmall.Images[Iconos.Contraer],
                OnEjecutar = (a, o, e) =>
                {
                    // Unlike Expandir, the menus branch collapses the whole tree without taking a
                    // starting node.
                    if (EsCicloActivo)
                        ControlCiclo?.Contraer();
                    else
                        Trabajo.ControlMenus.Contraer();
                },
				ShortcutString= "/, -",
                Boton1 = qatContraer1,
                Boton2 = qatContraer2
            };

            Acciones[AccionMenusPlus.ActualizarEditor] = new AccionGui
            {
                Nombre = "Actualizar todo",
                Titulo = "Actualizar",
                Titulo1 = "Actualizar",
                Titulo2 = "Todo",
                Descripcion = AyudaContextual.ActualizarEditor,
                Imagen = ilSmall.Images[Iconos.Actualizar2],
                OnEjecutar = (a, o, e) => { ManejadorMenus.ActualizarArbol(); },
                Boton1 = qatActualizar
            };

            Acciones[AccionMenusPlus.Compra] = new AccionGui
            {
                Nombre = "Comprar ahora",
                Titulo = "Comprar",
                Descripcion = AyudaContextual.Comprar,
                OnEjecutar = (a, o, e) => { MostrarComprarAhora(); },
                Boton1=btnComprar
            };

            Acciones[AccionMenusPlus.Contactenos] = new AccionGui
            {
                Nombre = "¿Quiere ayudar a mejorar MenusPlus?",
                Titulo = "Comentarios",
                Descripcion = AyudaContextual.Contactenos,
                OnEjecutar = (a, o, e) => { MostrarContactenos(); },
                Boton1 = btnContactenos,
                Boton2 = btnContactenos2
            };


            // Boton2 belongs to ControlSeleccion, so that control must already be built when this
            // runs.
            Acciones[AccionMenusPlus.OpcionesProyecto] = new AccionGui
            {
                Nombre = "Propiedades del proyecto",
                Titulo = "Propiedades del proyecto",
                Descripcion = AyudaContextual.OpcionesProyecto,
                OnEjecutar = (a, o, e) => { MostrarOpcionesProyecto(); },
                Boton1 = btnOpcionesProyecto,
                Boton2 = ControlSeleccion.btnPropiedadesProyecto,
                Boton3= btnOpcionesProyecto2,
            };

            Acciones[AccionMenusPlus.Intercambios] = new AccionGui
            {
                Nombre = "Intercambios de alimentos",
                Titulo = "Intercambios de alimentos (vista previa)",
                Descripcion = AyudaContextual.Intercambios,
                OnEjecutar = (a, o, e) => { MostrarIntercambios(); },
                Boton1 = btnIntercambios
            };

            Acciones[AccionMenusPlus.VerificaProblemas] = new AccionGui
            {
                Nombre = "Problemas de diseño de menús",
                Titulo = "Problemas de diseño",
                Descripcion = AyudaContextual.Problemas,
                OnEjecutar = (a, o, e) => { MostrarProblemas(); },
                Boton1 = btnProblemas3,
                Boton2 = btnProblemas,
                Boton3 = btnProblemas2
            };

            // The next/previous problem actions move through the design problems that
            // MostrarProblemas reports.
            Acciones[AccionMenusPlus.SiguienteProblema] = new AccionGui
            {
                Nombre = "Siguiente problema de diseño",
                Titulo = "Siguiente problema de diseño",
                Descripcion = AyudaContextual.SiguienteProblema,
                OnEjecutar = (a, o, e) => { MostrarSiguienteError(); },
                Boton1 = btnSiguienteProblema,
                Boton2 = btnSiguienteProblema2
            };

            Acciones[AccionMenusPlus.AnteriorProblema] = new AccionGui
            {
                Nombre = "Anterior problema de diseño",
                Titulo = "Anterior problema de diseño",
                Descripcion = AyudaContextual.AnteriorProblema,
                OnEjecutar = (a, o, e) => { MostrarErrorAnterior(); },
                Boton1 = btnAnteriorProblema
            };

        }

        /// <summary>
        /// Registers the settings actions: meal times and food groups, nutrients, person groups,
        /// and program options.
        /// </summary>
        private void AccionesConfiguracion()
        {
            Acciones[AccionMenusPlus.EstructuraMenus] = new AccionGui
            {
                Nombre = "Tiempos de comida y grupos de alimentos",
                Titulo = "Tiempos de comida",
                Descripcion = AyudaContextual.TiemposComida,
                OnEjecutar = (a, o, e) => { MostrarEstructuraMenus(); },
                Boton1 = btnComidas3,
                Boton2 = btnComida,
                Shortcuts = new[] { eShortcut.CtrlT },
            };

            Acciones[AccionMenusPlus.MostrarNutrientes] = new AccionGui
            {
                Nombre = "Nutrientes seleccionados",
                Titulo = "Nutrientes",
                Descripcion = AyudaContextual.Nutrientes,
                OnEjecutar = (a, o, e) => { CargarControlNutrientes(); },
                Boton1 = btnNutrientes3,
                Boton2 = btnNutrientes,
                Shortcuts = new[] { eShortcut.CtrlN }
            };

            Acciones[AccionMenusPlus.MostrarInformacionPersonas] = new AccionGui
            {
                Nombre = "Grupos de personas",
                Titulo = "Grupos",
                Descripcion = AyudaContextual.GruposPersonas,
                OnEjecutar = (a, o, e) => { MostrarGruposEtarios(); },
                Boton1 = btnGrupos3,
                Boton2 = btnGrupos,
                Shortcuts = new[]{eShortcut.CtrlJ}
            };

            // Has no Descripcion and no shortcut. It opens the file-location configuration.
            Acciones[AccionMenusPlus.Opciones] = new AccionGui
            {
                Nombre = "Opciones de MenusPlus",
                Titulo = "Opciones de MenusPlus",
                Boton1 = btnOpcionesMenusPlus,
                Boton2 = btnConfigMenusPlus,
                OnEjecutar = (a, o, e) => { ConfigurarUbicacionArchivos(); },
                
            };

        }

        /// <summary>
        /// Registers the food and preparation actions first. The reload and update buttons below
        /// are wired straight to Click and are not registered as AccionGui entries, so they have no
        /// shortcuts or license checks.
        /// </summary>
        private void AccionesPersonalizar()
        {
            AccionesAlimentos();
            AccionesPreparaciones();

             // Each Click += adds a handler. Calling this method more than once would make each
             // button run its action that many times.
             btnRecargarPreparacion.Click += (sender, e) => { ManejadorMenus.RecargarPreparacionPersonalizada(); };
            btnRecargarTodasPreparaciones.Click += (sender, e) => { ManejadorMenus.RecargarTodasPreparaciones(); };
            btnRecargarPreparacionesPatron.Click += (sender, e) => { ManejadorMenus.RecargarTodasPreparacionesPatron(); };
            btnActualizarPreparacion.Click += (sender, e) => { ManejadorMenus.ActualizarPreparacionPersonalizada(); };
            btnActulaizarAlimentoPersonalizado.Click += (sender, e) => { ManejadorMenus.ActualizarAlimentoPersonalizado(); };
            btnRecargarAlimentoPersonalizado.Click += (sender, e) => { ManejadorMenus.RecargarMetodoCoccionAlimentoPersonalizado(); };
            // Reloading every custom food runs through the form, not ManejadorMenus, so it can ask
            // for confirmation and refresh the trees.
            btnRecargarTodosAlimentosPersonalizados.Click += (sender, e) => { RecargarTodosAlimentosPersonalizados(); };
        }

        /// <summary>
        /// Resets the cooking method of every custom food client in all menus, after the user
        /// confirms.
        /// </summary>
        private void RecargarTodosAlimentosPersonalizados()
        {
            // Only an explicit No cancels. Any other dialog result continues.
            if (FormUtil.MensajePreguntaSiNo("Se va a recargar la información del método de cocción. ¿Desea continuar?", "Recargar alimentos personalizados") ==
            DialogResult.No)
                return;
            // The three true flags select which menus TotalMenus gathers into the set processed
            // below.
            var menus = MPUtil.TotalMenus(true, true, true);
            foreach (var menu in menus)
            {
                // The foreach cast assumes every node in Alimentos.Nodos is a CIACustomServidor.
                // Any other node type throws InvalidCastException.
                foreach (CIACustomServidor alimento in menu.Alimentos.Nodos)
                {
                    // Only CIAAlimentoCliente clients are reset. Other client types on the same
                    // food are left unchanged.
                    foreach (var clienteAlimento in alimento.Clientes.OfType<CIAAlimentoCliente>())
                    {
                        // PrimerMetodoCocción is applied in place to each client. An empty menu or
                        // food list simply skips this step.
                        clienteAlimento.PrimerMetodoCocción();
                    }
                }
            }
            // The trees are refreshed once after all changes rather than per food, so every menu
            // is shown in its updated state together.
            RecargarArboles();

        }
        /// <summary>
        /// Registers the actions for listing, customizing and creating custom foods.
        /// </summary>
        private void AccionesAlimentos()
        {
            Acciones[AccionMenusPlus.AlimentosAdicionales] = new AccionGui
            {
                Nombre = "Alimentos personalizados",
                Titulo = "Alimentos personalizados",
                Descripcion = AyudaContextual.AlimentosPersonalizados,
                
                NombreImagen = Iconos.AlimentoAdicional,
                Imagen = ilSmall.Images[Iconos.AlimentoAdicional],
                ImagenPequeña = ilSmall.Images[Iconos.AlimentoAdicional],
                OnEjecutar = (a, o, e) => { MostrarAlimentosPersonalizados(); },
                Boton1 = btnAlimentosPer,
                Boton2=btnAlimentosPer2
            };

            // Uses the same Varita icon as the two bulk actions that follow, to mark it as part of
            // the same family. This one acts only on the selected food or preparation, and Ctrl+Q
            // triggers it.
            Acciones[AccionMenusPlus.ModificarAlimento] = new AccionGui
            {
                Nombre = "Personalizar el alimento o preparación seleccionada",
                Titulo = "Personalizar",
                Descripcion = AyudaContextual.Personalizar,
                Imagen = ilSmall.Images[Iconos.Varita],
                OnEjecutar = (a, o, e) => { AccionPersonalizar(); },
                Boton3 = btnPersonalizar,
                Boton2 = btnPersonalizar3,
                Boton1 = btnPersonalizar2,
                Shortcuts = new[] { eShortcut.CtrlQ }
            };

            // Covers every table food in the project. The next action limits the same operation to
            // the current menu.
            Acciones[AccionMenusPlus.PersonalizarAlimentosMenu] = new AccionGui
            {
                Nombre = "Personalizar todos los alimentos de tabla del proyecto",
                Titulo = "Personalizar alimentos - Proyecto",
                Descripcion = AyudaContextual.PersonalizarAlimentosProyecto,
                Imagen = ilSmall.Images[Iconos.Varita],
                OnEjecutar = (a, o, e) => { PersonalizarAlimentosProyecto(); },
                Boton1 = btnPerAlimentosProyecto2
            };

            Acciones[AccionMenusPlus.PersonalizarAlimentosMenuActual] = new AccionGui
            {
                Nombre = "Personalizar todos los alimentos de tabla del menú actual",
                Titulo = "Personalizar alimentos - Menú Actual",
                Descripcion = AyudaContextual.PersonalizarAlimentosMenu,
                Imagen = ilSmall.Images[Iconos.Varita],
                OnEjecutar = (a, o, e) => { PersonalizarAlimentosMenu(); },
                Boton1 = btnPerAlimentosMenu2
            };
            // Has no buttons, so it is reachable only where the action is placed by other code. It
            // delegates the creation to ControlAgregar.
            Acciones[AccionMenusPlus.ConvertirAlimentoPersonalizado] = new AccionGui
            {
                Nombre = "Crear alimento personalizado",
                Titulo = "Crear alimento personalizado",
                Descripcion = AyudaContextual.ConvertirAlimentoPersonalizado,
                Imagen = ilLarge.Images[Iconos.Mas],
                ImagenPequeña = ilSmall.Images[Iconos.Mas],
                OnEjecutar = (a, o, e) => { ControlAgregar.CrearAlimento(); }
            };
        }
        /// <summary>
        /// Registers the actions for custom preparations and standard-menu (minuta patrón)
        /// preparations.
        /// </summary>
        private void AccionesPreparaciones()
        {
            Acciones[AccionMenusPlus.PreparacionesAdicionales] = new AccionGui
            {
                Nombre = "Preparaciones  personalizadas",
                Titulo = "Preparaciones personalizadas",
                Descripcion = AyudaContextual.PreparacionesPersonalizadas,
                OnEjecutar = (a, o, e) => { MostrarPreparacionesPersonalizadas(); },
                Boton1 = btnPreparaciones3,
                Boton2 = btnPreparaciones2
            };



            // The null-conditional makes these actions do nothing when ManejadorMenus is not set,
            // instead of throwing. The Click handlers in AccionesPersonalizar call ManejadorMenus
            // without this guard.
            Acciones[AccionMenusPlus.RecargarPreparacionPersonalizada] = new AccionGui
            {
                Nombre = "Recargar preparación personalizada",
                Titulo = "Recargar preparación personalizada",
                Descripcion = AyudaContextual.RecargarPreparacionPersonalizada,
                OnEjecutar = (a, o, e) => { ManejadorMenus?.RecargarPreparacionPersonalizada(); }
            };

            Acciones[AccionMenusPlus.RecargarPreparacionPatron] = new AccionGui
            {
                Nombre = "Recargar preparación minuta patrón",
                Titulo = "Recargar preparación minuta patrón",
                Descripcion = AyudaContextual.RecargarPreparacionPatron,
                OnEjecutar = (a, o, e) => { ManejadorMenus?.RecargarPreparacionPatron(); }
            };

            Acciones[AccionMenusPlus.ActualizarPreparacionPatron] = new AccionGui
            {
                Nombre = "Actualizar preparación minuta patrón",
                Titulo = "Actualizar preparación minuta patrón",
                Descripcion = AyudaContextual.ActualizarPreparacionPatron,
                OnEjecutar = (a, o, e) => { ManejadorMenus?.ActualizarPreparacionPatron(); }
            };

        }
        #endregion
    }
}
