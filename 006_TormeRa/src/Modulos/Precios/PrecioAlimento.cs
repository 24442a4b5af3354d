/*
 * Stores the price data of one food item's purchase unit, such as weight, price, date, packaging,
 * brand and supplier. Category, Description and DisplayName attributes group these fields for
 * display. CantUnidad and Precio read through virtual getters that return the public backing
 * fields by default. A subclass can therefore derive these values, while their setters still write
 * the fields.
 */
using System;
using System.ComponentModel;
using IxveLin.ItemArbol;
using IxveLin.Modelos;

namespace TormeRa.Modulos.Precios
{	/// <summary>
	/// Implementación de IPrecioFuente
	/// </summary>
	public class PrecioAlimento : CIAItemArbol, IPrecioFuente
	{	public PrecioAlimento()
		{
		}

		[Category("General"), Description("Identificador único que permite identificar un alimento personalizado."),DisplayName("Código referencia")]
		public string CodigoContratista
		{	get { return _codigoContratista; }
			set { _codigoContratista = value; }
		}
		[Category("Precio unidad de compra"), Description("Peso de la Unidad de Compra en gramos"), DisplayName("Peso unidad (g)")]
		public decimal CantUnidad
		{	get { return GetCantUnidad(); }
			set { FCantUnidad = value; }
		}		
		[Category("Precio unidad de compra"), Description("Precio establecido para la unidad de compra."), DisplayName("Precio unidad")]
		public decimal Precio
		{	get { return GetPrecio(); }
			set { FPrecio = value; }
		}
		[Category("Precio unidad de compra"), Description("Fecha en la que se registro el precio."), DisplayName("Fecha precio")]
		public DateTime FechaPrecio
		{	get { return FFechaPrecio; }
			set { FFechaPrecio = value; }
		}
		[Category("Unidad de compra"), Description("Nombre de la unidad de compra"), DisplayName("Nombre unidad")]
		public string NombreUnidadCompra { get; set; }
		[Category("Unidad de compra"), Description("Indica como esta empacado el alimento"), DisplayName("Embalaje")]
		public string Embalaje { get; set; }
		[Category("Unidad de compra"), Description("Marca del alimento"), DisplayName("Marca")]
		public string Marca { get; set; }
		[Category("Unidad de compra"), Description("Presentación del Alimento"), DisplayName("Presentación")]
		public string Presentacion {get;set;}
		[Category("Unidad de compra"), Description("Nombre del proveedor del alimento."), DisplayName("Proveedor")]
		public string Contratista
		{	get { return _contratista; }
			set { _contratista = value; }
		}
		/// <summary>
		/// An override changes what Precio returns, but the setter still stores into FPrecio, so a
		/// value that was set need not read back unchanged.
		/// </summary>
		protected virtual decimal GetPrecio()
		{	return FPrecio;
		}

		protected virtual decimal GetCantUnidad()
		{	return FCantUnidad;
		}
		/// <summary>
		/// Starts empty so that reading before any assignment gives an empty string instead of
		/// null.
		/// </summary>
		protected string _codigoContratista = "";
		protected string _contratista = "";
		/// <summary>
		/// These public fields hold the values behind CantUnidad, FechaPrecio and Precio.
		/// </summary>
		public decimal FCantUnidad;
		public DateTime FFechaPrecio;
		public decimal FPrecio;
	}
}
