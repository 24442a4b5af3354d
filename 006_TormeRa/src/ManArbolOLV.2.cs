using BrightIdeasSoftware;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using System.Windows.Forms;

namespace TormeRa
{
    /// <summary>
    /// Column setup for chemical-analysis trees. IndiceAQ records the column count before the
    /// analysis columns (1 here, 2 or 3 in subclasses).
    /// </summary>
    public class CMAAQuimico : ManArbolOLV
    {
        public int IndiceAQ;

        public override void SetArbol(TreeListView val)
        {
            base.SetArbol(val);
        }

        public string Nombre { get; set; }

        public CMAAQuimico() : base()
        {
            IndiceAQ = 0;
            Nombre = "Alimentos";
        }

        protected override void IniciarColumnas()
		{
			OLVColumn col = AgregarColumna("Nombre", 200, HorizontalAlignment.Left, null);
			col.AspectGetter = DoAspectGetterNombre;
            col.ImageGetter = DoImageGetter;

            IniciarColumnasAQuimico();

			IndiceAQ = 1;
		}

        /// <summary>
        /// Column order is optional cost, optional gross weight, net weight, then one column per
        /// project nutrient.
        /// </summary>
        public void IniciarColumnasAQuimico()
		{
			if (Configuracion.Proyecto.VerCosto.Checked)
			{
				OLVColumn col = AgregarColumna("Costo", 60, HorizontalAlignment.Left, null);
				col.AspectGetter = delegate (object x)
				{
					CIACQuimica ac = x as CIACQuimica;

					if (ac == null)
					{
						return "";
					}
					// A zero cost shows a blank cell rather than 0.
					if (ac.Costo == 0)
					{
						return "";
					}
					return MathUtil.RedondearCosto(ac.Costo);
				};
			}

			if (Configuracion.Proyecto.VerPesoBruto.Checked)
			{
				OLVColumn colBruto = AgregarColumna("Peso bruto(g)", 75, HorizontalAlignment.Left, null);
				colBruto.AspectGetter = delegate (object x)
				{
					return MathUtil.RedondearDecimal((x as CIACQuimica)?.PesoBruto);
				};
			}

			OLVColumn colNeto = AgregarColumna("Peso neto(g)", 80, HorizontalAlignment.Left, null);
			colNeto.AspectGetter = delegate (object x)
				{
					CIACQuimica ac = x as CIACQuimica;
					if (ac != null)
					{
						// Items marked CS show "C.S." in place of a weight when the setting is on.
						// Non-analysis rows show "C.S." only under CSAnotacion.
						if (ac.CS && Configuracion.CSPesoNeto)
						{
							return "C.S.";

						}
						if (ac.PesoNeto == 0)
						{
							return "";
						}
						return MathUtil.RedondearPeso(ac.PesoNeto);
					}

					if (Configuracion.CSAnotacion)
					{
						return "C.S.";

					}
					return "";
				}
				;

			foreach (CNutriente n in Configuracion.Proyecto.Nutrientes)
			{
				//No puedo mandar n como argumento al delegado porque me cambia las variables con el tiempo, n se despliega como una nueva instancia para cada delegado.
				int codigoNutriente = n.Id;
				OLVColumn cN = AgregarColumna(n.Nombre, 70, HorizontalAlignment.Left, null);
                cN.IsVisible = n.Visible;
                cN.AspectGetter = delegate (object x)
				{
					return CantidadNutriente(x, codigoNutriente);
				};
			}
			Arbol.Refresh();
		}

        /// <summary>
        /// Returns an empty string for null or non-analysis rows, and null for a zero amount, so
        /// both display blank.
        /// </summary>
        protected object CantidadNutriente(object x, int nutriente)
		{
			if (x == null)
			{
				return string.Empty;
			}

			CIACQuimica it = (x as CIAItemArbol) as CIACQuimica;

			if (it == null)
			{
				return string.Empty;
			}

			decimal cantidad = it.CantNutriente(nutriente);
			if (cantidad == 0)
			{
				return null;
			}

			return MathUtil.RedondearDecimal(cantidad);
		}
    }

    public class CMAAQuimicoBruto : CMAAQuimico
    {
        public override void SetArbol(TreeListView val)
        {
            base.SetArbol(val);
            TreeListView _ = Arbol;
        }

        protected override void IniciarColumnas()
        {
            OLVColumn col = AgregarColumna("Nombre", 230, HorizontalAlignment.Left, null);
            col.AspectGetter = DoAspectGetterNombre;
            col.ImageGetter = DoImageGetter;

            if (Configuracion.Proyecto.VerDescripcion.Checked)
            {
                OLVColumn col2 = AgregarColumna("Descripción", 60, HorizontalAlignment.Left, null);
                col2.AspectGetter = delegate (object x)
                    {
                         // The direct cast throws if a row is a CIAItemArbol but not an
                         // EnlaceNodoGUI.
                         return ((EnlaceNodoGUI)(x as CIAItemArbol))?.Descripcion;
                    }
                    ;
            }

            IniciarColumnasAQuimico();
            IndiceAQ = 3;
        }
    }

    public class CMAAQuimicoDescripcion : CMAAQuimico
	{
        protected override void IniciarColumnas()
		{
			// These two columns get no getters, so they show default aspects.
			AgregarColumna("Alimentos", 200, HorizontalAlignment.Left, null);
			AgregarColumna("Descripción", 120, HorizontalAlignment.Left, null);

			IniciarColumnasAQuimico();
			
			IndiceAQ = 2;
		}
    }
}
