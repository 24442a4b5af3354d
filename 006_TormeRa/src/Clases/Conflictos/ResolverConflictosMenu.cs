/*
 * Resolves foods that an import or a project open could not match to the standard food list.
 * ImportarCiclo drives it in two passes: AsociarAlmEstandar registers the pending foods with the
 * standard food server, then Final runs AgregarAlmEstandar to replace tree nodes with client foods
 * and finish the job. The base class ResolverConflictosMenuG fixes that call order and walks the
 * Dieta and Adicional containers of every menu in ProyectoImp. The subclasses decide how each node
 * is replaced and what Final does afterwards. Final reports progress through its res reference, so
 * ImportarCiclo returns the last step reached before any exception.
 */
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.Clases.Importar;
using System;
using System.Linq;
using IxveLin;
using System.Collections.Generic;


namespace TormeRa.Clases.Conflictos
{
    /// <summary>
    /// Handles imported menus whose unmatched foods sit in the tree as CIAAnotacion nodes. Its
    /// Final merges ProyectoImp into Proyecto through a temporary backup file.
    /// </summary>
    public class ResolverConflictosMenu : ResolverConflictosMenuG
    {

        public ResolverConflictosMenu(TipoPeso tipoPeso)
            : base(tipoPeso)
        { }
        /// <summary>
        /// Works only when crearAlimentosEst is true. Each pending food whose ID is not already in
        /// the standard list is associated with the standard food server. The standard list is
        /// saved once at the end, and only if at least one food was associated.
        /// </summary>
        public override void AsociarAlmEstandar(bool crearAlimentosEst)
        {
            bool creoEstandar = false;


            if (crearAlimentosEst)
            {
                foreach (var item in this.lstAlmNoExistentes)
                {
                    if (ArbolUtil.GetEstandarCQ().Where(i => ((i as CIAFuenteCQ).ID == item.Alimento.ID)).FirstOrDefault() == null)
                    {
                        // Items whose ID prints as the all-zero GUID are skipped here;
                        // AgregarAlmEstandar adds them later through their source table and code.
                        if (item.Alimento?.ID.ToString() != "00000000-0000-0000-0000-000000000000")
                        {
                            // The "_Nuevo_" description marker is cleared before the food is
                            // stored.
                            if (item.Alimento.Descripcion != null && item.Alimento.Descripcion.Equals("_Nuevo_"))
                            {
                                item.Alimento.Descripcion = "";
                            }

                            // A price date earlier than 1 January 2000 is replaced by the current
                            // time, so a food carrying DateTime.MinValue is stored with the
                            // current date.
                            var lim = new DateTime(2000, 1, 1);
                            if (item.Alimento.FechaPrecio < lim)
                            {
                                item.Alimento.FFechaPrecio = DateTime.Now;
                            }
                            Configuracion.ServidorFuentesCQ.Alimentos.Asociar(item.Alimento);
                            creoEstandar = true;
                        }
                    }
                }



                if (creoEstandar)
                {
                    MPUtil.GuardarAlimentosEstandar();
                }
            }

        }

        /// <summary>
        /// Walks the container from its last node to its first, so deleting or replacing node i
        /// never shifts the nodes still to be visited. Sub-containers are handled recursively. Each
        /// annotation is either replaced by a client food built from its matching pending entry or
        /// deleted; other node kinds are left as they are.
        /// </summary>
        public override void AgregarAlmEstandar(CIAContenedorDieta c1, bool crearAlimentosEst)
        {

            for (int i = c1.Nodos.Count() - 1; i >= 0; i--)
            {

                CIAContenedorDieta c2 = c1.Nodos[i] as CIAContenedorDieta;
                if (c2 == null)
                {
                    CIAAnotacion anotacion = c1.Nodos[i] as CIAAnotacion;
                    if (anotacion != null)
                    {
                        // Any exception while handling one annotation is swallowed, so that
                        // annotation stays in place and the loop moves on to the next node.
                        try
                        {
                            if (crearAlimentosEst)
                            {
                                // The pending entry is matched to the annotation by name, the same
                                // name ImportarUtil.AgregarAlimento gave the annotation when it
                                // created it.
                                var item = lstAlmNoExistentes.Where(o =>
                                    (StrUtil.Comparar(o.Nombre, anotacion.Nombre)))
                                    .FirstOrDefault();

                                if (item != null)
                                {
                                    decimal cant = 0;
                                    
                                    // If the description is not a number, cant stays 0.
                                    decimal.TryParse(anotacion.Descripcion, out cant);



                                    // AgregarAlimento stores the weight list in Tag. When that
                                    // list is present, its first value overrides the parsed
                                    // description; for example, a Tag of [(0, 120)] gives cant =
                                    // 120.
                                    var pesos = anotacion.Tag as System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, decimal>>;
                                    var IdGrupoActual = Configuracion.Proyecto.IndiceGrupoActual;
                                    IdGrupoActual = IdGrupoActual == -1 ? 0 : IdGrupoActual;
                                    cant = pesos == null ? cant : pesos[0].Value;


                                    // Entries whose food ID is the all-zero GUID and that carry a
                                    // table code and a source other than -1 are added by source
                                    // and code. All other entries are added from the food object
                                    // itself.
                                    var alimCQ = item.Alimento?.ID.ToString() == "00000000-0000-0000-0000-000000000000" &&
                                        item.Alimento.IdCodigoBD != null &&
                                        item.Alimento.IdFuenteBD != -1 ?
                                        PlanAlimentacion.Alimentos.AgregarCliente(item.Alimento.IdFuenteBD, item.Alimento.IdCodigoBD, cant)
                                        : PlanAlimentacion.Alimentos.AgregarCliente(item.Alimento, cant);



                                    // The new client takes the annotation's slot in this
                                    // container, so the node order is kept.
                                    c1.Nodos[i] = alimCQ;
                                    // Without a Tag list, the single amount becomes weight key 0,
                                    // giving [(0, cant)]. Otherwise the tag's weights are
                                    // assigned. Both cases use this instance's TipoPeso.
                                    if (pesos == null)
                                    {
                                        var pesosNew = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, decimal>>{
                                    new System.Collections.Generic.KeyValuePair<int, decimal>(0, cant)
                                    };
                                        alimCQ.AsignarPesos(pesosNew, this.TipoPeso);

                                    }
                                    else if (pesos.Count > 0)
                                    {
                                        alimCQ.AsignarPesos(pesos, this.TipoPeso);
                                    }

                                    alimCQ.Contenedor = c1;
                                    // The annotation is then removed from its own container.
                                    anotacion.Contenedor.Borrar(anotacion);

                                }
                                else
                                {
                                    // An annotation with no pending entry is deleted without a
                                    // replacement, and so is every annotation when
                                    // crearAlimentosEst is false.
                                    anotacion.Contenedor.Borrar(anotacion);
                                }
                            }
                            else
                            {
                                anotacion.Contenedor.Borrar(anotacion);
                            }
                        }
                        catch
                        {
                            // ignored
                        }
                    }
                }
                else
                {
                    AgregarAlmEstandar(c2, crearAlimentosEst);
                }
            }
        }

        /// <summary>
        /// Sets res to 1 before resolving nodes, 2 before saving ProyectoImp, 3 before loading it
        /// into Proyecto and 4 when done. ProyectoImp is saved to a .mns file in the user's Backups
        /// folder, read back as an INI file and loaded with CargarMenus. The imported menus
        /// therefore enter Proyecto through the same path as a saved file.
        /// </summary>
        internal override void Final(bool crearAlimentosEst, ref int res)
        {
            res = 1;

            AgregarAlmEstandar(crearAlimentosEst);


            res = 2;
            // The file name includes the current time down to the second.
            string archivo = MPUtil.ArchivoLocalUser($"ImportarCiclo_{DateTime.Now:yyyyMMddHHmmss}.mns", "Backups");
            ProyectoImp.Guardar(archivo);

            res = 3;
            IniFiles.Net.CMemIni ArchLeer = new IniFiles.Net.CMemIni();

            ArchLeer.LoadFromFile(archivo);

            Proyecto.Planes.CargarMenus(ArchLeer);



            // Proyecto is flagged as modified, and each CIAPlanAlimentacion directly under Planes
            // gets its menu recommendations added.
            Proyecto.Modificado = true;
            Proyecto.Planes.Nodos.ForEach(n =>
            {
                if (n is CIAPlanAlimentacion p)
                {
                    MPUtil.AgregarRecomendacionesMenu(p);
                }
            });
            // The temporary file is deleted only after every earlier step succeeded. If a step
            // throws, the file stays and res keeps the last step reached.
            System.IO.File.Delete(archivo);
            res = 4;


        }
    }

    /// <summary>
    /// Base of the conflict resolvers. Proyecto is the target project and ProyectoImp the project
    /// being imported; the constructor creates ProyectoImp empty but does not set Proyecto, which
    /// the subclasses read. The base AsociarAlmEstandar, node-level AgregarAlmEstandar and Final do
    /// nothing, so on this class alone ImportarCiclo returns 0.
    /// </summary>
    public class ResolverConflictosMenuG
    {
        #region Propiedades.
        public CProyectoMenus Proyecto { get; set; }
        public CProyectoMenus ProyectoImp;
        /// <summary>
        /// Returns the last menu found by TotalMenus in ProyectoImp, or null when there is none.
        /// ResolverConflictosMenu adds every replacement client food to this plan's food list.
        /// </summary>
        internal CIAPlanAlimentacion PlanAlimentacion 
        { 
            get
            {
                List<CIAPlanAlimentacion> lstMenus = MPUtil.TotalMenus(ProyectoImp.Planes.Nodos);
                if (lstMenus.Count == 0)
                    return null;
                return lstMenus[lstMenus.Count - 1];
            } 
        }
        /// <summary>
        /// Holds the foods that could not be matched during import, filled by
        /// ImportarUtil.AgregarAlimento, where Alimento and AlimentoAnterior start as the same
        /// object. ResolverConflictosMenuAbrirProyecto treats an Alimento with a different ID as a
        /// replacement.
        /// </summary>
        public List<NewAlmEstandar> lstAlmNoExistentes;
        public TipoPeso TipoPeso { get; set; } = TipoPeso.PesoNeto;
        #endregion

        #region Métodos.
        public ResolverConflictosMenuG(TipoPeso tipoPeso)
        {
            ProyectoImp = new CProyectoMenus(false);
            lstAlmNoExistentes = new List<NewAlmEstandar>();
            TipoPeso = tipoPeso;
        }
        /// <summary>
        /// Runs AsociarAlmEstandar and then Final, and returns the progress code Final wrote to
        /// res. Every exception is swallowed, so the result is 0 if association throws, or
        /// otherwise the last step Final reached.
        /// </summary>
        public virtual int ImportarCiclo(bool crearAlimentosEst)
        {
            int res = 0;
            try
            {
                AsociarAlmEstandar(crearAlimentosEst);
                Final(crearAlimentosEst, ref res);
            }
            catch { /* Do nothing */ }
            return res;
        }
        public virtual void AsociarAlmEstandar(bool crearAlimentosEst) { /* Do nothing */ }
        /// <summary>
        /// Sets Configuracion.EstaCargando while it works and clears it in finally, even on error.
        /// For each menu in ProyectoImp it resolves the Dieta and Adicional containers through the
        /// node-level overload, then reanalyses both so their totals use the new foods. An
        /// exception ends the whole walk, so later menus stay unresolved.
        /// </summary>
        internal void AgregarAlmEstandar(bool crearAlimentosEst)
        {
            try
            {
                Configuracion.EstaCargando = true;
                #region Agrega los alimentos estándar
                List<CIAPlanAlimentacion> lstMenus = MPUtil.TotalMenus(ProyectoImp.Planes.Nodos);
                foreach (CIAPlanAlimentacion pa in lstMenus)
                {
                    //Inicio
                    CIAContenedorDieta inicio = pa.Dieta;
                    AgregarAlmEstandar(inicio, crearAlimentosEst);

                    //Final
                    AgregarAlmEstandar(pa.Adicional, crearAlimentosEst);

                    //Calcula con el nuevo valor.
                    inicio.AnalizarContenedor();
                    pa.Adicional.AnalizarContenedor();
                }
                #endregion
            }
            catch (Exception)
            {}
            finally
            {
                Configuracion.EstaCargando = false;
            }
        }
        public virtual void AgregarAlmEstandar(CIAContenedorDieta c1, bool crearAlimentosEst) { /* Do nothing */ }
        internal virtual void Final(bool crearAlimentosEst, ref int res) { /* Do nothing */ }
        #endregion
    }
    /// <summary>
    /// Resolver used when opening a project. It works on the project's own food list,
    /// Proyecto.AlimentosProyecto, and on client foods already in the menus rather than on
    /// annotations. Its Final only resolves nodes and marks Proyecto modified, returning 2.
    /// </summary>
    public class ResolverConflictosMenuAbrirProyecto : ResolverConflictosMenuG
    {
        #region Métodos.
        public ResolverConflictosMenuAbrirProyecto(TipoPeso tipoPeso)
            : base(tipoPeso)
        {}
        /// <summary>
        /// Each project food that is not in the standard list is looked up among the pending
        /// entries by its old ID. Only entries whose Alimento kept that ID are associated as
        /// standard foods; entries with a new ID are left for AgregarAlmEstandar to swap in. The
        /// standard list is saved once if anything was associated.
        /// </summary>
        public override void AsociarAlmEstandar(bool crearAlimentosEst)
        {
            //Agrega los no existentes
            bool tieneQueGuardarAlmEst = false;
            if (crearAlimentosEst)
            {
                foreach (CIAItemArbol item in Proyecto.AlimentosProyecto.Nodos)
                {
                    if (ArbolUtil.GetEstandarCQ().Where(i => ((CIAAlimento)i).ID == ((CIAAlimento)item).ID).FirstOrDefault() == null)
                    {
                        NewAlmEstandar nuevo = lstAlmNoExistentes.Where(o => o.AlimentoAnterior.ID == ((CIAAlimento)item).ID).FirstOrDefault();
                        if(nuevo != null)
                        {
                            if (nuevo == null || nuevo.AlimentoAnterior.ID == nuevo.Alimento.ID)
                            {
                                if (((CIAAlimento)item).Descripcion.Equals("_Nuevo_"))//Nuevo
                                    ((CIAAlimento)item).Descripcion = "";
                                DateTime totalDefecto = new DateTime(2000, 1, 1);
                                if (((CIAAlimento)item).FechaPrecio < totalDefecto)
                                    ((CIAFuenteCQ)item).FFechaPrecio = DateTime.Now;
                                Configuracion.ServidorFuentesCQ.Alimentos.Asociar(item);
                                tieneQueGuardarAlmEst = true;
                            }
                        }
                    }
                }
                if (tieneQueGuardarAlmEst)
                    MPUtil.GuardarAlimentosEstandar();
            }
        }
        /// <summary>
        /// Visits nodes from last to first and recurses into sub-containers, touching only client
        /// foods whose ID is among the project's foods. With a pending entry whose Alimento has a
        /// new ID, the node is replaced by a client of that food that keeps the old PesoNeto. With
        /// no pending entry, or when crearAlimentosEst is false, the old client is removed from its
        /// plan and from its container.
        /// </summary>
        public override void AgregarAlmEstandar(CIAContenedorDieta c1, bool crearAlimentosEst)
        {
            for (int i = c1.Nodos.Count() - 1; i >= 0; i--)
            {
                CIAContenedorDieta c = c1.Nodos[i] as CIAContenedorDieta;
                if (c == null)
                {
                    CIAAlimentoCliente almEstandar = c1.Nodos[i] as CIAAlimentoCliente;
                    if (almEstandar != null && Proyecto.AlimentosProyecto.Nodos.Where(o => ((CIAAlimento)o).ID == almEstandar.ID).FirstOrDefault() != null)
                    {
                        if (crearAlimentosEst)
                        {
                            NewAlmEstandar nuevo = lstAlmNoExistentes.Where(o => o.AlimentoAnterior.ID == almEstandar.ID).FirstOrDefault();
                            if (nuevo != null)
                            {
                                if (nuevo.AlimentoAnterior.ID != nuevo.Alimento.ID)
                                {
                                    CIAPlanAlimentacion pa = MPUtil.GetPlanAlimentacionPorContenedor(almEstandar.Contenedor);
                                    CIACustomCliente nuevoCliente = null;
                                    // A food with a table code and a source other than -1, or any
                                    // CIAAlimentoTabla, is added by source and code; any other
                                    // food object is added directly.
                                    if (nuevo.Alimento != null && !string.IsNullOrWhiteSpace(nuevo.Alimento.IdCodigoBD) && nuevo.Alimento.IdFuenteBD != -1)
                                        nuevoCliente = pa.Alimentos.AgregarCliente(nuevo.Alimento.IdFuenteBD, nuevo.Alimento.IdCodigoBD, almEstandar.PesoNeto, true);
                                    else if (nuevo.Alimento is CIAAlimentoTabla)
                                         nuevoCliente = pa.Alimentos.AgregarCliente(nuevo.Alimento.IdFuenteBD, nuevo.Alimento.IdCodigoBD, almEstandar.PesoNeto, true);
                                    else
                                        nuevoCliente = pa.Alimentos.AgregarCliente(nuevo.Alimento, almEstandar.PesoNeto, true);
                                    // The new client takes the old one's slot. The old one is
                                    // unlinked from the container before it is removed from the
                                    // plan's food list.
                                    c1.Nodos[i] = nuevoCliente;
                                    nuevoCliente.Contenedor = c1;
                                    almEstandar.Contenedor = null;
                                    pa.Alimentos.RemoverCliente(almEstandar);
                                }
                            }
                            else
                            {
                                CIAPlanAlimentacion pa = MPUtil.GetPlanAlimentacionPorContenedor(almEstandar.Contenedor);
                                if (pa != null)
                                    pa.Alimentos.RemoverCliente(almEstandar);
                                almEstandar.Contenedor.Borrar(almEstandar);
                            }
                        }
                        else
                        {
                            CIAPlanAlimentacion pa = MPUtil.GetPlanAlimentacionPorContenedor(almEstandar.Contenedor);
                            if (pa != null)
                                pa.Alimentos.RemoverCliente(almEstandar);
                            almEstandar.Contenedor.Borrar(almEstandar);
                        }
                    }
                }
                else
                    AgregarAlmEstandar(c, crearAlimentosEst);
            }
        }
        internal override void Final(bool crearAlimentosEst, ref int res)
        {
            res = 1;
            AgregarAlmEstandar(crearAlimentosEst);
            res = 2;
            Proyecto.Modificado = true;
        }
        #endregion
    }
    /// <summary>
    /// Reuses the menu resolver's association and annotation replacement. Its Final, however,
    /// copies the resolved foods of the first imported menu's Dieta into the favourites project
    /// instead of merging them into Proyecto.
    /// </summary>
    public class ResolverConflictosPreparaciones : ResolverConflictosMenu
    {
        #region Métodos.
        public ResolverConflictosPreparaciones(TipoPeso tipoPeso)
            : base(tipoPeso)
        {}
        /// <summary>
        /// Returns with res = 3 when ProyectoImp has no menus. Otherwise the Dieta nodes are
        /// serialised with CopiarEnCadena and pasted into the favourites Dieta.
        /// CopiarPegarAFavoritos is set only for the copy and cleared in finally.
        /// </summary>
        internal override void Final(bool crearAlimentosEst, ref int res)
        {
            res = 1;
            AgregarAlmEstandar(crearAlimentosEst);
            res = 2;
            res = 3;
            List<CIAPlanAlimentacion> lstMenus = MPUtil.TotalMenus(ProyectoImp.Planes.Nodos);
            if (lstMenus.Count == 0)
                return;
            LItemArbol item = lstMenus[0].Dieta.Nodos;
            try
            {
                Configuracion.CopiarPegarAFavoritos = true;
                string copia = MPUtil.CopiarEnCadena(item);
                MPUtil.PegarDesdeCadena(Configuracion.ProyectoFavoritos.Favoritos.Dieta, copia, -1);
            }
            finally
            {
                Configuracion.CopiarPegarAFavoritos = false;
            }
            res = 4;
        }
        #endregion
    }
}
