using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.Clases.Importar;
using System;
using System.Linq;


namespace TormeRa.Clases.Conflictos
{
    /// <summary>
    /// Resolves the placeholder foods left by an import and merges the imported plans into the
    /// project.
    /// </summary>
    public class ResolverConflictosMenu : ResolverConflictosMenuG
    {

        public ResolverConflictosMenu(TipoPeso tipoPeso)
            : base(tipoPeso)
        { }
        /// <summary>
        /// Registers each pending placeholder as a new standard food, once, only if its id is not
        /// already in the catalogue. The catalogue is saved only if something was added.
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
                        // Items with the all-zero id point to an existing source-table food, so
                        // they are not registered here.
                        if (item.Alimento?.ID.ToString() != "00000000-0000-0000-0000-000000000000")
                        {
                            if (item.Alimento.Descripcion != null && item.Alimento.Descripcion.Equals("_Nuevo_"))
                            {
                                item.Alimento.Descripcion = "";
                            }

                            var lim = new DateTime(2000, 1, 1);
                            // Prices dated before 2000 are treated as unset and replaced with the
                            // current time.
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
        /// Walks the container tree and turns each placeholder note into a plan food, or deletes
        /// it. It walks backwards because notes are replaced and removed during the walk.
        /// </summary>
        public override void AgregarAlmEstandar(CIAContenedorDieta c1, bool crearAlimentosEst)
        {

            for (int i = c1.Nodos.Count() - 1; i >= 0; i--)
            {

                CIAContenedorDieta c2 = c1.Nodos[i] as CIAContenedorDieta;
                if (c2 == null)
                {
                    var n2 = c1.Nodos[i];
                    CIAAnotacion anotacion = n2 as CIAAnotacion;
                    if (anotacion != null)
                    {
                        try
                        {
                            if (crearAlimentosEst)
                            {
                                var item = lstAlmNoExistentes.Where(o =>
                                    (StrUtil.Comparar(o.Nombre, anotacion.Nombre)))
                                    .FirstOrDefault();

                                if (item != null)
                                {
                                    decimal cant = 0;
                                    
                                    // The note text is only a fallback quantity. If parsing fails
                                    // it stays 0, and the weight list from Tag takes precedence.
                                    decimal.TryParse(anotacion.Descripcion, out cant);



                                    var pesos = anotacion.Tag as System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<int, decimal>>;
                                    var IdGrupoActual = Configuracion.Proyecto.IndiceGrupoActual;
                                    IdGrupoActual = IdGrupoActual == -1 ? 0 : IdGrupoActual;
                                    // Only the first age group's weight is used as the base
                                    // quantity. An empty Tag list throws here, and the catch skips
                                    // that note.
                                    cant = pesos == null ? cant : pesos[0].Value;


                                    // An all-zero id with a source and code means a source-table
                                    // food; anything else is added as the placeholder food itself.
                                    var alimCQ = item.Alimento?.ID.ToString() == "00000000-0000-0000-0000-000000000000" &&
                                        item.Alimento.IdCodigoBD != null &&
                                        item.Alimento.IdFuenteBD != -1 ?
                                        PlanAlimentacion.Alimentos.AgregarCliente(item.Alimento.IdFuenteBD, item.Alimento.IdCodigoBD, cant)
                                        : PlanAlimentacion.Alimentos.AgregarCliente(item.Alimento, cant);



                                    // The new food takes the note's slot, so menu order is kept.
                                    c1.Nodos[i] = alimCQ;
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
                                    anotacion.Contenedor.Borrar(anotacion);

                                }
                                else
                                {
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
        /// res reports the step reached (1 to 4), so a caller can tell where a failure stopped.
        /// </summary>
        internal override void Final(bool crearAlimentosEst, ref int res)
        {
            res = 1;

            AgregarAlmEstandar(crearAlimentosEst);


            res = 2;
            // The imported project is saved to a temporary file and read back, so its menus are
            // loaded into the current project as separate copies.
            string archivo = MPUtil.ArchivoLocalUser($"ImportarCiclo_{DateTime.Now:yyyyMMddHHmmss}.mns", "Backups");
            ProyectoImp.Guardar(archivo);

            res = 3;
            IniFiles.Net.CMemIni ArchLeer = new IniFiles.Net.CMemIni();

            ArchLeer.LoadFromFile(archivo);

            Proyecto.Planes.CargarMenus(ArchLeer);



            Proyecto.Modificado = true;
            Proyecto.Planes.Nodos.ForEach(n =>
            {
                if (n is CIAPlanAlimentacion p)
                {
                    MPUtil.AgregarRecomendacionesMenu(p);
                }
            });
            // The temporary file is deleted only after a successful merge; if an earlier step
            // throws, it stays in Backups.
            System.IO.File.Delete(archivo);
            res = 4;


        }
    }
}
