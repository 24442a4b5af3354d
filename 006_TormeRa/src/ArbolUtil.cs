/*
 * Helpers for the item tree and the search-results list. The search helpers walk containers
 * depth-first and append matches to a list the caller supplies. Search-result nodes
 * (NodoResultadoBusqueda) are unwrapped to the CIAItemArbol they hold, and each cached path is
 * rebuilt with the "> " separator. The results list is pruned by comparing paths and
 * comma-separated inheritance strings. BuscarAlimento keeps the food list in a static field while
 * it walks the diets, so the container overload only works during a call to the list overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrightIdeasSoftware;
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.ProyectoMenus;
using EvleLia;
using Newtonsoft.Json;

namespace TormeRa
{
    public static class ArbolUtil
    {
        #region Métodos Estáticos
        /// <summary>
        /// Unwraps search results, then skips nulls, adecuaciones, menus and additional nodes. Food
        /// groups are kept as they are. A menu-container node is replaced by itself if it is a
        /// custom container, otherwise by its Contenedor. A dummy chemistry node adds its wrapped
        /// CQ only when that CQ is a recommendation; any other dummy adds nothing.
        /// </summary>
        public static LItemArbol CostruirListaItemArbol(IList<object> selectedObjects)
        {
            LItemArbol _lstItemArbol = new LItemArbol();
            foreach (object o in selectedObjects)
            {
                CIAItemArbol _itemArbol = (o is NodoResultadoBusqueda) ? (o as NodoResultadoBusqueda).Item : (o as CIAItemArbol);

                if (_itemArbol == null || _itemArbol is CIAAdecuacion || _itemArbol is CIAMenus || _itemArbol.EsNodoAdicional())
                    continue;

                if (_itemArbol is CIAGrupoAlimentos)
                {
                    _lstItemArbol.Add((CIAGrupoAlimentos)_itemArbol);
                    continue;
                }
                else
                {
                    if (_itemArbol.EsNodoContenedorMenu())
                        _itemArbol = _itemArbol as CIACustomContenedor ?? _itemArbol.Contenedor;

                    if (_itemArbol is CIADummyCQ)
                    {
                        CIACQuimica _cqb = ((CIADummyCQ)_itemArbol).CQ;

                        if (_cqb is CIARecomendaciones)
                        {
                            _lstItemArbol.Add((CIARecomendaciones)((CIADummyCQ)_itemArbol).CQ);
                        }
                        else if (_cqb is CIAAdecuacion)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        _lstItemArbol.Add(_itemArbol);
                    }
                }
            }
            return _lstItemArbol;
        }

        /// <summary>
        /// Keeps only top-level picks, so nested items whose ancestor is also in the list are
        /// dropped. An item is kept if it is a Persona, or if no other item's Herencia2 is a
        /// segment prefix of its own and its Herencia is longer than one character. Sorting by
        /// Herencia only fixes the output order.
        /// </summary>
        public static LItemArbol ObtenerPadres(LItemArbol lstItemArbol)
        {
            List<CIAItemArbol> _lstOrdenada = lstItemArbol.OrderBy(i => i.Herencia).ToList();
            LItemArbol _lstFinal = new LItemArbol();
            CIAItemArbol _current = null;
            for (int i = 0, _total = _lstOrdenada.Count; i < _total; i++)
            {
                _current = _lstOrdenada[i];
                CIAItemArbol _contenedor = _lstOrdenada.FirstOrDefault(o => CompararHerencia(o.Herencia2, _current.Herencia2));
                if (_current is Persona || (_contenedor == null && _current.Herencia.Length > 1)) _lstFinal.Add(_current);
            }
            return _lstFinal;
        }

        /// <summary>
        /// True when ancestro is a container above item, at any level.
        /// </summary>
        public static bool EsDescendiente(CIAItemArbol item, CIAItemArbol ancestro)
        {
            for (CIAItemArbol p = item?.Contenedor; p != null; p = p.Contenedor)
            {
                if (p == ancestro)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// a = Padre , b = Item
        /// </summary>
        private static bool CompararHerencia(string a, string b)
        {
            if (a.Equals(b)) return false;
            var a_ = a.Split(new[] { ',' });
            var b_ = b.Split(new[] { ',' });
            var _lstMenor = (a_.Count() < b_.Count()) ? b_.Take(a_.Count()).ToArray() : b_;
            var _a = string.Join(",", _lstMenor);
            return a.Equals(_a);
        }

        public static CIAItemArbol GetItemArbol(object SelectedObject)
        {
            if (SelectedObject == null) return null;
            return (SelectedObject is NodoResultadoBusqueda) ? ((NodoResultadoBusqueda)SelectedObject).Item : SelectedObject as CIAItemArbol;
        }

        /// <summary>
        /// Depth-first search that keeps descending below a match, so nested items with the same
        /// path are also added. The encontrados list is appended to and never cleared.
        /// </summary>
        public static void BuscarPorRuta(LItemArbol nodos, string ruta, LItemArbol encontrados)
        {
            foreach (CIAItemArbol nodo in nodos)
            {
                if (nodo.Ruta("> ") == ruta)
                {
                    encontrados.Add(nodo);
                }

                CIACustomContenedor _nodoContenedor = nodo as CIACustomContenedor;
                if (_nodoContenedor == null) continue;
                BuscarPorRuta(_nodoContenedor.Nodos, ruta, encontrados);
            }
        }

        /// <summary>
        /// Plan nodes are searched through the Cliente.Nodos of the menu instead of through their
        /// own Nodos, and the continue skips the plain container branch for them.
        /// </summary>
        public static void BuscarPorHerencia(LItemArbol nodos, string herencia, LItemArbol encontrados)
        {
            foreach (CIAItemArbol nodo in nodos)
            {
                if (nodo.Herencia == herencia)
                {
                    encontrados.Add(nodo);
                }
                CIAPlanAlimentacion _nodoPlanAlimentacion = nodo as CIAPlanAlimentacion;
                if (_nodoPlanAlimentacion != null)
                {
                    BuscarPorHerencia(((CIACustomMenu)_nodoPlanAlimentacion).Cliente.Nodos, herencia, encontrados);
                    continue;
                }
                CIACustomContenedor _nodoContenedor = nodo as CIACustomContenedor;
                if (_nodoContenedor == null) continue;
                BuscarPorHerencia(_nodoContenedor.Nodos, herencia, encontrados);
            }
        }

        /// <summary>
        /// Same walk as BuscarPorHerencia, but it matches Herencia2 instead of Herencia.
        /// </summary>
        public static void BuscarPorHerencia2(LItemArbol nodos, string herencia, LItemArbol encontrados)
        {
            foreach (CIAItemArbol nodo in nodos)
            {
                if (nodo.Herencia2 == herencia)
                {
                    encontrados.Add(nodo);
                }
                CIAPlanAlimentacion _nodoPlanAlimentacion = nodo as CIAPlanAlimentacion;
                if (_nodoPlanAlimentacion != null)
                {
                    BuscarPorHerencia2(((CIACustomMenu)_nodoPlanAlimentacion).Cliente.Nodos, herencia, encontrados);
                    continue;
                }
                CIACustomContenedor _nodoContenedor = nodo as CIACustomContenedor;
                if (_nodoContenedor == null) continue;
                BuscarPorHerencia2(_nodoContenedor.Nodos, herencia, encontrados);
            }
        }

        /// <summary>
        /// Uses an "as" cast, so a selected object that is not a search result adds a null entry
        /// and the count still equals the selection count.
        /// </summary>
        public static List<NodoResultadoBusqueda> GetNodoResultadoLst(TreeListView Arbol)
        {
            var _lst = new List<NodoResultadoBusqueda>();
            for (int i = 0, _total = Arbol.SelectedObjects.Count; i < _total; i++)
            {
                _lst.Add(Arbol.SelectedObjects[i] as NodoResultadoBusqueda);
            }
            return _lst;
        }

        public static void OnActualizarPesoNeto(decimal valorIngresado, decimal valorPesoBruto, object[] seleccionados)
        {
            try
            {
                // The flag is consumed before anything else, so the check runs once for each time
                // the flag is raised, even if it returns early below.
                if (Configuracion.EsPesoNetoNuevoValorIngresado)
                {
                    Configuracion.EsPesoNetoNuevoValorIngresado = false;
                }
                else
                {
                    return;
                }

                if (seleccionados == null) return;

                // Every selected object must be a CIACQuimica. Otherwise the cast throws, and the
                // exception is logged by the catch below.
                var _lstSeleccionados = seleccionados.ToList().Cast<CIAItemArbol>().ToList();

                var _lstConflictos = new List<CIAItemArbol>();

                // A gross weight of -1 means that only a net weight was entered. Items whose net
                // weight differs from it are then conflicts; otherwise items whose gross weight
                // differs from the given gross weight are.
                if (valorPesoBruto == -1)
                {
                    _lstConflictos = _lstSeleccionados.Where(i => ((CIACQuimica)i).PesoNeto != valorIngresado).ToList();
                }
                else
                {
                    _lstConflictos = _lstSeleccionados.Where(i => ((CIACQuimica)i).PesoBruto != valorPesoBruto).ToList();
                }

                if (_lstConflictos.Count == 0) return;

                var _lstMuestraConflictos = new List<ActualizacionPesoNeto>();

                foreach (CIAItemArbol elem in _lstConflictos)
                {
                    CIACQuimica _alimento = (CIACQuimica)elem;
                    _lstMuestraConflictos.Add(new ActualizacionPesoNeto
                    {
                        Nombre = elem.Nombre,
                        Ruta = _alimento.Ruta("> "),
                        Tipo = (elem is CIAContenedor) ? "Contenedor" : "Alimento",
                        PesoNeto = _alimento.PesoNeto,
                        PesoBruto = _alimento.PesoBruto
                    });
                }

                using (dlgPesoNetoAlterado _frm = new dlgPesoNetoAlterado { Conflictos = _lstMuestraConflictos })
                {
                    _frm.MostrarDialogo(false);
                }

            }
            catch (Exception _e)
            {
                VelvaTix.LogUtil.AgregarError(_e);
            }
        }

        public static void ActualizarRutaArbolBusqueda(CIAItemArbol itemArbol, ucBuscarElementos ucBusqueda1, bool updateAll = false)
        {
            if (itemArbol is CIAAnotacion) return;
            // With updateAll, every result's path is recomputed, whatever itemArbol is.
            if (updateAll)
            {
                ucBusqueda1.NodosEncontrados.ForEach(i => { ActualizarRutaNodo(i); });
                ucBusqueda1.ActualizarArbol();
                return;
            }

            // The match is by reference to the same item, so only the result for this exact object
            // is refreshed.
            var _nodo = ucBusqueda1.NodosEncontrados.FirstOrDefault(i => i.Item == itemArbol);

            //En caso no exista, retonar
            if (_nodo == null) return;

            _nodo.Ruta = ((CIACQuimica)itemArbol).Ruta("> ");

            ucBusqueda1.ActualizarArbol();
        }


        /// <summary>
        /// Rebuilds the results list without the item and the results below it. A result is kept if
        /// its path does not contain the item's path. Because Contains is a substring test, a node
        /// whose path only happens to contain this path is also checked by inheritance. For a plan,
        /// a result is kept when its own plan's Herencia differs. Otherwise it is kept when its
        /// Herencia2 differs and the item is not a segment prefix of it.
        /// </summary>
        public static void ActualizarArbolBusqueda(CIAItemArbol itemArbol, ucBuscarElementos ucBusqueda1)
        {
            if (itemArbol is CIAAnotacion) return;

            var _lstNodosEncontrados = ucBusqueda1.NodosEncontrados;

            var _ruta = itemArbol.Ruta("> ");

            var _nodos = _lstNodosEncontrados.Where(i =>
            {
                if (i.Ruta.Contains(_ruta) == false) return true;
                if (itemArbol is CIAPlanAlimentacion)
                {
                    if (i.Ruta.Contains(_ruta))
                    {
                        if (i.Item.GetPlanAlimentacionBusqueda().Herencia != itemArbol.Herencia) return true;
                    }
                }
                else
                {
                    if (i.Ruta.Contains(_ruta))
                    {
                        if (i.Item.Herencia2 != itemArbol.Herencia2 && CompararHerencia(itemArbol.Herencia2, i.Item.Herencia2) == false) return true;
                    }
                }

                return false;
            }).ToList();

            ucBusqueda1.NodosEncontrados = _nodos;
            ucBusqueda1.ActualizarArbol();
        }

        /// <summary>
        /// Returns the item itself if it is a diet container, otherwise its direct Contenedor if
        /// that is one, else null.
        /// </summary>
        public static CIAContenedorDieta GetContenedor(CIAItemArbol itemArbol)
        {
            if (itemArbol == null) return null;
            return itemArbol as CIAContenedorDieta ?? itemArbol.Contenedor as CIAContenedorDieta;
        }

        public static LItemArbol GetEstandarCQ()
        {
            return Configuracion.ServidorFuentesCQ.Alimentos.Nodos;
        }

        public static LItemArbol GetPrecios()
        {
            return Configuracion.ServidorPrecios.Alimentos.Nodos;
        }

        public static void SeleccionarElementoArbol(TreeListView tlvArbol, int index, bool expandAll = false)
        {
            tlvArbol.RebuildAll(true);
            if (expandAll) tlvArbol.ExpandAll();
            // The index is only applied when it falls inside the rebuilt item count, so an index
            // past the end leaves the selection unchanged.
            if (index < tlvArbol.Items.Count)
            {
                tlvArbol.EnsureVisible(index);
                tlvArbol.SelectedIndex = index;
            }
        }

        public static void SeleccionarElementoArbol(ManArbol arbol, int index, bool expandAll = false)
        {
            arbol.RebuildAll(true);
            if (expandAll) arbol.ExpandAll(null);
        }

        /// <summary>
        /// Set only for the length of BuscarAlimento(LItemArbol, ...), and it is null at all other
        /// times.
        /// </summary>
        private static List<NewAlmEstandar> _listaAlimentos;
        

        #region Funcion Estatica para Retornar las apariciones de los Alimentos de acuerdo a los menus seleccionados

        /// <summary>
        /// Walks the plans returned by TotalMenus and counts food appearances into lstAlmEst. The
        /// static list is cleared afterwards, so the container overload must not be called on its
        /// own.
        /// </summary>
        public static void BuscarAlimento(LItemArbol nodos, List<NewAlmEstandar> lstAlmEst)
        {
            _listaAlimentos = lstAlmEst;
            foreach (CIAPlanAlimentacion o in nodos.TotalMenus(true, true, true))
            {
                BuscarAlimento(o.Dieta);
            }
            _listaAlimentos = null;
        }

        public static void BuscarAlimento(CIAContenedorDieta c1)
        {
            // Goes through the nodes backwards and recurses into nested diet containers. For
            // client foods it looks up the matching standard food by ID. The count is taken from
            // the number of clients of the food's server and written only while it is still 0, so
            // the first occurrence found sets it.
            for (int i = c1.Nodos.Count() - 1; i >= 0; i--)
            {
                var _contenedor = c1.Nodos[i] as CIAContenedorDieta;
                if (_contenedor == null)
                {
                    var _itemArbol = c1.Nodos[i];
                    var _almEstandar = _itemArbol as CIAAlimentoCliente;
                    if (_almEstandar != null)
                    {
                        var _nAlmEst = _listaAlimentos.FirstOrDefault(o => o.Alimento.ID == _almEstandar.ID);
                        if (_nAlmEst != null && _nAlmEst.NroApariciones == 0)
                        {
                            _nAlmEst.NroApariciones = ((CIACustomCliente)_almEstandar).Servidor.Clientes.Count;
                        }
                    }
                }
                else
                {
                    BuscarAlimento(_contenedor);
                }
            }
        }
        #endregion

        /// <summary>
        /// Joins the messages down the chain of inner exceptions. An outer "A" with inner "B" gives
        /// "A", a newline, then "InnerException: B", and each further level nests another prefix.
        /// </summary>
        public static string AllMessages(this Exception ex)
        {
            if (ex == null) return string.Empty;
            string message = ex.Message;
            if (ex.InnerException != null)
                message += Environment.NewLine + "InnerException: " + AllMessages(ex.InnerException);
            return message;
        }

        internal static void ActualizarRutaNodo(NodoResultadoBusqueda _nodo)
        {
            _nodo.Ruta = _nodo.Item.Ruta("> ");
        }
        #endregion
    }
}
