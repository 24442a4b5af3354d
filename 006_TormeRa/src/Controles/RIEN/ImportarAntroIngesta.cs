/*
 * Groups meal plans by the person-control record each one carries, merging records that match on
 * gender, BMI and name, and then averages every nutrient across each group's plans. ExtraerDatos
 * builds the groups through GetUnique, appends one summary row per group to the caller's list, and
 * passes the groups to GetIngestaByAntro, which calls ObtenerIngesta once per group. The result
 * maps each group's first-seen record to a map from nutrient index to mean amount.
 */
using IxveLin.Antro;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TormeRa.Controles.RIEN
{
    /// <summary>
    /// One row of the import summary: a person's name and the comma-separated names of the menus
    /// grouped under that person.
    /// </summary>
    public class ResumenImport
    {
        public String Nombre { get; set; }
        public String Menus { get; set; }
    }

    public class ImportarAntroIngesta
    {
        /// <summary>
        /// Fills resumen as a side effect and returns the averages; every element of p is cast to
        /// CIACustomMenu, so an element that cannot be cast throws.
        /// </summary>
        public Dictionary<ControlPersona, Dictionary<int, Decimal>> ExtraerDatos(List<CIAPlanAlimentacion> p, List<ResumenImport> resumen)
        {
            List<ControlPersona> lstUniq = new List<ControlPersona>();
            Dictionary<ControlPersona, List<CIACustomMenu>> lst = new Dictionary<ControlPersona, List<CIACustomMenu>>();
            p.ForEach(i =>
            {
                List<CIACustomMenu> _m;
                var dato = (CIACustomMenu)i;
                // Replaces this plan's record with the first earlier record it matches, so two
                // plans whose records share gender, BMI and name land in one list under one key.
                ControlPersona antro = GetUnique(lstUniq, dato.ControlPersona);
                if (lst.TryGetValue(antro, out _m))
                {
                    _m.Add(dato);
                }
                else
                {
                    lst.Add(antro, new List<CIACustomMenu>() { dato });
                }
            });

            GetResumen(lst, resumen);

            return GetIngestaByAntro(lst);
        }

        private void GetResumen(Dictionary<ControlPersona, List<CIACustomMenu>> data, List<ResumenImport> r)
        {
            foreach (KeyValuePair<ControlPersona, List<CIACustomMenu>> kvp in data)
            {
                // Menu names keep the order in which the plans were met, e.g. two plans named A
                // and B give "A, B".
                r.Add(new ResumenImport() { Nombre = kvp.Key.Nombres, Menus = String.Join(", ", kvp.Value.Select(s => s.Nombre).ToList()) });
            }
        }

        /// <summary>
        /// Linear search over the records seen so far: returns the first match, or else stores
        /// antro and returns it, so lst grows by one for each distinct record.
        /// </summary>
        private ControlPersona GetUnique(List<ControlPersona> lst, ControlPersona antro)
        {            
            ControlPersona antroRes = null;
            bool exists = false;
            lst.ForEach(i =>
            {
                // ForEach cannot break, so this flag skips the remaining items once a match is
                // found.
                if (exists) return;
                if (Equals(i, antro))
                {
                    antroRes = i; exists = true; return;
                }
            });
            if (exists) return antroRes;

            lst.Add(antro);
            return antro;
        }

        private Boolean Equals(ControlPersona obj1, ControlPersona obj2)
        {
            // A null name on the stored record is overwritten with an empty string before
            // comparing, while the incoming record's name is left as it is.
            obj1.Nombres = obj1.Nombres ?? "";
            return obj1.Genero == obj2.Genero && obj1.ValoracionAntro.IMC == obj2.ValoracionAntro.IMC && obj1.Nombres.Equals(obj2.Nombres);
        }

        private Dictionary<ControlPersona, Dictionary<int, Decimal>> GetIngestaByAntro(Dictionary<ControlPersona, List<CIACustomMenu>> data)
        {
            Dictionary<ControlPersona, Dictionary<int, Decimal>> dct = new Dictionary<ControlPersona, Dictionary<int, Decimal>>();

            foreach (KeyValuePair<ControlPersona, List<CIACustomMenu>> kvp in data)
            {
                var key = kvp.Key;
                Dictionary<int, Decimal> vals = ObtenerIngesta(kvp.Value);
                dct.Add(key, vals);
            }
            return dct;
        }

        private Dictionary<int, Decimal> ObtenerIngesta(List<CIACustomMenu> p)
        {
            decimal vn;
            Dictionary<int, List<Decimal>> Dctvn = new Dictionary<int, List<decimal>>();
            Dictionary<int, Decimal> ret = new Dictionary<int, decimal>();

            int i = 0; List<Decimal> value = null;
            p.ForEach(h =>
            {
                var J = (CIACustomMenu)h;
                // NUM_NUTRIENTES() is read again on every pass, and each menu adds one value for
                // every index from 0 to that count minus one.
                for (i = 0; i < IxveLin.AnalisisQuimico.Configuracion.NUM_NUTRIENTES(); i++)
                {
                    vn = J.CantNutriente(i);

                    if (Dctvn.TryGetValue(i, out value))
                    {
                        value.Add(vn);
                    }
                    else
                    {
                        Dctvn.Add(i, new List<decimal>(new decimal[] { vn }));
                    }
                }
            });

            foreach (KeyValuePair<int, List<Decimal>> kvp in Dctvn)
            {
                // Mean per nutrient index: two menus giving 10 and 20 for index 3 yield 15 for
                // index 3, and an empty menu list yields an empty map.
                ret.Add(kvp.Key, kvp.Value.Average());
            }

            return ret;
        }
    }
}
