/*
 * Builds the linked data tables that a FlexCel report needs to show a cycle of menus consolidated
 * by age group, week, meal time and dish. ProcessTemp drives everything: for each requested group
 * it sets the group index on the global and local projects, then for each distinct week name it
 * builds a week row, one menu row per plan with its nutrient summary, and a merged template of
 * meal times and dish names shared by that week's plans. It then builds per-menu rows that fill
 * each template slot with what that plan actually serves. IDs come from counters held in instance
 * fields or in ProcessTemp, so they rise across groups and weeks. After the global group index is
 * restored, the seven lists are registered as tables and chained by master-detail relationships.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FlexCel.Report;
using IxveLin.AnalisisQuimico;
using IxveLin;
using IxveLin.Repositorios;
using VelvaTix;
using MenusPlus.Reportes.Menus.CicloMinutas.Tipos;
using IxveLin.ItemArbol;
using IxveLin.Modelos;

namespace MenusPlus.Reportes.Menus.CicloMinutas
{
    public class RepCicloMinutasConsolidado
    {
        /// <summary>
        /// Running ID counters set only at construction; they keep rising through every group and
        /// week, so IDs issued from them do not repeat within one report.
        /// </summary>
        private int indexSemana ;
        private int indexMenu ;
        private int indexTComida ;
        private int indexPreparacionMTC ;
        private int indexPreparacionMC;
        /// <summary>
        /// Local project used for per-group values such as cooked weight; it is separate from the
        /// global Configuracion.Proyecto, whose group index is also changed during processing.
        /// </summary>
        private CProyectoMenus Proyecto;

        /// <summary>
        /// Copies the global age groups into the local project and notifies it, so the local
        /// project starts with the same groups as the global configuration.
        /// </summary>
        public RepCicloMinutasConsolidado(CIAMenus menus)
        {
            Proyecto = new CProyectoMenus(false);
            Proyecto.GruposEtarios.Copiar(Configuracion.Proyecto.GruposEtarios);
            Proyecto.NotificarCambioGrupos();
        }

        /// <summary>
        /// Merges one meal time of one plan into the week's template: the first plan to use a
        /// meal-time name creates it, and later plans only add dishes not yet listed. Example: plan
        /// A serves Sopa and Arroz and plan B serves Sopa and Pollo at Almuerzo; the template ends
        /// with Sopa, Arroz and Pollo, and the Componente2 built for B's Sopa is discarded.
        /// </summary>
        private void ProcesarEstructruraTiemposComida(int idSemana, CIACustomMenu m, CIAItemArbol tc, Dictionary<string, TComida> dTComida, List<Componente2> lstComponentes, ref int idComponente) //procesa la estructura del customMenu
        {
            var nombreTComida = tc.Nombre;
            var lstPreparaciones = tc.Nodos;
            // Annotation nodes are comments, not dishes; Distinct keeps one entry per exact name,
            // and a null Nodos gives an empty list.
            List<string> lstNombresComponentes = lstPreparaciones?.Where(i => !(i is CIAAnotacion)).Select(s => s.Nombre).Distinct().
                ToList() ?? new List<string>();
            List<Componente2> lstComponente = new List<Componente2>();
            foreach (var nombreComponente in lstNombresComponentes)
            {
                // Compares GetStringBase of both names and takes the first match, so further nodes
                // with a matching name are ignored.
                var componente = lstPreparaciones.FirstOrDefault(x => x.Nombre.GetStringBase().Equals(nombreComponente.GetStringBase()));
                if (!(componente is CIAAnotacion) && componente != null)
                {
                    var qui = componente as CIACQuimica;
                    // The ID is consumed here even if the component is later dropped as a
                    // duplicate, so template IDs can have gaps; nodes that are not CIACQuimica get
                    // zero nutrients.
                    Componente2 referencia = new Componente2(new List<ResumenRM>())
                    {
                        ComponenteID = ++idComponente,
                        Nombre = componente.Nombre,
                        PesoCocido = (componente as IPesoCocido)?.GetPesoCocido(Proyecto.IndiceGrupo) ?? 0,
                        PesoBruto = qui?.PesoBruto ?? 0,
                        Calorias = qui?.Calorias ?? 0,
                        Proteinas = qui?.Proteinas ?? 0,
                        Grasas = qui?.Grasas ?? 0,
                        CHO = qui?.CHO ?? 0,
                        Calcio = qui?.Calcio ?? 0,
                        Hierro = qui?.Hierro ?? 0,
                        Vit_A = qui?.Vit_A ?? 0,
                        Zinc = qui?.Zinc ?? 0
                    };

                    lstComponente.Add(referencia);
                }
            }

            // The dictionary is keyed by the exact meal-time name and shared by all plans of the
            // week, so a new name gets a fresh TComidaID from the indexTComida field.
            if (!dTComida.ContainsKey(nombreTComida))
            {
                dTComida.Add(nombreTComida, new TComida()
                {
                    TComidaID = ++indexTComida,
                    SemanaID = idSemana,
                    Nombre = nombreTComida
                });
                var idComida = dTComida[nombreTComida].TComidaID;
                foreach (var item in lstComponente)
                {
                    item.TComidaID = idComida;
                    lstComponentes.Add(item);
                }
            }
            else
            {
                // Existing meal time: a dish is added only if no component with the same exact
                // Nombre is already under this TComidaID.
                var idComida = dTComida[nombreTComida].TComidaID;
                foreach (var item in lstComponente)
                {
                    var a = lstComponentes.FirstOrDefault(i => i.TComidaID == idComida && i.Nombre.Equals(item.Nombre));
                    if (a == null)
                    {
                        item.TComidaID = idComida;
                        lstComponentes.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Appends one line per node, so repeated calls build a multi-line list; CIACQuimica nodes
        /// with zero net weight are left out and optional items get a prefix.
        /// </summary>
        private void GetNombrePreparacion(StringBuilder sbc, CIAItemArbol nodo)
        {
            var nutriente = nodo as CIACQuimica;
            if (nutriente != null && nutriente.PesoNeto == 0)
                return;
            var nodo2 = nodo as IOpcional;
            if (nodo2?.Opcional ?? false)
                sbc.AppendLine("(opcional) " + nodo.Nombre);
            else
                sbc.AppendLine(nodo.Nombre ?? "");
        }

        /// <summary>
        /// Nutrient columns come from the global configuration, not the local project, so every
        /// summary row uses the same column order.
        /// </summary>
        private LNutrientes GetNutrientes()
        {
            return Configuracion.Proyecto.Nutrientes;
        }

        /// <summary>
        /// Each group name serves as both name and key, so GrupoID is a string; a repeated name
        /// yields a repeated group that is processed in full again.
        /// </summary>
        private List<Grupo> GetGrupos(List<string> lstGrupos)
        {
            return lstGrupos.Select(s => new Grupo()
            {
                Nombre = s,
                GrupoID = s
            }).ToList();
        }

        /// <summary>
        /// Adds one Menu2 per plan of the week, then merges all their meal times into a template
        /// held in a dictionary local to this call, so the same meal-time name gets a different ID
        /// in each week. Template meal times reach tiempoC only after every plan is processed.
        /// </summary>
        private void ProcesarEstructura(List<CIAPlanAlimentacion> menus, int idSemana, List<Menu2> _menus, List<TComida> tiempoC, List<Componente2> lstComponente)
        {
            var dTComida = new Dictionary<string, TComida>(); //cada nodo cliente dentro de los customMenu
            foreach (var menu in menus)
            {
                Menu2 m = new Menu2()
                {
                    MenuID = ++indexMenu,
                    Herencia = menu.Herencia,
                    SemanaID = idSemana,
                    Nombre = menu.Nombre
                };
                _menus.Add(m);
                // ResumenM is filled here because ProcesarComidasMenu later hands it to each
                // per-menu component.
                NutrientesMenu(menu, m.ResumenM);

                // The counter continues from the previous menu, so template dish IDs stay unique
                // across menus and weeks. The relationship keyed only on ComponenteID then matches
                // dishes from a single meal time.
                int idComponenteG = indexPreparacionMTC;
                // Each non-annotation child of the plan's client node is treated as a meal time.
                foreach (var tc in (menu.Cliente as CIAItemArbol)?.Nodos)
                {
                    if (!(tc is CIAAnotacion))//comentarios
                        ProcesarEstructruraTiemposComida(idSemana, menu, tc, dTComida, lstComponente, ref idComponenteG);//Obtiene la estructura de nodos en los que se incluye los tiempos de comida (nodos clientes)
                }
                // Storing the counter back lets the next plan and the next week continue from it.
                indexPreparacionMTC = idComponenteG;
            }

            tiempoC.AddRange(dTComida.Values.ToList());
        }

        /// <summary>
        /// Builds three rows, Total, Recomendaciones and Adecuaciones, each with one value per
        /// configured nutrient in the same order, so column i lines up across rows. Values are
        /// evaluated by nutrient Descripcion against the plan's client, recommendation and adequacy
        /// nodes.
        /// </summary>
        private void NutrientesMenu(CIACustomMenu menu, List<ResumenRM> resumen)
        {
            var nutrientes = GetNutrientes();
            ResumenRM resumenTotal = new ResumenRM()
            {
                Nombre = "Total"
            };
            ResumenRM resumenRecomendaciones = new ResumenRM()
            {
                Nombre = "Recomendaciones"
            };
            ResumenRM resumenAdecuaciones = new ResumenRM()
            {
                Nombre = "Adecuaciones"
            };
            resumen.Add(resumenTotal);
            resumen.Add(resumenRecomendaciones);
            resumen.Add(resumenAdecuaciones);

            foreach (CNutriente item in nutrientes)
            {
                resumenTotal.NutrientesM.Add(new NutrienteRM()
                {
                    Valor = Variables.VariableAsVariant(item.Descripcion, menu.Cliente, false, "")
                });
                resumenRecomendaciones.NutrientesM.Add(new NutrienteRM()
                {
                    Valor = Variables.VariableAsVariant(item.Descripcion, menu.Recomendaciones, false, ""),
                });
                resumenAdecuaciones.NutrientesM.Add(new NutrienteRM()
                {
                    Valor = Variables.VariableAsVariant(item.Descripcion, menu.Adecuacion, false, "")
                });
            }
        }

        /// <summary>
        /// Same three-row layout as NutrientesMenu, but each cell holds the nutrient's Nombre,
        /// giving label text instead of computed values.
        /// </summary>
        private void NutrientesSemana(List<ResumenRMS> resumen)
        {
            var nutrientes = GetNutrientes();
            ResumenRMS resumenTotal = new ResumenRMS()
            {
                Nombre = "Total"
            };
            ResumenRMS resumenRecomendaciones = new ResumenRMS()
            {
                Nombre = "Recomendaciones"
            };
            ResumenRMS resumenAdecuaciones = new ResumenRMS()
            {
                Nombre = "Adecuaciones"
            };
            resumen.Add(resumenTotal);
            resumen.Add(resumenRecomendaciones);
            resumen.Add(resumenAdecuaciones);

            foreach (CNutriente item in nutrientes)
            {
                resumenTotal.NutrientesS.Add(new NutrienteRM()
                {
                    Valor = item.Nombre
                });
                resumenRecomendaciones.NutrientesS.Add(new NutrienteRM()
                {
                    Valor = item.Nombre
                });
                resumenAdecuaciones.NutrientesS.Add(new NutrienteRM()
                {
                    Valor = item.Nombre
                });
            }
        }

        /// <summary>
        /// Preconditions: every node of menus must be a CIAPlanAlimentacion, since Cast throws
        /// otherwise, and Herencia must be unique among the plans of a week, since ToDictionary
        /// throws on a duplicate key.
        /// </summary>
        public void ProcessTemp(CIAMenus menus, FlexCelReport report, List<string> lstGrupos)
        {
            Proyecto.SetPlanes(menus);
            Proyecto.NotificarCambioGrupos();
            List<Grupo> lstGrupoE = GetGrupos(lstGrupos);
            List<RepSemana> lstSemanas = new List<RepSemana>();
            List<TComida> lstTiempoComida = new List<TComida>();
            List<Componente2> lstComponente = new List<Componente2>();
            List<Menu2> lstMenus = new List<Menu2>();
            List<TComida> lstTiempoComidaM = new List<TComida>();
            List<Componente2> lstComponenteM = new List<Componente2>();

            var _menus = menus.Nodos.Cast<CIAPlanAlimentacion>().ToList();
            var semanas = _menus.Select(s => s.NombreSemana).Distinct().ToList(); //nombres de todas las semanas

            int indexTiempoComidaM = 0;
            int indexComponenteM = 0;

            // The global group index is saved here and restored once all groups are processed.
            int indexTemp = Configuracion.Proyecto.IndiceGrupoActual;

            // Uses one column name on both sides; with no key passed it defaults to the master
            // name plus ID.
            void Relation(string master, string detail, string _key = null)
            {
                var key = _key ?? master + "ID";
                report.AddRelationship(master, detail, key, key);
            }

            // Lets the detail column differ from the master column, as when menu components point
            // to template components through ComponenteId2.
            void Relation2(string master, string detail, string _keyMaster = null, string keyDetail = null)
            {
                var key = _keyMaster ?? master + "ID";
                report.AddRelationship(master, detail, key, keyDetail);
            }

            void ProcesarGrupos()
            {
                foreach (var grupo in lstGrupoE)
                {
                    ProcesarGrupo(grupo);
                }
            }

            // Switches both projects to this group's index, looked up by name in the global group
            // list, before any week is built, so every week processed here is computed under that
            // index.
            void ProcesarGrupo(Grupo grupo)
            {
                Configuracion.Proyecto.IndiceGrupoActual = Configuracion.Proyecto.GruposEtarios.Indice(grupo.Nombre);
                this.Proyecto.IndiceGrupoActual = Configuracion.Proyecto.GruposEtarios.Indice(grupo.Nombre);
                this.Proyecto.NotificarCambioGrupos();
                foreach (string semana in semanas)//Obtiene de cada una de las Semanas(Nodos) su informacion especifica 
                {
                    ProcesarSemana(semana, grupo);
                }
            }

            // Each call issues a new SemanaID, so one week processed for two groups yields two
            // week rows, each with its own menus, meal times and components.
            void ProcesarSemana(string semana, Grupo grupo)
            {
                // Plans are matched to the week by GetStringBase of their week name.
                var semanaMenus = _menus.Where(i => i.NombreSemana.GetStringBase().Equals(semana.GetStringBase())).
                                        ToList();//todos los menus de una determinada semana
                indexSemana++;
                RepSemana semanaRep = new RepSemana()
                {
                    Nombre = semana,
                    SemanaID = indexSemana,
                    GrupoID = grupo.GrupoID
                };
                lstSemanas.Add(semanaRep);

                NutrientesSemana(semanaRep.ResumenS);

                ProcesarEstructura(semanaMenus, indexSemana, lstMenus, lstTiempoComida, lstComponente);//obtienes las comidas
                // Filtering by the SemanaID just issued picks only the template meal times created
                // for this week and group.
                var comidas = lstTiempoComida.Where(i => i.SemanaID == indexSemana).ToList();

                // Maps each plan's Herencia to the Menu2 row created for it in this week.
                var _menusSemana = lstMenus.Where(i => i.SemanaID == indexSemana).ToList().ToDictionary
                    (x => x.Herencia, x => x);

                foreach (var menuSemana in semanaMenus)
                {
                    ProcesarComidasMenu(comidas, menuSemana, _menusSemana);
                }
            }

            // For one plan, creates a row per template meal time and, under it, a row per template
            // dish, filled from the plan's nodes with matching names. If the plan lacks the meal
            // time or dish, the lookup is null and the row is kept with empty text and zero
            // values, so every menu has an entry for every template slot.
            void ProcesarComidasMenu(List<TComida> comidas, CIAPlanAlimentacion menuSemana, Dictionary<string, Menu2> _menusSemana)
            {
                foreach (var tc in comidas)//verifico cada una de las comidas de la semana 
                {
                    CIAItemArbol ctc = menuSemana.Cliente.Nodos.FirstOrDefault(_tc => _tc.Nombre.GetStringBase().Equals(tc.Nombre.GetStringBase()));

                    TComida _tc = new TComida
                    {
                        TComidaID = ++indexTiempoComidaM,
                        MenuID = _menusSemana[menuSemana.Herencia].MenuID,
                        HerenciaMenu = menuSemana.Herencia,
                        NombreComida = tc.Nombre,
                        TComidaID2 = tc.TComidaID,
                        SemanaID = tc.SemanaID
                    };
                    lstTiempoComidaM.Add(_tc);

                    foreach (var componente in lstComponente.Where(com =>
                        com.TComidaID == tc.TComidaID).ToList())
                    {
                        CIAItemArbol pre = ctc?.Nodos?.FirstOrDefault(i =>
                            i.Nombre.GetStringBase().Equals(componente.Nombre.GetStringBase()));

                        // The displayed name is the list of the preparation's child items; the
                        // template dish name is kept separately in NombreComponente.
                        var sbc = new StringBuilder();
                        (pre?.Nodos)?.ForEach(pre2 => GetNombrePreparacion(sbc, pre2));

                        CIACQuimica componenteQ = pre as CIACQuimica;
                        // Each component receives the menu's ResumenM list, and ComponenteId2
                        // links it back to its template component for the report relationship.
                        Componente2 componenteM = new Componente2(_menusSemana[menuSemana.Herencia].ResumenM)//RESUMEN NUTRIENTES  DE CADA COMPONENTE 
                        {
                            TComidaID = _tc.TComidaID,
                            MenuID = _tc.MenuID,
                            NombreMenu = menuSemana.Nombre,
                            ComponenteID = ++indexComponenteM,
                            Nombre = sbc.ToString(),//nombre real del componente  IMPORTANTE
                            PesoCocido = (pre as IPesoCocido)?.GetPesoCocido(Proyecto.IndiceGrupo) ?? 0,
                            Calorias = componenteQ?.Calorias ?? 0,
                            Proteinas = componenteQ?.Proteinas ?? 0,
                            Grasas = componenteQ?.Grasas ?? 0,
                            CHO = componenteQ?.CHO ?? 0,
                            Calcio = componenteQ?.Calcio ?? 0,
                            Hierro = componenteQ?.Hierro ?? 0,
                            Vit_A = componenteQ?.Vit_A ?? 0,
                            Zinc = componenteQ?.Zinc ?? 0,
                            NombreComida = ctc?.Nombre,
                            NombreComponente = componente.Nombre,
                            ComponenteId2 = componente.ComponenteID
                        };
                        lstComponenteM.Add(componenteM);
                    }

                    // The meal time's display name is built from all children of the plan's
                    // meal-time node, after its components are added.
                    var sb = new StringBuilder();
                    (ctc?.Nodos)?.ForEach(pre => GetNombrePreparacion(sb, pre));
                    _tc.Nombre = sb.ToString();//nombre real del tiempo  IMPORTANTE
                }
            }

            ProcesarGrupos();
            // Restores the saved global group index and notifies, undoing the changes made per
            // group in ProcesarGrupo.
            Configuracion.Proyecto.IndiceGrupoActual = indexTemp;
            Configuracion.Proyecto.NotificarCambioGrupos();

            // AddTable registers each list under the given name; the relationships below refer to
            // the same names.
            report.AddTable("lstGrupoE", lstGrupoE);
            report.AddTable("lstSemanas", lstSemanas);
            report.AddTable("lstTiempoComida", lstTiempoComida);
            report.AddTable("lstComponente", lstComponente);
            report.AddTable("lstMenus", lstMenus);
            report.AddTable("lstTiempoComidaM", lstTiempoComidaM);
            report.AddTable("lstComponenteM", lstComponenteM);

            // The chain runs group, week, template meal time, template component, menu component,
            // then menu.
            Relation("lstGrupoE", "lstSemanas", "GrupoID");
            Relation("lstSemanas", "lstTiempoComida", "SemanaID");
            Relation2("lstTiempoComida", "lstComponente", "TComidaID", "TComidaID");
            Relation2("lstComponente", "lstComponenteM", "ComponenteID", "ComponenteId2");
            Relation("lstComponenteM", "lstMenus", "MenuID");
        }
    }
}
