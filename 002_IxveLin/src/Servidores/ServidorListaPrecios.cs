using System;

using VCLClasses;
using VelvaTix;
using IniFiles.Net;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using IxveLin.Extensiones;

namespace IxveLin.Servidores
{
    /// <summary>
    /// Price list of foods persisted as an ini-style file: an ARCHIVO section with search options,
    /// GENERAL with the count, and one ALIMENTO_n section per food.
    /// </summary>
    public class ServidorListaPrecios : ServidorArchivo
    {
        protected CIAAlimentos       FAlimentos;
        protected bool FAutoGuardar;

        ///<summary>
        /// Lista de alimentos con sus precios.
        ///</summary>
        public CIAAlimentos Alimentos
        {
            get
            {
                return FAlimentos;
            }
        }
        ///<summary>
        /// Guardar en el archivo sectional, los cambios que se aplican sobre
        /// algún alimento.
        ///</summary>
        public bool AutoGuardar
        {
            get { return FAutoGuardar; }
            set { FAutoGuardar = value; }
        }

        ///<summary>
        /// Si no se ha encontrado registro con el código, buscar por nombre del alimento.
        ///</summary>
        public bool BuscarPorNombre  { get; set; }

        ///<summary>
        /// Buscar por Codigo
        ///</summary>
        public bool BuscarPorCodigo   { get; set; }

        ///<summary>
        /// Si no se ha encontrado registro con el código ó el nombre del alimento,
        /// buscar en la propiedad 'CIAAlimento.IdFuenteCQ'.
        ///</summary>
        public bool BuscarPorFuente   { get; set; }

        ///<summary>
        /// Si no se encontró registro del alimento, incluir los datos del alimento CIACustomAlimento,
        /// que se recibe.
        ///</summary>
        public bool IncluirPersonalizados { get; set; }

        ///<summary>
        /// El archivo es exclusivo para los alimentos de la tabla. Se opto utilizar esta marca porque el
        /// identificador FuenteBD podria variar, al generar el archivo en la computadora de escritorio, el
        /// FuenteBD es distinto al generado en la Ultra Mobile, ó que el usuario tenga base de datos
        /// que el numero de FuenteBD sea identificado.
        ///</summary>
        public bool ParaAlimentosTabla { get; set; }

        public string HashPassword { get; set; }

		///<summary>
		/// Inicializa una nueva instancia de la clase para cargar los alimentos que se necesita.
		///</summary>
		public ServidorListaPrecios()
		{
            FAlimentos  = new CIAAlimentos();
            FAutoGuardar = true;
		}

        ///<summary>
        /// Borrar la lista de alimentos, y resetear las opciones necesarias.
        ///</summary>
        public void Nuevo()
		{
            Alimentos.BorrarTodos();

            BuscarPorNombre        = true;
            BuscarPorCodigo        = true;
            BuscarPorFuente    = true;
            IncluirPersonalizados = false;
        }

        /// <summary>
        /// Guardar la lista de precios, a través del "ini-file".
        /// </summary>
        public override void Guardar(string archivo)
		{
            // When AutoGuardar is false this overload writes nothing at all; the two-argument
            // overload ignores the flag.
            if (!AutoGuardar)
                return;

            CMemIni mem = new CMemIni(archivo);
            // Clearing the loaded values makes the file hold only what is written below, so
            // sections from a longer earlier list do not survive.
            mem.values.Clear();
            Guardar(mem, this.Alimentos);
            mem.SaveToFile(archivo);
        }

        /// <summary>
        /// Guardar la lista los alimentos por <paramref name="mem"/> archivo de inicialización en el stream.
        /// </summary>
        /// <param name="alimentos">Lista de datos correspondientes a la información de los alimentos.</param>
        public void Guardar(CMemIni mem, CIAAlimentos alimentos)
        {

            CAttribParser Sec  = new CAttribParser();
            int almCount       = alimentos.Nodos.Count;

            mem.WriteString("ARCHIVO", "ModificadoPor", Environment.UserName);
            // The "Z" suffix is a literal; the time written is local, not UTC.
            mem.WriteString("ARCHIVO", "Modificado", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));

            mem.WriteBool("ARCHIVO", "BuscarPorNombre", BuscarPorNombre);
            mem.WriteBool("ARCHIVO", "BuscarPorCodigo", BuscarPorCodigo);
            mem.WriteBool("ARCHIVO", "BuscarPorFuente", BuscarPorFuente);
            mem.WriteBool("ARCHIVO", "IncluirPersonalizados", IncluirPersonalizados);

            mem.WriteBool("ARCHIVO", "ParaAlimentosTabla", this.ParaAlimentosTabla);
            mem.WriteString("ARCHIVO", "Password", HashPassword);

            // Cargar trusts this count: sections beyond it are never read, and a missing
            // ALIMENTO_n still yields a food built from an empty section.
            mem.WriteString("GENERAL", "NumAlimentos", almCount.ToString());

            for (int i = 0; i < almCount; i++)
            {
                // One parser is reused for every food, so it must be cleared or fields from the
                // previous food would leak into this section.
                Sec.Clear();
                alimentos.Nodos[i].Guardar(Sec, null);

                mem.WriteSectionValues(String.Format("ALIMENTO_{0}", i), Sec);
            }
        }

        ///<summary>
        /// Cargar los datos de los alimentos.
        ///</summary>
        /// <param name="archivo">Archivo de los precios en formato "ini-file".</param>
        public void Cargar(string archivo)
        {
            // Options are reset to their defaults and the list emptied before the file check, so a
            // missing file leaves an empty list with default options.
            Nuevo();

            CMemIni mem = new CMemIni();

            // Locks on the instance itself; any other code locking this object is serialized with
            // loading.
            lock (this)
            {
                try
                {
                    string filename = archivo;
                    // Returning here still runs the finally block, so listeners always get
                    // CerrarProgreso even when nothing was shown.
                    if (!System.IO.File.Exists(filename))
                        return;

                    mem.LoadFromFile(filename);

                    BuscarPorNombre       = mem.ReadBool("ARCHIVO", "BuscarPorNombre", true);
                    BuscarPorCodigo       = mem.ReadBool("ARCHIVO", "BuscarPorCodigo", true);
                    BuscarPorFuente       = mem.ReadBool("ARCHIVO", "BuscarPorFuente", true);
                    IncluirPersonalizados = mem.ReadBool("ARCHIVO", "IncluirPersonalizados", false);

                    // Defaults to true when absent, unlike the flag's default of false after
                    // Nuevo.
                    ParaAlimentosTabla    = mem.ReadBool("ARCHIVO", "ParaAlimentosTabla", true);
                    HashPassword          = mem.ReadString("ARCHIVO", "Password", "");

                    int almCount  = mem.ReadInteger("GENERAL", "NumAlimentos", 0);

                    // Progress listeners receive the total first, then each zero-based index, then
                    // the close event.
                    OnMostrarProgreso(almCount);

                    for (int i = 0; i < almCount; i++)
                    {
                        CAttribParser Sec = new CAttribParser();
                        System.Collections.Specialized.NameValueCollection kv = mem.ReadSectionNamesAndValues(String.Format("ALIMENTO_{0}", i));

                        StrUtil.LeerSeccion(Sec, kv);

                        CIAAlimento Alimento = new CIAAlimento();
                        Alimento.Cargar(Sec, null);
                        Alimento.Notificar();

                        Alimentos.Asociar(Alimento);
                        OnActualizarProgresoAlimentos(i);
                    }
                    Configuracion.LastUpdateAlmEstandar = MPUtil.GetSizeFileAlm();
                }
                finally
                {
                    OnCerrarProgreso();
                }
            }
        }

        /// <summary>
        /// Looks up by contractor code, then name, then source database, each only if its option is
        /// on; the first match wins.
        /// </summary>
        public CIAAlimento BuscarPrecio(CIAFuenteCQ fuente)
        {
            if (BuscarPorCodigo)
            {
                CIAAlimento alimento = fuente as CIAAlimento;
                if (alimento != null)
                {
                    // A blank or whitespace contractor code never matches, so two foods without
                    // codes are not treated as equal.
                    CIAItemArbol i = Alimentos.Nodos.Find(x => { CIAAlimento a = (CIAAlimento)x; return (!string.IsNullOrWhiteSpace(alimento.CodigoContratista) ? a.CodigoContratista == alimento.CodigoContratista : false); });
                    if (i != null)
                        return (CIAAlimento)i;
                }
            }

            if (BuscarPorNombre)
            {
                CIAItemArbol i = Alimentos.Nodos.Find(x => { CIAAlimento a = (CIAAlimento)x; return (a.Nombre == fuente.Nombre); });
                if (i != null)
                    return (CIAAlimento)i;
            }

            if (BuscarPorFuente)
            {
                CIACustomAlimento aBase = fuente as CIACustomAlimento;
                if (aBase != null)
                {
                    // Stored foods with IdFuenteBD of -1 or less never match by source, even if
                    // the incoming one has the same ids.
                    CIAItemArbol i = Alimentos.Nodos.Find(x => { CIAAlimento a = (CIAAlimento)x; return (a.IdFuenteBD > -1 ? (a.IdFuenteBD == aBase.IdFuenteBD) && (a.IdCodigoBD == aBase.IdCodigoBD) : false); });
                    if (i != null)
                        return (CIAAlimento)i;
                }
            }

            // With IncluirPersonalizados, null tells the caller no price exists; otherwise the
            // shared empty _sinPrecio is returned, so callers must not modify it.
            if (IncluirPersonalizados)
                return null;
            else
                return _sinPrecio;
        }

        private CIAAlimento _sinPrecio = new CIAAlimento();
    }
}
