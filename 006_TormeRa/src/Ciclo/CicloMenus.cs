using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Ciclo;
using IxveLin.Clases.Menus;
using IxveLin.ItemArbol;

namespace TormeRa.Ciclo
{
	public class CicloMenus
	{
		#region Atributos
		
		#region Constantes
		
		private const string NombrePreparacion = "Preparación ";
		private const string NombreIngrediente = "Ingrediente ";
		private const string PosfijoRepetido = " - repetido";
		private const bool PreparacionAdicional = true;
		private const bool IngredienteAdicional = true;
		#endregion Constantes
		
		private readonly object lockObject = new object();
		public readonly EstructuraMenu EstructuraMenu = new EstructuraMenu();
		
		#region Propiedades
		public bool UsarComponentes;
		public List<CIAPlanAlimentacion> Planes { get; private set; }
		public CIAPlanAlimentacion this[int indice]
		{
			// Only indices past the end fall back to the first plan. A negative index still
			// reaches List<T> and throws. Null or empty Planes gives null.
			get { return (Planes == null || Planes.Count == 0) ? null : Planes?[(indice < Planes.Count) ? indice : 0]; }
		}
		#endregion Propiedades
		
		#endregion Atributos
		
		#region Métodos públicos
		
		/// <summary>
		/// Método que genera el listado de menús
		/// </summary>
		/// <param name="menus">Los planes del ciclo con todo lo que contienen</param>
		/// <param name="usarComponentes">Se especifica si el plan usa componentes</param>
		public void ProcesarMenus(List<CIAPlanAlimentacion> menus, bool? usarComponentes)
		{
			// The rebuild mutates the shared structure, so concurrent calls on this instance are
			// serialized.
			lock(lockObject)
			{
				// The structure is rebuilt from the project's meals on every call, so entries from
				// an earlier run never carry over. This rebuild resets UsarComponentes from the
				// project, so the explicit argument below must be applied after it to take effect.
				CopiarEstructuraMenus();
				if(usarComponentes != null)
					UsarComponentes = usarComponentes.Value;
				Planes = menus;
				if(Planes == null)
					return;
				foreach(var menu in menus)
				{
					foreach(var nodoComida in menu.Cliente.Nodos)
					{
						if(!(nodoComida is CIAContenedor))
							continue;
						// Meals are matched by name. Several project meals with the same name each
						// receive the plan node.
						var comidas = EstructuraMenu.Hijos.FindAll(c => StrUtil.Comparar(c.Nombre, nodoComida.Nombre));
						if(comidas.Count == 0)
							ProcesarComidaNueva(nodoComida);
						else
							foreach(var comida in comidas)
								ProcesarComidaExistente((Comida)comida, menu, nodoComida);
					}
				}
			}
		}

		/// <summary>
		/// Método que genera el listado de menús
		/// </summary>
		/// <param name="usarComponentes">Se especifica si el plan usa componentes: comidas-componentes o comidas</param>
		public void ReprocesarMenus(bool? usarComponentes)
		{
			lock(lockObject)
			{
				CopiarEstructuraMenus();
				if(usarComponentes != null)
					UsarComponentes = usarComponentes.Value;
				if(Planes == null)
					return;
				foreach(var menu in Planes)
				{
					foreach(var nodoComida in menu.Cliente.Nodos)
					{
						if(!(nodoComida is CIAContenedor))
							continue;
						var comidas = EstructuraMenu.Hijos.FindAll(c => StrUtil.Comparar(c.Nombre, nodoComida.Nombre));
						if(comidas.Count == 0)
							ProcesarComidaNueva(nodoComida);
						else
							foreach(var comida in comidas)
								ProcesarComidaExistente((Comida)comida, menu, nodoComida);
					}
				}
			}
		}

		/// <summary>
		/// Método que copia la estructura validada por el usuario como estructura de menús 
		/// realizados el ciclo
		/// </summary>
		internal void CopiarEstructuraMenus()
		{
			EstructuraMenu.Hijos.Clear();
			UsarComponentes = false;
			foreach(var comida in Configuracion.Proyecto.Comidas)
			{
				// Original keeps the link to the project meal so that ComidaOriginal can return it
				// later.
				var nComida = new Comida {Nombre = comida.Nombre, PorcentajeRec = comida.PorcentajeRec, Padre = EstructuraMenu, Original = comida};
				foreach(var componente in comida.Hijos.OfType<Componente>())
				{
					var nComponente = new Componente
					{
						Nombre = componente.Nombre, RangoPesoBruto = componente.RangoPesoBruto, Padre = nComida,
						Original = componente
					};
					nComida.Hijos.Add(nComponente);
					UsarComponentes = true;
				}
				EstructuraMenu.Hijos.Add(nComida);
			}
		}

		/// <summary>
		/// Agrega una comida nueva mas el contenedor correspondiente (el componente o la preparación)
		/// </summary>
		/// <param name="nodoComida">Nodo en el que se encuentran los componentes o preparaciones de la nueva comida</param>
		internal void ProcesarComidaNueva(CIAItemArbol nodoComida)
		{
			var comida = AgregarComida(nodoComida.Nombre);
			comida.EsNuevo = true;
			comida.Contenedores.Add(nodoComida as CIACQuimica);
			if(UsarComponentes)
			{
				foreach(var nodoComponente in nodoComida.Nodos)
				{
					if(!(nodoComponente is CIAContenedor))
						continue;
					comida.Hijos.FindAll(c => StrUtil.Comparar(c.Nombre, nodoComponente.Nombre));
					ProcesarComponenteNuevo(comida, nodoComponente);
				}
			}
			else
				ProcesarPreparaciones(nodoComida, comida);
		}

		/// <summary>
		/// Procesa una comida ya existente para agregarle el nuevo nodo (el componente o la preparación)
		/// </summary>
		/// <param name="comida">Comida a procesar en el listado de menús</param>
		/// <param name="menu">Menú al que pertenece el nuevo nodo</param>
		/// <param name="nodoComida">Nodo de la comida con el que se actualizará la comida existente</param>
		internal void ProcesarComidaExistente(Comida comida, CIAPlanAlimentacion menu, CIAItemArbol nodoComida)
		{
			Comida comidaActual = null;
			// BuscarPorPlan returns the node this entry already holds for the plan. If there is
			// none, the node is linked here. If it is this same node, nothing is added. If it is a
			// different node of the same plan with the same name, a separate "- repetido" entry is
			// created, so each entry holds at most one node per plan.
			var contenedor = comida.BuscarPorPlan(menu);
			if(contenedor == null)
			{
				comidaActual = comida;
				// Referencias counts the plans, beyond the first, that share this project meal.
				comidaActual.Referencias = comidaActual.Referencias + 1;
				comidaActual.Contenedores.Add(nodoComida as CIACQuimica);
			}
			else if(contenedor == nodoComida)
				comidaActual = comida;
			else
			{
				// The repeated entry is appended at the end and is not marked as new.
				comidaActual = AgregarComida(nodoComida.Nombre + PosfijoRepetido);
				comidaActual.Contenedores.Add(nodoComida as CIACQuimica);
			}
			if(UsarComponentes)
			{
				foreach(var nodoComponente in nodoComida.Nodos)
				{
					if(!(nodoComponente is CIAContenedor))
						continue;
					var componentes = comidaActual.Hijos.FindAll(componente => StrUtil.Comparar(componente.Nombre, nodoComponente.Nombre));
					if(componentes.Count == 0)
						ProcesarComponenteNuevo(comidaActual, nodoComponente);
					else
						foreach(var componente in componentes)
							ProcesarComponenteExistente((Componente)componente, menu, nodoComponente);
				}
			}
			else
				ProcesarPreparaciones(nodoComida, comidaActual);
		}

		/// <summary>
		/// Agrega una comida a la estructura del ciclo de menús
		/// </summary>
		/// <param name="nombre">Nombre de la comida</param>
		/// <returns>La comida agregada</returns>
		private Comida AgregarComida(string nombre)
		{
			var comida = new Comida {Nombre = nombre.Trim()};
			EstructuraMenu.Hijos.Add(comida);
			return comida;
		}

		/// <summary>
		/// Procesa un componente ya existente para agregarle el nuevo nodo (la preparación)
		/// </summary>
		/// <param name="componente">Almacén del componente existente</param>
		/// <param name="menu">El menú al que pertenece</param>
		/// <param name="nodoComponente">Nodo del componente a procesar</param>
		public void ProcesarComponenteExistente(Componente componente, CIAPlanAlimentacion menu, CIAItemArbol nodoComponente)
		{
			Componente almacenComponente = null;
			var contenedor = componente.BuscarPorPlan(menu);
			if(contenedor == null)
			{
				almacenComponente = componente;
				almacenComponente.Contenedores.Add(nodoComponente as CIACQuimica);
			}
			else if(contenedor == nodoComponente)
				almacenComponente = componente;
			else
			{
				// The repeated component is placed in the same meal as the component it
				// duplicates.
				almacenComponente = AgregarComponente(componente.Comida,  nodoComponente.Nombre + PosfijoRepetido);
				almacenComponente.Contenedores.Add(nodoComponente as CIACQuimica);
			}
			ProcesarPreparaciones(nodoComponente, almacenComponente);
		}

		/// <summary>
		/// Agrega un componente nuevo y promueve el procesamiento de preparaciones
		/// </summary>
		/// <param name="comidaActual">La comida a la que se le agregará el componente</param>
		/// <param name="nodoComponente">El nodo del que se obtendrá el nombre y el dato de las preparaciones</param>
		private void ProcesarComponenteNuevo(Comida comidaActual, CIAItemArbol nodoComponente)
		{
			var componenteNuevo = AgregarComponente(comidaActual, nodoComponente.Nombre);
			componenteNuevo.EsNuevo = true;
			componenteNuevo.Contenedores.Add(nodoComponente as CIACQuimica);
			ProcesarPreparaciones(nodoComponente, componenteNuevo);
		}

		/// <summary>
		/// Agrega un componente a la estructura del ciclo de menús
		/// </summary>
		/// <param name="comida">La comida a la que pertenece el componente</param>
		/// <param name="nombre">Nombre del componente</param>
		/// <returns>El componente agregado</returns>
		private static Componente AgregarComponente(Comida comida, string nombre)
		{
			var componente = new Componente {Nombre = nombre.Trim(), Padre = comida};
			comida.Hijos.Add(componente);
			return componente;
		}

		/// <summary>
		/// Procesa las preparaciones del nodo que se le pasa
		/// </summary>
		/// <param name="nodoComponente">Nodo que se desea procesar</param>
		/// <param name="padre">El elemento de menú al que pertenece el nodo</param>
		public void ProcesarPreparaciones(CIAItemArbol nodoComponente, ElementoPadre padre)
		{
			if(nodoComponente.Nodos == null)
				return;
			var indiceA = 1;
			foreach(var nodoPreparacion in nodoComponente.Nodos)
			{
				Preparacion almacenPreparacion = null;
				// Preparations are matched to existing children by position (Indice), not by name.
				// The preparation at index 1 in every plan lands in the same entry. Nodes whose
				// index is past the current children get a new generic entry, appended at the end.
				var indiceB = nodoPreparacion.Indice; // Se espera que el índice de la preparación no será mayor que el de la cantidad de elementos que contiene
				if(indiceB < padre.Hijos.Count)
					almacenPreparacion = padre.Hijos[indiceB] as Preparacion;
				else
					almacenPreparacion = AgregarPreparacion(padre, NombrePreparacion);
				// The entry collects the nodes of every plan at that position. Ingredients are
				// then merged into it by position in the same way.
				almacenPreparacion.Contenedores.Add(nodoPreparacion);
				ProcesarIngredientes(nodoPreparacion, almacenPreparacion);
			}
			// Se agrega la cantidad de elementos hijos restantes en la preparación resultante
			if(padre.Hijos.Count > nodoComponente.Nodos.Count)
				return;
			// This pads the list with empty slots. For example, with 3 nodes and 3 children, f = 1
			// + 3 - 3 = 1, so one extra preparation is added. With 3 nodes and 2 children, f = 2,
			// giving 4 in total. When the children already outnumber the nodes, nothing is added.
			var f = indiceA + nodoComponente.Nodos.Count - padre.Hijos.Count;
			for(var i = 0; i < f; i++)
				AgregarPreparacion(padre, NombrePreparacion);
		}

		/// <summary>
		/// Agrega una preparación al padre
		/// </summary>
		/// <param name="padre">El padre al que se agrega la preparación</param>
		/// <param name="nombre">Nombre de la preparación</param>
		/// <returns>La preparación agregada</returns>
		private static Preparacion AgregarPreparacion(ElementoPadre padre, string nombre)
		{
			// Indice equals the position at insertion, which keeps the positional lookup in
			// ProcesarPreparaciones consistent.
			var preparacion = new Preparacion {Nombre = nombre, Padre = padre, Indice = padre.Hijos.Count};
			padre.Hijos.Add(preparacion);
			return preparacion;
		}

		/// <summary>
		/// Procesa los ingredientes de la preparación que se le pasa
		/// </summary>
		/// <param name="nodoPreparacion">El nodo de la preparación</param>
		/// <param name="padre">El elemento de menú al que pertenece el nodo</param>
		public void ProcesarIngredientes(CIAItemArbol nodoPreparacion, ElementoPadre padre)
		{
			if(nodoPreparacion.Nodos == null)
				return;
			// Only diet containers hold ingredients. Other tree items are left without children.
			if(!(nodoPreparacion is CIAContenedorDieta))
				return;
			var indiceA = 1;
			foreach(var nodoIngrediente in nodoPreparacion.Nodos)
			{
				Ingrediente almacenIngrediente = null;
				var indiceB = nodoIngrediente.Indice;
				if(indiceB < padre.Hijos.Count)
					almacenIngrediente = padre.Hijos[indiceB] as Ingrediente;
				else
					almacenIngrediente = AgregarIngrediente(padre, NombreIngrediente);
				almacenIngrediente.Contenedores.Add(nodoIngrediente);
			}
			// Se agrega la cantidad de elementos hijos restantes en la preparación resultante
			if(padre.Hijos.Count > nodoPreparacion.Nodos.Count)
				return;
			// This uses the same padding rule as for preparations. For example, 2 ingredient nodes
			// and 2 children give one extra empty ingredient.
			var f = indiceA + nodoPreparacion.Nodos.Count - padre.Hijos.Count;
			for(var i = 0; i < f; i++)
				AgregarIngrediente(padre, NombreIngrediente);
		}

		/// <summary>
		/// Agrega un ingrediente al padre
		/// </summary>
		/// <param name="padre">El elemento de menú al que pertenecerá la preparación</param>
		/// <param name="nombre">Nombre del ingrediente</param>
		/// <returns>La instancia del ingrediente agregado</returns>
		private Ingrediente AgregarIngrediente(ElementoPadre padre, string nombre)
		{
			var almacenIngrediente = new Ingrediente {Nombre = nombre, Padre = padre, Indice = padre.Hijos.Count};
			padre.Hijos.Add(almacenIngrediente);
			return almacenIngrediente;
		}

		/// <summary>
		/// Recarga los ingredientes del elemento padre
		/// </summary>
		public void RecargarIngredientes(ElementoPadre elementoPadre)
		{
			// Children are cleared first and rebuilt from every linked container of every plan, so
			// the positional merge starts from an empty list.
			elementoPadre.Hijos.Clear();
			if(elementoPadre is Componente)
			{
				foreach(var contenedor in elementoPadre.Contenedores)
					ProcesarPreparaciones(contenedor, elementoPadre);
			}
			else if(elementoPadre is Preparacion)
			{
				foreach(var contenedor in elementoPadre.Contenedores)
					ProcesarIngredientes(contenedor, elementoPadre);
			}
			else if(elementoPadre is Comida)
			{
				// When components are in use, a meal's children are components, not preparations,
				// so rebuilding preparations directly under it is refused.
				if(UsarComponentes)
					throw new Exception("No se pueden cargar ingredientes, se esperaba un componente");
				foreach(var contenedor in elementoPadre.Contenedores)
					ProcesarPreparaciones(contenedor, elementoPadre);
			}
		}

		/// <summary>
		/// Valida que el dato de itemArbol no se nulo, si lo es, se devuelve el contenedor de la dieta 
		/// </summary>
		/// <param name="itemArbol">Ítem del árbol donde se debe guardar la gráfica</param>
		/// <param name="elementoMenu">El objeto que contendrá en su padre al itemArbol buscado</param>
		/// <param name="planAlimentacion">El plan que contiene o debería contener en su rama al itemArbol </param>
		/// <returns>El ítem del árbol donde se debería guardar la gráfica</returns>
		public static CIAItemArbol ValidarItemElemento(CIAItemArbol itemArbol, ElementoMenu elementoMenu, CIAPlanAlimentacion planAlimentacion)
		{
			if(itemArbol != null)
				return itemArbol;
			var menu = planAlimentacion;
			if(menu == null)
				return null;
			if(elementoMenu == null)
				return null;
			if(elementoMenu is Comida)
			{
				// A meal without a node in this plan gets a new container directly under the diet,
				// and that container is linked to the meal.
				itemArbol = CrearContenedor(menu.Dieta, elementoMenu.Nombre);
				elementoMenu.Contenedores.Add(itemArbol as CIACQuimica);
				return itemArbol as CIAContenedorDieta;
			}
			if(elementoMenu is Componente)
			{
				itemArbol = CrearRuta(elementoMenu, menu);
				return itemArbol as CIAContenedorDieta;
			}
			if(elementoMenu is IElementoListado)
			{
				itemArbol = CrearRuta(elementoMenu, menu);
				return itemArbol as CIAContenedorDieta;
			}
			// Any other kind of element falls back to the plan's diet.
			return planAlimentacion.Dieta;
		}

		/// <summary>
		/// Valida que el dato de itemArbol no se nulo, si lo es, se devuelve el contenedor de la dieta 
		/// </summary>
		/// <param name="itemArbol">Ítem del árbol donde se debe guardar la gráfica</param>
		/// <param name="elementoMenu">El objeto que contendrá en su padre al itemArbol buscado</param>
		/// <param name="planAlimentacion">El plan que contiene o debería contener en su rama al itemArbol </param>
		/// <returns>El ítem del árbol donde se debería guardar la gráfica</returns>
		public static CIAItemArbol ValidarContenedorElemento(CIAItemArbol itemArbol, ElementoMenu elementoMenu, CIAPlanAlimentacion planAlimentacion)
		{
			if(itemArbol != null)
				return itemArbol;
			var menu = planAlimentacion;
			if(menu == null)
				return null;
			if(elementoMenu == null)
				return null;
			if(elementoMenu is Comida)
			{
				itemArbol = CrearContenedor(menu.Dieta, elementoMenu.Nombre);
				elementoMenu.Contenedores.Add(itemArbol as CIACQuimica);
				return itemArbol as CIAContenedorDieta;
			}
			if(elementoMenu is Componente)
			{
				itemArbol = CrearRuta(elementoMenu, menu);
				return itemArbol as CIAContenedorDieta;
			}
			if(elementoMenu is IElementoListado)
			{
				itemArbol = CrearRuta(elementoMenu, menu);
				return itemArbol as CIAContenedorDieta;
			}
			return planAlimentacion.Dieta;
		}
		
		/// <summary>
		/// Este método crea la jerarquía de contenedores asociados a una preparación 
		/// o un ingrediente
		/// </summary>
		/// <param name="padre">El contenedor donde se desea agregar la nueva preparación</param>
		/// <param name="nombre">Nombre del contenedor</param>
		/// <returns>El contenedor agregado</returns>
		public static CIAContenedorDieta CrearContenedor(CIAContenedorDieta padre, string nombre)
		{
			return FormMenusPlus.Principal.ManejadorMenus.CrearContenedor(padre, nombre);
		}

		/// <summary>
		/// Este método crea la ruta hasta la preparación o el ingrediente al que pertenece
		/// </summary>
		/// <param name="elemento">El elemento al que se solicita la ruta</param>
		/// <param name="plan">El plan en el que se debe buscar la ruta del elemento</param>
		/// <returns>Ítem del árbol que es el padre del elemento</returns>
		public static CIAItemArbol CrearRuta(ElementoMenu elemento, CIAPlanAlimentacion plan)
		{
			if(elemento == null)
				return plan.Dieta;
			if(elemento is EstructuraMenu)
				return plan.Dieta;
			// This climbs to the parent's node in this plan. When the parent has none, the path is
			// created recursively up to the plan's diet. A listed element (preparation or
			// ingredient) returns the container and gets no node of its own. Any other element
			// gets a new container created and linked, so later lookups for this plan find it.
			var padre = (elemento.Padre as ElementoMenu)?.BuscarPorPlan(plan) as CIAContenedorDieta;
			if(padre != null)
			{
				if(elemento is IElementoListado)
					return padre;
			}
			else
				padre = CrearRuta(elemento?.Padre, plan) as CIAContenedorDieta;
			if(elemento is IElementoListado)
				return padre;
			// En caso de haber une comida, un componente o una preparación creada manualmente, no en el ciclo
			var itemArbol = CrearContenedor(padre, elemento.Nombre);
			elemento.Contenedores.Add(itemArbol);
			return itemArbol;
		}

		/// <summary>
		/// Este método busca un ítem del árbol que sea hijo del elemento de menú pasado como parámetro
		/// </summary>
		/// <param name="elemento">Elemento de menú</param>
		/// <param name="plan">El plan al que debe pertenecer el ítem</param>
		/// <returns>El ítem del árbol buscado</returns>
		public static CIAItemArbol BuscarItem(ElementoMenu elemento, CIAPlanAlimentacion plan)
		{
			if(elemento == null)
				return null;
			// When the element has no node in this plan, the search falls back to the nearest
			// ancestor component or meal that has one.
			var itemArbol = elemento.BuscarPorPlan(plan);
			if(itemArbol != null)
				return itemArbol;
			if(elemento is Componente)
				return BuscarItem((elemento as Componente)?.Padre, plan);
			if(elemento is Preparacion)
				return BuscarItem((elemento as Preparacion)?.Padre, plan);
			return null;
		}

		/// <summary>
		/// Este método busca un ítem del árbol que sea hijo del elemento de menú pasado como parámetro
		/// </summary>
		/// <param name="elementoMenu">Elemento de menú</param>
		/// <returns>El ítem del árbol buscado</returns>
		public static CIAItemArbol ItemArbolElemento(ElementoMenu elementoMenu, CIAPlanAlimentacion planAlimentacion)
		{
			// Only the element's own node is returned, with no climb to its parents.
			return planAlimentacion == null ? null : elementoMenu?.BuscarPorPlan(planAlimentacion);
		}

		/// <summary>
		/// Este método busca un contenedor de la dieta, que sea hijo del elemento de menú pasado como parámetro
		/// </summary>
		/// <param name="elemento">Elemento de menú</param>
		/// <param name="plan">El plan al que debe pertenecer el ítem</param>
		/// <returns>El ítem del árbol buscado</returns>
		public static CIAContenedorDieta BuscarContenedor(ElementoMenu elemento, CIAPlanAlimentacion plan)
		{
			// A null element ends the climb at the plan's diet. An item that is not itself a diet
			// container resolves to its own container.
			if(elemento == null)
				return plan.Dieta;
			var itemArbol = elemento.BuscarPorPlan(plan);
			if(itemArbol == null)
				return BuscarContenedor(elemento.Padre, plan);
			return itemArbol as CIAContenedorDieta ?? (itemArbol.Contenedor as CIAContenedorDieta);
		}
		
		/// <summary>
		/// Busca el elemento de menú al que pertenece el ítem del árbol
		/// </summary>
		/// <param name="padre">El elemento en el que se buscará</param>
		/// <param name="itemArbol">El ítem del árbol que se está buscando</param>
		/// <returns>El elemento del árbol que contiene al ítem del árbol</returns>
		public static ElementoMenu BuscarElemento(ElementoPadre padre, CIAItemArbol itemArbol)
		{
			if(padre == null)
				return null;
			if(itemArbol == null)
				return null;
			// A plan node is never matched to a menu entry. The search is depth-first and returns
			// the first entry whose containers include the item.
			if(itemArbol is CIAPlanAlimentacion)
				return null;
			if(padre.Contenedores.Contains(itemArbol))
				return padre;
			foreach(var elementoMenu in padre.Hijos)
			{
				if(elementoMenu.Contenedores.Contains(itemArbol))
					return elementoMenu;
				var elementoPadre = elementoMenu as ElementoPadre;
				if(elementoPadre == null)
					continue;
				var elemento = BuscarElemento(elementoPadre, itemArbol);
				if(elemento != null)
					return elemento;
			}
			return null;
		}

		/// <summary>
		/// Método que indica si hay componentes en el listado de comidas del proyecto
		/// o en lista proporcionada
		/// </summary>
		/// <param name="comidas">Se puede pasar la lista pero si no se especifica
		/// buscará las comidas del proyecto</param>
		/// <returns>True si hay alguna comida con componentes, false si no</returns>
		public static bool HayComponentes(ListaComidas comidas = null) => (comidas ?? Configuracion.Proyecto.Comidas).Any(c => c.Hijos.Any());

		/// <summary>
		/// Agrega las comidas y los componentes (si hay) en el proyecto actual. Antes
		/// se debe revisar con BuscarErroresProyecto, si hay alguno no llamar a este método
		/// </summary>
		/// <param name="comidas">El listado de comidas importado del Excel</param>
		public static CIAContenedorDieta AgregarComidasComponentes(ListaComidas comidas)
		{
			CIAContenedorDieta nuevoContenedor = null;
			CIAContenedorDieta contenedor = null;
			// This records only the first container created across all plans. Later calls leave it
			// unchanged, so the caller receives the first new node.
			void cep(CIAContenedorDieta nuevo)
			{ // Método anónimo que maneja el nuevo contenedor
				if(nuevoContenedor == null)
					nuevoContenedor = nuevo;
			}
			foreach(var item in Configuracion.Proyecto.Planes.Nodos)
			{
				if(item is Persona)
					continue;
				if(item is Semana semana)
				{ // Se evalúa si es una semana o un DiaSemana (por ahora son los elementos que hay)
				foreach(var plan in semana.Nodos.OfType<CIAPlanAlimentacion>())
					contenedor = AgregarEnPlan(comidas, plan, contenedor, cep);
				}
				else
					contenedor = AgregarEnPlan(comidas, item as CIAPlanAlimentacion, contenedor, cep);
			}
			return nuevoContenedor;
		}

		/// <summary>
		/// Método que agrega cada componente de una comida y los comida pero no
		/// los componentes, a menos que estos no existan en todos los planes
		/// </summary>
		/// <param name="comidas">Listado de comidas con componentes a agregar</param>
		/// <param name="plan">El plan de alimentación al que se desea agregar</param>
		/// <param name="contenedor">Contenedor que para saber a donde agregar la comida</param>
		/// <param name="validarNuevoContenedor">Método que valida si es un contenedor creado por el usuario o no</param>
		private static CIAContenedorDieta AgregarEnPlan(ListaComidas comidas, CIAPlanAlimentacion plan, CIAContenedorDieta contenedor, Action<CIAContenedorDieta> validarNuevoContenedor)
		{
			foreach(var comida in comidas)
			{
				// When a meal already exists, only the components missing from it are created.
				// Existing ones are left untouched. A meal that does not exist is created along
				// with all its components.
				var itemComida = plan.Dieta.BuscarPorNombre(comida.Nombre) as CIAContenedorDieta;
				if(itemComida != null) // ya existe la comida, hay que agregar un contenedor por cada componente
				{
					// para añadir los comida
					foreach(var componente in comida.Hijos)
					{
						if(!(itemComida.BuscarPorNombre(componente.Nombre) is CIAContenedorDieta))
						{
							contenedor = CrearContenedor(itemComida, componente.Nombre.Trim());
							// This is called after every creation so that the first new container
							// is captured.
							validarNuevoContenedor(contenedor);
						}
					}
				}
				else
				{
					contenedor = itemComida = CrearContenedor(plan.Dieta, comida.Nombre.Trim());
					validarNuevoContenedor(contenedor);
					foreach(var componente in comida.Hijos)
					{
						contenedor = CrearContenedor(itemComida, componente.Nombre.Trim());
						validarNuevoContenedor(contenedor);
					}
				}
			}
			// This returns the last container created in this plan. If nothing was created, it
			// returns the value passed in, so the value carries across plans.
			return contenedor;
		}

		/// <summary>
		/// Método que busca el contenedor original (del proyecto, no el del ciclo) 
		/// de una comida o componente o preparación o ingrediente del ciclo
		/// </summary>
		/// <param name="elemento">El elemento al que se busca la comida origen</param>
		/// <returns>Retorna la comida origen</returns>
		public static Comida ComidaOriginal(ElementoMenu elemento)
		{
			// This climbs at most three levels (ingredient, preparation, component) to reach the
			// cycle meal. It then returns the project meal it was copied from. When no original is
			// set, it returns the cycle meal itself.
			if(!(elemento is Comida))
				elemento = elemento?.Padre as Comida ?? elemento?.Padre?.Padre as Comida ?? elemento?.Padre?.Padre?.Padre as Comida;
			return (elemento as Comida)?.Original as Comida ?? (Comida) elemento;
		}

		/// <summary>
		/// Busca errores entre el proyecto actual y el que está abierto en Excel
		/// </summary>
		/// <param name="comidas">Se copia el listado en uno nuevo</param>
		/// <returns>Un listado con los contenedores de comida o componentes, que un ciclo
		/// en particular no tienen o viceversa</returns>
		public static LItemArbol BuscarErroresProyecto(ListaComidas comidas)
		{
			// The imported list is copied into a detached structure. Only the component flag from
			// that copy affects the checks below.
			EstructuraMenu vComidas = new EstructuraMenu();
			vComidas.Hijos.Clear();
			bool hayComponente = false;
			foreach(var comida in comidas)
			{
				var nComida = new Comida {Nombre = comida.Nombre, PorcentajeRec = comida.PorcentajeRec, Padre = vComidas};
				foreach(var componente in comida.Hijos.OfType<Componente>())
				{
					var nComponente = new Componente {Nombre = componente.Nombre, RangoPesoBruto = componente.RangoPesoBruto, Padre = nComida};
					nComida.Hijos.Add(nComponente);
					hayComponente = true;
				}
				vComidas.Hijos.Add(nComida);
			}
			var lista = new LItemArbol();
			foreach(var nodo in Configuracion.Proyecto.Planes.Nodos)
			{
				if(nodo is Persona)
					continue;
				if(nodo is Semana semana)
				{ // Se evalúa si es una semana o un DiaSemana (por ahora son los elementos que hay)
				foreach(var plan in semana.Nodos.OfType<CIAPlanAlimentacion>())
					ValidarPlan(comidas, plan, hayComponente, lista);
				}
				else
					ValidarPlan(comidas, nodo as CIAPlanAlimentacion, hayComponente, lista);
			}
			return lista;
		}

		/// <summary>
		/// Selecciona los contenedores de comida no presentes dentro del proyecto
		/// </summary>
		/// <param name="comidas">Listado de comidas del proyecto</param>
		/// <param name="plan">Plan que se está evaluando</param>
		/// <param name="hayComponente">Se está usando componente en el proyecto</param>
		/// <param name="listado">Listado al que se quieren añadir los contenedores</param>
		private static void ValidarPlan(ListaComidas comidas, CIAPlanAlimentacion plan, bool hayComponente, LItemArbol listado)
		{
			foreach(var nodo in plan.Dieta.Nodos)
			{
				if(!(nodo is CIAContenedorDieta itemComida))
					continue;
				// Names are compared with StrUtil.Comparar, the same rule used when merging plans.
				// A diet meal with no imported match is reported whole, and its components are not
				// checked.
				var comida = comidas.FirstOrDefault(c => StrUtil.Comparar(c.Nombre, itemComida.Nombre));
				// The meal is missing from the imported list.
				if(comida == null)
				{
					listado.Add(itemComida);
					continue;
				}
				// Component mismatches are checked only when the imported list has at least one
				// component.
				if(!hayComponente)
					continue;
				foreach(var itemComponente in itemComida.Nodos.OfType<CIAContenedorDieta>())
				{
					// The component is missing under the matching imported meal.
					if(comida.Hijos.FirstOrDefault(c => StrUtil.Comparar(c.Nombre, itemComponente.Nombre)) == null)
						listado.Add(itemComponente);
				}
			}
		}
		
		/// <summary>
		/// Busca que las comidas o componentes del proyecto no estén en el listado externo
		/// </summary>
		/// <param name="comidas">Listado de comidas externo</param>
		/// <returns>Listado de posibles nuevas comidas o componentes</returns>
		public static LItemArbol BuscarNuevosElementos(ListaComidas comidas)
		{
			EstructuraMenu vComidas = new EstructuraMenu();
			vComidas.Hijos.Clear();
			bool hayComponente = false;
			foreach(var comida in comidas)
			{
				var nComida = new Comida {Nombre = comida.Nombre, PorcentajeRec = comida.PorcentajeRec, Padre = vComidas};
				foreach(var componente in comida.Hijos.OfType<Componente>())
				{
					var nComponente = new Componente
						{Nombre = componente.Nombre, RangoPesoBruto = componente.RangoPesoBruto, Padre = nComida};
					nComida.Hijos.Add(nComponente);
					hayComponente = true;
				}
				vComidas.Hijos.Add(nComida);
			}
			var lista = new LItemArbol();
			// Plans placed directly under the project's plans and plans inside a week are scanned,
			// as in BuscarErroresProyecto.
			foreach(var plan in Configuracion.Proyecto.Planes.Nodos.OfType<CIAPlanAlimentacion>().Concat(Configuracion.Proyecto.Planes.Nodos.OfType<Semana>().SelectMany(s => s.Nodos.OfType<CIAPlanAlimentacion>())))
			{
				foreach(var nodo in plan.Dieta.Nodos)
				{
					if(!(nodo is CIAContenedorDieta itemComida))
						continue;
					var comida = comidas.FirstOrDefault(c => StrUtil.Comparar(c.Nombre, itemComida.Nombre));
					if(comida == null)
					{
						lista.Add(itemComida);
						continue;
					}
					// si se usan componentes se añadirán los que no estén nativamente en el listado externo
					if(!hayComponente)
						continue;
					foreach(var itemComponente in itemComida.Nodos.OfType<CIAContenedorDieta>())
					{
						if(comida.Hijos.FirstOrDefault(c => StrUtil.Comparar(c.Nombre, itemComponente.Nombre)) == null)
							lista.Add(itemComponente);
					}
				}
			}
			return lista;
		}
		#endregion Métodos públicos
	}
}
