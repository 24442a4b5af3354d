/*
 * Builds the data tables for a FlexCel report of a menu cycle, one set of weeks per chosen age
 * group. ProcessTemp drives the work. For each week, ProcesarEstructura first gathers the union of
 * meal times and component names across all of that week's menus. ProcessTemp then looks each of
 * those names up again in every menu, so a menu that lacks one still gets a row, with zero values.
 * Instance counters hand out the IDs that join the tables. The global project's selected age group
 * is switched for each group and restored at the end.
 */
using IxveLin;
using IxveLin.ItemArbol;
using FlexCel.Report;
using MenusPlus.Reportes.Menus.CicloMinutas.Tipos;
using System.Collections.Generic;
using System.Text;
using System;
using IxveLin.AnalisisQuimico;
using System.Linq;
using IxveLin.Modelos;
using VelvaTix;
using IxveLin.Repositorios;

namespace MenusPlus.Reportes.Menus.CicloMinutas
{
    public class RepCicloMinutas
    {
        /// <summary>
        /// These counters are instance state and are never reset, so a second ProcessTemp call on
        /// the same object continues numbering from where the first stopped.
        /// </summary>
        int indexSemana;
        int indexMenu;
        int indexTComida;
        int indexPreparacionMTC;
        int indexPreparacionMC;
        /// <summary>
        /// Private project copy whose age groups are cloned from the global configuration, so its
        /// group index can be set here alongside the global one.
        /// </summary>
        IxveLin.AnalisisQuimico.CProyectoMenus Proyecto;

        /// <summary>
        /// The menus argument is not read here; ProcessTemp loads the plans later through
        /// SetPlanes.
        /// </summary>
        public RepCicloMinutas(CIAMenus menus)
        {
            Proyecto = new CProyectoMenus(false);
            Proyecto.GruposEtarios.Copiar(IxveLin.AnalisisQuimico.Configuracion.Proyecto.GruposEtarios);
            Proyecto.NotificarCambioGrupos();
        }

        /// <summary>
        /// Component names are deduplicated by their exact Nombre, then matched back to nodes
        /// through GetStringBase, so the first node whose base string matches supplies the values.
        /// Non-chemical nodes get zero for every nutrient.
        /// </summary>
        void ProcesarEstructruraTiemposComida(int idSemana, CIACustomMenu m, CIAItemArbol tc, Dictionary<string, TComida> dTComida, List<Componente2> lstComponentes, ref int idComponente)
        {
            string nombreTiempo = tc.Nombre;
            var _nodos = tc.Nodos;
            var nombreComponentes = _nodos?.Where(i=> !(i is CIAAnotacion)).Select(s => s.Nombre).Distinct().ToList() ?? new List<string>();
            List<Componente2> lstComponentesCurr = new List<Componente2>();
            foreach (var nombreComponente in nombreComponentes)
            {
                CIAItemArbol componente = _nodos.FirstOrDefault(x => x.Nombre.GetStringBase().Equals(nombreComponente.GetStringBase()));

                // The lookup can still land on an annotation when an annotation shares a base name
                // with a real component, so both cases are dropped.
                if (componente is CIAAnotacion || componente == null)
                {
                    continue;
                }

                CIACQuimica c = componente as CIACQuimica;

                Componente2 pre = new Componente2(new List<ResumenRM>())
                {
                    ComponenteID = ++idComponente,
                    Nombre = componente.Nombre,
                    PesoCocido = (componente as IPesoCocido)?.GetPesoCocido(Proyecto.IndiceGrupo) ?? 0,
                    PesoBruto = c?.PesoBruto ?? 0,
                    Calorias = c?.Calorias ?? 0,
                    Proteinas = c?.Proteinas ?? 0,
                    Grasas = c?.Grasas ?? 0,
                    CHO = c?.CHO ?? 0,
                    Calcio = c?.Calcio ?? 0,
                    Hierro = c?.Hierro ?? 0,
                    Vit_A = c?.Vit_A ?? 0,
                    Zinc = c?.Zinc ?? 0
                };

                lstComponentesCurr.Add(pre);
            }

            // Meal times are merged by exact name within one week's dictionary. The first menu
            // that has a meal time creates its TComida and contributes all of its components. For
            // example, if menu A's "Almuerzo" has Sopa and Arroz and menu B's has Arroz and Carne,
            // the week's Almuerzo ends up with Sopa, Arroz and Carne.
            if (!dTComida.ContainsKey(nombreTiempo))
            {
                dTComida.Add(nombreTiempo, new TComida() { TComidaID = ++indexTComida, SemanaID = idSemana, Nombre = nombreTiempo });

                foreach (var com in lstComponentesCurr)
                {
                    int idComida = dTComida[nombreTiempo].TComidaID;
                    com.TComidaID = idComida;
                    lstComponentes.Add(com);
                }
            }
            else
            {
                // Only names not yet under this meal time are added, compared with exact Equals
                // rather than GetStringBase.
                int idComida = dTComida[nombreTiempo].TComidaID;

                foreach (var item in lstComponentesCurr)
                {
                    if (lstComponentes.FirstOrDefault(i => i.TComidaID == idComida && i.Nombre.Equals(item.Nombre)) == null)
                    {
                        item.TComidaID = idComida;
                        lstComponentes.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Appends one line per preparation. Chemical leaves with a PesoNeto of zero are omitted
        /// entirely, and optional items are prefixed so they can be told apart in the report text.
        /// </summary>
        void GetNombrePreparacion(StringBuilder sbc, CIAItemArbol nodo)
        {
            //Excluyendo lo que tienen PesoNeto en cero
            CIACQuimica hoja = nodo as CIACQuimica;
            if(hoja != null && hoja.PesoNeto == 0)
            {
                return;
            }

            IOpcional op = nodo as IOpcional;
            if(op != null && op.Opcional)
            {
                sbc.AppendLine($"(opcional) {nodo.Nombre}");
            }
            else
            {
                sbc.AppendLine(nodo.Nombre ?? "");
            }
        }

        LNutrientes GetNutrientes()
        {
            return Configuracion.Proyecto.Nutrientes;
        }

        /// <summary>
        /// GrupoID is set to the group name itself, so the lstGrupoE to lstSemanas relationship
        /// joins on the name string.
        /// </summary>
        List<Grupo> GetGrupos(List<string> lstGrupos)
        {
            return lstGrupos.Select(s => new Grupo() { Nombre = s, GrupoID = s }).ToList();
        }

        /// <summary>
        /// The meal-time dictionary is local to one call, so meal times are merged only among the
        /// menus of one week, never across weeks or groups.
        /// </summary>
        void ProcesarEstructura(List<CIAPlanAlimentacion> menus, int idSemana, List<Menu2> _menus, List<TComida> tiempoC, List<Componente2> lstComponente)
        {
            Dictionary<string, TComida> _tiempoC = new Dictionary<string, TComida>();

            foreach (CIAPlanAlimentacion m in menus)
            {
                Menu2 _m = new Menu2()
                {
                    MenuID = ++indexMenu,
                    Herencia = m.Herencia,
                    SemanaID = idSemana,
                    Nombre = m.Nombre,
                };
                _menus.Add(_m);

                // The menu's summary rows are filled before its structure, and the same ResumenM
                // list is later handed to every per-menu component of this menu.
                NutrientesMenu(m, _m.ResumenM);

                //estructura menu,tiempocomida,preparacion
                int id = 0;

                foreach (CIAItemArbol tc in m.Cliente.Nodos)
                {
                    //Excluyendo las anotaciones
                    if (tc is CIAAnotacion)
                    {
                        continue;
                    }

                    ProcesarEstructruraTiemposComida(idSemana, m, tc, _tiempoC, lstComponente, ref id);
                }
            }

            // The week's meal times are appended only after all of its menus are processed,
            // because later menus may still add components to an existing entry.
            tiempoC.AddRange(_tiempoC.Values.ToList());
        }

        /// <summary>
        /// Produces three parallel rows: totals, recommendations and adequacy. Each holds one value
        /// per configured nutrient, in the same order, so the columns line up in the report.
        /// </summary>
        void NutrientesMenu(CIACustomMenu menu, List<ResumenRM> resumen)
        {
            LNutrientes nutrientes = GetNutrientes();

            ResumenRM res1 = new ResumenRM() { Nombre = "Total" };
            ResumenRM res2 = new ResumenRM() { Nombre = "Recomendaciones" };
            ResumenRM res3 = new ResumenRM() { Nombre = "Adecuaciones" };
            resumen.Add(res1);
            resumen.Add(res2);
            resumen.Add(res3);

            foreach (var n in nutrientes)
            {
                res1.NutrientesM.Add(new NutrienteRM()
                {
                    Valor = Variables.VariableAsVariant(n.Descripcion, menu.Cliente)
                });

                res2.NutrientesM.Add(new NutrienteRM()
                {
                    Valor = Variables.VariableAsVariant(n.Descripcion, menu.Recomendaciones)
                });

                res3.NutrientesM.Add(new NutrienteRM()
                {
                    Valor = Variables.VariableAsVariant(n.Descripcion, menu.Adecuacion)
                });
            }
        }

        /// <summary>
        /// Mirrors NutrientesMenu but fills each row with nutrient names, giving the week section
        /// header labels in the same column order as the menu values.
        /// </summary>
        void NutrientesSemana(List<ResumenRMS> resumen)
        {
            LNutrientes nutrientes = GetNutrientes();

            ResumenRMS res1 = new ResumenRMS() { Nombre = "Total" };
            ResumenRMS res2 = new ResumenRMS() { Nombre = "Recomendaciones" };
            ResumenRMS res3 = new ResumenRMS() { Nombre = "Adecuaciones" };
            resumen.Add(res1);
            resumen.Add(res2);
            resumen.Add(res3);

            foreach (var n in nutrientes)
            {
                res1.NutrientesS.Add(new NutrienteRM()
                {
                    Valor = n.Nombre
                });

                res2.NutrientesS.Add(new NutrienteRM()
                {
                    Valor = n.Nombre
                });

                res3.NutrientesS.Add(new NutrienteRM()
                {
                    Valor = n.Nombre
                });
            }
        }
        
        public void ProcessTemp(CIAMenus menus, FlexCelReport report, List<string> lstGrupos)
        {
            // Loads the plans into the private project before any group is selected.
            Proyecto.SetPlanes(menus);
            Proyecto.NotificarCambioGrupos();
            List<Grupo> lstGrupoE = GetGrupos(lstGrupos);
            //Extraer lo infomacion para las semanas

            List<RepSemana> lstSemanas = new List<RepSemana>();
            
            List<TComida> lstTiempoComida = new List<TComida>();

            List<Componente2> lstComponente = new List<Componente2>();

            List<Menu2> lstMenus = new List<Menu2>();

            List<TComida> lstTiempoComidaM = new List<TComida>();

            List<Componente2> lstComponenteM = new List<Componente2>();

            //Extraer las semanas
            var _menus = menus.Nodos.Cast<CIAPlanAlimentacion>().ToList();
            var semanas = _menus.Select(s => s.NombreSemana).Distinct().ToList();

            int indexTiempoComidaM = 0;
            int indexComponenteM = 0;
            // The global selection is saved here and written back after the group loop.
            int indexGrupoActual = Configuracion.Proyecto.IndiceGrupoActual;

            foreach (var grupo in lstGrupoE)
            {
                // Both projects are switched to the same group before reading any values. The
                // nutrient and weight figures extracted in this iteration are therefore taken
                // while this group is selected.
                Configuracion.Proyecto.IndiceGrupoActual = Configuracion.Proyecto.GruposEtarios.Indice(grupo.Nombre);
                Proyecto.IndiceGrupoActual = Configuracion.Proyecto.GruposEtarios.Indice(grupo.Nombre);
                Proyecto.NotificarCambioGrupos();

                foreach (var semana in semanas)
                {
                    var menusSemana = _menus.Where(i => i.NombreSemana.GetStringBase().Equals(semana.GetStringBase()))
                        .ToList();

                    // Week IDs are global across groups. With 2 groups and 3 weeks, the IDs run
                    // from 1 to 6, and the filters below by SemanaID keep each group's rows apart.
                    indexSemana++;

                    RepSemana repSemana = new RepSemana()
                    {
                        Nombre = semana,
                        SemanaID = indexSemana,
                        GrupoID = grupo.GrupoID,
                    };

                    lstSemanas.Add(repSemana);

                    NutrientesSemana(repSemana.ResumenS);

                    ProcesarEstructura(menusSemana, indexSemana, lstMenus, lstTiempoComida, lstComponente);

                    var comidas = lstTiempoComida.Where(i => i.SemanaID == indexSemana).ToList();

                    // ToDictionary throws ArgumentException if two menus in one week share the
                    // same Herencia; that value is the key used to find each menu's MenuID.
                    var _menusSemana = lstMenus.Where(i => i.SemanaID == indexSemana)
                        .ToList().ToDictionary(x => x.Herencia, x => x);
                    
                    foreach (var menuSemana in menusSemana)
                    {
                        //recorro cada tiempo de comida
                        foreach (var tc in comidas)
                        {
                            // Looks up the week-level meal time inside this particular menu. When
                            // the menu lacks it, _tc is null, and the rows below still get created
                            // with empty text and zero values.
                            CIAItemArbol _tc = menuSemana.Cliente.Nodos.FirstOrDefault(_t => _t.Nombre.GetStringBase().Equals(tc.Nombre.GetStringBase()));
                            // One per-menu meal time is created for every menu and every
                            // week-level meal time. TComidaID2 points back to the week-level row.
                            TComida _tiempoComidaM = new TComida()
                            {
                                TComidaID = ++indexTiempoComidaM,
                                MenuID = _menusSemana[menuSemana.Herencia].MenuID,
                                HerenciaMenu = menuSemana.Herencia,
                                NombreComida = tc.Nombre,
                                TComidaID2 = tc.TComidaID,
                                SemanaID = tc.SemanaID
                            };

                            lstTiempoComidaM.Add(_tiempoComidaM);

                            //Buscando los componenetes en el tiempo de comida
                            foreach (var componente in lstComponente.Where(com => com.TComidaID == tc.TComidaID).ToList())
                            {
                                CIAItemArbol _hoja = _tc?.Nodos?.FirstOrDefault(i => i.Nombre.GetStringBase().Equals(componente.Nombre.GetStringBase()));

                                StringBuilder sbc = new StringBuilder();
                                // The displayed component name is the list of its preparations,
                                // one per line, not the component's own name. That name is kept
                                // separately in NombreComponente.
                                _hoja?.Nodos?.ForEach(pre => GetNombrePreparacion(sbc, pre));

                                CIACQuimica _hoja2 = _hoja as CIACQuimica;

                                Componente2 _componenteM = new Componente2(_menusSemana[menuSemana.Herencia].ResumenM)
                                {
                                    TComidaID = _tiempoComidaM.TComidaID,
                                    MenuID = _tiempoComidaM.MenuID,
                                    NombreMenu = menuSemana.Nombre,

                                    ComponenteID = ++indexComponenteM,

                                    Nombre = sbc.ToString(),

                                    PesoCocido = (_hoja as IPesoCocido)?.GetPesoCocido(Proyecto.IndiceGrupo) ?? 0,
                                    Calorias = _hoja2?.Calorias ?? 0,
                                    Proteinas = _hoja2?.Proteinas ?? 0,
                                    Grasas = _hoja2?.Grasas ?? 0,
                                    CHO = _hoja2?.CHO ?? 0,
									Calcio = _hoja2?.Calcio ?? 0,
                                    Hierro = _hoja2?.Hierro ?? 0,
                                    Vit_A = _hoja2?.Vit_A ?? 0,
                                    Zinc = _hoja2?.Zinc ?? 0,

                                    NombreComida = _tc?.Nombre,
                                    NombreComponente = componente.Nombre,
                                    ComponenteId2 = componente.ComponenteID
                                };

                                lstComponenteM.Add(_componenteM);
                            }

                            StringBuilder sb = new StringBuilder();
                            //Nombre de la preparaciones en el tiempo de comida

                            //Colocando el nombre del tiempo de comida indicando las preparaciones que se hacen
                            _tc?.Nodos?.ForEach(pre => GetNombrePreparacion(sb, pre));

                            _tiempoComidaM.Nombre = sb.ToString();
                        }
                    }
                }
            }

            // Restores the global group that was selected before the loop. Only the global project
            // is notified here.
            Configuracion.Proyecto.IndiceGrupoActual = indexGrupoActual;
            Configuracion.Proyecto.NotificarCambioGrupos();

            // Uses the same column name as the key on both the master and detail tables. It
            // defaults to the master table name plus "ID" when no key is given.
            void rel(string master, string detail, string _key = null)
            {                
                string key = _key ?? (master + "ID");
                report.AddRelationship(master, detail, key, key);
            }

            void rel2(string master, string detail, string _keyMaster = null, string keyDetail = null)
            {
                string key = _keyMaster ?? (master + "ID");                
                report.AddRelationship(master, detail, key, keyDetail);
            }

            report.AddTable("lstGrupoE", lstGrupoE);

            report.AddTable("lstSemanas", lstSemanas);
            report.AddTable("lstTiempoComida", lstTiempoComida);
            report.AddTable("lstComponente", lstComponente);

            report.AddTable("lstMenus", lstMenus);

            report.AddTable("lstTiempoComidaM", lstTiempoComidaM);

            report.AddTable("lstComponenteM", lstComponenteM);

            // The week tree (week, meal time, component) and the menu tree (menu, per-menu meal
            // time, per-menu component) both hang from lstSemanas. In lstComponenteM, the
            // TComidaID column holds the per-menu meal-time ID, which is why that last join works.
            rel("lstGrupoE","lstSemanas","GrupoID");
            rel("lstSemanas", "lstTiempoComida", "SemanaID");
            rel("lstTiempoComida", "lstComponente", "TComidaID");
            rel("lstSemanas", "lstMenus", "SemanaID");
            rel("lstMenus", "lstTiempoComidaM", "MenuID");
            rel("lstTiempoComidaM", "lstComponenteM", "TComidaID");           
        }
    }
}
