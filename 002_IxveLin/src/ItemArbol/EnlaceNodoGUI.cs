using System;
using System.ComponentModel;
using System.Drawing;

namespace IxveLin.ItemArbol
{
	/// <summary>
	/// Enlace entre un elemento del árbol y su nodo de la interfaz (NodoGUI): guarda nombre,
	/// descripción e imagen, y pasa sus cambios al nodo.
	/// </summary>
	[Serializable]
	public class EnlaceNodoGUI
	{
		protected string FNombre = "";
		protected string FDescripcion = "";
		protected int FIndiceImagen;
		private int FActualizando;

		[NonSerialized]
		private NodoGUI _nodoGUI;

		/// <summary>
		/// Nodo de la interfaz que muestra este elemento; null si no se muestra. Una copia
		/// serializada no lo lleva.
		/// </summary>
		[Browsable(false)]
		public NodoGUI NodoGUI
		{
			get => _nodoGUI;
			set => _nodoGUI = value;
		}

		[Category("Características")]
		[Description("Nombre del elemento")]
		[DisplayName("Nombre")]
		public virtual string Nombre
		{
			get => GetNombre();
			set => SetNombre(value);
		}

		[Category("Características")]
		[Description("Descripción del elemento")]
		[DisplayName("Descripción")]
		public virtual string Descripcion
		{
			get => GetDescripcion();
			set => SetDescripcion(value);
		}

		[Browsable(false)]
		public virtual int IndiceImagen
		{
			get => GetIndiceImagen();
			set => SetIndiceImagen(value);
		}

		private bool Actualizando => FActualizando > 0;

		protected virtual string GetNombre() => FNombre;

		protected virtual void SetNombre(string val)
		{
			FNombre = val;
			ActualizarNodo();
		}

		protected virtual string GetDescripcion() => FDescripcion;

		protected virtual void SetDescripcion(string val)
		{
			FDescripcion = val;
			ActualizarNodo();
		}

		protected virtual int GetIndiceImagen() => FIndiceImagen;

		protected virtual void SetIndiceImagen(int val)
		{
			FIndiceImagen = val;
			ActualizarNodo();
		}

		/// <summary>
		/// Edita el elemento; devuelve true si se aceptó el cambio. Un elemento no es
		/// modificable salvo que la subclase lo permita.
		/// </summary>
		public virtual bool Modificar() => false;

		/// <summary>
		/// Sincroniza el elemento tras un cambio: avisa el cambio (los contenedores recalculan
		/// sus totales) y pasa nombre e imagen al nodo de la interfaz.
		/// </summary>
		public virtual void SincronizarItem()
		{
			Notificar();
			if (!Actualizando)
				ActualizarNodo();
		}

		private void ActualizarNodo()
		{
			if (NodoGUI == null)
				return;
			NodoGUI.Data = this;
			NodoGUI.Text = Nombre;
			NodoGUI.ImageIndex = IndiceImagen;
		}

		/// <summary>
		/// Reconstruye los nodos de la interfaz de los hijos y actualiza el del elemento. Mientras
		/// dura una actualización (ComenzarActualizacion) no hace nada.
		/// </summary>
		public virtual void ActualizarGUI()
		{
			if (Actualizando)
				return;
			if (NodoGUI != null && this is CIAItemArbol item && item.Nodos != null)
			{
				NodoGUI.Elementos.BeginUpdate();
				NodoGUI.Elementos.Clear();
				foreach (var hijo in item.Nodos)
				{
					hijo.NodoGUI = NodoGUI.AgregarHijo();
					hijo.ActualizarGUI();
				}
				NodoGUI.Elementos.EndUpdate();
			}
			ActualizarNodo();
		}

		/// <summary>
		/// Avisa que el elemento cambió; aquí sólo se actualiza su nodo de la interfaz.
		/// </summary>
		public virtual void Notificar() => ActualizarNodo();

		/// <summary>
		/// Permite a cada clase cambiar el nombre, la visibilidad o el color con que la grilla de
		/// propiedades muestra una propiedad; por omisión se muestran todas.
		/// </summary>
		public virtual void FormatProp(ref string propName, ref bool CanShow, ref Color Color)
		{
			CanShow = true;
		}

		public void ComenzarActualizacion() => FActualizando++;

		public void TerminarActualizacion()
		{
			if (FActualizando > 0)
				FActualizando--;
			if (FActualizando == 0)
				ActualizarGUI();
		}

		/// <summary>
		/// Mueve el nodo de la interfaz al final de los hijos del nodo del destino.
		/// </summary>
		protected virtual void MoveTo(CIAItemArbol destino)
		{
			MoveToIns(destino, destino?.NodoGUI?.Elementos.Count ?? 0);
		}

		/// <summary>
		/// Mueve el nodo de la interfaz a la posición index de los hijos del nodo del destino.
		/// </summary>
		protected virtual void MoveToIns(CIAItemArbol destino, int index)
		{
			if (NodoGUI == null)
				return;
			NodoGUI.PadreReal?.Elementos.Remove(NodoGUI);
			var padre = destino?.NodoGUI;
			if (padre == null)
			{
				NodoGUI = null;
				return;
			}
			if (index < 0 || index > padre.Elementos.Count)
				index = padre.Elementos.Count;
			padre.Elementos.Insert(index, NodoGUI);
			NodoGUI.Padre = padre;
		}
	}
}
