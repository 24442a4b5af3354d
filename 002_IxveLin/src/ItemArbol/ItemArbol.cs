/*
 * Builds a tree of items in which container items keep their children in a list and give each
 * child a back-reference to itself, then walk that tree recursively to delete, count, search by
 * name, load, save and analyse it. Loading reads the container's own record under its Herencia
 * key, then numbered child records until one comes back empty, creating each child through the
 * overridable GetItemArbol factory and recursing into child containers. Analysis runs once after
 * the top-level load, children before parents. The file also defines the list types and a GUI node
 * with parent and child links.
 */
using System;
using System.Collections.Generic;
using VelvaTix;
using VCLClasses;
using IxveLin.AnalisisQuimico;
using System.ComponentModel;

namespace IxveLin.ItemArbol
{
	[Serializable]
	public class CIACustomContenedor : CIAItemArbol
	{
		#region Variables
		/// <summary>
		/// Ordered children of this container. IniciarNodos clears this instance instead of
		/// replacing it, so references already taken through Nodos stay valid.
		/// </summary>
		protected LItemArbol FNodos;
		private bool disposed = false;
		#endregion
		#region Constructor y Destructor
		public CIACustomContenedor() 
		{
			IniciarNodos();
		}

		public void IniciarNodos()
		{
			if (FNodos != null)
			{
				if (FNodos != null) FNodos.Clear();
				return;
			}
			FNodos = new LItemArbol();
		}
		#endregion
		#region Propiedades
		[Browsable(false)]
		public override LItemArbol Nodos => FNodos;
		#endregion
		#region Metodos Asociar/Desasociar
		public void Actualizar(CIAItemArbol itemArbol)
		{
			// Only sets the back-reference; the item is not added to Nodos.
			itemArbol.Contenedor = this;
		}

		public void Asociar(CIAItemArbol itemArbol)
		{
			Nodos.Add(itemArbol);
			itemArbol.Contenedor = this;
			ActualizarGUI();
		}

		public void Asociar(CIAItemArbol itemArbol, int index)
		{
			Nodos.Insert(index, itemArbol);
			itemArbol.Contenedor = this;
			ActualizarGUI();
		}

		/// <summary>
		/// Deletes depth-first: a container's children are removed one at a time from the front
		/// through Borrar on that container, so the deepest levels go first. An item that refuses
		/// deletion returns false with nothing changed, but a refusing descendant stops the walk
		/// after earlier siblings were already removed.
		/// </summary>
		public virtual bool Borrar(CIAItemArbol item)
		{

			if (!item.EsBorrable()) return false;
			ComenzarActualizacion();
			try
			{
				var ci = item as CIACustomContenedor;
				if (ci != null)
				{
					while (ci.Nodos.Count > 0)
					{
						var item2 = ci.Nodos[0];
						if( ! ci.Borrar(item2) ) return false;
						item2.Contenedor = null;
					}
				}
				
				Nodos.Remove(item);
				item.Contenedor = null;
				if (!Configuracion.EstaCargando) SincronizarItem();
			}
			finally
			{
				// Runs in finally so the end call matches ComenzarActualizacion even on the early
				// return false inside the loop.
				TerminarActualizacion();
			}
			
			return true;
		}
		public bool BorrarTodos()
		{
			// Always takes index 0 because each successful Borrar shrinks the list. Returning on
			// refusal matters, since the refused item stays at index 0 and the loop would
			// otherwise never end.
			while (Nodos.Count > 0)
			{
				// No borres si no quieres borrar.
				if (!Borrar(Nodos[0])) return false;
			}
			return true;
		}
		#endregion
		#region Metodos Nodos
		/// <summary>
		/// Counts direct children only, matching the runtime type's simple name exactly, so
		/// subclasses with other names are not counted.
		/// </summary>
		public int NumeroObjetos(string objeto)
		{
			int res = 0;
			foreach (CIAItemArbol item in Nodos)
			{
				if (item.GetType().Name == objeto)
				{
					res++;
				}
			}
			return res;
		}

		/// <summary>
		/// Counts matches at every depth. A child container is searched whether or not its own type
		/// name matched.
		/// </summary>
		public int NumeroObjetosTotal(string objeto)
		{
			int res = 0;
			foreach (CIAItemArbol item in Nodos)
			{
				if (item.GetType().Name == objeto)
				{
					res++;
					var objAux = item as CIACustomContenedor;
					if (objAux != null)
					{
						res += objAux.NumeroObjetosTotal(objeto);
					}
				}
				else
				{
					var objAux = item as CIACustomContenedor;
					if (objAux != null)
					{
						res += objAux.NumeroObjetosTotal(objeto);
					}
				}
			}
			return res;
		}
		#endregion
		#region Busqueda Nombres
		private bool CompararTexto(string a, string b)
		{
			return StrUtil.Comparar(a, b, true);
		}

		/// <summary>
		/// Checks its own name first, then each child in list order, descending into a child
		/// container before moving to the next sibling, so the first match depth-first wins. When
		/// ignorarMayusculas is set, StrUtil.Comparar is tried after each exact check.
		/// </summary>
		public CIAItemArbol BuscarPorNombre(string nombre, bool recursivo=true, bool ignorarMayusculas=false)
		{
			if (nombre == null)
				return null;
			if (Nombre == nombre)
				return this;
			if (ignorarMayusculas && CompararTexto(nombre, Nombre))
				return this;
			foreach (var item in Nodos)
			{
				if (item.Nombre == nombre)
					return item;
				if (ignorarMayusculas && CompararTexto(nombre, item.Nombre))
					return item;
				if (recursivo)
				{
					CIAItemArbol subritem = (item as CIACustomContenedor)
						?.BuscarPorNombre(nombre, recursivo, ignorarMayusculas);
					if (subritem != null)
						return subritem;
				}
			}

			return null;
		}
        #endregion
        #region Metodos Hijos
        /// <summary>
        /// Contar total de hijos dada una clase (incluyendo hijos de contenedores hijos)
        /// </summary>
        /// <typeparam name="TItem">Tipo (clase) del la que se quiere contar los hijos</typeparam>
        /// <returns>Número de hijos</returns>
        public int ContarTotalHijos<TItem>()
		{
			int res = 0;

			foreach (CIAItemArbol item in Nodos)
			{
				if (item is TItem)
					res++;

				// A container that is itself a TItem is counted and also searched.
				if (item is CIACustomContenedor cont)
					res += cont.ContarTotalHijos<TItem>();
			}

			return res;
		}

		public int ContarHijos()
		{
			int res = 0;

			return res;
		}
        #endregion
        #region Ordenar por nombres
        /// <summary>
        /// string.Compare treats a null Nombre as smaller than any string, so unnamed items sort
        /// first.
        /// </summary>
        int ItemArbolCompareNombre(object i1, object i2)
		{
			var item1 = (CIAItemArbol)i1;
			var item2 = (CIAItemArbol)i2;
			return string.Compare(item1.Nombre, item2.Nombre);
		}

		public void OrdenarPorNombre()
		{
			Nodos.Sort(ItemArbolCompareNombre);
		}
        #endregion
        #region Cargar/Guardar (Archivo)
        public virtual void CargarContenedor(CAttribParser datos, object aux = null, bool first = true)
		{
			if (Configuracion.CancelarAbrirProyecto) return;

			CAttribParser datosTemp = new CAttribParser();
			StrUtil.AsignarCommaText(datosTemp, datos[Herencia]);
			Cargar(datosTemp, aux);
			// Clears existing children before adding loaded ones, so loading twice does not
			// duplicate them.
			IniciarNodos();
			int i = 0;
			while (true)
			{
				if (Configuracion.CancelarAbrirProyecto) return;

				StrUtil.AsignarCommaText(datosTemp, datos[$"{Herencia},{i}"]);
				// The first index with no entries ends the list, so child records must be numbered
				// contiguously from 0.
				if (datosTemp.Count == 0) break;
				i++;

				// An unknown class name gives null and that record is skipped, but i has already
				// advanced, so the next record is still read.
				var item = GetItemArbol(datosTemp["className"]);
				if (item != null)
				{
					Asociar(item);
					var txtContenedor = item as CIACustomContenedor;
					if (txtContenedor != null)
					{
						// The child reads its own records from the same datos with first false, so
						// AnalizarContenedor runs only once, at the top level.
						txtContenedor.CargarContenedor(datos, aux, false);
					}
					else
					{
						item.Cargar(datosTemp, aux);
					}
				}
			}

			if (first)
				AnalizarContenedor();
		}

		public virtual void GuardarContenedor(CAttribParser datos, object aux = null)
		{
			CAttribParser datosTemp = new CAttribParser();
			Guardar(datosTemp, null);
			datos[Herencia] = StrUtil.ExtraerCommaText(datosTemp);
			foreach (var item in Nodos)
			{
				datosTemp.Clear();
				var txtContenedor = item as CIACustomContenedor;
				if (txtContenedor != null)
				{
					txtContenedor.GuardarContenedor(datosTemp, aux);
					// Merges the child container's whole saved subtree into datos.
					datos.AddStrings(datosTemp);
				}
				else
				{
					item.Guardar(datosTemp, aux);
					datos[item.Herencia] = datosTemp.CommaText;
				}
			}
		}
		#endregion

		public virtual CIAItemArbol GetItemArbol(string className)
		{
			return null;
		}

		/// <summary>
		/// Post-order: every descendant is analysed before Analizar runs on this container.
		/// </summary>
		public virtual void AnalizarContenedor()
		{
			if (Configuracion.CancelarAbrirProyecto) return;

			foreach (var item in Nodos)
			{
				var txtContenedor =	item as CIACustomContenedor;
				if (txtContenedor != null)
				{
					txtContenedor.AnalizarContenedor();
				}
				else
				{
					item.Analizar();
				}
			}

			Analizar();
		}

		#region IDisposable Support
		protected override void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					// Detaches children so they no longer point at this container. They are not
					// disposed here.
					foreach (CIAItemArbol item in Nodos)
					{
						item.Contenedor = null;
					}
					Nodos.Clear();
				}
			}

			disposed = true;

			base.Dispose(disposing);
		}
		#endregion
	}
	/// <summary>
	/// Lista de Items del Arbol
	/// </summary>
	[Serializable]
	public class LItemArbol : List<CIAItemArbol>
	{
		#region Variables
		public object Tag { get; set; }
		#endregion

		#region Constructor y Destructor
		public LItemArbol() : base() { }
		#endregion
	}
	public partial class NodoGUIList : List<NodoGUI>
	{
		public NodoGUI Owner { get; set; }
		public NodoGUIList() : base()
		{
		}
		public void BeginUpdate()
		{
		}

		public void EndUpdate()
		{
		}
	}
	public partial class NodoGUI
	{
		public object Data { get; set; }
		
		private NodoGUIList _Elementos;
		public NodoGUIList Elementos => _Elementos;

		private CIAItemArbol _ItemArbol;
		
		public int ImageIndex { get; set; }
		public NodoGUI PadreReal { get; protected set; }

		private NodoGUI _padre;
		public NodoGUI Padre
		{
			get => _padre;
			set
			{
				_padre = value;
				// Setting Padre also sets PadreReal, which Indice uses.
				PadreReal = value;
			}
		}

		public int StateImageIndex { get; set; }
		public string Text { get; set; }
		public NodoGUI()
		{
			_Elementos = new NodoGUIList();
			// Assigns the field directly, so PadreReal stays null and Indice returns -1 until
			// Padre is set through the property.
			_padre = this;
		}

		public int Indice
		{
			get
			{
				if (PadreReal == null) return -1;
				return PadreReal.Elementos.IndexOf(this);
			}
		}

		public NodoGUI AgregarHijo()
		{
			// The new child gets this node as Padre and is appended, so its Indice equals its
			// position in Elementos.
			return this.AgregarItem(this);
		}

		public NodoGUI AgregarHijo(int index)
		{
			return AgregarItem(this, index);
		}

		private NodoGUI AgregarItem(NodoGUI item)
		{
			var res = new NodoGUI
			{
				Padre = item
			};
			Elementos.Add(res);
			return res;
		}

		private NodoGUI AgregarItem(NodoGUI item, int index)
		{
			var res = new NodoGUI
			{
				Padre = item
			};
			Elementos.Insert(index, res);
			return res;
		}
	}
}
