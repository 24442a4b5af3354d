/*
 * Holds the whole state of a menu-planning project: age groups, persons, meals, visible nutrients,
 * display toggles and the tree of meal plans and weeks kept in Planes. Nuevo resets everything to
 * defaults. Cargar reads an INI-style CMemIni, either from a file or from a string, and
 * GuardarProyecto writes the same sections back. Changes to the group list or to the selected
 * group go through NotificarCambioGrupos and NotificarSeleccionGrupo. These walk the plan tree
 * with Configuracion.EstaCargando raised, then re-analyze and notify each plan and week. Several
 * paths read or write global Configuracion and static MathUtil settings, so their effects reach
 * beyond this instance, including Configuracion.ProyectoFavoritos.
 */
using System;
using VelvaTix;
using IniFiles.Net;
using System.Collections.Generic;
using System.Linq;
using VCLClasses;
using System.Windows.Forms;
using IxveLin.ItemArbol;
using IxveLin.Ciclo;
using Infralution.Controls.VirtualTree;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.IO;
using DevComponents.DotNetBar;
using IxveLin.Antro;
using IxveLin.Extensiones;
using System.Security.Permissions;

using CMP = IxveLin.Extensiones.MPUtil;
using Configuracion = IxveLin.AnalisisQuimico.Configuracion;
using IxveLin.Clases.Menus;
using IxveLin.Clases;
using IxveLin.Modelos;

namespace IxveLin.AnalisisQuimico
{
    [Serializable]
    public class CProyectoMenus
    {
        /// <summary>
        /// Raised at the end of Nuevo and Cargar, and by the EsModoGrupos and UsarObjetivosProyecto
        /// setters, so listeners can refresh views of the whole project.
        /// </summary>
        public event Action OnActualizarProyecto;

        /// <summary>
        /// Invoked with the new flag value on every Modificado assignment, including assignments
        /// that do not change the value.
        /// </summary>
        public ActOpcGuardarDelegate OnActualizarOpcGuardar;

        /// <summary>
        /// Invoked right after OnActualizarOpcGuardar on every Modificado assignment.
        /// </summary>
        public RegistrarCambiosDatosDelegate OnRegistrarCambio;

        /// <summary>
        /// Set by Cargar and CargarFavoritos to the foods in the file's ALIMENTO_n sections whose
        /// ID the food-source server does not already resolve. It is null when reading those
        /// sections throws.
        /// </summary>
        public CIAAlimentos AlimentosProyecto;
        /// <summary>
        /// Food tables enabled for the project. GuardarProyecto writes them as comma-joined enum
        /// names under INTERFAZ/fuentes, and Cargar replaces them from that list.
        /// </summary>
        public HashSet<TablaFuente> Fuentes2 = new HashSet<TablaFuente> {TablaFuente.MisAlimentos, TablaFuente.Icbf2018, TablaFuente.Icbf2015, TablaFuente.Icbf2005, TablaFuente.Icbf1978, TablaFuente.AnexoIcbf1978, TablaFuente.Usda28 };

        /// <summary>
        /// Assigns a new set instead of clearing the current one, so any outside reference to the
        /// previous set keeps its old contents. Nuevo calls it near the end.
        /// </summary>
        private void FuentesIniciales()
        {
            Fuentes2 = new HashSet<TablaFuente>() { TablaFuente.MisAlimentos, TablaFuente.Icbf2018, TablaFuente.Icbf2015, TablaFuente.Icbf2005, TablaFuente.Icbf1978, TablaFuente.AnexoIcbf1978, TablaFuente.Usda28 };
        }

        /// <summary>
        /// Backing field for Modificado. Nuevo and Cargar write it directly to clear the flag
        /// without raising the save or change callbacks.
        /// </summary>
        private bool FModificado;
        /// <summary>
        /// Recomputed by ComidasChanged: true only when at least one meal has child items.
        /// </summary>
        public bool HayComponentes { get; private set; }

        /// <summary>
        /// Set by ComidasChanged to 0 with no meals, 1 with meals that have no children, and 2 when
        /// any meal has children. The two derived levels add 1 and 2, so with children the values
        /// are 2, 3 and 4.
        /// </summary>
        public int NivelPreparacion { get; private set; }

        public int NivelAlimentos
        {
            get { return NivelPreparacion + 2; }
        }

        public int NivelPreparaciones
        {
            get { return NivelPreparacion + 1; }
        }

        /// <summary>
        /// Recommendation data, one entry per age group and aligned by index with GruposEtarios.
        /// The ConstruirRecomedacionesGrupo overloads resize it, and it is saved under
        /// RECOMENDACIONES.
        /// </summary>
        public DatosGrupo[] DatosGrupos;
        public bool UsarFactorCalidad { get; set; }
        public decimal FactorCalidad { get; set; }
        /// <summary>
        /// Plan holding the favorites. CargarFavoritos creates it on this instance;
        /// IniciarFavoritos creates it on Configuracion.ProyectoFavoritos.
        /// </summary>
        public CIAPlanAlimentacion Favoritos { get; protected set; }

        /// <summary>
        /// When set, CargarArchivo reads the file through CargarFavoritos instead of Cargar.
        /// </summary>
        public bool EsFavoritos { get; set; }

        /// <summary>
        /// The setter raises OnActualizarProyecto on every assignment, even an unchanged one, and
        /// does not touch Modificado.
        /// </summary>
        public bool EsModoGrupos
        {
            get { return _esModoGrupos; }
            set
            {
                _esModoGrupos = value;
                OnActualizarProyecto?.Invoke();
            }
        }

        /// <summary>
        /// Only an actual change raises OnActualizarProyecto and marks the project modified. Cargar
        /// forces it false for files whose Formato is 7 or lower.
        /// </summary>
        public bool UsarObjetivosProyecto
        {
            get { return _usarObjetivosProyecto; }
            set
            {
                if (_usarObjetivosProyecto != value)
                {
                    _usarObjetivosProyecto = value;
                    OnActualizarProyecto?.Invoke();
                    Modificado = true;
                }
            }
        }

        public LNutrientes Nutrientes { get; } = new LNutrientes();
        /// <summary>
        /// Meals of the day. CProyectoMenusInit hooks ComidasChanged here, so every change
        /// recomputes HayComponentes and NivelPreparacion.
        /// </summary>
        public ListaComidas Comidas { get; } = new ListaComidas();
        /// <summary>
        /// IniciarGeneral resets this field and _esModoGrupos directly, bypassing their setters, so
        /// a reset raises no events and does not mark the project modified.
        /// </summary>
        private bool _usarObjetivosProyecto = true;

        private bool _esModoGrupos = true;
        /// <summary>
        /// Written to INTERFAZ/Formato on save. Cargar compares the stored number against it to
        /// decide which options to force for files with a lower number.
        /// </summary>
        public const int FormatoMenusPlus = 10;
        /// <summary>
        /// Reset to FormatoMenusPlus by IniciarGeneral. GuardarProyecto writes the constant, not
        /// this field.
        /// </summary>
        public int FormatoActual = FormatoMenusPlus;
        /// <summary>
        /// Container currently shown as root. Nuevo clears it, and AsignarRaizActual sets it while
        /// raising OnCambioMenuActual.
        /// </summary>
        private CIACustomContenedor _raizActual;

        /// <summary>
        /// Leaves Configuracion.InicializarVariablesConfiguracion as it is, so Nuevo applies or
        /// skips the global digit settings according to the current flag.
        /// </summary>
        public CProyectoMenus()
        {
            CProyectoMenusInit();
        }

        /// <summary>
        /// Planes must exist before Nuevo, because Nuevo clears Planes.Nodos. The collection
        /// handlers are hooked first so that the default meals assigned during Nuevo already update
        /// the preparation level.
        /// </summary>
        public void CProyectoMenusInit()
        {
            Comidas.CollectionChanged += ComidasChanged;
            GruposEtarios.CollectionChanged += GruposEtariosChanged;
            Planes = new CIAMenus { Proyecto = this };
            Nuevo();
        }

        /// <summary>
        /// Sets the global flag only for the duration of initialization. The finally block always
        /// restores it to true, not to its previous value, even if initialization throws.
        /// </summary>
        public CProyectoMenus(bool inicializarVariablesConfiguracion)
        {
            try
            {
                Configuracion.InicializarVariablesConfiguracion = inicializarVariablesConfiguracion;
                CProyectoMenusInit();
            }
            finally
            {
                Configuracion.InicializarVariablesConfiguracion = true;
            }
        }

        /// <summary>
        /// Subscribed in CProyectoMenusInit. The body is empty, so changes to GruposEtarios trigger
        /// nothing here.
        /// </summary>
        private void GruposEtariosChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Example: two meals where one has child items give HayComponentes true and
        /// NivelPreparacion 2. Two meals with no children give false and 1. Clearing all meals
        /// gives false and 0.
        /// </summary>
        private void ComidasChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Comidas.Count == 0)
            {
                HayComponentes = false;
                NivelPreparacion = 0;
                return;
            }
            HayComponentes = Comidas.Any(c => c.Hijos.Any());
            NivelPreparacion = HayComponentes ? 2 : 1;
        }

        public string Titulo { get; set; }

        public string Asunto { get; set; }

        public string Autor { get; set; }

        public TStringList Comentarios { get; set; }

        public TStringList Variables { get; private set; }

        #region Recomendaciones y grupos

        /// <summary>
        /// Writes IndiceGrupo without any range check or notification, unlike the IndiceGrupoActual
        /// setter.
        /// </summary>
        public void SetIndiceGrupo(int index)
        {
            IndiceGrupo = index;
        }

        public int GruposCount => GruposEtarios.Count;

        /// <summary>
        /// The getter returns -1 unchanged, meaning no group is selected. Otherwise it clamps and
        /// stores the index: with 3 groups and IndiceGrupo 5, it stores and returns 2. The setter
        /// notifies when the value is clamped to the last group or is accepted from -1 upward.
        /// Values below -1 become -1 silently. With no groups, the index becomes -1 and nothing is
        /// notified.
        /// </summary>
        public int IndiceGrupoActual
        {
            get
            {
                if (IndiceGrupo == -1)
                {
                    return IndiceGrupo;
                }
                if (GruposEtarios.Count == 0)
                {
                    return IndiceGrupo = -1;
                }
                if (GruposEtarios.Count <= IndiceGrupo)
                {
                    return IndiceGrupo = GruposEtarios.Count - 1;
                }
                if (IndiceGrupo < -1)
                {
                    return IndiceGrupo = -1;
                }
                return IndiceGrupo;
            }
            set
            {
                if (GruposEtarios.Count == 0)
                {
                    IndiceGrupo = -1;
                }
                else
                {
                    if (GruposEtarios.Count <= value)
                    {
                        IndiceGrupo = GruposEtarios.Count - 1;
                        NotificarSeleccionGrupo();
                    }
                    else
                    {
                        if (value < -1)
                        {
                            IndiceGrupo = -1;
                        }
                        else
                        {
                            IndiceGrupo = value;
                            NotificarSeleccionGrupo();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Goes through the clamping getter, so an index left past the end resolves to the last
        /// group.
        /// </summary>
        public GrupoEtario GrupoActual => GruposEtarios[IndiceGrupoActual];

        /// <summary>
        /// Calls proceso once per plan, for plans at the top level and for plans directly inside a
        /// week. The plan is not passed to the action. Example: two top-level plans plus a week
        /// holding three plans give 5 calls.
        /// </summary>
        public void EjecutarMenus(Action proceso)
        {
            foreach (CIAPlanAlimentacion menu in Planes.Nodos.OfType<CIAPlanAlimentacion>())
            {
                proceso();
            }
            foreach (Semana semana in Planes.Nodos.OfType<Semana>())
            {
                foreach (CIAPlanAlimentacion menu in semana.Nodos.OfType<CIAPlanAlimentacion>())
                {
                    proceso();
                }
            }
        }

        /// <summary>
        /// Resizes DatosGrupos to GruposEtarios.Count, keeping existing entries by position and
        /// filling gaps or nulls with new DatosGrupo objects. Example: 2 existing entries and 4
        /// groups keep entries 0 and 1 and create entries 2 and 3. With fewer groups, the extra
        /// entries are dropped.
        /// </summary>
        public void ConstruirRecomedacionesGrupo()
        {
            int grupos = GruposEtarios.Count;
            DatosGrupo[] datosGrupos = new DatosGrupo[grupos];
            for (int i = 0; i < grupos; i++)
            {
                if (DatosGrupos != null && i < DatosGrupos.Length && DatosGrupos[i] != null)
                {
                    datosGrupos[i] = DatosGrupos[i];
                }
                else
                {
                    datosGrupos[i] = new DatosGrupo();
                }
            }
            DatosGrupos = datosGrupos;
        }

        /// <summary>
        /// Builds one entry per change from the entry at that change's IndiceAnterior, passed to
        /// the DatosGrupo constructor. An index of -1 or an index past the old array yields a new
        /// empty entry. Example: IndiceAnterior values [1, -1] give entry 0 built from old entry 1
        /// and entry 1 fresh.
        /// </summary>
        public void ConstruirRecomedacionesGrupo(List<CambioGrupos> cambios)
        {
            DatosGrupo ValidarRecomendacion(int indiceGrupo)
            {
                if (indiceGrupo == -1 || DatosGrupos == null || DatosGrupos.Length < indiceGrupo + 1)
                {
                    return new DatosGrupo();
                }
                return new DatosGrupo(DatosGrupos[indiceGrupo]);
            }

            int grupos = cambios.Count;
            DatosGrupo[] datosGrupos = new DatosGrupo[grupos];
            for (int i = 0; i < grupos; i++)
            {
                datosGrupos[i] = ValidarRecomendacion(cambios[i].IndiceAnterior);
            }
            DatosGrupos = datosGrupos;
        }

        /// <summary>
        /// The private overload already rebuilds every plan and week once while EstaCargando is
        /// true. DatosGrupos is then resized to the group count, and the local pass runs the same
        /// analyze, rebuild and notify steps again with the flag cleared. Planes is synchronized
        /// last.
        /// </summary>
        public void NotificarCambioGrupos()
        {
            Configuracion.EstaCargando = true;
            NotificarCambioGrupos(Planes.Nodos);
            Configuracion.EstaCargando = false;
            ConstruirRecomedacionesGrupo();

            // Recurses into the nodes of each week, so plans at any week depth are visited. Other
            // node types are skipped along with their children.
            void Reconstruir(LItemArbol nodos)
            {
                foreach (var nodo in nodos)
                {
                    if (nodo is CIAPlanAlimentacion plan)
                    {
                        plan.Cliente.AnalizarContenedor();
                        plan.Recomendaciones.ReconstruirGrupos();
                        plan.Recomendaciones.Notificar();
                    }
                    else if (nodo is Semana semana)
                    {
                        semana.Recomendaciones.ReconstruirGrupos();
                        semana.Recomendaciones.Notificar();
                        Reconstruir(semana.Nodos);
                    }
                }
            }

            Reconstruir(Planes.Nodos);
            Planes.SincronizarItem();
        }

        /// <summary>
        /// Applies a reorder or replacement of groups described by cambios, in both this tree and
        /// the tree of Configuracion.ProyectoFavoritos, and re-selects the group there. DatosGrupos
        /// is realigned from the old indices before the final rebuild and notify pass.
        /// </summary>
        public void NotificarCambioGrupos(List<CambioGrupos> cambios)
        {
            Configuracion.EstaCargando = true;
            NotificarCambioGrupos(Planes.Nodos, cambios);
            Configuracion.ProyectoFavoritos.NotificarCambioGrupos(Configuracion.ProyectoFavoritos.Planes.Nodos, cambios);
            Configuracion.ProyectoFavoritos.NotificarSeleccionGrupo();
            Configuracion.EstaCargando = false;
            ConstruirRecomedacionesGrupo(cambios);

            void Reconstruir(LItemArbol nodos)
            {
                foreach (var nodo in nodos)
                {
                    if (nodo is CIAPlanAlimentacion plan)
                    {
                        plan.Cliente.AnalizarContenedor();
                        plan.Recomendaciones.ReconstruirGrupos(cambios);
                        plan.Recomendaciones.Notificar();
                    }
                    else if (nodo is Semana semana)
                    {
                        semana.Recomendaciones.ReconstruirGrupos(cambios);
                        semana.Recomendaciones.Notificar();
                        Reconstruir(semana.Nodos);
                    }
                }
            }

            Reconstruir(Planes.Nodos);
            Planes.SincronizarItem();
        }

        /// <summary>
        /// Same rebuild walk as the public overload's local pass. Callers raise EstaCargando around
        /// it, and a null list is ignored.
        /// </summary>
        private void NotificarCambioGrupos(LItemArbol nodos2)
        {
            if (nodos2 != null)
            {
                void Reconstruir(LItemArbol nodos)
                {
                    foreach (var nodo in nodos)
                    {
                        if (nodo is CIAPlanAlimentacion plan)
                        {
                            plan.Cliente.AnalizarContenedor();
                            plan.Recomendaciones.ReconstruirGrupos();
                            plan.Recomendaciones.Notificar();
                        }
                        else if (nodo is Semana semana)
                        {
                            semana.Recomendaciones.ReconstruirGrupos();
                            semana.Recomendaciones.Notificar();
                            Reconstruir(semana.Nodos);
                        }
                    }
                }
                Reconstruir(nodos2);
            }
        }

        /// <summary>
        /// Passes cambios to the ReconstruirGrupos of each menu, its client and its food groups,
        /// and of each chemical component. It then descends into the food-group nodes and client
        /// nodes of menus and into the children of components. Nodes of any other type are not
        /// entered.
        /// </summary>
        private void NotificarCambioGrupos(LItemArbol nodos, List<CambioGrupos> cambios)
        {
            if (nodos == null)
            {
                return;
            }
            foreach (var nodo in nodos)
            {
                if (nodo is CIACustomMenu menu)
                {
                    menu.ReconstruirGrupos(cambios);
                    menu.Cliente.ReconstruirGrupos(cambios);
                    menu.Alimentos.Grupos.ReconstruirGrupos(cambios);
                    NotificarCambioGrupos(menu.Alimentos.Grupos.Nodos, cambios);
                    NotificarCambioGrupos(menu.Cliente.Nodos, cambios);
                }
                else if (nodo is CIACQuimica componente)
                {
                    componente.ReconstruirGrupos(cambios);
                    NotificarCambioGrupos(componente.Nodos, cambios);
                }
            }
        }

        /// <summary>
        /// Runs when the selected group changes. The tree walk runs with EstaCargando raised. Then
        /// top-level plans and plans directly inside weeks are re-analyzed, given the new selection
        /// and notified. Each week and then Planes is synchronized.
        /// </summary>
        private void NotificarSeleccionGrupo()
        {
            Configuracion.EstaCargando = true;
            NotificarSeleccionGrupo(Planes.Nodos);
            Configuracion.EstaCargando = false;
            foreach (CIAPlanAlimentacion menu in Planes.Nodos.OfType<CIAPlanAlimentacion>())
            {
                menu.Cliente.AnalizarContenedor();
                menu.Recomendaciones.SeleccionGrupo();
                menu.Recomendaciones.Notificar();
            }

            foreach (Semana semana in Planes.Nodos.OfType<Semana>())
            {
                foreach (CIAPlanAlimentacion menu in semana.Nodos.OfType<CIAPlanAlimentacion>())
                {
                    menu.Cliente.AnalizarContenedor();
                    menu.Recomendaciones.SeleccionGrupo();
                    menu.Recomendaciones.Notificar();
                }
                semana.SincronizarItem();
            }
            Planes.SincronizarItem();
        }

        /// <summary>
        /// Depth-first over every node. Only CIADummyFuenteCQ nodes receive SeleccionGrupo. A null
        /// child list ends the branch through the check on entry.
        /// </summary>
        private void NotificarSeleccionGrupo(LItemArbol nodos)
        {
            if (nodos == null)
            {
                return;
            }
            foreach (var nodo in nodos)
            {
                (nodo as CIADummyFuenteCQ)?.SeleccionGrupo();
                NotificarSeleccionGrupo(nodo.Nodos);
            }
        }

        /// <summary>
        /// Returns a copy made through GrupoEtario.Copiar, or null for -1, a null list or an index
        /// past the end. Only those cases are filtered.
        /// </summary>
        public GrupoEtario ValidarGrupoEtario(int indiceGrupo)
        {
            if (indiceGrupo == -1 || GruposEtarios == null || GruposEtarios.Count < indiceGrupo + 1)
            {
                return null;
            }
            GrupoEtario ge = new GrupoEtario();
            return ge.Copiar(GruposEtarios[indiceGrupo]);
        }

        /// <summary>
        /// Builds the new list in the order of cambios, copying the group at each IndiceNuevo and
        /// setting Original to null. Nothing is notified here; DatosGrupos and the plan tree are
        /// realigned by NotificarCambioGrupos(cambios).
        /// </summary>
        public void AplicarCambiosGrupos(ListaGrupoEtario gruposNuevos, List<CambioGrupos> cambios)
        {
            ListaGrupoEtario ge = new ListaGrupoEtario();
            foreach (var cambioGrupo in cambios)
            {
                GrupoEtario ge2 = new GrupoEtario().Copiar(gruposNuevos[cambioGrupo.IndiceNuevo]);
                ge2.Original = null;
                ge.Add(ge2);
            }
            GruposEtarios = ge;
        }
        #endregion Recomendaciones y grupos

        #region Persona

        public ListaPersona Personas { get; private set; } = new ListaPersona();

        /// <summary>
        /// A public field that can be written without clamping. IndicePersonaActual clamps it on
        /// read.
        /// </summary>
        public int IndicePersona = -1;

        /// <summary>
        /// Follows the same clamping rules as IndiceGrupoActual. Clamping to the last person calls
        /// NotificarSeleccionGrupo, while an accepted in-range value calls
        /// NotificarSeleccionPersona, whose body is empty.
        /// </summary>
        public int IndicePersonaActual
        {
            get
            {
                if (IndicePersona == -1)
                {
                    return IndicePersona;
                }
                if (Personas.Count == 0)
                {
                    return IndicePersona = -1;
                }
                if (Personas.Count <= IndicePersona)
                {
                    return IndicePersona = Personas.Count - 1;
                }
                if (IndicePersona < -1)
                {
                    return IndicePersona = -1;
                }
                return IndicePersona;
            }
            set
            {
                if (Personas.Count == 0)
                {
                    IndicePersona = -1;
                }
                else
                {
                    if (Personas.Count <= value)
                    {
                        IndicePersona = Personas.Count - 1;
                        NotificarSeleccionGrupo();
                    }
                    else
                    {
                        if (value < -1)
                        {
                            IndicePersona = -1;
                        }
                        else
                        {
                            IndicePersona = value;
                            NotificarSeleccionPersona();
                        }
                    }
                }
            }
        }

        private void NotificarSeleccionPersona()
        {
        }

        /// <summary>
        /// Same pattern as AplicarCambiosGrupos: persons are cloned in the order of cambios from
        /// their IndiceNuevo, with Original set to null.
        /// </summary>
        public void AplicarCambiosPersonas(ListaPersona personasNuevas, List<CambioGrupos> cambios)
        {
            ListaPersona per = new ListaPersona();
            foreach (var cambioGrupo in cambios)
            {
                Persona per1 = personasNuevas[cambioGrupo.IndiceNuevo].Clonar();
                per1.Original = null;
                per.Add(per1);
            }
            Personas = per;
        }

        #endregion Persona

        /// <summary>
        /// These three column flags are plain properties, saved under INTERFAZ and reset to false
        /// by IniciarGeneral.
        /// </summary>
        public bool VerGrupo { get; set; }

        public bool VerTipo { get; set; }

        public bool VerSemana { get; set; }

        /// <summary>
        /// -1 means no group is selected. IniciarGrupoGeneral sets it to 0 when it creates the
        /// default group.
        /// </summary>
        public int IndiceGrupo { get; private set; } = -1;

        public int IndiceMenuRecargar { get; set; } = -1;

        public ListaGrupoEtario GruposEtarios { get; private set; } = new ListaGrupoEtario();

        /// <summary>
        /// Toggle commands whose Checked state is reset by IniciarGeneral, written by
        /// GuardarProyecto and restored by Cargar. Text is the label shown for each toggle.
        /// </summary>
        public Command VerPesoBruto { get; } = new Command { Text = "Peso bruto" };

        public Command VerDescripcion { get; } = new Command { Text = "Descripción" };

        public Command VerCosto { get; } = new Command { Text = "Costo" };

        public Command VerFuente { get; } = new Command { Text = "Tabla de alimentos" };

        public Command VerPC { get; } = new Command { Text = "Parte comestible (PC)" };

        public Command VerNombreConFuente { get; } = new Command { Text = "Nombre con tabla" };

        public Command VerFrecuencia { get; } = new Command { Text = "Frecuencia" };

        public Command VerPorcion { get; } = new Command { Text = "Porción servida" };

        public Command VerPesoCocido { get; } = new Command { Text = "Peso cocido" };

        public Command VerCantidad { get; } = new Command { Text = "Cantidad" };

        public Command VerObjetivoComida { get; } = new Command { Text = "% de recomendación" };

        /// <summary>
        /// Cargar keeps this and UsarAlertasGramos complementary and saves only this one.
        /// UsarAMDRSumatoria and UsarAmdrTotal are handled the same way.
        /// </summary>
        public Command UsarAlertasAMDR { get; } = new Command() { Text = "Alertas por AMDR" };

        public Command UsarAlertasGramos { get; } = new Command() { Text = "Alertas macronutrientes por peso" };

        public Command UsarAMDRSumatoria { get; } = new Command { Text = "AMDR por calorías de macronutrientes" };
        public Command UsarAmdrTotal { get; } = new Command { Text = "AMDR por calorías totales" };


        /// <summary>
        /// Static, so all instances share it. Every Modificado assignment sets it to the current
        /// local time, including assignments that clear the flag.
        /// </summary>
        [Browsable(false)]
        public static DateTime FechaModificado { get; set; } = new DateTime();

        /// <summary>
        /// UTC last-write time of the project file, read after a save or a file load. It stays null
        /// for new projects and string loads, and becomes null when reading the file info throws.
        /// </summary>
        public DateTime? FileWriteTimeUtc { get; set; }

        /// <summary>
        /// Each assignment stores the flag, stamps FechaModificado, mirrors the flag into
        /// _modifiedSinceLastAutoSave, and then invokes both callbacks in that order.
        /// </summary>
        public bool Modificado
        {
            get { return FModificado; }
            set
            {
                FModificado = value;
                FechaModificado = DateTime.Now;
                if (value)
                {
                    _modifiedSinceLastAutoSave = true;
                }
                else
                {
                    _modifiedSinceLastAutoSave = false;
                }
                OnActualizarOpcGuardar?.Invoke(value);
                OnRegistrarCambio?.Invoke();
            }
        }

        /// <summary>
        /// Uses the same temporary-flag pattern as the boolean constructor, restoring true in
        /// finally.
        /// </summary>
        public void Nuevo2(bool inicializarVariablesConfiguracion)
        {
            try
            {
                Configuracion.InicializarVariablesConfiguracion = inicializarVariablesConfiguracion;
                Nuevo();
            }
            finally
            {
                Configuracion.InicializarVariablesConfiguracion = true;
            }
        }

        /// <summary>
        /// Order matters. Comentarios and Variables must exist before IniciarGeneral clears them.
        /// IniciarGrupoGeneral must run before IniciarRecomendaciones, so DatosGrupos is sized to
        /// the single default group. A full garbage collection is forced after the plan tree is
        /// cleared.
        /// </summary>
        public void Nuevo(bool borrarEstandar = true)
        {
            FileWriteTimeUtc = null;
            if (Comentarios == null)
            {
                Comentarios = new TStringList();
            }
            else
            {
                Comentarios.Clear();
            }
            if (Variables == null)
            {
                Variables = new TStringList();
            }
            else
            {
                Variables.Clear();
            }

            IniciarGrupoGeneral();
            Planes.Nodos.Clear();
            _raizActual = null;
            Modificado = false;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            IniciarNutrientesVisibles();
            IniciarGeneral();
            IniciarRecomendaciones();
            FModificado = false;
            FuentesIniciales();
            OnActualizarProyecto?.Invoke();
        }

        /// <summary>
        /// Sizes DatosGrupos to the groups, calls Iniciar on every entry and turns off the quality
        /// factor.
        /// </summary>
        private void IniciarRecomendaciones()
        {
            ConstruirRecomedacionesGrupo();
            foreach (DatosGrupo dg in DatosGrupos)
            {
                dg.Iniciar();
            }
            UsarFactorCalidad = false;
            FactorCalidad = 0;
        }

        public void IniciarRecientesFavoritos()
        {
        }

        /// <summary>
        /// Creates the favorites plan on the global favorites project and attaches it to that
        /// project's Planes. Repeat calls do nothing while the plan exists.
        /// </summary>
        public void IniciarFavoritos()
        {
            if (Configuracion.ProyectoFavoritos.Favoritos == null)
            {
                Configuracion.ProyectoFavoritos.Favoritos = new CIAPlanAlimentacion
                {
                    Nombre = "Favoritos",
                    UsarRecomendaciones = false
                };
                Configuracion.ProyectoFavoritos.Planes.Asociar(Configuracion.ProyectoFavoritos.Favoritos);
            }
        }

        /// <summary>
        /// Global digit and weight settings are reset only when InicializarVariablesConfiguracion
        /// is true; the per-project toggles are always reset. Assigning the default meals raises
        /// ComidasChanged. Mode flags are set through their backing fields, and Nuevo raises
        /// OnActualizarProyecto afterwards.
        /// </summary>
        private void IniciarGeneral()
        {
            if (Configuracion.InicializarVariablesConfiguracion)
            {
                MathUtil.TruncateDigits = 3;
                MathUtil.DisplayDigits = 2;
                Configuracion.UseTruncate = true;
                Configuracion.CSPesoNeto = false;
                Configuracion.CSAnotacion = false;
                Configuracion.NoMantenerProporcionAjustePeso = true;
                Configuracion.NoMantenerProporcionAjustePeso_temp = true;
                MathUtil.DecimalesPesoServido = 2;
                MathUtil.DecimalesPesoNeto = 3;
            }

            VerFuente.Checked = false;
            VerPC.Checked = false;
            VerNombreConFuente.Checked = false;

            VerFrecuencia.Checked = false;
            VerGrupo = false;
            VerTipo = false;
            VerSemana = false;
            VerDescripcion.Checked = false;
            VerPesoBruto.Checked = true;
            VerCosto.Checked = false;
            VerPorcion.Checked = true;
            VerPesoCocido.Checked = true;
            VerCantidad.Checked = false;

            Titulo = "";
            Asunto = "";
            Autor = "";
            Comentarios.Clear();
            Variables.Clear();
            CMP.AsignarComidasPorDefecto(Comidas);
            _usarObjetivosProyecto = true;

            FormatoActual = FormatoMenusPlus;
            _esModoGrupos = true;
            VerObjetivoComida.Checked = false;

            UsarAlertasAMDR.Checked = true;
            UsarAlertasGramos.Checked = false;
            UsarAmdrTotal.Checked = true;
            UsarAMDRSumatoria.Checked = false;
        }

        /// <summary>
        /// Leaves exactly one group, "Normal", and one placeholder person, both selected at index
        /// 0. Cargar reuses this when a file has no groups.
        /// </summary>
        private void IniciarGrupoGeneral()
        {
            GruposEtarios.Clear();
            IndiceGrupo = 0;
            GruposEtarios.Add(new GrupoEtario
            {
                Nombre = "Normal"
            });

            Personas.Clear();
            IndicePersona = 0;

            Personas.Add(new Persona()
            {
                Nombres = "N",
                Apellidos = "N"
            });
        }

        private void IniciarNutrientesVisibles()
        {
            Nutrientes.CargarMacroNutrientes();
        }

        /// <summary>
        /// Static, so every instance reads and writes the same favorites path through
        /// ArchivoFavoritos.
        /// </summary>
        public static string _ArchivoFavoritos { get; set; }

        public string ArchivoFavoritos
        {
            get { return _ArchivoFavoritos; }
        }

        /// <summary>
        /// Section names shared by GuardarProyecto and Cargar. Both sides must use the same names
        /// for a file to round-trip.
        /// </summary>
        private static string SeccionGruposEtarios = "GRUPOS", SeccionComidas = "COMIDAS", SeccionRecomendaciones = "RECOMENDACIONES", SeccionPersonas = "PERSONAS";

        /// <summary>
        /// Writes the favorites file and then records the value from CMP.GetLastUpdateFavorites in
        /// Configuracion.
        /// </summary>
        public void GuardarFavoritos()
        {
            GuardarFavoritos(ArchivoFavoritos);
            Configuracion.LastUpdateFavorites = CMP.GetLastUpdateFavorites().Value;
        }

        public void CargarFavoritos()
        {
            CargarFavoritos(ArchivoFavoritos);
        }

        public void CargarArchivo(string archivo)
        {
            if (EsFavoritos)
            {
                CargarFavoritos(archivo);
            }
            else
            {
                Cargar(archivo, false);
            }
        }

        /// <summary>
        /// The CMemIni values are cleared inside GuardarProyecto, so nothing from the existing file
        /// is kept. Modificado is cleared only after SaveToFile returns, so a throwing save leaves
        /// the project marked modified.
        /// </summary>
        public void Guardar(string archivo)
        {
            CMemIni mem = new CMemIni(archivo);
            GuardarProyecto(mem);
            mem.SaveToFile(archivo);
            Modificado = false;
            try
            {
                FileWriteTimeUtc = new FileInfo(archivo).LastWriteTimeUtc;
            }
            catch
            {

                FileWriteTimeUtc = null;
            }
        }

        /// <summary>
        /// Serializes the project the same way as Guardar but leaves Modificado and
        /// FileWriteTimeUtc untouched.
        /// </summary>
        public string GuardarEnCadena()
        {
            CMemIni mem = new CMemIni();
            GuardarProyecto(mem);
            return mem.SaveToString();
        }

        /// <summary>
        /// Foods used by the plans are written first, and only when gathering them succeeds.
        /// Comments are stored as CommaText only when their text is non-empty. Digit settings are
        /// written as floats, and Cargar converts them back to int. Meals are written twice: as
        /// per-index strings in COMIDAS and as attributes in a second section that Cargar prefers
        /// when present.
        /// </summary>
        private void GuardarProyecto(CMemIni mem)
        {
            mem.values.Clear();
            CIAAlimentos almEst = GetAlmEstProyecto();
            if (almEst != null)
            {
                Configuracion.ServidorFuentesCQ.Guardar(mem, almEst, new CIAPreparaciones());
            }
            mem.WriteString("IDENTIFICACION", "titulo", Titulo);
            mem.WriteString("IDENTIFICACION", "asunto", Asunto);
            mem.WriteString("IDENTIFICACION", "autor", Autor);
            mem.WriteString("IDENTIFICACION", "comentarios",
                        Comentarios.Text.Length > 0
                            ? Comentarios.CommaText
                            : "");
            mem.WriteBool("IDENTIFICACION", "verDescripcion", VerDescripcion.Checked);
            mem.WriteBool("IDENTIFICACION", "verPesoBruto", VerPesoBruto.Checked);
            mem.WriteBool("IDENTIFICACION", "verCosto", VerCosto.Checked);
            mem.WriteBool("IDENTIFICACION", "VerPesoCocido", VerPesoCocido.Checked);
            mem.WriteBool("IDENTIFICACION", "VerCantidad", VerCantidad.Checked);
            mem.WriteBool("IDENTIFICACION", "VerObjetivoComida", VerObjetivoComida.Checked);

            mem.WriteFloat("DIGITOS", "FloatDigits", MathUtil.TruncateDigits);
            mem.WriteFloat("DIGITOS", "DisplayDigits", MathUtil.DisplayDigits);
            mem.WriteBool("DIGITOS", "UseTruncate", Configuracion.UseTruncate);
            mem.WriteFloat("DIGITOS", "DecimalesNeto", MathUtil.DecimalesPesoNeto);
            mem.WriteFloat("DIGITOS", "DecimalesServido", MathUtil.DecimalesPesoServido);
            mem.WriteBool("INTERFAZ", "CSPesoNeto", Configuracion.CSPesoNeto);
            mem.WriteBool("INTERFAZ", "CSAnotacion", Configuracion.CSAnotacion);
            mem.WriteBool("INTERFAZ", "VerFuente", VerFuente.Checked);
            mem.WriteBool("INTERFAZ", "VerPC", VerPC.Checked);
            mem.WriteBool("INTERFAZ", "VerNombreConFuente", VerNombreConFuente.Checked);
            mem.WriteBool("INTERFAZ", "VerFrecuencia", VerFrecuencia.Checked);
            mem.WriteBool("INTERFAZ", "VerPorcion", VerPorcion.Checked);
            mem.WriteBool("INTERFAZ", "VerGrupo", VerGrupo);
            mem.WriteBool("INTERFAZ", "VerTipo", VerTipo);
            mem.WriteBool("INTERFAZ", "VerSemana", VerSemana);
            mem.WriteBool("INTERFAZ", "ModoGrupos", EsModoGrupos);
            mem.WriteBool("INTERFAZ", "UsarObjetivosProyecto", UsarObjetivosProyecto);

            // The constant is written, so every saved file reports the current format. That keeps
            // Cargar from forcing legacy options when it reads the file back.
            mem.WriteInteger("INTERFAZ", "Formato", FormatoMenusPlus);

            mem.WriteBool("AMDR", "UsarAlertas", UsarAlertasAMDR.Checked);
            mem.WriteBool("AMDR", "PorSumatoria", UsarAMDRSumatoria.Checked);

            int numGrupos = GruposEtarios.Count;
            mem.WriteString(SeccionGruposEtarios, "Cantidad", numGrupos.ToString());
            for (int i = 0; i < numGrupos; i++)
            {
                CAttribParser atParser = new CAttribParser();
                GruposEtarios[i].Guardar(atParser);
                mem.WriteString(SeccionGruposEtarios, "Linea" + Convert.ToString(i), atParser.CommaText);
            }

            int numComidas = Comidas.Count;
            mem.WriteString(SeccionComidas, "Cantidad", numComidas.ToString());
            var ap = new CAttribParser();
            for (int i = 0; i < numComidas; i++)
            {
                mem.WriteString(SeccionComidas, Convert.ToString(i), Comidas[i].ToString());
                Comidas[i].Guardar(i, ap);
            }
            mem.WriteSectionValues(SeccionComidas + "2", ap);

            var atParserR = new CAttribParser();
            CMP.Guardar(DatosGrupos, atParserR);
            mem.WriteSectionValues(SeccionRecomendaciones, atParserR);

            Nutrientes.Guardar(mem);
            Planes.GuardarMenus(mem);
            var listaTablas = string.Join(",", Fuentes2);
            mem.WriteString("INTERFAZ", "fuentes", listaTablas);
        }

        /// <summary>
        /// Writes the plan foods and the single favorites plan of Configuracion.ProyectoFavoritos
        /// as PLAN_ALIMENTACION_0, with NumPLAN_ALIMENTACION set to 1. Foods are gathered through
        /// CMP.TotalMenus rather than from this instance's Planes.
        /// </summary>
        public void GuardarFavoritos(string archivo)
        {
            CMemIni mem = new CMemIni(archivo);
            mem.values.Clear();
            CIAAlimentos almEst = GetAlmEstProyecto();
            if (almEst != null)
            {
                Configuracion.ServidorFuentesCQ.Guardar(mem, almEst, new CIAPreparaciones());
            }
            mem.WriteInteger("GENERAL", "NumPLAN_ALIMENTACION", 1);
            CAttribParser atParser = new CAttribParser();
            Configuracion.ProyectoFavoritos.Favoritos.Guardar(atParser);
            mem.WriteSectionValues("PLAN_ALIMENTACION_0", atParser);
            atParser = null;
            mem.SaveToFile(archivo);
        }

        /// <summary>
        /// Resets with Nuevo(false), then attaches a new empty favorites plan before reading. A
        /// file with no plan count returns with that empty plan. Every early return after
        /// EstaCargando is raised lowers it again. A load cancelled through CancelarAbrirProyecto
        /// stops before analysis and notification.
        /// </summary>
        public void CargarFavoritos(string archivo)
        {
            Configuracion.LastUpdateFavorites = CMP.GetLastUpdateFavorites().Value;
            Nuevo(false);
            Favoritos = new CIAPlanAlimentacion
            {
                Nombre = "Favoritos",
                UsarRecomendaciones = false
            };
            Planes.Asociar(Favoritos);

            CMemIni mem = new CMemIni(archivo);
            AlimentosProyecto = GetAlmEstandarCargar(archivo, false);

            if (mem.ReadInteger("GENERAL", "NumPLAN_ALIMENTACION", 0) == 0)
            {
                return;
            }
            Configuracion.EstaCargando = true;
            CAttribParser atParser = new CAttribParser();
            NameValueCollection nvc = mem.ReadSectionNamesAndValues("PLAN_ALIMENTACION_0");
            StrUtil.LeerSeccion(atParser, nvc);
            var favoritos = Favoritos;
            if (favoritos == null)
            {
                Configuracion.EstaCargando = false;
                return;
            }
            favoritos.Cargar(atParser);
            if (Configuracion.CancelarAbrirProyecto)
            {
                Configuracion.EstaCargando = false;
                return;
            }
            favoritos.Analizar();
            atParser = null;
            favoritos.Notificar();
            Configuracion.EstaCargando = false;
        }

        /// <summary>
        /// When esDatos is true, archivo holds the INI text itself rather than a path. The content
        /// is read twice: here, and again in GetAlmEstandarCargar. Each key falls back to the
        /// default given in its read, so missing sections leave default values.
        /// </summary>
        public void Cargar(string archivo, bool esDatos)
        {
            Nuevo(false);
            CMemIni mem = new CMemIni();
            if (esDatos)
            {
                mem.LoadFromString(archivo);
            }
            else
            {
                mem.LoadFromFile(archivo);
            }
            AlimentosProyecto = GetAlmEstandarCargar(archivo, esDatos);
            Titulo = mem.ReadString("IDENTIFICACION", "titulo", "");
            Asunto = mem.ReadString("IDENTIFICACION", "asunto", "");
            Autor = mem.ReadString("IDENTIFICACION", "autor", "");
            CAttribParser cadena = new CAttribParser();
            StrUtil.AsignarCommaText(
                cadena,
                mem.ReadString(
                               "IDENTIFICACION",
                               "comentarios",
                               ""));
            Comentarios = cadena;
            VerDescripcion.Checked = mem.ReadBool("IDENTIFICACION", "verDescripcion", false);
            VerPesoBruto.Checked = mem.ReadBool("IDENTIFICACION", "verPesoBruto", false);
            VerCosto.Checked = mem.ReadBool("IDENTIFICACION", "verCosto", false);
            VerPesoCocido.Checked = mem.ReadBool("IDENTIFICACION", "VerPesoCocido", false);
            VerCantidad.Checked = mem.ReadBool("IDENTIFICACION", "VerCantidad", false);
            VerObjetivoComida.Checked = mem.ReadBool("IDENTIFICACION", "VerObjetivoComida", false);
            // Global rounding and display settings are taken from the file only when
            // InicializarVariablesConfiguracion is true. Otherwise the current global values are
            // kept.
            if (Configuracion.InicializarVariablesConfiguracion)
            {
                MathUtil.TruncateDigits = Convert.ToInt32(mem.ReadFloat("DIGITOS", "FloatDigits", 3));
                MathUtil.DisplayDigits = Convert.ToInt32(mem.ReadFloat("DIGITOS", "DisplayDigits", 2));
                MathUtil.DecimalesPesoNeto = Convert.ToInt32(mem.ReadFloat("DIGITOS", "DecimalesNeto", 3));
                MathUtil.DecimalesPesoServido = Convert.ToInt32(mem.ReadFloat("DIGITOS", "DecimalesServido", 2));
                Configuracion.UseTruncate = mem.ReadBool("DIGITOS", "UseTruncate", true);

                Configuracion.CSPesoNeto = mem.ReadBool("INTERFAZ", "CSPesoNeto", false);
                Configuracion.CSAnotacion = mem.ReadBool("INTERFAZ", "CSAnotacion", false);
            }
            VerFuente.Checked = mem.ReadBool("INTERFAZ", "VerFuente", false);
            VerPC.Checked = mem.ReadBool("INTERFAZ", "VerPC", false);
            VerNombreConFuente.Checked = mem.ReadBool("INTERFAZ", "VerNombreConFuente", false);
            VerFrecuencia.Checked = mem.ReadBool("INTERFAZ", "VerFrecuencia", true);
            VerPorcion.Checked = mem.ReadBool("INTERFAZ", "VerPorcion", false);
            VerGrupo = mem.ReadBool("INTERFAZ", "VerGrupo", false);
            VerTipo = mem.ReadBool("INTERFAZ", "VerTipo", false);
            VerSemana = mem.ReadBool("INTERFAZ", "VerSemana", false);
            // These assignments go through setters that raise OnActualizarProyecto and may set
            // Modificado. The final Modificado = false clears that again.
            EsModoGrupos = mem.ReadBool("INTERFAZ", "ModoGrupos", true);
            UsarObjetivosProyecto = mem.ReadBool("INTERFAZ", "UsarObjetivosProyecto", true);
            UsarAlertasAMDR.Checked = mem.ReadBool("AMDR", "UsarAlertas", false);
            // Only one flag of each pair is stored, so the other is derived as its negation.
            UsarAlertasGramos.Checked = !UsarAlertasAMDR.Checked;
            UsarAMDRSumatoria.Checked = mem.ReadBool("AMDR", "PorSumatoria", true);
            UsarAmdrTotal.Checked = !UsarAMDRSumatoria.Checked;

            FModificado = false;
            int nGrupos = mem.ReadInteger(SeccionGruposEtarios, "Cantidad", 0);
            GruposEtarios.Clear();
            for (int i = 0; i < nGrupos; i++)
            {
                GrupoEtario objGrupoEtario = new GrupoEtario();
                CAttribParser atParser = new CAttribParser();
                StrUtil.AsignarCommaText(
                    atParser,
                                         mem.ReadString(
                                                        SeccionGruposEtarios,
                                                        "Linea" + Convert.ToString(i),
                                                        ""));
                objGrupoEtario.Cargar(atParser);
                GruposEtarios.Add(objGrupoEtario);
            }
            // IniciarGrupoGeneral also resets Personas, but persons are read afterwards, so the
            // loaded persons replace the placeholder.
            if (GruposEtarios.Count == 0)
            {
                IniciarGrupoGeneral();
            }
            int nPersonas = mem.ReadInteger(SeccionPersonas, "Cantidad", 0);
            Personas.Clear();
            for (int i = 0; i < nPersonas; i++)
            {
                Persona objPersonaNutricional = new Persona();

                var atParser = new CAttribParser();
                StrUtil.AsignarCommaText(
                    atParser,
                     mem.ReadString(
                                    SeccionPersonas,
                                    "P" + Convert.ToString(i),
                                    ""));
                objPersonaNutricional.Cargar(atParser, null);
                Personas.Add(objPersonaNutricional);
                // Lets the Windows Forms message loop process pending messages between persons.
                Application.DoEvents();
            }
            if (Personas.Count == 0)
            {
                Personas.Clear();
                IndicePersona = 0;

                Personas.Add(new Persona()
                {
                    Nombres = "N",
                    Apellidos = "N"
                });
            }
            // DatosGrupos must match the loaded group count before CMP.Cargar fills it from the
            // RECOMENDACIONES section.
            ConstruirRecomedacionesGrupo();
            NameValueCollection secCMP = mem.ReadSectionNamesAndValues(SeccionRecomendaciones);
            CMP.Cargar(DatosGrupos, CMP.ToParser(secCMP));

            int formato = 0;

            CAttribParser atParserF;
            // The presence of the COMIDAS2 section selects the attribute format (formato 2).
            // Without it, each meal is parsed from its indexed string in COMIDAS. The meal count
            // is always read from COMIDAS.
            if (mem.SectionExists($"{SeccionComidas}2"))
            {
                formato = 2;
                atParserF = CMP.ToParser(mem.ReadSectionNamesAndValues($"{SeccionComidas}2"));
            }
            else
            {
                atParserF = CMP.ToParser(mem.ReadSectionNamesAndValues(SeccionComidas));
            }

            int numComidas = mem.ReadInteger(SeccionComidas, "Cantidad", 0);
            Comidas.Clear();
            for (int i = 0; i < numComidas; i++)
            {
                Comida comida = new Comida();
                if (formato == 0)
                {
                    comida.Cargar(mem.ReadString(
                        SeccionComidas, Convert.ToString(i), ""));
                }
                else
                {
                    comida.Cargar(i, atParserF);
                }
                Comidas.Add(comida);
            }

            Nutrientes.CargarOrden(mem);
            Planes.CargarMenus(mem);
            // The first top-level node becomes the root. The cast requires that node to be a
            // CIACustomContenedor.
            if (Planes.Nodos.Count > 0)
            {
                AsignarRaizActual((CIACustomContenedor)Planes.Nodos[0]);
            }
            // A missing Formato counts as 7. Example: 7 turns project objectives off and
            // meal-objective display on; 8 or 9 only turns on the display; 10 changes neither.
            int versionCargar = mem.ReadInteger("INTERFAZ", "Formato", 7);
            if (versionCargar <= 7)
            {
                UsarObjetivosProyecto = false;
            }
            if (versionCargar < FormatoMenusPlus)
            {
                VerObjetivoComida.Checked = true;
            }

            // Unknown names are skipped. A missing or empty list keeps the defaults set by Nuevo,
            // but a list where no name parses leaves the set empty.
            var tablas = mem.ReadString("INTERFAZ", "fuentes", "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (tablas.Any())
            {
                Fuentes2.Clear();
                foreach (var tabla in tablas)
                {
                    if (Enum.TryParse(tabla, out TablaFuente tablaEnum))
                    {
                        Fuentes2.Add(tablaEnum);
                    }
                }
            }

            Modificado = false;
            OnActualizarProyecto?.Invoke();
            // Only a file load records the file's timestamp; a string load leaves it null, as
            // Nuevo set it.
            if (!esDatos)
            {
                try
                {
                    FileWriteTimeUtc = new FileInfo(archivo).LastWriteTimeUtc;
                }
                catch
                {

                    FileWriteTimeUtc = null;
                }
            }

        }

        public CIACustomContenedor RaizActual
        {
            get
            {
                return _raizActual;
            }
        }

        #region ItemsSeleccionados
        public CIAPlanAlimentacion PlanAlimentoacionActual { get; set; }
        #endregion

        /// <summary>
        /// Raises OnCambioMenuActual on every call, even when the same container is assigned again.
        /// </summary>
        public void AsignarRaizActual(CIACustomContenedor value)
        {
            _raizActual = value;
            OnCambioMenuActual?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler OnCambioMenuActual;

        /// <summary>
        /// Counts top-level nodes only, so a week counts as one node regardless of how many plans
        /// it holds.
        /// </summary>
        public int NumeroMenus
        {
            get
            {
                return GetNumeroMenus();
            }
        }

        #region Planes
        public CIAMenus Planes { get; private set; }

        public CIAPlanAlimentacion AgregarPlanAlimentacion(string nombre)
        {
            CIAPlanAlimentacion planAlimentacion = new CIAPlanAlimentacion
            {
                Nombre = nombre
            };
            return AgregarPlanAlimentacion(planAlimentacion);
        }

        /// <summary>
        /// Attaches the plan at the top level of Planes and marks the project modified. The same
        /// plan object is returned.
        /// </summary>
        public CIAPlanAlimentacion AgregarPlanAlimentacion(CIAPlanAlimentacion menu)
        {
            Planes.Asociar(menu);
            Modificado = true;
            return menu;
        }

        public Persona AgregarPersona(Persona nuevaPersona = null)
        {
            if (nuevaPersona == null)
            {
                nuevaPersona = new Persona();
            }
            // The person is attached to the plan tree, not to the Personas list.
            Planes.Asociar(nuevaPersona);
            Modificado = true;
            return nuevaPersona;
        }

        public Semana AgregarSemana(Semana nuevaSemana = null)
        {
            if (nuevaSemana == null)
            {
                nuevaSemana = new Semana();
            }
            Planes.Asociar(nuevaSemana);
            Modificado = true;
            return nuevaSemana;
        }

        /// <summary>
        /// Removes the menu from its own container, or from the top level when it has no container,
        /// then marks the project modified.
        /// </summary>
        public void BorrarMenu(CIACustomMenu menu)
        {
            if (menu.Contenedor == null)
            {
                Planes.Borrar(menu);
            }
            else
            {
                menu.Contenedor.Borrar(menu);
            }
            Modificado = true;
        }

        public int GetNumeroMenus()
        {
            return Planes.Nodos.Count;
        }

        /// <summary>
        /// Unlike CProyectoMenusInit, which sets Proyecto to this on the CIAMenus it creates, this
        /// assigns the given tree as is and raises nothing.
        /// </summary>
        public void SetPlanes(CIAMenus menus)
        {
            Planes = menus;
        }

        /// <summary>
        /// Walks the nodes from last to first and recurses into nested diet containers. It adds
        /// each client food whose ID is not yet present. The Cast requires every node already in
        /// alimentos to be a CIAAlimentoCliente.
        /// </summary>
        void IdentificarUsoAlmEstandar(CIAContenedorDieta c1, CIAAlimentos alimentos)
        {
            for (int i = c1.Nodos.Count() - 1; i >= 0; i--)
            {
                CIAContenedorDieta c2 = c1.Nodos[i] as CIAContenedorDieta;
                if (c2 == null)
                {
                    var nodo = c1.Nodos[i];
                    CIAAlimentoCliente almEstandar = nodo as CIAAlimentoCliente;
                    if (almEstandar != null)
                    {
                        var lAlmEstandar = alimentos.Nodos.Cast<CIAAlimentoCliente>()
                            .FirstOrDefault(o => o.ID == almEstandar.ID);
                        if (lAlmEstandar == null)
                        {
                            alimentos.Nodos.Add(almEstandar);
                        }
                    }
                }
                else
                {
                    IdentificarUsoAlmEstandar(c2, alimentos);
                }
            }
        }

        /// <summary>
        /// Gathers the client foods used by every plan, then maps each one by ID to the server's
        /// CIAAlimento. Foods the server does not hold are dropped. Any exception returns null, and
        /// the save methods then skip writing foods.
        /// </summary>
        private CIAAlimentos GetAlmEstProyecto()
        {
            try
            {
                CIAAlimentos alimentos = new CIAAlimentos();
                IdentificarUsoAlmEstandar(alimentos);
                CIAAlimentos almEstandar = new CIAAlimentos();
                int nalimentos = alimentos.Nodos.Count;
                for (int i = 0; i < nalimentos; i++)
                {
                    var origenFuenteCQ =
                        Configuracion.ServidorFuentesCQ.Alimentos.Nodos.OfType<CIAAlimento>()
                            .FirstOrDefault(o => o.ID == ((CIAAlimentoCliente)alimentos.Nodos[i]).ID);
                    if (origenFuenteCQ != null)
                    {
                        almEstandar.Nodos.Add(origenFuenteCQ);
                    }
                }
                return almEstandar;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Visits each plan returned by CMP.TotalMenus, skipping null entries, and collects the
        /// foods from its Dieta.
        /// </summary>
        void IdentificarUsoAlmEstandar(CIAAlimentos alimentos)
        {
            foreach (CIAPlanAlimentacion plan in CMP.TotalMenus(true, true, true))
            {
                if (plan != null)
                {
                    IdentificarUsoAlmEstandar(plan.Dieta, alimentos);
                }
            }
        }

        /// <summary>
        /// Reads sections ALIMENTO_0 through ALIMENTO_(NumAlimentos-1) and keeps only foods the
        /// server cannot find by ID. Example: NumAlimentos 3 with one food known to the server
        /// returns 2 foods. Any exception returns null.
        /// </summary>
        public CIAAlimentos GetAlmEstandarCargar(string archivo, bool esDatos)
        {
            CIAAlimentos almEstandar = new CIAAlimentos();
            try
            {
                CMemIni mem = new CMemIni();
                if (esDatos)
                {
                    mem.LoadFromString(archivo);
                }
                else
                {
                    mem.LoadFromFile(archivo);
                }
                int nalimentos = mem.ReadInteger("GENERAL", "NumAlimentos", 0);
                for (int i = 0; i < nalimentos; i++)
                {
                    CAttribParser atParser = new CAttribParser();
                    var nvc = mem.ReadSectionNamesAndValues(
                        string.Format("ALIMENTO_{0}", i));
                    StrUtil.LeerSeccion(atParser, nvc);
                    CIAAlimento aFuenteCQ = new CIAAlimento();
                    aFuenteCQ.Cargar(atParser, null);
                    aFuenteCQ.Notificar();
                    if (!AlimentoExiste(aFuenteCQ))
                    {
                        almEstandar.Nodos.Add(aFuenteCQ);
                    }
                }
                return almEstandar;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// A food counts as existing when the food-source server returns a non-null path for its
        /// ID.
        /// </summary>
        bool AlimentoExiste(CIAAlimento a)
        {
            var ruta = Configuracion.ServidorFuentesCQ.BuscarFuentePorID(a.ID);
            return ruta != null;
        }

        /// <summary>
        /// Acts only when item is a diet container, calling CopiarNodos on it with contenedorDieta.
        /// Other item types are ignored.
        /// </summary>
        public void ActualizarPreparacion(CIAItemArbol item, CIAContenedorDieta contenedorDieta)
        {
            if (item is CIAContenedorDieta consumido)
            {
                consumido.CopiarNodos(contenedorDieta);
            }
        }

        public CIAItemArbol BuscarPorRuta(string ruta)
        {
            return BuscarItemPorRuta(ruta, Planes);
        }

        /// <summary>
        /// Depth-first search on RutaGui that returns the first match. For a plan it descends into
        /// Dieta.Nodos instead of the plan's own nodes, so only consumed items below a plan are
        /// searched.
        /// </summary>
        public CIAItemArbol BuscarItemPorRuta(string ruta, CIAItemArbol raiz)
        {
            if (raiz == null)
            {
                return null;
            }
            if (raiz.RutaGui == ruta)
            {
                return raiz;
            }
            LItemArbol nodosConsumidos;
            if (raiz is CIAPlanAlimentacion plan)
            {
                nodosConsumidos = plan.Dieta.Nodos;
            }
            else
            {
                nodosConsumidos = raiz?.Nodos;
            }
            if (nodosConsumidos == null)
            {
                return null;
            }
            foreach (var item in nodosConsumidos)
            {
                var encontrado = BuscarItemPorRuta(ruta, item);
                if (encontrado != null)
                {
                    return encontrado;
                }
            }
            return null;
        }
        #endregion Planes/
        #region Guardar Autosave

        /// <summary>
        /// Set and cleared together with Modificado on every assignment of that property.
        /// </summary>
        public bool _modifiedSinceLastAutoSave;
        #endregion Guardar Autosave

    }
}
