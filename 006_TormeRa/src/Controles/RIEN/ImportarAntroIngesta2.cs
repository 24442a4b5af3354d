/*
 * Builds, for each person-control record, the average amount of each nutrient across that record's
 * meal plans, plus a summary row naming the person and the plans. One overload walks a project's
 * tree: for each person under the plans node it takes the last control record and collects the
 * meal plans under its intake evaluation. The other overload takes a flat plan list and merges
 * records that match on gender, BMI and name. Both overloads pass the same kind of grouping
 * dictionary to GetResumen and then to GetIngestaByAntro, which calls ObtenerIngesta once per
 * group.
 */
using IxveLin.Antro;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using System;
using System.Collections.Generic;
using System.Linq;
using IxveLin.Extensiones;

namespace TormeRa.Controles.RIEN
{
    public class ImportarAntroIngesta2
    {
        /// <summary>
        /// Persons with no control records, or whose last record has no meal plans, get no entry
        /// and no summary row.
        /// </summary>
        public Dictionary<ControlPersona, Dictionary<int, Decimal>> ExtraerDatos(CProyectoMenus p, List<ResumenImport> resumen)
        {
            Dictionary<ControlPersona, List<CIACustomMenu>> dct = new Dictionary<ControlPersona, List<CIACustomMenu>>();

            var personas = p.Planes.Nodos.OfType<Persona>().ToList();
            foreach (var item in personas)
            {
                bool esPrimero = false;
                var controles = item.Nodos.OfType<ControlPersona>();
                ControlPersona antro = null;
                if (controles.Count() > 0)
                {
                    // Only the last control record under the person is used, and earlier ones are
                    // ignored.
                    antro = controles.ElementAt(controles.Count() - 1);
                    // The flag makes the first plan create the dictionary entry and each later
                    // plan append to it, so a record with no plans never becomes a key.
                    esPrimero = true;

                    antro.EvaluacionIngesta.Nodos.OfType<CIAPlanAlimentacion>().ToList().ForEach(j =>
                    {
                        if (esPrimero)
                        {
                            dct.Add(antro, new List<CIACustomMenu>() { j });
                            esPrimero = false;
                        }
                        else
                        {
                            dct[antro].Add(j);
                        }
                    });
                }
            }

            GetResumen(dct, resumen);

            return GetIngestaByAntro(dct);
        }

        /// <summary>
        /// Flat-list variant: each element is cast to CIACustomMenu and filed under the first
        /// earlier record that matches it, so the first-seen record becomes the key.
        /// </summary>
        public Dictionary<ControlPersona, Dictionary<int, Decimal>> ExtraerDatos(List<CIAPlanAlimentacion> p, List<ResumenImport> resumen)
        {
            List<ControlPersona> lstUniq = new List<ControlPersona>();
            Dictionary<ControlPersona, List<CIACustomMenu>> lst = new Dictionary<ControlPersona, List<CIACustomMenu>>();
            p.ForEach(i =>
            {
                List<CIACustomMenu> _m;
                var dato = (CIACustomMenu)i;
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
                // The name is taken from the root of the record's tree, and when that root is not
                // a Persona the summary name is an empty string.
                var persona = kvp.Key.BuscarElementoRaiz() as Persona;
                r.Add(new ResumenImport() { Nombre = persona != null ? persona.NombreCompleto : "", Menus = String.Join(", ", kvp.Value.Select(s => s.Nombre).ToList()) });
            }
        }

        /// <summary>
        /// Returns the first stored record that Equals matches with antro, or else appends antro
        /// and returns it; with n distinct records, each call scans up to n entries.
        /// </summary>
        private ControlPersona GetUnique(List<ControlPersona> lst, ControlPersona antro)
        {
            ControlPersona antroRes = null;
            bool exists = false;
            lst.ForEach(i =>
            {
                // ForEach has no break, so once a match is found this flag makes the remaining
                // iterations do nothing.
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
            // Changes a null name on the stored record into an empty string; a null name on obj2
            // then never compares equal.
            obj1.Nombres = obj1.Nombres ?? "";
            // BMI is compared for exact equality, so 22.5 and 22.50001 count as different records.
            return obj1.Genero == obj2.Genero && obj1.ValoracionAntro.IMC == obj2.ValoracionAntro.IMC && obj1.Nombres.Equals(obj2.Nombres);
        }

        private Dictionary<ControlPersona, Dictionary<int, Decimal>> GetIngestaByAntro(Dictionary<ControlPersona, List<CIACustomMenu>> data)
        {
            Dictionary<ControlPersona, Dictionary<int, Decimal>> dct = new Dictionary<ControlPersona, Dictionary<int, Decimal>>();

            foreach (KeyValuePair<ControlPersona, List<CIACustomMenu>> kvp in data)
            {
                var key = kvp.Key;
                // Every group holds at least one plan, so its map gets one entry per nutrient
                // index unless NUM_NUTRIENTES() returns zero or less.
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
                // For each plan, the value of every nutrient index is appended to that index's
                // list, so each list ends with one value per plan.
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
                // With three plans giving 100, 200 and 300 for nutrient 0, entry 0 becomes 200.
                ret.Add(kvp.Key, kvp.Value.Average());
            }

            return ret;
        }
    }
}
