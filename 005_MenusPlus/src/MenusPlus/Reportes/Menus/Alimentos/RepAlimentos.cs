/*
 * Builds a spreadsheet of each distinct food used across all menus: GenerarReporte flattens the
 * menu tree and keeps one AlimentoR per food key from GetKeyAlimento, then GenerarArchivo fills
 * the template with that list.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using FlexCel.Core;
using FlexCel.Report;
using FlexCel.XlsAdapter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MenusPlus.Reportes.Menus.Alimentos
{
    public class RepAlimentos
    {
        private CIAMenus Menus;
        public RepAlimentos(CIAMenus menus)
        {
            Menus = menus;
        }

        public XlsFile GenerarReporte(string plantilla)
        {

			LItemArbol nodosmenu = new LItemArbol();
			nodosmenu.AddRange(Menus.Nodos);
			List<CIAPlanAlimentacion> lstMenus = nodosmenu.TotalMenus(true, true, true);

			Dictionary<string, AlimentoR> dicAlim = new Dictionary<string, AlimentoR>();
			AlimentoR alimentoR = null;

			foreach (CIAPlanAlimentacion menu in lstMenus)
			{
				foreach (CIACustomServidor menuAlim in menu.Alimentos.Nodos)
				{
					// Only the first client of each menu food is read; foods without clients are
					// skipped.
					var cliente = menuAlim.Clientes.FirstOrDefault();
					if (cliente == null)
						continue;

					string KeyAlimento = GetKeyAlimento(cliente);
					// The first occurrence wins, so a food repeated across several menus yields
					// one row.
					if (!dicAlim.TryGetValue(KeyAlimento, out alimentoR))
					{
						AlimentoR ar = new AlimentoR(cliente.FuenteCQ, null);
						dicAlim.Add(KeyAlimento, ar);
					}
				}
			}

			return GenerarArchivo(plantilla, dicAlim.Values.ToList());
		}

		private XlsFile GenerarArchivo(string plantilla, List<AlimentoR> lst)
        {
			using (FlexCelReport fr = new FlexCelReport())
			{
				// Table names must match those used in the template; NombreNutriente gets an empty
				// list.
				fr.AddTable<AlimentoR>("Table", lst);
                List<NutrienteReporte> lstnombresnutrientes = new List<NutrienteReporte>();
                fr.AddTable<NutrienteReporte>("NombreNutriente", lstnombresnutrientes);

                XlsFile Result = new XlsFile();
				Result.Open(plantilla);

				fr.Run(Result);                          
				return Result;
			}
		}

		private string GetKeyAlimento(CIACustomCliente alm)
		{
			// IDs other than the compared constant are the key by themselves; otherwise name and
			// code are joined, e.g. Fuente1 and 12 give "Fuente1,12".
			if (!alm.ID.ToString().Equals("00000000-0000-0000-0000-000000000000"))
				return alm.ID.ToString();

			return alm.NombreFuente + "," + alm.Codigo;
		}
	}
}
