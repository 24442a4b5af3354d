/*
 * Registers the menu editor's Agregar and Editar commands on a PageManejadorMenus module. Each
 * AccionGui goes into the module's own table, and every key registered here is then forwarded
 * through OnAgregarAccion, so both tables hold the same objects. Copy, cut and paste are not
 * created here: they must already be in the module's table and only receive their buttons. Most
 * entries call back into the module, while a few call window methods, such as AgregarComidasMenu,
 * which adds the project's meal times and records each new one for undo.
 */
using System.Collections.Generic;
using System.Linq;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using MenusPlus.Domain.Tipos;
using TormeRa.Acciones;
using TormeRa.Ayuda;
using TormeRa.Clases;

namespace TormeRa
{
    /// <summary>
    /// Comandos de las pestañas Agregar y Editar, y de la barra del editor de menús: actúan sobre
    /// el elemento seleccionado del árbol de menús. Se registran en el módulo (PageManejadorMenus)
    /// cuando se crea, y se pasan a la ventana principal como las demás acciones del módulo.
    /// </summary>
    public partial class FormMenusPlus
    {
        /// <summary>
        /// Most lambdas capture modulo and read its state, such as ItemArbol, when the command runs
        /// rather than when it is registered.
        /// </summary>
        internal void AccionesEditorMenu(PageManejadorMenus modulo)
        {
            var acciones = modulo.Acciones;
            // Keeps the keys created here so that only these are forwarded at the end. The copy,
            // cut and paste entries touched below are left out of this list.
            var registradas = new List<AccionMenusPlus>();

            // Assigning by key means a repeated key would replace its entry but appear twice in
            // registradas and be forwarded twice. Every key used below is distinct.
            void Registrar(AccionMenusPlus clave, AccionGui accion)
            {
                acciones[clave] = accion;
                registradas.Add(clave);
            }

            // Agregar
            Registrar(AccionMenusPlus.AgregarSemana, new AccionGui
            {
                Nombre = "Agregar semana",
                Titulo = "Semana",
                Descripcion = "Agrega una semana (ciclo) al proyecto.",
                Imagen = ilSmall.Images[Iconos.SemanaAgregar],
                OnEjecutar = (a, o, e) => AgregarSemana(),
                Boton1 = btnSemana,
                Boton2 = btnSemana3
            });

            // Menu and pattern menu pass the action itself to the module, as Modificar, Borrar and
            // Ordenar do below.
            Registrar(AccionMenusPlus.AgregarMenu, new AccionGui
            {
                Nombre = "Agregar menú",
                Titulo = "Menú",
                Descripcion = "Agrega un menú a la semana seleccionada o al proyecto.",
                Imagen = ilSmall.Images[Iconos.AgregarMenu],
                OnEjecutar = (a, o, e) => modulo.AgregarMenu(a),
                Boton1 = btnMenu,
                Boton2 = btnMenu3
            });

            Registrar(AccionMenusPlus.AgregarMenuPatron, new AccionGui
            {
                Nombre = "Agregar minuta patrón",
                Titulo = "Minuta patrón",
                Descripcion = "Agrega una minuta patrón a la semana seleccionada o al proyecto.",
                Imagen = ilSmall.Images[Iconos.MinutaPatron],
                OnEjecutar = (a, o, e) => modulo.AgregarMenuPatron(a),
                Boton1 = btnMinutaPatron2,
                Boton2 = btnMenuPatron
            });

            // The target is the container that GetContenedor returns at run time, not necessarily
            // the selected item itself.
            Registrar(AccionMenusPlus.AgregarPreparacion, new AccionGui
            {
                Nombre = "Agregar preparación",
                Titulo = "Preparación",
                Descripcion = "Agrega una preparación al tiempo de comida o componente seleccionado.",
                Imagen = ilSmall.Images[Iconos.PreparacionAgregar],
                OnEjecutar = (a, o, e) => modulo.AgregarPreparacion(modulo.GetContenedor()),
                Boton1 = btnPreparacion2,
                Boton2 = btnPreparacion
            });

            // Opens the search panel of ControlAgregar instead of calling the module.
            Registrar(AccionMenusPlus.AgregarAlimento, new AccionGui
            {
                Nombre = "Agregar alimento",
                Titulo = "Alimento",
                Descripcion = "Busca un alimento o una preparación y lo agrega al elemento seleccionado.",
                Imagen = ilSmall.Images[Iconos.AlimentoAgregar],
                OnEjecutar = (a, o, e) => ControlAgregar.MostrarAgregar(false, true),
                Boton1 = btnAlimento2,
                Boton2 = btnAlimento
            });

            // This entry and AgregarComponente call the same module method on the selected item.
            // They differ only in the text passed as the second argument.
            Registrar(AccionMenusPlus.AgregarContenedor, new AccionGui
            {
                Nombre = "Agregar contenedor",
                Titulo = "Contenedor",
                Descripcion = "Agrega un contenedor dentro del elemento seleccionado.",
                Imagen = ilSmall.Images[Iconos.ContenedorAgregar],
                OnEjecutar = (a, o, e) => modulo.AgregarContenedor(modulo.ItemArbol, "Contenedor"),
                Boton1 = btnContenedor2,
                Boton2 = btnContenedor3
            });

            // Shift+Enter sobre un menú y Ctrl+Enter agregan un componente (un contenedor) en el
            // elemento seleccionado.
            Registrar(AccionMenusPlus.AgregarComponente, new AccionGui
            {
                Nombre = "Agregar componente",
                Titulo = "Componente",
                Descripcion = "Agrega un componente al elemento seleccionado.",
                OnEjecutar = (a, o, e) => modulo.AgregarContenedor(modulo.ItemArbol, "Componente")
            });

            Registrar(AccionMenusPlus.AgregarAnotacion, new AccionGui
            {
                Nombre = "Agregar anotación",
                Titulo = "Anotación",
                Descripcion = "Agrega una anotación al elemento seleccionado.",
                Imagen = ilSmall.Images[Iconos.AnotacionAgregar],
                OnEjecutar = (a, o, e) => modulo.AgregarAnotacion(),
                Boton1 = btnAnotacion2,
                Boton2 = btnAnotacion3
            });

            // El botón "Tiempos de comida" de una fila del listado agrega al menú los tiempos de
            // comida del proyecto.
            Registrar(AccionMenusPlus.AgregarComida, new AccionGui
            {
                Nombre = "Agregar tiempos de comida",
                Titulo = "Tiempos de comida",
                Descripcion = "Agrega al menú los tiempos de comida del proyecto.",
                OnEjecutar = (a, o, e) => AgregarComidasMenu(modulo)
            });

            Registrar(AccionMenusPlus.AgregarPreparacionPersonalizada, new AccionGui
            {
                Nombre = "Guardar como preparación personalizada",
                Titulo = "Preparación personalizada",
                Descripcion = "Guarda el elemento seleccionado en las preparaciones personalizadas.",
                OnEjecutar = (a, o, e) => modulo.AgregarPreparacionPersonalizada()
            });

            // Persons and visits are added by window methods rather than by the module.
            Registrar(AccionMenusPlus.AgregarPersona, new AccionGui
            {
                Nombre = "Agregar persona",
                Titulo = "Persona",
                Descripcion = "Agrega una persona para su historia nutricional.",
                Imagen = ilSmall.Images[Iconos.PersonaAgregar],
                OnEjecutar = (a, o, e) => AgregarPersona(),
                Boton1 = btnPersona,
                Boton2 = btnPersona2
            });

            Registrar(AccionMenusPlus.AgregarVisita, new AccionGui
            {
                Nombre = "Agregar visita",
                Titulo = "Visita",
                Descripcion = "Agrega una visita (control antropométrico) a la persona seleccionada.",
                Imagen = ilSmall.Images[Iconos.ControlAntropometriaAgregar],
                OnEjecutar = (a, o, e) => AgregarControlAntropometria(null, true),
                Boton1 = btnVisita,
                Boton2 = btnVisita2
            });

            // The ingesta and plan menus call AgregarMenuPersona with true and false respectively.
            // Both share EsVisitaSeleccionada as OnActivar, evaluated against the module's current
            // selection.
            Registrar(AccionMenusPlus.AgregarMenuIngesta, new AccionGui
            {
                Nombre = "Agregar menú de ingesta",
                Titulo = "Menú Ingesta",
                Descripcion = "Agrega a la visita un menú para evaluar la ingesta.",
                OnEjecutar = (a, o, e) => modulo.AgregarMenuPersona(true),
                OnActivar = () => EsVisitaSeleccionada(modulo),
                Boton1 = btnMenuIngesta,
                Boton2 = btnMenuIngesta2
            });

            Registrar(AccionMenusPlus.AgregarMenuPlan, new AccionGui
            {
                Nombre = "Agregar menú del plan",
                Titulo = "Menú Plan",
                Descripcion = "Agrega a la visita un menú de planeación.",
                OnEjecutar = (a, o, e) => modulo.AgregarMenuPersona(false),
                OnActivar = () => EsVisitaSeleccionada(modulo),
                Boton1 = btnMenuPlan,
                Boton2 = btnMenuPlan2
            });

            // El módulo la ejecuta al cargar el menú actual (CargarMenuActual): vuelve al editor de
            // menús con el menú actual, o el primero del proyecto, seleccionado.
            Registrar(AccionMenusPlus.CrearMenuActual, new AccionGui
            {
                Nombre = "Menú actual",
                Titulo = "Menú actual",
                Descripcion = "Muestra el menú actual en el editor de menús.",
                OnEjecutar = (a, o, e) => ModuloGestionMenus()
            });

            // Editar
            Registrar(AccionMenusPlus.Modificar, new AccionGui
            {
                Nombre = "Modificar elemento",
                Titulo = "Modificar",
                Descripcion = "Modifica el elemento seleccionado.",
                Imagen = ilSmall.Images[Iconos.Modificar],
                OnEjecutar = (a, o, e) => modulo.EjecutarModificarMenu(a),
                Boton1 = qatModificar1,
                Boton2 = qatModificar3
            });

            // Modificar una recomendación abre las recomendaciones del proyecto.
            Registrar(AccionMenusPlus.ModificarMenu, new AccionGui
            {
                Nombre = "Modificar recomendación",
                Titulo = "Modificar recomendación",
                Descripcion = "Modifica las recomendaciones de los grupos de personas.",
                OnEjecutar = (a, o, e) => modulo.ModificarRecomendacion(a)
            });

            // Borrar and EliminarElemento run the same call. EliminarElemento has no buttons and
            // is kept as a separate key.
            Registrar(AccionMenusPlus.Borrar, new AccionGui
            {
                Nombre = "Borrar elemento",
                Titulo = "Borrar",
                Descripcion = "Borra los elementos seleccionados.",
                Imagen = ilSmall.Images[Iconos.Borrar],
                OnEjecutar = (a, o, e) => modulo.BorrarElemento(a),
                Boton1 = qatBorrar2,
                Boton2 = qatBorrar3
            });

            // La tecla Supr en el árbol de menús o en el ciclo.
            Registrar(AccionMenusPlus.EliminarElemento, new AccionGui
            {
                Nombre = "Borrar elemento",
                Titulo = "Borrar",
                Descripcion = "Borra los elementos seleccionados.",
                OnEjecutar = (a, o, e) => modulo.BorrarElemento(a)
            });

            // El botón Borrar de una fila del listado fija antes el elemento de la fila.
            Registrar(AccionMenusPlus.BorrarObjetoSeleccionado, new AccionGui
            {
                Nombre = "Borrar elemento",
                Titulo = "Borrar",
                Descripcion = "Borra el elemento de la fila.",
                OnEjecutar = (a, o, e) =>
                {
                    // Uses the window's ItemArbol rather than the module's selection and passes it
                    // as a one-item list. When no item is set, nothing happens.
                    if (ItemArbol == null) return;
                    modulo.BorrarElemento(a, new List<CIAItemArbol> { ItemArbol });
                }
            });

            Registrar(AccionMenusPlus.CambiarAlimento, new AccionGui
            {
                Nombre = "Cambiar alimento",
                Titulo = "Cambiar",
                Descripcion = "Cambia el alimento seleccionado por otro.",
                Imagen = ilSmall.Images[Iconos.Cambiar],
                OnEjecutar = (a, o, e) => modulo.CambiarAlimentoPorBoton(),
                Boton1 = btnCambiarAlimento1,
                Boton2 = btnCambiarAlimento2
            });

            Registrar(AccionMenusPlus.Ordenar, new AccionGui
            {
                Nombre = "Ordenar menús",
                Titulo = "Ordenar",
                Descripcion = "Ordena por nombre los elementos del proyecto.",
                Imagen = ilSmall.Images[Iconos.Ordenar],
                OnEjecutar = (a, o, e) => modulo.Ordenar(a),
                Boton1 = qatOrdenar
            });

            Registrar(AccionMenusPlus.CopiarPesoGrupo, new AccionGui
            {
                Nombre = "Copiar peso a otro grupo",
                Titulo = "Copiar peso",
                Descripcion = "Copia el peso del elemento seleccionado a otros grupos de personas.",
                Imagen = ilSmall.Images[Iconos.CopiarGrupo],
                OnEjecutar = (a, o, e) => modulo.CopiarPesoGrupo(),
                Boton1 = btnCopiarPesoGrupo,
                Boton2 = btnCopiarPesoGrupo2
            });

            // Copiar, cortar y pegar los registra el módulo; aquí se les dan sus botones.
            acciones[AccionMenusPlus.Copiar].Boton1 = qatCopiar2;
            // Only buttons are attached here. The three entries are the module's own objects, so
            // their keys must already exist in its table when this runs.
            acciones[AccionMenusPlus.Copiar].Boton2 = qatCopiar3;
            acciones[AccionMenusPlus.Cortar].Boton1 = qatCortar2;
            acciones[AccionMenusPlus.Cortar].Boton2 = qatCortar3;
            acciones[AccionMenusPlus.Pegar].Boton1 = qatPegar2;
            acciones[AccionMenusPlus.Pegar].Boton2 = qatPegar3;

            // Runs after all entries and buttons are set, so the main window receives complete
            // objects. Since both tables share the same instances, later changes to an entry show
            // in both.
            foreach (var clave in registradas)
                OnAgregarAccion(acciones[clave]);
        }

        /// <summary>
        /// True for a ControlPersona or an EtapaControl item. Any other item gives false, and so
        /// does no item, since the is test returns false for null.
        /// </summary>
        private static bool EsVisitaSeleccionada(PageManejadorMenus modulo) =>
            modulo.ItemArbol is ControlPersona || modulo.ItemArbol is EtapaControl;

        /// <summary>
        /// Agrega al menú del elemento seleccionado los tiempos de comida (y componentes) del
        /// proyecto; cada tiempo de comida agregado se puede deshacer.
        /// </summary>
        private void AgregarComidasMenu(PageManejadorMenus modulo)
        {
            // Returns without change when nothing is selected or the selection has no meal plan.
            var plan = ItemArbol?.GetPlanAlimentacion();
            if (plan == null) return;
            // A failed trial check stops before anything is added.
            if (!Validar.VerificarTrial(plan)) return;
            // Snapshot of the diet's nodes before adding. Contains below compares with Equals,
            // which is how nodes that were already there are told apart from the new ones.
            var anteriores = plan.Dieta.Nodos.Cast<object>().ToList();
            // Adds the project's meal times to the plan and returns the first one in primero,
            // which is selected at the end.
            MPUtil.AgregarComidasProyecto(plan, out var primero);
            // ToList fixes the set of new nodes before undo entries are recorded. For example, 2
            // nodes before and 5 after gives 3 undo entries, each recorded together with
            // plan.Dieta.
            foreach (var comida in plan.Dieta.Nodos.OfType<CIAItemArbol>().Where(n => !anteriores.Contains(n)).ToList())
                modulo.NuevaAccionAgregar(comida, plan.Dieta);
            // The project is flagged once, after all meal times are in place, and the true flag is
            // passed unchanged.
            ProyectoModificado(true);
            // Selects the first added meal time in the trees.
            SeleccionarArboles(primero);
        }
    }
}
