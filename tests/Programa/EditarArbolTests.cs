/*
 * Checks the menu tree's edit commands by selecting a row in the main window's tree, clicking the
 * command's button and waiting for the project model to change, then asserting on node names,
 * containers, recommendations and weights. The helpers build fixtures through the same commands.
 * NuevoMenu adds a menu, Agregar adds a named container through a text prompt, and Alimento
 * searches the sample food table and adds the food it finds. Dialogs are answered either through
 * VentanaPrincipal.Responder or through ConDialogo, which looks for an open modal form on a timer.
 * Drops are checked by filling ModelDropEventArgs by reflection and handing them straight to a new
 * tree manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using DevComponents.DotNetBar;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using MenusPlus.Domain.Tipos;
using TormeRa;
using TormeRa.Controles;
using TormeRa.Dialogos.ItemArbol;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests.Programa
{
    /// <summary>
    /// T6: comandos de edición del árbol de menús, con el clic de su botón sobre la fila
    /// seleccionada del árbol, como lo hace el usuario.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class EditarArbolTests
    {
        /// <summary>
        /// Clic en el botón del comando; el comando corre después (BeginInvoke): se atienden los
        /// mensajes hasta que se cumpla la condición, o unos 300 ms sin ella.
        /// </summary>
        private static void Clic(FormMenusPlus mp, AccionMenusPlus accion, Func<bool> hasta = null)
        {
            // Entre dos clics del usuario la ventana queda ociosa y activa los botones.
            Application.RaiseIdle(EventArgs.Empty);
            ((BaseItem)mp.Acciones[accion].Boton1).RaiseClick();
            // The stopwatch is started right after the click, so the 300 ms fallback window counts
            // from the moment the command was posted.
            var reloj = System.Diagnostics.Stopwatch.StartNew();
            if (hasta != null) VentanaPrincipal.Esperar(hasta, 5);
            else while (reloj.ElapsedMilliseconds < 300) Application.DoEvents();
        }

        private static void Seleccionar(FormMenusPlus mp, CIAItemArbol item)
        {
            var arbol = mp.ManejadorMenus.ManArbol;
            // Commands take the tree's selected row, so the wait makes sure the next click acts on
            // this item.
            arbol.SeleccionarItem(item);
            VentanaPrincipal.Esperar(() => arbol.Seleccionado() == item, 5);
        }

        private static CIAPlanAlimentacion NuevoMenu(FormMenusPlus mp, AccionMenusPlus accion = AccionMenusPlus.AgregarMenu)
        {
            var planes = mp.Proyecto.Planes.Nodos;
            // The count taken before the click lets the wait detect the new plan. The last plan
            // node is cast to CIAPlanAlimentacion, which throws if the command added a different
            // kind of node.
            var antes = planes.Count;
            Clic(mp, accion, () => planes.Count > antes);
            return (CIAPlanAlimentacion)planes.Last();
        }

        /// <summary>
        /// Meal containers are taken by index in the project's meal order. Tests use 0, 1 and 2, so
        /// the project needs at least three meals.
        /// </summary>
        private static CIAContenedorDieta Comida(CIAPlanAlimentacion menu, int i) => (CIAContenedorDieta)menu.Dieta.Nodos[i];

        /// <summary>Agrega con el botón Preparación (o el dado) un contenedor con ese nombre en el elemento.</summary>
        private static CIAContenedorDieta Agregar(FormMenusPlus mp, CIAContenedorDieta padre, string nombre,
            AccionMenusPlus accion = AccionMenusPlus.AgregarPreparacion)
        {
            Seleccionar(mp, padre);
            // The name is given with OK as the prompt's text answer. The click waits until a child
            // with that name exists.
            VentanaPrincipal.Responder(DialogResult.OK, nombre, () => Clic(mp, accion, () => padre.Nodos.Any(n => n.Nombre == nombre)));
            // Single throws on duplicates, so each fixture name has to be unique within its
            // parent.
            return padre.Nodos.OfType<CIAContenedorDieta>().Single(n => n.Nombre == nombre);
        }

        /// <summary>Busca un alimento de la tabla de ejemplo y lo agrega al elemento seleccionado.</summary>
        private static CIACustomCliente Alimento(FormMenusPlus mp, CIAItemArbol destino, string texto)
        {
            Seleccionar(mp, destino);
            // The search runs first, so a found food is selected in the search panel before
            // DoAgregarAlimento adds it and returns the added client.
            Buscar(mp, texto);
            CIACustomCliente cliente = null;
            VentanaPrincipal.Responder(DialogResult.Cancel, null, () => cliente = mp.ManejadorMenus.DoAgregarAlimento());
            return cliente;
        }

        private static void Buscar(FormMenusPlus mp, string texto)
        {
            var buscar = mp.ControlAgregar.ControlAlimentos;
            // Only the AnexoIcbf1978 table is searched.
            buscar.Buscar(new HashSet<TablaFuente> { TablaFuente.AnexoIcbf1978 }, texto);
            var agregar = buscar.AgregarFuenteCQ;
            // The wait ends once at least one food is found. The first result then becomes the
            // selection that the add or change uses.
            VentanaPrincipal.Esperar(() => agregar.AlimentosEncontrados > 0, 5);
            agregar.Arbol.SelectedItem = agregar.Encontrados.First();
        }

        /// <summary>Ejecuta la acción y atiende una vez el primer diálogo modal del tipo dado.</summary>
        private static void ConDialogo<T>(Action<T> atender, Action accion) where T : Form
        {
            // atendido makes the handler act once. Later ticks that still find the form, or a
            // second modal of the type, are ignored.
            var atendido = false;
            // A Windows Forms Timer ticks through the UI thread's message loop, so its ticks still
            // fire while accion is blocked inside the modal dialog's own loop.
            using (var reloj = new Timer { Interval = 50 })
            {
                reloj.Tick += delegate
                {
                    // Only modal forms count. ConDialogo<Form> takes the first open modal form of
                    // any type.
                    var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Modal);
                    if (f == null || atendido) return;
                    atendido = true;
                    atender(f);
                };
                // The timer starts before the action, because the action does not return until the
                // dialog closes. Disposing it at the end of using stops it.
                reloj.Start();
                accion();
            }
        }

        /// <summary>
        /// Names come in child order, so comparisons also check ordering.
        /// </summary>
        private static string[] Nombres(CIAItemArbol item) => item.Nodos.Select(n => n.Nombre).ToArray();

        [Fact]
        public void T6_CopiarCortarYPegarUnaPreparacionEntreComidas()
        {
            var mp = VentanaPrincipal.Abrir();
            var menu = NuevoMenu(mp);
            CIAContenedorDieta desayuno = Comida(menu, 0), almuerzo = Comida(menu, 1), cena = Comida(menu, 2);
            var sopa = Agregar(mp, desayuno, "Preparación");
            var huevo = Alimento(mp, sopa, "huevo");

            Seleccionar(mp, sopa);
            Clic(mp, AccionMenusPlus.Copiar);
            Seleccionar(mp, almuerzo);
            // Paste waits until lunch gains a child.
            Clic(mp, AccionMenusPlus.Pegar, () => almuerzo.Nodos.Count > 0);
            // Una copia, con su nombre (tildes incluidas) y sus alimentos; el original sigue.
            var copia = almuerzo.Nodos.OfType<CIAContenedorDieta>().Single();
            Assert.NotSame(sopa, copia);
            Assert.Equal("Preparación", copia.Nombre);
            Assert.Equal(new[] { huevo.Nombre }, Nombres(copia));
            // Copying leaves the source in breakfast as the same object and its only child.
            Assert.Same(sopa, desayuno.Nodos.Single());

            // Cortar la copia y pegarla en la cena la mueve.
            Seleccionar(mp, copia);
            // Cut runs under Yes, and the wait ends once the copy has left lunch.
            VentanaPrincipal.Responder(DialogResult.Yes, null,
                () => Clic(mp, AccionMenusPlus.Cortar, () => !almuerzo.Nodos.Contains(copia)));
            Seleccionar(mp, cena);
            // Pasting after a cut moves the node: lunch ends empty and dinner gets a preparation
            // holding the same food.
            Clic(mp, AccionMenusPlus.Pegar, () => cena.Nodos.Count > 0);
            Assert.Empty(almuerzo.Nodos);
            Assert.Equal(new[] { huevo.Nombre }, Nombres(cena.Nodos.OfType<CIAContenedorDieta>().Single()));
        }

        [Fact]
        public void T6_MoverElementosYDeshacerRehacer()
        {
            var mp = VentanaPrincipal.Abrir();
            var desayuno = Comida(NuevoMenu(mp), 0);
            var sopa = Agregar(mp, desayuno, "Sopa");
            var arroz = Agregar(mp, desayuno, "Arroz");

            // Avisos is cleared, so the final check shows that no step raised a notice, including
            // the move up from first place.
            VentanaPrincipal.Avisos.Clear();
            VentanaPrincipal.Responder(DialogResult.Cancel, null, () =>
            {
                Seleccionar(mp, arroz);
                // Arroz, the second child, goes up to index 0. The Deshacer and Rehacer clicks
                // after it have no condition and rely on the 300 ms message pumping in Clic.
                Clic(mp, AccionMenusPlus.SubirElemento, () => desayuno.Nodos[0] == arroz);
                Assert.Equal(new[] { "Arroz", "Sopa" }, Nombres(desayuno));
                Clic(mp, AccionMenusPlus.Deshacer);
                Assert.Equal(new[] { "Sopa", "Arroz" }, Nombres(desayuno));
                Clic(mp, AccionMenusPlus.Rehacer);
                Assert.Equal(new[] { "Arroz", "Sopa" }, Nombres(desayuno));

                // El primero no sube: nada cambia.
                Seleccionar(mp, arroz);
                // Moving the first child up changes nothing. Moving it down then gives Sopa,
                // Arroz.
                Clic(mp, AccionMenusPlus.SubirElemento);
                Assert.Equal(new[] { "Arroz", "Sopa" }, Nombres(desayuno));
                Clic(mp, AccionMenusPlus.BajarElemento);
                Assert.Equal(new[] { "Sopa", "Arroz" }, Nombres(desayuno));

                // Derecha lo mete al final de la preparación anterior; izquierda lo saca tras ella.
                Seleccionar(mp, arroz);
                // Moving right nests Arroz as the last child of Sopa, the sibling before it, so
                // breakfast keeps only Sopa and Arroz's container becomes Sopa.
                Clic(mp, AccionMenusPlus.MoverElementoDerecha);
                Assert.Equal(new[] { "Sopa" }, Nombres(desayuno));
                Assert.Same(sopa, arroz.Contenedor);
                Clic(mp, AccionMenusPlus.Deshacer);
                Assert.Equal(new[] { "Sopa", "Arroz" }, Nombres(desayuno));
                Clic(mp, AccionMenusPlus.Rehacer);
                Assert.Equal(new[] { "Sopa" }, Nombres(desayuno));
                // After Rehacer the nested node is read back from Sopa. Moving it left places it
                // right after Sopa in breakfast.
                var movido = sopa.Nodos.Single();
                Seleccionar(mp, movido);
                Clic(mp, AccionMenusPlus.MoverElementoIzquierda);
                Assert.Equal(new[] { "Sopa", "Arroz" }, Nombres(desayuno));
            });
            Assert.Empty(VentanaPrincipal.Avisos);
        }

        [Fact]
        public void T6_OrdenarExpandirContraerYActualizar()
        {
            var mp = VentanaPrincipal.Abrir();
            var martes = NuevoMenu(mp);
            // The menus are renamed directly, with Martes created first, so Ordenar has two names
            // out of alphabetical order.
            martes.Nombre = "Martes";
            var lunes = NuevoMenu(mp);
            lunes.Nombre = "Lunes";

            // Ordenar sorts the plans by name, so Lunes comes before Martes.
            Clic(mp, AccionMenusPlus.Ordenar, () => mp.Proyecto.Planes.Nodos[0] == lunes);
            Assert.Equal(new[] { "Lunes", "Martes" }, Nombres(mp.Proyecto.Planes));

            var arbol = mp.ManejadorMenus.ManArbol;
            Seleccionar(mp, martes);
            // With Martes selected, Contraer collapses both menus, so neither first meal is a row
            // and IndexOf returns a negative value.
            Clic(mp, AccionMenusPlus.Contraer);
            Assert.True(arbol.IndexOf(Comida(lunes, 0)) < 0);
            Assert.True(arbol.IndexOf(Comida(martes, 0)) < 0);
            Clic(mp, AccionMenusPlus.Expandir);
            // The meal row sits below its menu row, so a visible meal has an index above zero.
            Assert.True(arbol.IndexOf(Comida(martes, 0)) > 0);
            // Actualizar vuelve a leer el árbol del proyecto.
            Clic(mp, AccionMenusPlus.ActualizarEditor);
            Assert.True(arbol.IndexOf(lunes) >= 0);
        }

        [Fact]
        public void T6_CopiarYPegarRecomendacionesEntreMenus()
        {
            var mp = VentanaPrincipal.Abrir();
            // Project-wide objectives are turned off, so the test works with each menu's own
            // recommendations.
            mp.Proyecto.UsarObjetivosProyecto = false;
            var origen = NuevoMenu(mp);
            var destino = NuevoMenu(mp);
            // The value 12 on the first group's protein minimum marks the source. The assertion
            // after undo shows that the destination starts with none.
            origen.Recomendaciones.DatosGrupos[0].AmdrProteinas.Minimo = 12;

            Seleccionar(mp, Comida(origen, 0));
            VentanaPrincipal.Ejecutar(AccionMenusPlus.CopiarRecomendacion);
            Seleccionar(mp, Comida(destino, 0));
            VentanaPrincipal.Ejecutar(AccionMenusPlus.PegarRecomendacion);

            var pegados = destino.Recomendaciones.DatosGrupos[0];
            Assert.Equal(12m, pegados.AmdrProteinas.Minimo);
            // The pasted group data has the same value but is a separate object.
            Assert.NotSame(origen.Recomendaciones.DatosGrupos[0], pegados);

            // Deshacer devuelve las recomendaciones que tenía el menú.
            Clic(mp, AccionMenusPlus.Deshacer);
            Assert.Null(destino.Recomendaciones.DatosGrupos[0].AmdrProteinas.Minimo);
        }

        [Fact]
        public void T6_ModificarCambiaElElementoYDeshacerLoVuelve()
        {
            var mp = VentanaPrincipal.Abrir();
            var sopa = Agregar(mp, Comida(NuevoMenu(mp), 0), "Preparación");

            Seleccionar(mp, sopa);
            ConDialogo<ModificarItemArbolDlg>(dlg =>
            {
                // El nombre se cambia en la grilla de propiedades del diálogo, como al escribirlo.
                var grilla = dlg.Campo<ucPropiedades>("Propiedades").GrillaPropiedades;
                // The grid's selected item is walked up to its root, so the search covers every
                // property row.
                var raiz = grilla.SelectedGridItem;
                while (raiz.Parent != null) raiz = raiz.Parent;
                var nombre = Buscar(raiz, "Nombre");
                // GridItem.Value is read-only. A SetValue method taking an object and a
                // by-reference string is found by reflection on the row's runtime type and called
                // with the new name.
                var fijar = nombre.GetType().GetMethod("SetValue", new[] { typeof(object), typeof(string).MakeByRefType() });
                fijar.Invoke(nombre, new object[] { "Sopa", null });
                // Setting DialogResult on the modal dialog closes it with OK, and the assertion
                // shows the name was applied.
                dlg.DialogResult = DialogResult.OK;
            }, () => Clic(mp, AccionMenusPlus.Modificar));
            Assert.Equal("Sopa", sopa.Nombre);

            Clic(mp, AccionMenusPlus.Deshacer);
            Assert.Equal("Preparación", sopa.Nombre);
        }

        private static GridItem Buscar(GridItem item, string etiqueta)
        {
            // The search is depth-first. Category rows have no PropertyDescriptor, so they are
            // skipped even when their label matches, and null comes back if no row matches.
            if (item.Label == etiqueta && item.PropertyDescriptor != null) return item;
            foreach (GridItem hijo in item.GridItems)
            {
                var r = Buscar(hijo, etiqueta);
                if (r != null) return r;
            }
            return null;
        }

        [Fact]
        public void T6_AgregarMinutaPatronContenedorYAnotacion()
        {
            var mp = VentanaPrincipal.Abrir();
            // The pattern-menu command gives a menu flagged EsMinutaPatron and numbered from 1,
            // with one meal node per project meal.
            var patron = NuevoMenu(mp, AccionMenusPlus.AgregarMenuPatron);
            Assert.True(patron.EsMinutaPatron);
            Assert.Equal("Minuta Patrón 1", patron.Nombre);
            Assert.Equal(mp.Proyecto.Comidas.Count, patron.Dieta.Nodos.Count);

            var desayuno = Comida(patron, 0);
            Agregar(mp, desayuno, "Bebidas", AccionMenusPlus.AgregarContenedor);
            Seleccionar(mp, desayuno);
            // The annotation text is the prompt's answer. It is appended after Bebidas as a
            // CIAAnotacion, so the wait ends at two children.
            VentanaPrincipal.Responder(DialogResult.OK, "Sin azúcar", 
                () => Clic(mp, AccionMenusPlus.AgregarAnotacion, () => desayuno.Nodos.Count == 2));
            Assert.Equal(new[] { "Bebidas", "Sin azúcar" }, Nombres(desayuno));
            Assert.IsType<CIAAnotacion>(desayuno.Nodos[1]);
        }

        /// <summary>Lo que la lista entrega al soltar sobre ella los elementos arrastrados en ella.</summary>
        private static ModelDropEventArgs Soltar(TreeListView arbol, CIAItemArbol destino, DropTargetLocation donde, params CIAItemArbol[] arrastrados)
        {
            var e = new ModelDropEventArgs();
            var valores = new Dictionary<string, object>
            {
                ["ListView"] = arbol, ["SourceListView"] = arbol, ["TargetModel"] = destino,
                ["DropTargetLocation"] = donde, ["SourceModels"] = arrastrados
            };
            // Each property of ModelDropEventArgs is set by reflection from the dictionary. The
            // same tree serves as both drag source and drop target.
            foreach (var v in valores) typeof(ModelDropEventArgs).GetProperty(v.Key).SetValue(e, v.Value);
            return e;
        }

        [Fact]
        public void T6_SoltarJuntoAUnaAnotacionDejaLoArrastradoEnSuComida()
        {
            var mp = VentanaPrincipal.Abrir();
            var menu = NuevoMenu(mp);
            CIAContenedorDieta desayuno = Comida(menu, 0), almuerzo = Comida(menu, 1);
            var sopa = Agregar(mp, desayuno, "Sopa");
            Seleccionar(mp, almuerzo);
            VentanaPrincipal.Responder(DialogResult.OK, "Sin sal",
                () => Clic(mp, AccionMenusPlus.AgregarAnotacion, () => almuerzo.Nodos.Count == 1));
            var nota = almuerzo.Nodos[0];

            var arbol = new TreeListView();
            // A new TreeListView and CMAManArbol tied to the main form receive the drop directly,
            // with no real drag. Dropping Sopa above the lunch note moves it out of breakfast and
            // before the note.
            new CMAManArbol { Form = mp, HabilitarDragAndDrop = true, Arbol = arbol }
                .DoArbol_ModelDropped(arbol, Soltar(arbol, nota, DropTargetLocation.AboveItem, sopa));
            Assert.Empty(desayuno.Nodos);
            Assert.Equal(new[] { "Sopa", "Sin sal" }, Nombres(almuerzo));

            // Lo mismo en los árboles de análisis químico, debajo de la anotación.
            var movida = almuerzo.Nodos[0];
            arbol = new TreeListView();
            // The chemical-analysis manager gets the same kind of drop without a form. Dropping
            // below the note puts Sopa after it.
            new CMAAQuimico { HabilitarDragAndDrop = true, Arbol = arbol }
                .DoArbol_ModelDropped(arbol, Soltar(arbol, nota, DropTargetLocation.BelowItem, movida));
            Assert.Equal(new[] { "Sin sal", "Sopa" }, Nombres(almuerzo));
        }

        [Fact]
        public void T6_CopiarPesoDeUnGrupoAOtro()
        {
            var mp = VentanaPrincipal.Abrir();
            mp.Proyecto.GruposEtarios.Add(new GrupoEtario { Nombre = "Adultos" });
            // Adding Adultos and rebuilding the group recommendations gives a second age group,
            // index 1, to copy to.
            mp.Proyecto.ConstruirRecomedacionesGrupo();
            var huevo = (CIADummyFuenteCQ)Alimento(mp, Comida(NuevoMenu(mp), 0), "huevo");
            // The net weight is set only for group 0.
            huevo.SetPesoNetoGrupo(0, 75);

            Seleccionar(mp, huevo);
            VentanaPrincipal.Responder(DialogResult.OK, null, 
                () => Clic(mp, AccionMenusPlus.CopiarPesoGrupo, () => huevo.GetPesoNetoGrupo(1) == 75));
            Assert.Equal(75m, huevo.GetPesoNetoGrupo(1));
        }

        [Fact]
        public void T6_CambiarUnAlimentoPorElBuscado()
        {
            var mp = VentanaPrincipal.Abrir();
            var desayuno = Comida(NuevoMenu(mp), 0);
            var huevo = Alimento(mp, desayuno, "huevo");
            // The food's container is kept because the replacement is read from it after the
            // change.
            var preparacion = huevo.Contenedor;

            Seleccionar(mp, huevo);
            Buscar(mp, "avena");
            // Searching avena selects the replacement in the search panel. Its name is taken
            // before the change.
            var nuevo = mp.ControlAgregar.ControlAlimentos.AgregarFuenteCQ.Seleccionado.Nombre;
            // Como el botón Cambiar del panel de búsqueda: Aceptar en el aviso cambia solo el
            // alimento actual (la opción marcada).
            ConDialogo<Form>(f => f.AcceptButton.PerformClick(), () => mp.ManejadorMenus.DoCambiarAlimento());
            Assert.Equal(new[] { nuevo }, Nombres(preparacion));
            // El nuevo alimento conserva el peso del anterior.
            var cambiado = (CIACustomCliente)preparacion.Nodos.Single();
            // The net weight carries over from the old food. The gross weight is positive and
            // equals the container's, since the container holds only this food.
            Assert.Equal(huevo.PesoNeto, cambiado.PesoNeto);
            Assert.True(cambiado.PesoBruto > 0);
            Assert.Equal(cambiado.PesoBruto, ((CIAContenedorDieta)preparacion).PesoBruto);
        }
    }
}
