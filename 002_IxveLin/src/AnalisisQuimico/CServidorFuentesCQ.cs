/*
 * Keeps in memory the food sources, the foods found by reference-table search, and the
 * preparations, and persists foods and preparations to an INI-style file through CMemIni. Saving
 * writes a GENERAL section with the two counts and one numbered section per item, filled by the
 * item's own Guardar through a CAttribParser. Loading reads the counts back and rebuilds the items
 * section by section, calling the progress hooks as it goes. Cargar calls Nuevo first, so a load
 * replaces the lists rather than merging into them. Lookups scan the lists linearly by Guid or by
 * table source and code.
 */
using VelvaTix;
using IxveLin.Converter;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Servidores;
using System;
using System.Collections.Specialized;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;
using VCLClasses;
using IniFiles.Net;

namespace IxveLin.AnalisisQuimico
{
    public class CServidorFuentesCQ : ServidorArchivo
    {
        protected CIAAlimentos FAlimentos;
        /// <summary>
        /// Only Nuevo clears this list and BuscarPorTabla scans it here; Guardar and Cargar leave
        /// it out of the file.
        /// </summary>
        protected LIAAlimentoTabla FAlimentosTabla;
        protected CIAPreparaciones FPreparaciones;
        protected bool FAutoGuardar;

        /// <summary>
        /// Lista de fuentes de alimentos
        /// </summary>
        public CIAAlimentos Alimentos
        {
            get
            {
                return FAlimentos;
            }
        }

        /// <summary>
        /// Lista temporal de alimentos cuando se hace una búsqueda por tabla de referencia
        /// </summary>
        public LIAAlimentoTabla AlimentosTabla
        {
            get
            {
                return FAlimentosTabla;
            }
        }

        /// <summary>
        /// Lista de preparaciones
        /// </summary>
        public CIAPreparaciones Preparaciones
        {
            get
            {
                return FPreparaciones;
            }
        }

        /// <summary>
        /// Determina si el proyecto realiza un guardado forzado
        /// </summary>
        public bool AutoGuardar
        {
            get
            {
                return FAutoGuardar;
            }
            set
            {
                FAutoGuardar = value;
            }
        }

        /// <summary>
        /// AutoGuardar starts true, so Guardar(string) writes unless a caller turns it off.
        /// </summary>
        public CServidorFuentesCQ() : base()
        {
            FAlimentos = new CIAAlimentos();
            FAlimentosTabla = new LIAAlimentoTabla();
            FPreparaciones = new CIAPreparaciones();
            FAutoGuardar = true;
        }

        public void Nuevo()
        {
            // Eliminar todos los items
            Alimentos.BorrarTodos();
            AlimentosTabla.DestroyAll();
            Preparaciones.BorrarTodos();
        }

        /// <summary>
        /// Guarda la informacion del servidor de AQ a un archivo
        /// </summary>
        /// <param name="archivo"></param>
        public override void Guardar(string archivo)
        {
            if (!AutoGuardar)
            {
                return;
            }

            // Forzar a que borre todo, para luego volver a agregar
            CMemIni mem = new CMemIni(archivo);
            // The file's current contents are loaded and then discarded. This way, sections left
            // from an earlier save with more items, such as ALIMENTO_5 after the list shrank to
            // three, do not survive the rewrite.
            mem.values.Clear();

            Guardar(mem, Alimentos, Preparaciones);

            // Sobreescribir el archivo guardado
            mem.SaveToFile(archivo);
        }

        /// <summary>
        /// Writes into the given CMemIni without saving it, so the caller decides where the data
        /// ends up; the lists come from the parameters, not from the properties.
        /// </summary>
        public void Guardar(CMemIni mem, CIAAlimentos alimentos, CIAPreparaciones preparaciones)
        {
            CAttribParser nodo = new CAttribParser();

            int count = alimentos.Nodos.Count;
            int countPrep = preparaciones.Nodos.Count;

            mem.WriteString("ARCHIVO", "ModificadoPor", Environment.UserName);
            mem.WriteString("ARCHIVO", "Modificado", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
            // These counts are what Cargar uses to know how many numbered sections to read.
            mem.WriteString("GENERAL", "NumAlimentos", count.ToString());
            mem.WriteString("GENERAL", "NumPreparaciones", countPrep.ToString());

            // Guardar alimentos
            for (int i = 0; i < count; i++)
            {
                // One parser is reused for every item, so it is cleared first; otherwise the
                // previous item's attributes would be written into this item's section.
                nodo.Clear();
                alimentos.Nodos[i].Guardar(nodo, null);
                // Sections are numbered from 0 by list position, e.g. two foods and one
                // preparation give ALIMENTO_0, ALIMENTO_1 and PREPARACION_0.
                mem.WriteSectionValues(string.Format("ALIMENTO_{0}", i), nodo);
            }

            // Guardar preparaciones
            for (int i = 0; i < countPrep; i++)
            {
                nodo.Clear();
                preparaciones.Nodos[i].Guardar(nodo, null);
                mem.WriteSectionValues(string.Format("PREPARACION_{0}", i), nodo);
            }
        }

        public void Cargar(string archivo)
        {
            // The lists are emptied before the file check, so a missing file still leaves the
            // server empty.
            Nuevo();

            CMemIni mem = new CMemIni();
            try
            {
                var fileToOpen = archivo;

                // A missing file returns early; the finally block still calls OnCerrarProgreso
                // even though OnMostrarProgreso was never called.
                if (!File.Exists(fileToOpen))
                {
                    return;
                }

                mem.LoadFromFile(fileToOpen);

                // A missing key reads as 0, so no foods are loaded; the progress total covers
                // foods only.
                int count = mem.ReadInteger("GENERAL", "NumAlimentos", 0);
                OnMostrarProgreso(count);

                // Cargar alimentos
                for (int i = 0; i < count; i++)
                {
                    CAttribParser nodo = new CAttribParser();

                    NameValueCollection dict = mem.ReadSectionNamesAndValues(string.Format("ALIMENTO_{0}", i));
                    StrUtil.LeerSeccion(nodo, dict);

                    var A = new CIAAlimento();
                    A.Cargar(nodo, null);
                    // Foods are notified before being attached to the list; preparations below are
                    // attached without this step.
                    A.Notificar();
                    Alimentos.Asociar(A);                    
                    OnActualizarProgresoAlimentos(i);
                }

                // Load preparation items
                int countPrep = mem.ReadInteger("GENERAL", "NumPreparaciones", 0);
                for (int i = 0; i < countPrep; i++)
                {
                    CAttribParser nodo = new CAttribParser();

                    NameValueCollection dict = mem.ReadSectionNamesAndValues(string.Format("PREPARACION_{0}", i));
                    StrUtil.LeerSeccion(nodo, dict);

                    var P = new CIAPreparacion();
                    P.Cargar(nodo, null);
                    Preparaciones.Asociar(P);
                    OnActualizarProgesoPreparaciones(i);
                }

                Configuracion.LastUpdateAlmEstandar = MPUtil.GetSizeFileAlm();

            }
            finally
            {
                // Exceptions from loading reach the caller, but the progress display is closed
                // first.
                OnCerrarProgreso();
            }
        }

        /// <summary>
        /// Foods are searched before preparations, and the first item with the Guid wins; null
        /// means neither list has it.
        /// </summary>
        public CIAFuenteCQ BuscarFuentePorID(Guid id)
        {
            int count = Alimentos.Nodos.Count;
            for (int i = 0; i < count; i++)
            {
                // Encontrar el que tenga el ID
                if (Alimentos.Alimento(i).ID == id)
                {
                    return Alimentos.Alimento(i);
                }
            }

            int countPrep = Preparaciones.Nodos.Count;
            for (int i = 0; i < countPrep; i++)
            {
                // Encontrar el que tenga el ID
                if (Preparaciones.Preparacion(i).ID == id)
                {
                    return Preparaciones.Preparacion(i);
                }
            }

            return null;
        }

        public CIAAlimentoTabla BuscarPorTabla(int idFuente, string idCodigo)
        {
            // Both keys must match; the code comparison is ordinal, case-sensitive string
            // equality.
            int count = AlimentosTabla.Count;
            for (int i = 0; i < count; i++)
            {
                // Encontrar el que tenga el ID
                if (AlimentosTabla[i].IdFuenteBD == idFuente && AlimentosTabla[i].IdCodigoBD == idCodigo)
                {
                    return AlimentosTabla[i];
                }
            }

            return null;
        }

        private void RecargarPrecios()
        {
            // Recorriendo de nuevo
            int count = Alimentos.Nodos.Count;
            for (int i = 0; i < count; i++)
            {
                var fuente = Alimentos.Alimento(i);

                Configuracion.ServidorPrecios.BuscarPrecio(fuente);
            }
        }
    }
}
