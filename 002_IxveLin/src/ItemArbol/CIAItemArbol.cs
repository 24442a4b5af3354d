/*
 * Base tree node that tracks its parent container in FContenedor and derives its position from
 * that link: its index in the parent's Nodos, its depth, and comma-separated ancestry strings
 * built by recursing up the parent chain. Loading and saving go through a CAttribParser keyed by
 * attribute names, with the description passed through StrUtil in each direction. Notificar
 * analyzes the item and then passes the notification to the parent. MoverA relinks the item to a
 * new parent and resyncs both the old and new containers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using VCLClasses;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;

namespace IxveLin.ItemArbol
{
	[Serializable]
	public partial class CIAItemArbol : EnlaceNodoGUI, IDisposable
	{
		private bool disposed;
		protected CIACustomContenedor FContenedor;

		/*----------------------------------------------------------------------------*/

		[Browsable(false)]
		public Object Tag { get; set; }

		/// <summary>
		/// Null here, meaning the item has no children; subclasses that hold children can override
		/// it.
		/// </summary>
		[Browsable(false)]
		public virtual LItemArbol Nodos => null;

		[Browsable(false)]
		public string Herencia => GetHerencia();

		[Browsable(false)]
		public string Herencia2 => GetHerencia2();

		[Category("Características")]
		[Description("Componente asociado al elemento")]
		[DisplayName("Componente")]
		[Browsable(false)]
		public string Componente { get; set; }

		/*----------------------------------------------------------------------------*/

		[Browsable(false)]
		public CIACustomContenedor Contenedor
		{
			get => FContenedor;
			set => FContenedor = value;
		}

		public virtual bool EsBorrable() => true;

		[Browsable(false)]
		public int Indice => GetIndice();

		[Browsable(false)]
		public int IndiceExpandido => GetIndiceExpandido();

		[Browsable(false)]
		public int Nivel => GetNivel();

		[Browsable(false)]
		public string Raiz
		{
			get => GetRaiz();
			set => SetRaiz(value);
		}

		[Browsable(false)]
		public string RutaGui => this.Ruta("> ");

		public CIAItemArbol()
		{
			FContenedor = null;
		}

		protected internal virtual void Analizar()
		{ }

		public virtual void Cargar(CAttribParser datos, Object aux = null)
		{
			FNombre = datos["nombre"];
			string descr = datos["descripcion"];
			// An absent or empty description is stored as an empty string.
			if (!String.IsNullOrEmpty(descr))
				FDescripcion = StrUtil.ConEnter(descr);
			else
				FDescripcion = "";
			Componente = datos["componente"];
		}

		public virtual void CopiarEnTexto(TStringList strCopiar) =>
			strCopiar.Add(Herencia + "> " + Nombre);

		public virtual void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
					FContenedor = null;
			}
			disposed = true;
		}

		public override void FormatProp(ref string propName, ref bool CanShow, ref Color Color)
		{
			base.FormatProp(ref propName, ref CanShow, ref Color);
		}

		protected virtual int GetIndiceExpandido() => -1;

		/// <summary>
		/// An item at index 2 under a container whose Herencia is "0,1" yields "0,1,2". A
		/// parentless item uses Configuracion.strHerrenciaCopiar if it is set, else Raiz, which is
		/// "0" by default.
		/// </summary>
		protected virtual string GetHerencia()
		{
			if (FContenedor != null)
				return FContenedor.Herencia + "," + Indice.ToString();
			else
				if (Configuracion.strHerrenciaCopiar == "")
					return Raiz;
				else
					return Configuracion.strHerrenciaCopiar;
		}

		protected virtual string GetHerencia2()
		{
			if (FContenedor != null)
			{
				// When the parent is a top-level CIAContenido, the index of its PlanAlimentacion
				// is placed between the parent's path and this item's index.
				if (FContenedor.Contenedor == null && FContenedor is CIAContenido Original)
					return FContenedor.Herencia2 + "," + Original.PlanAlimentacion.Indice.ToString() + "," + Indice.ToString();
				else
					return FContenedor.Herencia2 + "," + Indice.ToString();
			}
			else
				if (Configuracion.strHerrenciaCopiar == "")
				return Raiz;
			else
				return Configuracion.strHerrenciaCopiar;
		}

		/// <summary>
		/// Counts ancestors, so a parentless item is level 0 and its children are level 1.
		/// </summary>
		protected virtual int GetNivel()
		{
			if (FContenedor != null)
				return 1 + FContenedor.Nivel;
			else
				return 0;
		}

		protected virtual string GetRaiz() => "0";

		public override void Notificar()
		{
			Analizar();
			// Runs this item's analysis first, then notifies the parent if there is one.
			FContenedor?.Notificar();
		}

		protected virtual void SetRaiz(string val)
		{ }

		/// <summary>
		/// Returns -1 when the item has no parent, or when IndexOf does not find it in the parent's
		/// Nodos.
		/// </summary>
		protected int GetIndice()
		{
			if (FContenedor != null)
				return FContenedor.Nodos.IndexOf(this);
			else
				return -1;
		}

		public virtual void Guardar(CAttribParser datos, Object aux = null)
		{
			// Records the runtime type name, so each subclass is saved under its own class name.
			datos["className"] = GetType().Name;
			datos["nombre"] = FNombre;
			// Blank descriptions and components are left out of the saved data, and they read back
			// as absent.
			if (!String.IsNullOrWhiteSpace(FDescripcion))
				datos["descripcion"] = StrUtil.SinEnter(FDescripcion);
			if (!String.IsNullOrWhiteSpace(Componente))
				datos["componente"] = Componente;
		}

		/*----------------------------------------------------------------------------*/

		public IEnumerable<CIACustomContenedor> HerenciaContenedores()
		{
			// A container starts the walk with itself, and any other item starts with its parent;
			// each step then moves one level toward the root.
			CIACustomContenedor contenedor = this as CIACustomContenedor ?? FContenedor;

			while (contenedor != null)
			{
				yield return contenedor;
				contenedor = contenedor.Contenedor;
			}
		}

		/*----------------------------------------------------------------------------*/

		public void MoverA(CIACustomContenedor nuevoPadre)
		{
			CIACustomContenedor antPadre = FContenedor;
			// The MoveTo delegate runs before the lists change, while FContenedor still points at
			// the old parent; the item needs a current parent for this to work.
			new MoveToDelegate(MoveTo)(nuevoPadre);
			FContenedor.Nodos.Remove(this);
			FContenedor = nuevoPadre;
			nuevoPadre.Nodos.Add(this);
			antPadre.SincronizarItem();
			nuevoPadre.SincronizarItem();
		}

		public void MoverA(CIACustomContenedor nuevoPadre, int index)
		{
			CIACustomContenedor antPadre = FContenedor;
			new MoveToInsDelegate(MoveToIns)(nuevoPadre, index);
			FContenedor.Nodos.Remove(this);
			FContenedor = nuevoPadre;
			// The index applies to the new parent's list after this item has been removed, which
			// matters when moving within the same parent.
			nuevoPadre.Nodos.Insert(index, this);
			antPadre.SincronizarItem();
			nuevoPadre.SincronizarItem();
		}

		/*----------------------------------------------------------------------------*/
	}
}
