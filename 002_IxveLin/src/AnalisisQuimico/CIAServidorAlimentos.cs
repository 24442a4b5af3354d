/*
 * Keeps one server node per food source in the project tree, and each server holds the client
 * entries that use that food in diets. The lookups search the existing nodes first and, when
 * nothing matches, create a server through AgregarServidor, so they act as find-or-create. Each
 * new server is attached to this node and filed under its food group, and missing parent groups
 * are loaded from the database. Removal runs the other way: a server is dropped only once it has
 * no clients, and groups left empty are pruned up to the root Grupos. CambiarFuente moves the
 * active clients of one server onto another by rebuilding each client in place, then discards the
 * old server.
 */
using IxveLin.Basicas;
using IxveLin.Extensiones;
using System;
using System.Linq;

namespace IxveLin.AnalisisQuimico
{
    /// <summary>
    /// Se representa en el arbol del proyecto, una seccion de alimentos
    /// contenedora de todos los alimentos de este proyecto.
    /// </summary>
    public class CIAServidorAlimentos : CIAContenedor
    {
        /// <summary>
        /// Root of the food group tree; BorrarGrupo stops at this instance, so the root itself is
        /// never removed.
        /// </summary>
        protected CIAGrupoAlimentos FGrupos;
        /// <summary>
        /// Read by the three-argument CambiarFuente and handed to CambiarAlimento, which invokes it
        /// after each rebuilt client is placed; when null, nothing is notified.
        /// </summary>
        public Action<CIACustomCliente> OnAgregarCliente;
        public Action<CIACustomCliente> OnBorrarCliente;

        public CIAGrupoAlimentos Grupos
        {
            get { return FGrupos; }
        }

        public CIAServidorAlimentos() : base()
        {
            FGrupos = new CIAGrupoAlimentos();
            FNombre = "Lista de Alimentos Utilizados";
            FIndiceImagen = Configuracion.IMG_SERVIDOR_ALIMENTOS;
        }

        /// <summary>
        /// The child node is cast directly, so the index loops in this class rely on every node in
        /// Nodos being a CIACustomServidor.
        /// </summary>
        public CIACustomServidor AlmServidor(int index)
        {
            return GetAlmServidor(index);
        }

        public CIACustomServidor AgregarAlimentoTabla(int idFuenteBd, string idCodigoBd)
        {
            // Reuses the table source already registered in the global source server and registers
            // one only when the lookup gives null. A new server node is created in both cases, so
            // callers such as BuscarAlimentoTabla look for an existing node first.
            var f = Configuracion.ServidorFuentesCQ.BuscarPorTabla(idFuenteBd, idCodigoBd) ?? Configuracion.ServidorFuentesCQ.AlimentosTabla.Agregar(idFuenteBd, idCodigoBd);

            return AgregarServidor(f);
        }

        /// <summary>
        /// The server is found or created for the source, and then a client is added to it with
        /// cantidad and neto passed through unchanged.
        /// </summary>
        public CIACustomCliente AgregarCliente(CIAFuenteCQ fuente, decimal cantidad, bool neto = true)
        {
            var s = BuscarServidor(fuente);
            if (s == null)
                throw new Exception(Configuracion.LOC() + "No se pudo establecer un alimento servidor");

            var ac = s.AgregarCliente(cantidad, neto);
            if (ac == null)
                throw new Exception(Configuracion.LOC() + "No se pudo establecer un alimento cliente");

            return ac;
        }

        /// <summary>
        /// Table variant: the server is resolved by the (tabla, codigo) pair through
        /// BuscarAlimentoTabla, which creates it when absent.
        /// </summary>
        public CIACustomCliente AgregarCliente(int tabla, string codigo, decimal cantidad, bool neto = true)
        {
            var s = BuscarAlimentoTabla(tabla, codigo);
            if (s.IsNull())
                throw new Exception(Configuracion.LOC() + "No se pudo establecer un alimento servidor");

            var ac = s.AgregarCliente(cantidad, neto);
            if (ac.IsNull())
                throw new Exception(Configuracion.LOC() + "No se pudo establecer un alimento cliente");

            return ac;
        }

        /// <summary>
        /// Always builds a new server, even if another node already holds this source; use
        /// BuscarServidor to avoid duplicates.
        /// </summary>
        public CIACustomServidor AgregarServidor(CIAFuenteCQ fuente)
        {
            var R = new CIACustomServidor() { Fuente = fuente };
            AsociarServidor(R);
            return R;
        }

        public void AsociarCliente(CIAFuenteCQ fuente, CIACustomCliente cliente)
        {
            var srv = BuscarServidor(fuente);
            if (srv == null)
                throw new Exception(Configuracion.LOC() + "No se pudo establecer un alimento servidor");

            srv.AsociarCliente(cliente);
        }

        /// <summary>
        /// Attaches the server to this node and then to its food group, so both trees hold it;
        /// DesasociarAlimentoGrupo undoes both.
        /// </summary>
        public void AsociarServidor(CIACustomServidor servidor)
        {
            Asociar(servidor);

            //creamos automatica la asociacion de alimentos a los grupos de alimentos
            AsociarAlimentoGrupo(servidor);
        }

        public CIACustomServidor BuscarAlimentoTabla(int idFuenteBd, string idCodigoBd)
        {
            // The node count is read once before the loop, and matching uses the database ids
            // rather than the source instance, so two source objects with the same pair resolve to
            // the same server.
            for (int i = Nodos.Count, a = 0; a < i; a++)
            {
                if (AlmServidor(a).Fuente is CIAAlimentoTabla)
                {
                    var f = (CIAAlimentoTabla)AlmServidor(a).Fuente;
                    // Example: a lookup of (3, "A12") returns the first server whose table source
                    // has IdFuenteBD 3 and IdCodigoBD "A12"; if there is none, a new source and
                    // server are registered and returned.
                    if (f.IdFuenteBD == idFuenteBd && f.IdCodigoBD == idCodigoBd)
                        return AlmServidor(a);
                }
            }
            //no encuentra el servidor, lo agregamos
            var R = AgregarAlimentoTabla(idFuenteBd, idCodigoBd);
            if (R.IsNull())
                throw new Exception(Configuracion.LOC() + "No se pudo establecer un alimento servidor");
            return R;
        }

        /// <summary>
        /// Removal happens only through DesasociarAlimentoGrupo, which throws if the server's group
        /// or its membership is missing, and leaves the server in place while it still has clients.
        /// </summary>
        public void BorrarServidor(CIACustomServidor almServidor)
        {
            DesasociarAlimentoGrupo(almServidor);
        }

        /// <summary>
        /// Search order: a server holding this exact source, then the table ids for table foods,
        /// then a matching ID, and finally a newly created server.
        /// </summary>
        public CIACustomServidor BuscarServidor(CIAFuenteCQ fuente)
        {
            // primero se busca por o que se tenga
            var I = BuscarServidorExistente(fuente);
            if (I != null)
                return I;

            if (fuente is CIAAlimentoTabla)
            {
                var f = (CIAAlimentoTabla)fuente;
                return BuscarAlimentoTabla(f.IdFuenteBD, f.IdCodigoBD);
            }

            // Servers whose ID equals Guid.Empty are skipped in this comparison.
            for (int i = Nodos.Count, a = 0; a < i; a++)
            {
                var ali = AlmServidor(a);
                if (ali != null && ali.ID != Guid.Empty)
                {
                    if (AlmServidor(a).ID == fuente.ID)
                        return AlmServidor(a);
                }
            }
            // si no existe este puntero se crea uno nuevo
            return AgregarServidor(fuente);
        }

        /// <summary>
        /// Returns null when no server holds the source and, unlike the other lookups, creates
        /// nothing.
        /// </summary>
        public CIACustomServidor BuscarServidorExistente(CIAFuenteCQ fuente)
        {
            return Nodos.OfType<CIACustomServidor>().Where(b => b.Fuente == fuente).FirstOrDefault();
        }

        /// <summary>
        /// A node with a matching non-empty ID is returned first. Otherwise the source is taken
        /// from the global source server, or obtained from the OnAgregarAlimento hook when the id
        /// is empty or unknown; a null source returns null.
        /// </summary>
        public CIACustomServidor BuscarServidorPorID(Guid id, string nombre, bool importarCiclos = false)
        {
            // primero se busca por o que se tenga
            for (int i = Nodos.Count, a = 0; a < i; a++)
            {
                if (id != Guid.Empty && AlmServidor(a).ID == id)
                    return AlmServidor(a);
            }

            var fuenteBase = Configuracion.ServidorFuentesCQ.BuscarFuentePorID(id);
            // The string comparison is the same test as id == Guid.Empty.
            var fuente = (id.ToString() == "00000000-0000-0000-0000-000000000000" || fuenteBase == null) ?
                                    AgregarFuenteCQ(nombre, importarCiclos, id) : fuenteBase;

            if (fuente == null)
                return null;

            // si es un alimento tabla lo busca aparte
            var tabla = fuente as CIACustomAlimento;
            // A table food with no ID but with a code and a source id of 0 or more is routed
            // through BuscarAlimentoTabla, so it shares the server of any other source with the
            // same pair.
            if (fuente.ID.ToString() == "00000000-0000-0000-0000-000000000000" &&
                                 tabla.IdCodigoBD != null &&
                                    tabla.IdFuenteBD > -1)
                return BuscarAlimentoTabla(tabla.IdFuenteBD, tabla.IdCodigoBD);

            // si no existe este puntero se crea uno nuevo
            return AgregarServidor(fuente);
        }

        /// <summary>
        /// Replaces a client with a new one on servidor and carries over its previous portion,
        /// description, per-group net weights and portions, cooking method, frequency and position.
        /// All values are saved before the old client is removed, and the saved arrays are sized by
        /// Proyecto.GruposCount.
        /// </summary>
        public void CambiarAlimento(CIACustomServidor servidor, CIACustomCliente cliente, Action<CIACustomCliente> onBorrarCliente, Action<CIACustomCliente> onAgregarCliente)
        {
            //desasociar cliente no se debe hacer notificacion
            //todos los clientes que van a ser borrados. Se debe guardar los datos del alimwento de servidor antes de substituirlos.
            var porAnt = "";
            var descAnt = "";
            int nGrupos = Configuracion.Proyecto.GruposCount;
            decimal[] pnAnt = new decimal[nGrupos];
            string[] porAnt2 = new string[nGrupos];

            // guardar datos
            porAnt = cliente.PorcionAnterior ?? "";
            descAnt = cliente.Descripcion ?? "";
            for (int p = 0; p < nGrupos; p++)
            {
                pnAnt[p] = cliente.PesoNetoGrupos[p];
                porAnt2[p] = cliente.Porciones[p];
            }
            var coccion = new Clases.MetodoCoccion();
            coccion.Copiar(cliente.Coccion);
            decimal frecAnt = cliente.Frecuencia;

            // borra cliente
            var cont = (CIAContenedorDieta)cliente.Contenedor;
            // Invoked while the old client is still in its container, before it is removed.
            onBorrarCliente?.Invoke(cliente);
            // The position is read before Borrar; for example, a client at index 2 is replaced by
            // a new client inserted at index 2.
            int index = cliente.Contenedor.Nodos.IndexOf(cliente);
            cont.Borrar(cliente);
            // Created with quantity 0; the saved per-group weights overwrite its values right
            // after.
            var clNuevo = servidor.AgregarCliente(0, true);

            clNuevo.PorcionAnterior = porAnt;
            clNuevo.Descripcion = descAnt;
            for (int p = 0; p < nGrupos; p++)
            {
                clNuevo.PesoNetoGrupos[p] = pnAnt[p];
                clNuevo.Porciones[p] = porAnt2[p];
            }
            clNuevo.Coccion = coccion;
            clNuevo.Frecuencia = frecAnt;
            cont.Asociar(clNuevo, index);

            // Only CIAAlimentoCliente instances get PrimerMetodoCocción, after the cooking method
            // copied from the old client is set.
            if (clNuevo is CIAAlimentoCliente alimcliente)
            {
                alimcliente.PrimerMetodoCocción();
            }

            // Notificar runs only after every field is set and the client is placed, and the add
            // callback follows it.
            clNuevo.Notificar();

            onAgregarCliente?.Invoke(clNuevo);
        }

        public void CambiarFuente(CIACustomCliente origen, CIAFuenteCQ destino)
        {
            var servidor = BuscarServidor(destino);
            CambiarFuente(origen, servidor);
        }

        public void CambiarFuente(CIACustomCliente origen, int tabla, string codigo)
        {
            var servidor = BuscarAlimentoTabla(tabla, codigo);
            CambiarFuente(origen, servidor);
        }

        /// <summary>
        /// Returns how many clients were moved, or 0 when the client already belongs to servidor.
        /// Only clients that sit in a container are moved, each one once.
        /// </summary>
        public int CambiarFuente(CIACustomCliente origen, CIACustomServidor servidor)
        {
            if (servidor.IsNull())
                throw new Exception(Configuracion.LOC() + "No se pudo establecer un alimento servidor");

            var servidorAnterior = origen.Servidor;
            if (servidorAnterior == servidor)
                return 0;

            var aux = new LIACustomCliente();

            //Se toma todos los clientes que estan activos.
            foreach (var c in servidorAnterior.Clientes)
            {
                // Collected into a separate list so that CambiarAlimento runs on that list and not
                // on the server's own collection. Example: clients A and B in containers plus C
                // without one give a result of 2, and C is dropped when the old server is cleared.
                if ((c.Contenedor != null) && (!aux.Contains(c)))
                    aux.Add(c);
            }
            //todos los clientes que van a ser borrados. Se guardan los datos del alimento de servidor antes de substituirlos.
            var borrar = OnBorrarCliente;
            var agregar = OnAgregarCliente;
            foreach (var item in aux)
                CambiarAlimento(servidor, item, borrar, agregar);

            // By this point the old server has no client left, so the removal in
            // DesasociarAlimentoGrupo goes ahead.
            BorrarServidorAlimentos(servidorAnterior);

            //actualizamos el nombre de este alimento
            SincronizarItem();

            return aux.Count;
        }

        /// <summary>
        /// Empties the client list from the front, syncs the item, and then removes the server and
        /// any group left empty.
        /// </summary>
        public void BorrarServidorAlimentos(CIACustomServidor borrar)
        {
            while (borrar.Clientes.Count > 0)
            {
                var n = borrar.Clientes[0];
                borrar.Clientes.Remove(n);
            }
            borrar.SincronizarItem();
            BorrarServidor(borrar);
        }

        public override void Cargar(VelvaTix.CAttribParser Datos, object aux = null)
        {
        }

        public override void Guardar(VelvaTix.CAttribParser Datos, object aux = null)
        {
        }

        /// <summary>
        /// The server comes from the client's Socio and must be a node of this container, otherwise
        /// an exception is thrown; the server is removed once its last client is gone.
        /// </summary>
        public void RemoverCliente(CIACustomCliente cliente)
        {
            var srv = (CIACustomServidor)cliente.Socio;

            if (Nodos.IndexOf(srv) == -1)
                throw new Exception(Configuracion.LOC() + "El alimento de servidor no existe");

            srv.BorrarCliente(cliente);
            cliente.Socio = null;

            if (srv.Clientes.Count == 0)
            {
                BorrarServidor(srv);
            }
        }

        /// <summary>
        /// Returns null when no OnAgregarAlimento handler is set.
        /// </summary>
        protected CIAFuenteCQ AgregarFuenteCQ(string nombre, bool importarCiclos, Guid id)
        {
            return Configuracion.OnAgregarAlimento?.Invoke(nombre, importarCiclos, id);
        }

        /// <summary>
        /// Loads the group and attaches it under its parent, creating missing parents recursively
        /// first. Example: group 12 with parent 4 absent creates 4 (and 4's own parent if that is
        /// missing), then places 12 under 4.
        /// </summary>
        protected CIAGrupoAlimentos AgregarGrupo(int idGrupo)
        {
            var g = new CIAGrupoAlimentos();
            g.CargarDesdeDB(idGrupo);
            var p = Grupos.Pertenece(g.IdPadre);
            p = p ?? AgregarGrupo(g.IdPadre);
            p.Asociar(g);
            return g;
        }

        protected internal override void Analizar()
        {

        }

        /// <summary>
        /// A missing group is built and then given the server; an existing group receives the
        /// server only if it does not already hold it, which avoids duplicates.
        /// </summary>
        protected void AsociarAlimentoGrupo(CIACustomServidor almServidor)
        {
            var grupo = Grupos.Pertenece(almServidor.Fuente.IdGrupo);
            if (grupo == null)
            {
                grupo = AgregarGrupo(almServidor.Fuente.IdGrupo);
                grupo.AsociarAlimentoServidor(almServidor);
                return;
            }

            if (!grupo.BuscarAlimento(almServidor))
                grupo.AsociarAlimentoServidor(almServidor);
        }

        /// <summary>
        /// Removes the group from its parent and repeats upward while each parent is left empty,
        /// stopping at the root.
        /// </summary>
        protected void BorrarGrupo(CIAGrupoAlimentos grupo)
        {
            if (grupo == Grupos)
                return;

            var grupoP = (CIAGrupoAlimentos)grupo.Contenedor;
            grupoP.Borrar(grupo);

            if (grupoP.Nodos.Count == 0)
                BorrarGrupo(grupoP);
        }

        /// <summary>
        /// Throws if the group or its membership is missing. It returns silently while clients
        /// remain, so a server in use stays in both trees.
        /// </summary>
        protected void DesasociarAlimentoGrupo(CIACustomServidor almServidor)
        {
            var grupo = Grupos.Pertenece(almServidor.Fuente.IdGrupo);
            if (grupo == null)
                throw new Exception(Configuracion.LOC() + "El grupo no es valido");

            if (!grupo.BuscarAlimento(almServidor))
                throw new Exception(Configuracion.LOC() + "El alimento no esta declarado en grupo");

            if (almServidor.Clientes.Count != 0)
                return;

            grupo.Borrar(almServidor);
            Borrar(almServidor);

            if (grupo.Nodos.Count == 0)
                BorrarGrupo(grupo);
        }

        protected CIACustomServidor GetAlmServidor(int index)
        {
            return (CIACustomServidor)Nodos[index];
        }

        protected override string GetRaiz()
        {
            return Configuracion.strRaizServidorAlimentos;
        }

        /// <summary>
        /// Delegates the price lookup for this source to the global price server.
        /// </summary>
        public void ActualizarPrecio(CIAFuenteCQ fuente)
        {
            Configuracion.ServidorPrecios.BuscarPrecio(fuente);
        }
    }
}
