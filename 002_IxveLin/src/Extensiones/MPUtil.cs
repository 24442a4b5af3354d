/*
 * Helper routines for a tree of menu plans, diet containers, weeks, persons and their controls.
 * They climb the tree to find the enclosing plan, root, control or target container. They build
 * unique default names by counting upward, and resolve per-user and shared folders where the
 * standard food and price files are saved or backed up. They also round-trip objects through XML,
 * binary or Base64 text, store group recommendations in attribute parsers, and check node
 * placement against the project's meal times. Nearly every method reads the global
 * Configuracion.Proyecto, so a project must be loaded before calling them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using VelvaTix;
using IxveLin.Antro;
using IxveLin.AnalisisQuimico;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using static System.Convert;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using IxveLin.Clases;
using IxveLin.Clases.Menus;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VCLClasses;

namespace IxveLin.Extensiones
{
    /// <summary>
    /// Establece la versión actual del software
    /// </summary>
    public static class MPUtil
    {
        /// <summary>
        /// Used as the folder name under the user's Personal folder in DirectorioUserDocs; changing
        /// it changes where user documents are looked up.
        /// </summary>
        public const string VersionMenusPlus = "MenusPlus 8";

        /// <summary>
        /// Muestra un mensaje de error.
        /// </summary>
        /// <param name="mensaje">Mensaje de error.</param>
        /// <returns>Resultado del cuadro de diálogo</returns>
        public static DialogResult MensajeError(string mensaje, string titulo = "ERROR")
        {
            // The title is upper-cased before display, so "Aviso" shows as "AVISO"; with only an
            // OK button the caller mostly uses the returned DialogResult to block until the dialog
            // closes.
            return MessageBoxEx.Show(mensaje, titulo.ToUpper(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows a non-modal desktop alert at the bottom right with a duration argument of 6,
        /// passing runningAlertId and the click callback straight to DesktopAlert so the caller can
        /// react to a click. Application.OpenForms[0] is passed as the owner, so at least one form
        /// must be open or the indexer throws.
        /// </summary>
        public static void MensajeEscritorioError(string mensaje, long runningAlertId = default(long), Action<long> alertClicked = null)
        {
            // PlaySound is a static DotNetBar setting, so turning it off here also silences every
            // later desktop alert in the application, not just this one.
            if (DesktopAlert.PlaySound)
                DesktopAlert.PlaySound = false;
            DesktopAlert.Show(mensaje, "\uF057", eSymbolSet.Awesome, Color.Empty, eDesktopAlertColor.Default, eAlertPosition.BottomRight, 6, runningAlertId, alertClicked, (MarkupLinkClickEventHandler)null, Application.OpenForms[0]);
        }

        /// <summary>
        /// Devuelve contenedor a pegar
        /// </summary>
        /// <param name="itemArbol"></param>
        /// <returns></returns>
        public static CIAContenedor GetContenedorPegar(this CIAItemArbol itemArbol)
        {
            // Picks the container a paste should go into: a plan pastes into its Cliente, a
            // CIAContenedor pastes into itself, any other node pastes into its parent when that
            // parent is a CIAContenedor, and null is returned otherwise.
            if (itemArbol == null) return null;
            var plan = itemArbol as CIAPlanAlimentacion;
            if (plan != null)
            {
                return plan.Cliente;
            }
            return (itemArbol as CIAContenedor) ?? itemArbol.Contenedor as CIAContenedor;
        }

        /// <summary>
        /// Devuelve el plan de alimentación a buscar
        /// </summary>
        /// <returns></returns>
        public static CIAPlanAlimentacion GetPlanAlimentacionBusqueda(this CIAItemArbol itemArbol)
        {
            // Resolves the plan used for searches, checking cases in order: the node itself, a
            // parentless CIAContenido through its PlanAlimentacion, a parent that is a plan, then
            // the additional node, which maps to the project's current root.
            if (itemArbol == null) return null;
            CIAPlanAlimentacion plan = itemArbol as CIAPlanAlimentacion;
            if (plan != null)
            {
                return plan;
            }
            // A node with no parent that is not a CIAContenido yields null here, which ends the
            // upward recursion below.
            if (itemArbol.Contenedor == null)
            {
                return (itemArbol as CIAContenido)?.PlanAlimentacion;
            }
            CIAPlanAlimentacion planCont;
            
            if ((planCont = itemArbol.Contenedor as CIAPlanAlimentacion) != null)
            {
                return planCont;
            }
            
            // The check is on the node itself, not its parent; the cast below throws
            // InvalidCastException if RaizActual is not a CIAPlanAlimentacion.
            if (itemArbol.EsNodoAdicional())
            {
                return (CIAPlanAlimentacion)Configuracion.Proyecto.RaizActual;
            }

            // Recurses one level up; each call either returns or moves to the parent, so the walk
            // ends at the first plan found or at the top.
            return GetPlanAlimentacionBusqueda(itemArbol.Contenedor);
        }

        /// <summary>
        /// Busca el PlanAlimentación que contiene al contenedor enviado como parámetro 
        /// una búsqueda recursiva 
        /// </summary>
        /// <param name="itemArbol"></param>
        /// <returns></returns>
        public static CIAPlanAlimentacion GetPlanAlimentacion(this CIAItemArbol itemArbol)
        {
            // Climbs the tree until it meets a plan (returned as is), a CIAContenido (its
            // PlanAlimentacion) or a CIADummyCQ (its Menu, or null if that is not a plan).
            // Reaching the top returns null through the first check, so callers such as
            // EsNodoContenedorMenu and BuscarControl treat null as "not inside a plan".
            if (itemArbol == null) return null;
            CIAPlanAlimentacion plan = itemArbol as CIAPlanAlimentacion;
            if (plan != null)
            {
                return plan;
            }
            CIAContenido contenido = itemArbol as CIAContenido;
            if (contenido != null)
            {
                return contenido.PlanAlimentacion;
            }

            CIADummyCQ ciaDummy = itemArbol as CIADummyCQ;
            if (ciaDummy != null)
            {
                return ciaDummy.Menu as CIAPlanAlimentacion;
            }

            return GetPlanAlimentacion(itemArbol.Contenedor);
        }

        /// <summary>
        /// Devuelve la lista de menus de un item de arbol
        /// </summary>
        /// <param name="plan"></param>
        /// <returns></returns>
        public static CProyectoMenus GetProyectoMenus(CIACustomContenedor plan)
        {
            // Finds the owning project by trying four tree shapes in order: plan directly under
            // CIAMenus, plan inside a week under CIAMenus, an EtapaControl reached through its
            // ControlPersona's Persona, and a plan under a ControlPersona whose Persona sits under
            // CIAMenus.
            if (plan == null) return null;
            if (plan.Contenedor is CIAMenus menus)
            {
                return menus.Proyecto;
            }
            if (plan.Contenedor is Ciclo.Semana semana)
            {
                return (semana.Contenedor as CIAMenus)?.Proyecto;
            }

            if (plan is EtapaControl etapa)
            {
                return (etapa.ControlPersona.Persona.Contenedor as CIAMenus)?.Proyecto;
            }

            return ((plan.Contenedor as ControlPersona)?.Persona.Contenedor as CIAMenus)?.Proyecto;
        }

        /// <summary>
        /// Busca el elemento raiz que contiene al nodo
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static CIACustomContenedor BuscarElementoRaiz(this CIAItemArbol item)
        {
            // Returns the top-level node the item belongs to: a week or person is its own root, a
            // control or stage returns its person, and anything inside a plan is resolved from
            // that plan's position. A node that belongs to no plan and is none of these types
            // returns null.
            if (item is Ciclo.Semana semana)
            {
                return semana;
            }
            if (item is Persona persona)
            {
                return persona;
            }
            if (item is ControlPersona control)
            {
                return control.Persona;
            }
            if (item is EtapaControl etapa)
            {
                return (etapa.Contenedor as ControlPersona)?.Persona;
            }
            // For a plan, a person reached through EtapaControl wins over a week; otherwise the
            // plan's grandparent is used, and a plan with no parent or grandparent is its own
            // root.
            if (GetPlanAlimentacion(item) is CIAPlanAlimentacion plan)
            {
                var per = (plan.Contenedor as EtapaControl)?.ControlPersona?.Persona;
                if (per != null)
                    return per;
                var sem = plan.Contenedor as Ciclo.Semana;
                if (sem != null)
                {
                    return sem;
                }
                // The explicit cast throws if the grandparent is not a CIACustomContenedor; a null
                // grandparent passes through the cast and falls back to the plan itself.
                return (CIACustomContenedor)plan.Contenedor?.Contenedor ?? plan;
            }
            return null;
        }

        /// <summary>
        /// Indica si el nodo es el nodo de adicionales
        /// </summary>
        /// <param name="ia"></param>
        /// <returns></returns>
        public static bool EsNodoAdicional(this CIAItemArbol ia)
        {
            // All three conditions must hold: the node is a CIAContenedorDieta, its Nombre is
            // exactly "Adicional" and its Raiz is exactly "A", both compared case-sensitively.
            if (!(ia is CIAContenedorDieta contenedor) || !contenedor.Nombre.Equals("Adicional") ||
                !contenedor.Raiz.Equals("A")) return false;
            return true;
        }

        /// <summary>
        /// Clona un objeto
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T CloneObjectSerializable<T>(this T obj) where T : class
        {
            // Makes a deep copy by binary-serializing the whole object graph into memory and
            // reading it back, so every object reachable from obj must be marked serializable or
            // Serialize throws SerializationException. The result shares no references with the
            // source graph.
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, obj);
                // The stream must be rewound to the start after writing, or Deserialize would read
                // from the end and fail.
                stream.Position = 0;
                T cloned = (T)formatter.Deserialize(stream);
                stream.Close();
                return cloned;
            }
        }

        /// <summary>
        /// Indica si el item es un contenedor de menu
        /// </summary>
        /// <param name="ia"></param>
        /// <returns></returns>
        public static bool EsNodoContenedorMenu(this CIAItemArbol ia)
        {
            // Returns true only for nodes that sit inside a plan and are not the plan itself, a
            // dummy, recommendations, an annotation or the additional node. A null node is not a
            // plan, and GetPlanAlimentacion returns null for it, so null yields false.
            if (ia is CIAPlanAlimentacion) return false;
            if (ia.GetPlanAlimentacion() == null) return false;
            if (ia is CIADummyCQ) return false;
            if (ia is CIARecomendaciones) return false;
            if (ia is CIAAnotacion) return false;
            if (ia.EsNodoAdicional()) return false;
            return true;
        }

        /// <summary>
        /// Flattens text onto one line and strips double quotes: each "\r\n", lone "\r" or "\n"
        /// becomes one space, so "a\r\nb \"c\"" becomes "a b c". Null or empty input returns
        /// string.Empty.
        /// </summary>
        public static string FormatString(this string val)
        {
            if (string.IsNullOrEmpty(val))
            {
                return string.Empty;
            }
            // The alternation tries "\r\n?" first, so a Windows line break is replaced by a single
            // space instead of two.
            val = Regex.Replace(val, @"\r\n?|\n", " ");
            val = Regex.Replace(val, "\"", "");
            return val;
        }

        /// <summary>
        /// Returns the last write time of the standard foods file, not its size.
        /// File.GetLastWriteTime reports a year-1601 value for a missing file, so a year below 2000
        /// is treated as "file missing". In that case the server is reset and saved to recreate the
        /// file, and the new timestamp is returned.
        /// </summary>
        public static DateTime GetSizeFileAlm()
        {
            try
            {
                var dt = File.GetLastWriteTime(Configuracion.ArchivoAlimentosEstandar);
                if (dt.Year < 2000)
                {
                    //No existe el archivo, lo creamos nuevo
                    if (!File.Exists(Configuracion.ArchivoAlimentosEstandar))
                    {
                        Configuracion.ServidorFuentesCQ.Nuevo();//Reiniciamos el servidor                                         
                        Configuracion.ServidorFuentesCQ.Guardar(Configuracion.ArchivoAlimentosEstandar);
                        dt = File.GetLastWriteTime(Configuracion.ArchivoAlimentosEstandar);
                    }
                }
                return dt;
            }
            catch { }
            // Any I/O or save failure falls back to the current time, so callers always get a
            // value.
            return DateTime.Now;
        }

        /// <summary>
        /// Same procedure as GetSizeFileAlm but for the prices file and ServidorPrecios: the
        /// timestamp is returned, and a missing file is recreated from a reset server first.
        /// </summary>
        public static DateTime GetSizeFilePrecios()
        {
            try
            {
                var dt = File.GetLastWriteTime(Configuracion.ArchivoPrecios);
                if (dt.Year < 2000)
                {
                    //No existe el archivo, lo creamos nuevo
                    if (!File.Exists(Configuracion.ArchivoPrecios))
                    {
                        Configuracion.ServidorPrecios.Nuevo();//Reiniciamos el servidor                                         
                        Configuracion.ServidorPrecios.Guardar(Configuracion.ArchivoPrecios);
                        dt = File.GetLastWriteTime(Configuracion.ArchivoPrecios);
                    }
                }
                return dt;
            }
            catch { }
            return DateTime.Now;
        }

        /// <summary>
        /// Creates and saves a fresh favorites file when none exists, then returns its timestamp
        /// through GetLastUpdateFile. Errors are logged and produce null instead of an exception.
        /// </summary>
        public static DateTime? GetLastUpdateFavorites()
        {
            try
            {
                string file = Configuracion.ProyectoFavoritos.ArchivoFavoritos;
                if (!File.Exists(file))
                {
                    Configuracion.ProyectoFavoritos.IniciarFavoritos();
                    Configuracion.ProyectoFavoritos.GuardarFavoritos();
                }
                return GetLastUpdateFile(file);
            }
            catch (Exception ex)
            {
                LogUtil.AgregarError(ex);
            }
            return null;
        }

        /// <summary>
        /// Returns null both for a missing file, which shows as a year before 2000, and for any
        /// exception, which is logged; otherwise it returns the local last write time.
        /// </summary>
        public static DateTime? GetLastUpdateFile(string file)
        {
            try
            {
                var dt = File.GetLastWriteTime(file);
                if (dt.Year < 2000)
                    return null;
                return dt;
            }
            catch (Exception ex)
            {
                LogUtil.AgregarError(ex);
            }
            return null;
        }

        /// <summary>
        /// Splits the node's path on '&gt;' and checks the second segment. For a path text
        /// "Plan&gt; Adicional&gt; Arroz" the segments are "Plan", " Adicional", " Arroz"; the
        /// trimmed second one matches, so the result is true. A path with only two segments returns
        /// false, so the additional node itself does not count as its own child.
        /// </summary>
        public static bool EsHijoNodoAdicional(this CIAItemArbol ia)
        {
            var niveles = ia.Ruta("> ").Split('>');
            if (niveles.Count() <= 2)
                return false;
            if (niveles[1].Trim().Equals("Adicional"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Devuelve el plan de alimentación pasado como parámetro
        /// 
        /// </summary>
        /// <param name="contenedor"></param>
        /// <returns></returns>
        public static CIAPlanAlimentacion GetPlanAlimentacionPorContenedor(CIACustomContenedor contenedor)
        {
            // Walks up until it meets a CIAContenido and returns its PlanAlimentacion. Unlike
            // GetPlanAlimentacion, a plan node is not returned directly, so a chain without a
            // CIAContenido ends in null.
            if (contenedor == null) return null;
            if (contenedor is CIAContenido CIAContenido) return CIAContenido.PlanAlimentacion;
            return GetPlanAlimentacionPorContenedor(contenedor.Contenedor);
        }

        /// <summary>
        ///     Crear un backup de un alimento estandar con el texto enviado como parámetro
        ///     si no se pasa parámetro de nombre entonces crea el backup con la fecha actual
        ///     y el nombre del archivo base.
        ///     archivo --> nombre-[yyyyMMddHHmmss].est        
        /// </summary>
        /// <param name="nombreBackup">El parámetro con el nombre del backup</param>
        /// <returns>Indica si el backup se realizo corréctamente</returns>
        public static bool CrearBackupAlmEstandar(string nombreBackup = "")
        {
            // The backup is copied into a "Backups\AlmEstandar" folder under LocalUserAppDataPath,
            // which is created if missing.
            return CrearBackup(nombreBackup, Configuracion.ArchivoAlimentosEstandar, @"Backups\AlmEstandar", "est");
        }

        /// <summary>
        ///     Crear un backup de precios con el texto enviado como parámetro
        ///     si no se pasa parámetro de nombre entonces crea el backup con la fecha actual
        ///     y el nombre del archivo base.
        ///     archivo --> nombre-[yyyyMMddHHmmss].est        
        /// </summary>
        /// <param name="nombreBackup">El parámetro con el nombre del backup</param>
        /// <returns>Indica si el backup se realizo corréctamente</returns>
        public static bool CrearBackupPrecios(string nombreBackup = "")
        {
            // Uses the same "est" extension as the standard foods backup but a separate
            // "Backups\Precios" folder.
            return CrearBackup(nombreBackup, Configuracion.ArchivoPrecios, @"Backups\Precios", "est");
        }

        /// <summary>
        ///     Crea un backup
        /// </summary>
        /// <param name="nombreBackup"></param>
        /// <param name="archivo"></param>
        /// <param name="path"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        private static bool CrearBackup(string nombreBackup, string archivo, string path, string extension)
        {
            try
            {
                // The name is the given text, or the source file's name without extension when
                // empty, followed by "_" and a yyyyMMddHHmmss stamp and the extension. For a
                // source "alimentos.dat" this gives "alimentos_<stamp>.est". The target folder is
                // created by ArchivoLocalUser.
                var archivoBackup = ArchivoLocalUser((nombreBackup.Equals("") ? Path.GetFileNameWithoutExtension(archivo): nombreBackup) + $"_{DateTime.Now:yyyyMMddHHmmss}.{extension}", path);
                // File.Copy does not overwrite, so a second backup with the same name in the same
                // second throws and the method reports false.
                File.Copy(archivo, archivoBackup);
                return true;
            }
            catch
            {
                // Every failure, including a missing source file or an unwritable folder, is
                // reduced to false without logging.
                return false;
            }          
        }        

        /// <summary>
        /// Guarda los alimentos estandar
        /// </summary>
        public static void GuardarAlimentosEstandar()
        {
            // The save must come first: the timestamp is read afterwards so LastUpdateAlmEstandar
            // reflects this write, and later comparisons do not mistake the program's own save for
            // an outside change.
            Configuracion.ServidorFuentesCQ.Guardar(Configuracion.ArchivoAlimentosEstandar);
            Configuracion.LastUpdateAlmEstandar = GetSizeFileAlm();
        }

        /// <summary>
        /// Guarda los alimentos de precios
        /// </summary>
        public static void GuardarPrecios()
        {
            // Same order as GuardarAlimentosEstandar: save the prices file, then record its new
            // last write time.
            Configuracion.ServidorPrecios.Guardar(Configuracion.ArchivoPrecios);
            Configuracion.LastUpdatePrecios = GetSizeFilePrecios();            
        }

        /// <summary>
        /// Returns the folder under LocalUserAppDataPath named by path, creating it and any missing
        /// parents first; an empty path gives the base data folder itself.
        /// </summary>
        public static string ValidarDirectorioLocalUser(this string path)
        {
            var dirTemp = DirectorioLocalUser(path);
            if (!Directory.Exists(dirTemp))
                Directory.CreateDirectory(dirTemp);
            return dirTemp;
        }
        /// <summary>
        /// Only builds the path; unlike ValidarDirectorioLocalUser it does not create the
        /// subfolder, although reading LocalUserAppDataPath does create the base folder.
        /// </summary>
        private static string DirectorioLocalUser(string path)
        {
            return Path.Combine(LocalUserAppDataPath, path);
        }

        /// <summary>
        /// Joins a file name onto the shared documents folder from DirectorioCommonDocs; nothing is
        /// created on disk.
        /// </summary>
        public static string ArchivoCommonDocs(string archivo, string path = "")
        {
            return Path.Combine(DirectorioCommonDocs(path), archivo);            
        }

        /// <summary>
        /// The returned folder is the system CommonDocuments folder followed by "\MenusPlus 8" and
        /// then path.
        /// </summary>
        public static string DirectorioCommonDocs(string path)
        {
            var pathTemp = LocalUserAppDataPath;
            pathTemp = pathTemp.Substring(pathTemp.IndexOf("Local") + 5);
            pathTemp = @"\MenusPlus 8";
            // The fixed folder is appended with plain string concatenation because it already
            // starts with a backslash; Path.Combine then appends path.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + pathTemp, path);
        }

        /// <summary>
        /// Builds LocalApplicationData\CompanyName\ProductName\ProductVersion from the
        /// application's assembly attributes and creates it if needed. The folder changes with the
        /// product version, so each version has its own data location. Every read touches the disk.
        /// </summary>
        public static string LocalUserAppDataPath
        {
            get
            {
                string GetDataPath(string basePath)
                {
                    string dataPath = "{0}\\{1}\\{2}\\{3}";
                    string companyName = Application.CompanyName;
                    string productName = Application.ProductName;
                    string version = Application.ProductVersion;
                    string path = string.Format(CultureInfo.CurrentCulture, dataPath, basePath, companyName, productName, version);
                    // The existence check and creation run under InternalSyncObject so concurrent
                    // callers perform them one at a time.
                    lock (InternalSyncObject)
                    {
                        if (!Directory.Exists(path))
                            Directory.CreateDirectory(path);
                    }
                    return path;
                }

                return GetDataPath(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            }
        }

        /// <summary>
        /// Returns Personal\"MenusPlus 8"\path using VersionMenusPlus; nothing is created, which
        /// ValidarDirectorioUserDocs adds.
        /// </summary>
        public static string DirectorioUserDocs(string path)
        {
            return  Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), VersionMenusPlus), path);
        }

        /// <summary>
        /// Same path as DirectorioUserDocs, with the folder created when missing so callers can
        /// write into it immediately.
        /// </summary>
        public static string ValidarDirectorioUserDocs(string path)
        {
            var dirUserDoc = DirectorioUserDocs(path);
            if (!Directory.Exists(dirUserDoc))
                Directory.CreateDirectory(dirUserDoc);
            return dirUserDoc;
        }
  
        /// <summary>
        /// Ensures the shared documents subfolder exists before returning it; CreateDirectory also
        /// creates any missing parents.
        /// </summary>
        public static string ValidarDirectorioCommonDocs(string path)
        {
           
            string dirTemp = DirectorioCommonDocs(path);

            if (!Directory.Exists(dirTemp))
                Directory.CreateDirectory(dirTemp);
            return dirTemp;
        }
        /// <summary>
        /// Extension on the file name: the folder under the local user data path is created first,
        /// so the returned full path can be written at once.
        /// </summary>
        public static string ArchivoLocalUser(this string archivo, string path="")
        {
            return Path.Combine(ValidarDirectorioLocalUser(path), archivo);
        }

        /// <summary>
        /// Maps the per-user data path onto CommonApplicationData. The text after the first "Local"
        /// (the +5 skips those five letters) is kept. A local path ending in
        /// "\AppData\Local\&lt;Company&gt;\&lt;Product&gt;\&lt;Version&gt;" yields
        /// "\&lt;Company&gt;\&lt;Product&gt;\&lt;Version&gt;", which is appended to the common data
        /// folder, followed by path.
        /// </summary>
        public static string DirectorioAppData(string path)
        {
            string ruta = "";
            try
            {
                ruta = LocalUserAppDataPath;
                ruta = ruta.Substring(ruta.IndexOf("Local") + 5);
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ruta, path);
            }
            catch(Exception ex)
            {
                // On failure the path parts are shown in a message box and written to the console,
                // and the exception is rethrown so the caller still sees it.
                MessageBox.Show("Error local path:" + path + " / ruta:" + ruta);
                Console.WriteLine(ex);
                throw;
            }
        }

        /// <summary>
        /// Only combines names; the AppData folder is not created here.
        /// </summary>
        public static string ArchivoAppData(string path,string archivo)
        {
            return Path.Combine(DirectorioAppData(path),archivo);
        }

        /// <summary>
        /// Actualizar los clientes de un servidor
        /// </summary>
        /// <param name="item"></param>
        /// <param name="alimento"></param>
        public static void ActualizarClientesServidor(CIACustomContenedor item, CIAAlimento alimento)
        {
            // Every direct child of item must be a CIAPlanAlimentacion, because the cast throws
            // otherwise. For each plan, the server entry for the food is looked up in that plan's
            // Alimentos and each of its clients is asked to Notificar.
            var nodos = item.Nodos;
            var total = nodos.Count;
            for (int i = 0; i < total; i++)
            {
                ((CIAPlanAlimentacion)nodos[i]).Alimentos.BuscarServidor(alimento).Clientes.ForEach(c => { c.Notificar(); });
            }            
        }

        /// <summary>
        /// Copies slot by slot for the shorter of the two arrays; each destination dictionary is
        /// emptied and refilled, so Add cannot meet duplicate keys. Extra origin slots are ignored
        /// and extra destination slots keep their contents. Destination elements must already
        /// exist.
        /// </summary>
        public static void Copiar(this Dictionary<int, decimal>[] destino, Dictionary<int, decimal>[] origen)
        {
            var total = Math.Min(origen.Length, destino.Length);
            for (int i = 0; i < total; i++)
            {
                destino[i].Clear();
                foreach (var item in origen[i])
                {
                    destino[i].Add(item.Key, item.Value);
                }
            }
        }
        
        /// <summary>
        /// Same slot-wise replace as the decimal overload, for Objetivo maps; the values are
        /// assigned directly rather than through any copy method.
        /// </summary>
        public static void Copiar(this Dictionary<int, Objetivo>[] destino, Dictionary<int, Objetivo>[] origen)
        {
            var total = Math.Min(origen.Length, destino.Length);
            for (int i = 0; i < total; i++)
            {
                destino[i].Clear();
                foreach (var item in origen[i])
                {
                    destino[i].Add(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// Copies group data element by element through DatosGrupo.Copiar for the shorter length;
        /// with 3 origin and 5 destination groups, destinations 3 and 4 are left untouched.
        /// </summary>
        public static void Copiar(this DatosGrupo[] destino, DatosGrupo[] origen)
        {
            var total = Math.Min(origen.Length, destino.Length);
            for (int i = 0; i < total; i++)
            {
                destino[i].Copiar(origen[i]);
            }
        }

        /// <summary>
        /// The plan goes into the given week, or into the project root when semana is null. The
        /// project's meal containers and recommendations are then added, and primero receives the
        /// node the caller should select first.
        /// </summary>
        public static CIAPlanAlimentacion AgregarPlan(Ciclo.Semana semana,string nombreMenu, out CIAItemArbol primero)
        {
            var plan = semana?.AgregarPlanAlimentacion(nombreMenu) ??
                       Configuracion.Proyecto.AgregarPlanAlimentacion(nombreMenu);
            AgregarComidasProyecto(plan, out primero);
            AgregarRecomendacionesMenu(plan);
            return plan;
        }

        /// <summary>
        /// Agrega al nodo de plan alimentación las comides definidas en el proyecto
        /// </summary>
        /// <param name="plan"></param>
        public static void AgregarComidasProyecto(CIAPlanAlimentacion plan, out CIAItemArbol primero)
        {
            // Creates one container per project meal time and one child per component. primero
            // becomes the first component of the first meal, or that meal itself when it has no
            // components, or the plan when the project defines no meals. For meals
            // [DESAYUNO(Fruta, Bebida), ALMUERZO], primero is the Fruta container.
            primero = null;
            foreach (var c in Configuracion.Proyecto.Comidas)
            {
                var cont = plan.Dieta.AgregarContenedor(c.Nombre);
                foreach (var cc in c.Hijos)
                {
                    var ccont = cont.AgregarContenedor(cc.Nombre);
                    if (primero == null)
                    {
                        primero = ccont;
                    }
                }
                if (primero == null)
                {
                    primero = cont;
                }
            }

            if (primero == null)
            {
                primero = plan;
            }
        }

        /// <summary>
        /// Agrega al nodo de plan alimentación las recomendaciones definidas en el proyecto
        /// </summary>
        /// <param name="plan"></param>
        public static void AgregarRecomendacionesMenu(CIAPlanAlimentacion plan)
        {
            // The project's group data is copied into the plan's existing array through the
            // slot-wise Copiar, so the plan keeps its own array rather than sharing the project's.
            plan.Recomendaciones._DatosGrupos.Copiar(Configuracion.Proyecto.DatosGrupos);
            plan.Recomendaciones.SetFactorCalidad(Configuracion.Proyecto.UsarFactorCalidad,
                Configuracion.Proyecto.FactorCalidad);
        }

        /// <summary>
        ///     Serializar un objeto
        /// </summary>
        /// <typeparam name="T">Tipo de objeto a serializar</typeparam>
        /// <param name="serializableObject">referencia del objeto</param>
        /// <param name="fileName">archivo donde se almacena la serialización</param>
        public static void SerializeObject<T>(T serializableObject, string fileName)
        {
            // Writes the object as XML to fileName, overwriting any existing file, using the
            // runtime type rather than T so derived members are included. A null object writes
            // nothing, and any exception is swallowed, so the caller gets no signal that the save
            // failed.
            if (serializableObject == null) return;
            try
            {
                var document = new XmlDocument();
                var serializer = new XmlSerializer(serializableObject.GetType());
                using (MemoryStream stream = new MemoryStream())
                {
                    serializer.Serialize(stream, serializableObject);
                    stream.Position = 0;
                    // The serialized bytes are loaded into an XmlDocument before saving, so the
                    // file is written only when the XML parses back successfully.
                    document.Load(stream);
                    document.Save(fileName);
                    stream.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     Deserializar un objeto
        /// </summary>
        /// <typeparam name="T">Tipo de objeto a serializar</typeparam>
        /// <param name="fileName">archivo donde se almacena la serialización</param>
        /// <returns></returns>
        public static T DeSerializeObject<T>(string fileName)
        {
            // Returns default(T) for an empty name and for any failure while reading or
            // deserializing, so callers must treat default as "nothing loaded".
            if (string.IsNullOrEmpty(fileName))
                return default;
            T objectOut = default(T);

            try
            {
                // XmlResolver is null on both the document and the reader, so DTDs and external
                // entities in the file are not fetched while loading.
                var document = new XmlDocument { XmlResolver = null };
                document.Load(fileName);
                

                using (StringReader read = new StringReader(document.OuterXml))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    using (XmlReader reader = new XmlTextReader(read) { XmlResolver = null })
                    {
                        objectOut = (T)serializer.Deserialize(reader);
                        reader.Close();
                    }

                    read.Close();
                }
            }
            catch (Exception)
            {
            }
            return objectOut;
        }

        /// <summary>
        /// Define la visibilidad de los nutrientes del proyecto actual
        /// </summary>
        /// <param name="nutrientes"></param>
        public static void NutrientesVisibles(LNutrientes nutrientes)
        {
            // Replaces the project's nutrient list with the given one, then sets Visible on every
            // nutrient of the chemical analysis connection according to whether it is now in that
            // list. The list must be rebuilt before the visibility pass, because Contains reads
            // it.
            Configuracion.Proyecto.Nutrientes.Clear();
            foreach (CNutriente n in nutrientes)
            {
                Configuracion.Proyecto.Nutrientes.Add(n);
            }

            foreach (CNutriente n in Configuracion.ConexionAQ.Nutrientes)
                n.Visible = Configuracion.Proyecto.Nutrientes.Contains(n);
        }

        /// <summary>
        /// Asigna las comidas a la lista
        /// </summary>
        /// <param name="destino"></param>
        /// <param name="origen"></param>
        public static void AsignarComidas(this ListaComidas destino, ListaComidas origen)
        {
            // Replaces the destination contents with the origin items; the items themselves are
            // added as they are, not copied.
            destino.Clear();
            destino.AddRange(origen);
        }

        /// <summary>
        /// Asigna las comidas por defecto
        /// </summary>
        /// <param name="Comidas"></param>
        public static void AsignarComidasPorDefecto(this ListaComidas Comidas)
        {           
            // Installs three meal times with no components, so HayComponentes returns false
            // afterwards.
            var defecto = new ListaComidas()
            {
                new Comida(){
                    Nombre = "DESAYUNO"
                },
                new Comida(){
                    Nombre = "ALMUERZO"
                },
                new Comida(){
                    Nombre = "CENA"
                }
            };
            AsignarComidas(Comidas, defecto);
        }

        /// <summary>
        ///     Modificar el nombre de un archivo, concatenando el texto enviado como parámetro
        /// </summary>
        /// <param name="pathFile"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string ModificarNombre(this string pathFile, string text)
        {
            // The extension is lower-cased and the text is joined with " - ". "C:\d\Menu.XLSX"
            // with "copia" becomes "C:\d\Menu - copia.xlsx", and empty text only lower-cases the
            // extension.
            var extension = Path.GetExtension(pathFile).ToLower();
            var nombreBase = Path.GetFileNameWithoutExtension(pathFile);
            if (text == "")
            {
                return Path.Combine(Path.GetDirectoryName(pathFile), nombreBase + extension);
            }
            else
            {
                return Path.Combine(Path.GetDirectoryName(pathFile), nombreBase + " - " + text + extension);
            }
        }

        /// <summary>
        /// Builds a stamp from the last two digits of the year followed by month, day, hour, minute
        /// and second, each padded to two digits by FormatValorNumero (month 3 becomes "03"). The
        /// result is twelve digits long.
        /// </summary>
        public static string GetTimeFile()
        {
            var date = DateTime.Now;
            return FormatValorNumero(date.Year.ToString().Substring(2)) +
                   FormatValorNumero(date.Month) +
                   FormatValorNumero(date.Day) +
                   FormatValorNumero(date.Hour) +
                   FormatValorNumero(date.Minute) +
                   FormatValorNumero(date.Second);
        }

        /// <summary>
        /// Appends "-" plus hour, minute, second and millisecond before the extension.
        /// "report.v2.txt" at 09:05:03 and 7 ms becomes "report.v2-09050307.txt", because only the
        /// last dot starts the extension. Milliseconds are padded only to two digits, so the stamp
        /// length varies. With conExtension false the suffix is appended to the whole name, and an
        /// empty name is returned unchanged.
        /// </summary>
        public static string GenerarNombre(string fileName, bool conExtension=true)
        {
            if (fileName.Length == 0)
            {
                return fileName;
            }
            var extension = "";
            if (conExtension)
            {
                var split = fileName.Split('.');
                var cont = split.Length;
                if (cont > 1)
                {
                    var beforeExtension = "";
                    for (int i = 0; i <= cont - 2; i++)
                    {
                        beforeExtension += (i > 0 ? "." : "") + split[i];
                    }
                    fileName = beforeExtension;
                    extension = "." + split[cont - 1];
                }
                else
                {
                    fileName = split[0];
                }
            }

            var now = DateTime.Now;
            fileName += string.Format("-{0}{1}{2}{3}", FormatValorNumero(now.Hour), FormatValorNumero(now.Minute),
                FormatValorNumero(now.Second), FormatValorNumero(now.Millisecond)) + extension;
            return fileName;
        }

        /// <summary>
        /// Left-pads single-character values with "0" (7 becomes "07") and returns longer text
        /// unchanged (123 stays "123"). A null argument throws inside the try and becomes "".
        /// </summary>
        private static string FormatValorNumero(object d)
        {
            try
            {
                string s = d.ToString();
                if (s.Length == 1)
                {
                    return "0" + s;
                }
                return s;
            }
            catch
            {
                return "";
            }
        }  

        /// <summary>
        /// Climbs through diet containers and returns the first one marked Opcional, starting with
        /// cd itself. Meeting a non-diet ancestor or the top returns null.
        /// </summary>
        public static CIAContenedorDieta GetContenedorOpcional(this object cd)
        {
            if (cd == null)
                return null;
            if (cd is CIAContenedorDieta contenedorDieta)
            {
                if (contenedorDieta.Opcional)
                    return contenedorDieta;
                return GetContenedorOpcional(contenedorDieta.Contenedor);
            }

            return null;
        }

        /// <summary>
        /// The base name depends on the container level and on whether meals have components.
        /// Without components, level 1 gives "Preparación" and level 2 gives "Contenedor". A
        /// non-blank prefijo replaces the base name. The name is then made unique by trying the
        /// base name first and then "base 1", "base 2" and so on.
        /// </summary>
        public static string SiguienteNombreContenedor(this CIACustomContenedor contenedor, string prefijo = "")
        {
            var nombre = "";
            if (Configuracion.Proyecto.Comidas.Count > 0)
            {
                var hayComponentes = HayComponentes();
                switch (contenedor.Nivel)
                {
                    case 0:
                        nombre = "Tiempo de comida";
                        break;
                    case 1:
                        nombre = hayComponentes ? "Componente" : "Preparación";
                        break;
                    case 2:
                        nombre = hayComponentes ? "Preparación" : "Contenedor";
                        break;
                    default:
                        nombre = "Contenedor";
                        break;
                }
            }
            else
            {
                nombre = "Preparación";
            }

            if (!string.IsNullOrWhiteSpace(prefijo))
            {
                nombre = prefijo;
            }
            var cont = 0;
            var conNombre = nombre;
            CIAItemArbol i;
            do
            {
                // The uniqueness search covers the additional node when the container is that
                // node, and otherwise the whole Dieta of the plan. If "Preparación" exists but
                // "Preparación 1" does not, the loop returns "Preparación 1".
                i = contenedor.EsNodoAdicional()
                    ? contenedor.BuscarPorNombre(conNombre, true, false)
                    : contenedor.GetPlanAlimentacion().Dieta.BuscarPorNombre(conNombre, true, false);
                cont++;
                if (i != null)
                {
                    conNombre = $"{nombre} {cont}";
                }
            } while (i != null);
            return conNombre;
        }

        public static string SiguienteNombreAnotacion(CIAItemArbol item)
        {
            // Without a plan the plain "Anotación" is returned. Otherwise numbering always starts
            // at 1 and the first "Anotación n" absent from the plan's Dieta is returned, so an
            // unnumbered name is never produced there.
            var plan = item.GetPlanAlimentacion();
            if (plan == null)
                return "Anotación";
            
            var cont = 0;
            var conNombre = "";
            do
            {
                cont++;
                conNombre = $"Anotación {cont}";
                item = plan.Dieta.BuscarPorNombre(conNombre, true, false);
            } while (item != null);
            return conNombre;
        }

        /// <summary>
        /// Indica si hay componentes en los tiempos de comida
        /// </summary>
        /// <param name="comidas"></param>
        /// <returns></returns>
        public static bool HayComponentes(ListaComidas comidas = null)
        {
            // True when any meal time has at least one component; defaults to the project's meals
            // when no list is given.
            return (comidas ?? Configuracion.Proyecto.Comidas).Any(c => c.Hijos.Any());
        }

        /// <summary>
        /// Busca el siguiente nombre disponible
        /// </summary>
        /// <param name="usarMenus"> TRUE si utiliza los menus del proyecto</param>
        /// <param name="usarSemanas"> TRUE si utiliza los menus de las semanas del proyecto</param>
        /// <param name="usarPersonas"> TRUE si utiliza los menus de los controles de personas del proyecto</param>
        /// <returns></returns>
        public static string SiguienteNombreMenu(bool usarMenus = true, bool usarSemanas = true, bool usarPersonas = false)
        {
            // Counts up from 1 until "TextoNuevoMenu n" is not used by any menu collected by
            // TotalMenus with the same flags. The comparison is exact and case-sensitive, so "menú
            // 1" does not block "Menú 1".
            var cont = 0;
            var nombre = "";
            CIAItemArbol i;
            var menus = TotalMenus(usarMenus, usarSemanas, usarPersonas);
            do
            {
                cont++;
                nombre = $"{Configuracion.TextoNuevoMenu} {cont}";
                i = menus.FirstOrDefault(m => m.Nombre == nombre);
            } while (i != null);
            return nombre;
        }

        public static List<CIAPlanAlimentacion> TotalMenus(bool usarMenus = true, bool usarSemanas = true, bool usarPersonas = false)
        {
            // With no project or no Planes node an empty list is returned instead of null, so
            // callers can always iterate the result.
            List<CIAPlanAlimentacion> lst = new List<CIAPlanAlimentacion>();
            if (Configuracion.Proyecto == null)
                return lst;
            if (Configuracion.Proyecto.Planes == null)
                return lst;
            return TotalMenus(Configuracion.Proyecto.Planes.Nodos, usarMenus, usarSemanas, usarPersonas);
        }

        /// <summary>
        /// Gathers plans from the top-level nodes in tree order: all children of a week when
        /// usarSemanas, plans directly under the root when usarMenus, and the EvaluacionIngesta and
        /// Planeacion plans of every control of each person when usarPersonas. With usarSemanas
        /// false a week's plans are skipped entirely.
        /// </summary>
        public static List<CIAPlanAlimentacion> TotalMenus(this LItemArbol nodos, bool usarMenus = true, bool usarSemanas = true, bool usarPersonas = false)
        {
            List<CIAPlanAlimentacion> lst = new List<CIAPlanAlimentacion>();
            if (nodos == null)
                return lst;
            foreach (CIAItemArbol iaParent in nodos)
            {
                Ciclo.Semana semana;
                if ((semana = iaParent as Ciclo.Semana) != null && usarSemanas)
                {
                    // The foreach casts every child of a week to CIAPlanAlimentacion, so a
                    // non-plan child throws InvalidCastException.
                    foreach (CIAPlanAlimentacion nodo in semana.Nodos)
                    {
                        lst.Add(nodo);
                    }
                    continue;
                }
                if (usarMenus)
                {
                    CIAPlanAlimentacion plan = iaParent as CIAPlanAlimentacion;
                    if (plan != null)
                    {
                        lst.Add(plan);
                        continue;
                    }
                }
                Persona persona;
                if ((persona = iaParent as Persona) != null && usarPersonas)
                {
                    foreach (ControlPersona control in persona.Nodos.OfType<ControlPersona>())
                    {
                        foreach (CIAPlanAlimentacion ia in control.EvaluacionIngesta.Nodos)
                        {
                            lst.Add(ia);
                        }
                        foreach (CIAPlanAlimentacion ia in control.Planeacion.Nodos)
                        {
                            lst.Add(ia);
                        }
                    }
                }
            }
            return lst;
        }

        /// <summary>
        /// Same collection as the person branch of TotalMenus, limited to one person; intake
        /// evaluations come before planning plans for each control, and a null person gives an
        /// empty list.
        /// </summary>
        public static List<CIAPlanAlimentacion> TotalMenus(Persona persona)
        {
            List<CIAPlanAlimentacion> lst = new List<CIAPlanAlimentacion>();
            if (persona == null)
                return lst;
            foreach (ControlPersona iaChild in persona.Nodos.OfType<ControlPersona>())
            {
                foreach (CIAPlanAlimentacion ia in iaChild.EvaluacionIngesta.Nodos)
                {
                    lst.Add(ia);
                }
                foreach (CIAPlanAlimentacion ia in iaChild.Planeacion.Nodos)
                {
                    lst.Add(ia);
                }
            }

            return lst;
        }

        public static List<CIAFuenteCQ> TotalAlimentos()
        {
            // Gathers the distinct food sources used by every menu, including those of persons;
            // List.Contains decides what counts as already present.
            List<CIAFuenteCQ> lst = new List<CIAFuenteCQ>();
            foreach (var plan in TotalMenus(true, true, true))
            {
                foreach (CIACustomServidor servidor in plan.Alimentos.Nodos)
                {
                    var f = servidor.Fuente;
                    if (!lst.Contains(f))
                    {
                        lst.Add(f);
                    }
                }
            }
            return lst;
        }

        public static List<CIACustomServidor> TotalServidoresAlimentos()
        {
            // Unlike TotalAlimentos no duplicates are removed, so a food served in several menus
            // appears once per menu.
            List<CIACustomServidor> lst = new List<CIACustomServidor>();
            foreach (var plan in TotalMenus(true, true, true))
            {
                foreach (CIACustomServidor servidor in plan.Alimentos.Nodos)
                {
                    lst.Add(servidor);
                }
            }
            return lst;
        }

        /// <summary>
        /// Returns null, not an empty sequence, when no project is loaded; the result is evaluated
        /// lazily over the current top-level nodes.
        /// </summary>
        public static IEnumerable<Persona> Personas()
        {
            if (Configuracion.Proyecto == null)
                return null;
            return Configuracion.Proyecto.Planes.Nodos.OfType<Persona>();
        }

        /// <summary>
        /// Same as Personas, for the top-level weeks; callers must check for null before
        /// enumerating.
        /// </summary>
        public static IEnumerable<Ciclo.Semana> Semanas()
        {
            if (Configuracion.Proyecto == null)
                return null;
            return Configuracion.Proyecto.Planes.Nodos.OfType<Ciclo.Semana>();
        }

        /// <summary>
        /// Lista de menus de un objeto
        /// </summary>
        /// <param name="itemArbol"></param>
        /// <returns></returns>
        public static List<CIAPlanAlimentacion> MenusPorItem(CIAItemArbol itemArbol)
        {
            // Climbs from the item to the nearest week or ControlPersona and returns that scope's
            // plans. Reaching CIAMenus or passing the top (null) falls back to all project menus
            // with the default flags, which cover menus and weeks but not persons.
            if (!(itemArbol is CIAMenus) && itemArbol != null)
            {
                if (itemArbol is Ciclo.Semana semana)
                {
                    List<CIAPlanAlimentacion> lstPlanes = new List<CIAPlanAlimentacion>();
                    foreach (CIAPlanAlimentacion p in semana.Nodos)
                    {
                        lstPlanes.Add(p);
                    }
                    return lstPlanes;
                }

                if (itemArbol is ControlPersona control)
                {
                    List<CIAPlanAlimentacion> lstPlanes = new List<CIAPlanAlimentacion>();
                    foreach (CIAPlanAlimentacion ev in control.EvaluacionIngesta.Nodos)
                    {
                        lstPlanes.Add(ev);
                    }
                    foreach (CIAPlanAlimentacion plan in control.Planeacion.Nodos)
                    {
                        lstPlanes.Add(plan);
                    }
                    return lstPlanes;
                }
                return MenusPorItem(itemArbol.Contenedor);
            }
            return TotalMenus();
        }

        /// <summary>
        /// Busca el siguiente nombre de semana disponible
        /// </summary>
        /// <returns></returns>
        public static string SiguienteNombreSemana()
        {
            // Counts up from 1 until "TextoNuevaSemana n" is not the exact name of any top-level
            // week; weeks nested elsewhere are not checked.
            var cont = 0;
            var nombre = "";
            CIAItemArbol i;
            do
            {
                cont++;
                nombre = $"{Configuracion.TextoNuevaSemana} {cont}";
                i = Configuracion.Proyecto.Planes.Nodos.OfType<Ciclo.Semana>().FirstOrDefault(m => m.Nombre == nombre);
            } while (i != null);
            return nombre;
        }

        /// <summary>
        /// A preparation sits one level below NivelPreparacion: with NivelPreparacion 2 only diet
        /// containers at level 3 match, and any other node type gives false.
        /// </summary>
        public static bool EsNivelPreparacion(this CIAItemArbol itemArbol)
        {
            if (itemArbol == null)
                return false;
            if (!(itemArbol is CIAContenedorDieta))
                return false;
            var nivel = Configuracion.Proyecto.NivelPreparacion;
            return itemArbol.Nivel == nivel + 1;
        }

        /// <summary>
        /// Matches diet containers deeper than the preparation level: with NivelPreparacion 2,
        /// levels 4 and beyond.
        /// </summary>
        public static bool EsNivelContenedores(this CIAItemArbol itemArbol)
        {
            if (itemArbol == null)
                return false;
            if (!(itemArbol is CIAContenedorDieta))
                return false;
            var nivel = Configuracion.Proyecto.NivelPreparacion;
            return itemArbol.Nivel > nivel + 1;
        }

        /// <summary>
        /// Combines EsNivelPreparacion and EsNivelContenedores: with NivelPreparacion 2, any diet
        /// container at level 3 or deeper.
        /// </summary>
        public static bool IncluyeNivelPreparacion(this CIAItemArbol itemArbol)
        {
            if (itemArbol == null)
                return false;
            if (!(itemArbol is CIAContenedorDieta))
                return false;
            var nivel = Configuracion.Proyecto.NivelPreparacion;
            return itemArbol.Nivel >= nivel+1;
        }

        /// <summary>
        /// Binary-serializes the object and returns it as Base64 text; any failure, such as a
        /// non-serializable member, returns null.
        /// </summary>
        public static string SerializeObjectToString<T>(T objectToSerialize)
        {
            var bf = new BinaryFormatter();
            var ms = new MemoryStream();
            try
            {
                
                bf.Serialize(ms, objectToSerialize);
                ms.Position = 0;
                return ToBase64String(ms.ToArray());
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                ms.Close();
            }
        }

        /// <summary>
        /// Reverses SerializeObjectToString. Null text, invalid Base64, an unreadable stream or a
        /// failed cast all return default(T).
        /// </summary>
        public static T DeSerializeStringToObject<T>(string objectToDeserialize)
        {
            MemoryStream ms = null;
            try
            {
                var bf = new BinaryFormatter();
                ms = new MemoryStream(FromBase64String(objectToDeserialize));
                return (T)bf.Deserialize(ms);
            }
            catch
            {
                return default;
            }
            finally
            {
                ms?.Close();
            }
        }


        /// <summary>
        /// Indica si esta cargado la información de antropometria
        /// </summary>
        /// <param name="itemArbol"></param>
        /// <returns></returns>
        public static bool HayAntropometria(this CIAItemArbol itemArbol)
        {
            // True when a ControlPersona can be reached from the item through BuscarControl.
            return BuscarControl(itemArbol) != null;
        }

        /// <summary>
        /// Busca el control de antropometria
        /// </summary>
        /// <param name="itemArbol"></param>
        /// <returns></returns>
        public static ControlPersona BuscarControl(this CIAItemArbol itemArbol)
        {
            // Resolves the control in order: the node itself, the control of an EtapaControl, or
            // the ControlPersona of the plan the node belongs to.
            if (itemArbol is ControlPersona p)
                return p;
            if (itemArbol is EtapaControl e)
                return e.ControlPersona;

            return itemArbol.GetPlanAlimentacion()?.ControlPersona;
        }

        public static Ciclo.Semana BuscarSemana(CIAItemArbol itemArbol)
        {
            // Returns the item when it is a week, otherwise the week that directly holds the
            // item's plan, or null when the plan sits elsewhere.
            if (itemArbol is Ciclo.Semana s)
                return s;
            return itemArbol.GetPlanAlimentacion()?.Contenedor as Ciclo.Semana;
        }

        public static bool HaySemana(CIAItemArbol itemArbol)
        {
            return BuscarSemana(itemArbol) != null;
        }

        /// <summary>
        /// Copiar/pegar los planes de alimentación enviados como parámetro en el proyecto enviado como parámetro
        /// </summary>
        /// <param name="proyecto">Proyecto que contendrá los planes de alimentación</param>
        /// <param name="lstMenus">Lista de planes de alimentación que se agregaran al proyecto</param>
        public static void SetMenusProyecto(CProyectoMenus proyecto, List<CIAPlanAlimentacion> lstMenus)
        {
            // Empties the target project's plans before copying, so the target ends up holding
            // only the given menus.
            proyecto.Planes.BorrarTodos();
            var plan = proyecto.Planes;
            // ToList takes a snapshot, so the loop is unaffected if the menus belong to a
            // collection that the pasting changes.
            foreach (var item in lstMenus.Cast<CIAItemArbol>().ToList())
            {
                CopiarPegar(item, plan);
                if (plan.Nodos.Count > 0)
                {
                    // The last node under Planes is the one just pasted at the end, and its Tag
                    // stores the source RutaGui so callers can map copies back to their originals.
                    plan.Nodos[plan.Nodos.Count - 1].Tag = item.RutaGui;
                }
            }
            // Group data listeners are notified once after all menus are in place rather than once
            // per paste.
            proyecto.NotificarCambioGrupos();
        }
        /// <summary>
        /// Writes group recommendations into datos under keys prefixed by elemento. First the flat
        /// "Recomendacion" key receives the minimum of each nutrient from group 0, formatted with
        /// the invariant culture, so the array must hold at least one group. Then, for every group
        /// index g below both the project's group count and the array length, non-empty sections
        /// are written under keys such as "XRecomendacionMax1" for elemento "X" and g 1.
        /// </summary>
        public static void Guardar(this DatosGrupo[] datosGrupo, CAttribParser datos, string elemento = "")
        {
            var lstStr = new TStringList();
            for (int i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
            {
                lstStr.Add(ToString(datosGrupo[0].GetObjetivo(i).Minimo));
            }

            datos[elemento + "Recomendacion"] = lstStr.Count > 0 ? lstStr.CommaText : "";

            CAttribParser cadParser = new CAttribParser();
            CAttribParser cadParserMax = new CAttribParser();
            CAttribParser cadParserInter = new CAttribParser();

            var gProyecto = Configuracion.Proyecto.GruposCount;
            var gMenu = datosGrupo.Length;
            // Keys for sections that come out empty are not written, so an earlier value under
            // that key stays in datos.
            for (int g = 0; g < gProyecto && g < gMenu; g++)
            {
                // The three parsers are reused across groups and cleared first, so entries from
                // group g-1 never leak into group g.
                cadParser.Clear();
                cadParserMax.Clear();
                cadParserInter.Clear();
                datosGrupo[g].GuardarObjetivos(cadParser, cadParserMax, cadParserInter);
                if (cadParser.Count > 0)
                {
                    datos[$"{elemento}Recomendacion{g}"] = cadParser.CommaText;
                }

                if (cadParserMax.Count > 0)
                {
                    datos[$"{elemento}RecomendacionMax{g}"] = cadParserMax.CommaText;
                }
                if (cadParserInter.Count > 0)
                {
                    datos[$"{elemento}RecomendacionInter{g}"] = cadParserInter.CommaText;
                }
                // The minimum parser is cleared again and reused for the anthropometric data
                // before the Amdr pair reuses both parsers.
                cadParser.Clear();
                datosGrupo[g].ConsultaRIEN.Guardar(cadParser);
                if (cadParser.Count > 0)
                {
                    datos[$"{elemento}Antro{g}"] = cadParser.CommaText;
                }

                cadParser.Clear();
                cadParserMax.Clear();
                datosGrupo[g].GuardarAmdr(cadParser, cadParserMax);
                if (cadParser.Count > 0)
                {
                    datos[$"{elemento}Amdr{g}"] = cadParser.CommaText;
                }
                if (cadParserMax.Count > 0)
                {
                    datos[$"{elemento}AmdrMax{g}"] = cadParserMax.CommaText;
                }

            }
        }
        

        /// <summary>
        /// Reads the layout written by Guardar back into the groups, for indices below both the
        /// project group count and the array length. Minimum, maximum and interpretation sections
        /// load only when their key exists. The interpretation pass reuses the cadMax parser after
        /// clearing it.
        /// </summary>
        public static void Cargar(this DatosGrupo[] datosGrupo, CAttribParser datos, string elemento = "")
        {
            CAttribParser cad = new CAttribParser();
            CAttribParser cadMax = new CAttribParser();

            bool tieneRecomendaciones = false;
            var gProyecto = Configuracion.Proyecto.GruposCount;
            var gMenu = datosGrupo.Length;
            for (int g = 0; g < gProyecto && g < gMenu; g++)
            {
                var valor = $"{elemento}Recomendacion{g}";
                if (datos.IndexOfName(valor) != -1)
                {
                    // Only the per-group minimum keys set this flag; maximum or interpretation
                    // keys alone do not.
                    tieneRecomendaciones = true;
                    cad.Clear();
                    StrUtil.AsignarCommaText(cad, datos[valor]);
                    datosGrupo[g].CargarRecomendacionesMin(cad);
                }
            }
            for (int g = 0; g < gProyecto && g < gMenu; g++)
            {
                var valor = $"{elemento}RecomendacionMax{g}";
                if (datos.IndexOfName(valor) != -1)
                {
                    cadMax.Clear();
                    StrUtil.AsignarCommaText(cadMax, datos[valor]);
                    datosGrupo[g].CargarRecomendacionesMax(cadMax);
                }
            }
            for (int g = 0; g < gProyecto && g < gMenu; g++)
            {
                var valor = $"{elemento}RecomendacionInter{g}";
                if (datos.IndexOfName(valor) != -1)
                {
                    cadMax.Clear();
                    StrUtil.AsignarCommaText(cadMax, datos[valor]);
                    datosGrupo[g].CargarInterpretaciones(cadMax);
                }
            }

            // When no per-group minimum key exists, the flat "Recomendacion" list is loaded into
            // group 0 through CargarRecomendacionesAnt, so data holding only the single list is
            // still read.
            if (!tieneRecomendaciones)
            {
                CAttribParser cadAnt = new CAttribParser();
                StrUtil.AsignarCommaText(cadAnt, datos[elemento + "Recomendacion"]);
                datosGrupo[0].CargarRecomendacionesAnt(cadAnt);
            }

            // Unlike the other sections, Amdr is loaded for every group without checking that the
            // keys exist, and both lists are passed together.
            for (int g = 0; g < gProyecto && g < gMenu; g++)
            {
                cad.Clear();
                StrUtil.AsignarCommaText(cad, datos[$"{elemento}Amdr{g}"]);
                cadMax.Clear();
                StrUtil.AsignarCommaText(cadMax, datos[$"{elemento}AmdrMax{g}"]);
                datosGrupo[g].CargarAmdr(cad, cadMax);
            }

            for (int g = 0; g < gProyecto && g < gMenu; g++)
            {
                var valor = $"{elemento}Antro{g}";
                if (datos.IndexOfName(valor) != -1)
                {
                    cad.Clear();
                    StrUtil.AsignarCommaText(cad, datos[valor]);
                    datosGrupo[g].ConsultaRIEN.Cargar(cad);
                }
            }
        }

        /// <summary>
        /// Formats with the invariant culture so the decimal separator is always a period: 12.5
        /// becomes "12.5" on any system. Null becomes "".
        /// </summary>
        public static string ToString(decimal? valor)
        {
            if (valor.HasValue)
                return Convert.ToString(valor,CultureInfo.InvariantCulture);
            return string.Empty;
        }

        /// <summary>
        /// Copies every key of the collection into a new parser; a key with several values carries
        /// them as one comma-joined string from the NameValueCollection indexer.
        /// </summary>
        public static CAttribParser ToParser(this System.Collections.Specialized.NameValueCollection info)
        {
            CAttribParser cad = new CAttribParser();
            foreach (string s in info)
            {
                cad[s] = info[s];
            }

            return cad;
        }


        public static CIACustomCliente CrearAlimentoDummy(CIAItemArbol itemArbol, out CIAContenedorDieta contenedor, int tabla, string codigo,decimal peso,bool esNeto)
        {
            // Target container: the item when it is a diet container, otherwise its parent when
            // that is one, otherwise the plan's Dieta. The client is created in the plan's food
            // list before it is attached to the container and synchronized.
            CIAPlanAlimentacion plan = itemArbol.GetPlanAlimentacion();
            contenedor = (itemArbol as CIAContenedorDieta) ?? itemArbol.Contenedor as CIAContenedorDieta ?? plan.Dieta;
            if (contenedor == null)
                return null;
            var ciaCliente = plan.Alimentos.AgregarCliente(tabla, codigo, peso,esNeto);
            contenedor.Asociar(ciaCliente);
            ciaCliente.SincronizarItem();
            return ciaCliente;
        }

        public static CIACustomCliente CrearAlimentoPorDefecto(CIAItemArbol itemArbol, out CIAContenedorDieta contenedor)
        {
            // Uses fixed table, code, weight and net-weight arguments; the rest follows the same
            // steps as CrearAlimentoDummy.
            var tabla = 9;
            var codigo = "374";
            var peso = 10.0M;
            var esNeto = true;
            var plan = itemArbol.GetPlanAlimentacion();
            contenedor = (itemArbol as CIAContenedorDieta) ?? itemArbol.Contenedor as CIAContenedorDieta ?? plan.Dieta;
            if (contenedor == null)
                return null;
            var ciaCliente = plan.Alimentos.AgregarCliente(tabla, codigo, peso,esNeto);
            contenedor.Asociar(ciaCliente);
            ciaCliente.SincronizarItem();
            return ciaCliente;
        }

        public static bool EsTiempoComida(this CIAContenedorDieta nodo, bool similares = true)
        {
            // Only level-1 containers can be meal times. similares is passed through to Comparar;
            // ErrorUbicacion calls both forms and reports a mismatch when only the default form
            // matches.
            if (nodo.Nivel != 1)
                return false;

            return Configuracion.Proyecto.Comidas.Any(tc => tc.Nombre.Comparar(nodo.Nombre, similares));
        }

        public static bool EsComponente(this CIAContenedorDieta nodo, bool similares = true)
        {
            // A level-2 node is a component when the first meal matching its parent's name has a
            // component matching its own name; later meals with a similar name are not checked.
            if (nodo.Nivel != 2)
                return false;

            foreach (var tc in Configuracion.Proyecto.Comidas)
            {
                if (tc.Nombre.Comparar(nodo.Contenedor?.Nombre, similares))
                {
                    return tc.Hijos.Any(componente => componente.Nombre.Comparar(nodo.Nombre, similares));
                }
            }

            return false;
        }

        public static Comida BuscarComida(this CIAContenedorDieta nodo, bool similares = true)
        {
            // Returns the project meal whose name matches a level-1 node, and null for null input
            // or any other level.
            if (nodo == null)
                return null;
            if (nodo.Nivel != 1)
                return null;

            return Configuracion.Proyecto.Comidas.FirstOrDefault(tc => tc.Nombre.Comparar(nodo.Nombre, similares));
        }

        public static Componente BuscarComponente(this CIAContenedorDieta nodo, bool similares = true)
        {
            // Finds the meal matching the parent's name and returns the matching child only when
            // it is a Componente; otherwise null.
            if (nodo == null)
                return null;
            if (nodo.Nivel != 2)
                return null;

            foreach (var tc in Configuracion.Proyecto.Comidas)
            {
                if (tc.Nombre.Comparar(nodo.Contenedor.Nombre, similares))
                {
                    return tc.Hijos.FirstOrDefault(componente => componente.Nombre.Comparar(nodo.Nombre, similares)) as
                        Componente;
                }
            }

            return null;
        }

        public static CIAContenedorDieta ContenedorPreparacion(this CIACustomContenedor itemArbol)
        {
            // Chooses the container where a preparation should go, starting from the item or its
            // parent, or from the plan's Dieta when the item is the plan. A plan in a project
            // without meal times returns its Dieta directly. A component is returned as it is, and
            // anything else descends along first children to NivelPreparacion, giving null when
            // that chain breaks.
            CIAPlanAlimentacion itemMenu = itemArbol.GetPlanAlimentacion();
            CIAContenedorDieta contenedor = (itemArbol as CIAContenedorDieta) ?? itemArbol.Contenedor as CIAContenedorDieta ?? itemMenu.Dieta;
            if (itemArbol == itemMenu)
            {
                contenedor = itemMenu.Dieta;
                if (!Configuracion.Proyecto.Comidas.Any())
                {
                    return contenedor;
                }
            }

            if (contenedor.EsComponente())
            {
                return contenedor;
            }
            contenedor = contenedor.BuscarPrimeraPreparacion(Configuracion.Proyecto.NivelPreparacion);
            return contenedor;
        }

        public static CIAContenedorDieta ContenedorAlimento(this CIACustomContenedor itemArbol)
        {
            // Chooses the container a new food goes into, starting like ContenedorPreparacion.
            // This may add an ingredients container to the tree through BuscarContenedorAlimento,
            // so calling it can change the document.
            CIAPlanAlimentacion itemMenu = itemArbol.GetPlanAlimentacion();
            CIAContenedorDieta contenedor = (itemArbol as CIAContenedorDieta) ?? itemArbol.Contenedor as CIAContenedorDieta ?? itemMenu?.Dieta;
            if (itemMenu == itemArbol)
            {
                contenedor = itemMenu.Dieta;
            }

            if (contenedor == null)
                return null;

            //Caso 1: no tenemos tiempos de comida definidos
            if (!Configuracion.Proyecto.Comidas.Any())
            {
                //Si esta por encima del menú lo pasamos al nodo raiz del menú
                if (contenedor.Nivel > 0)
                    return contenedor;
                return BuscarContenedorAlimento(contenedor);
            }

            //Buscamos el tiempo de comida y asignamos desde aquí
            if (contenedor.Nivel < Configuracion.Proyecto.NivelPreparacion)
                if (BuscarContenedorTiempoComida(ref contenedor))
                    return null;

            if (contenedor.Nivel == Configuracion.Proyecto.NivelPreparacion)
                return BuscarContenedorAlimento(contenedor);

            // Containers below the preparation level, and meals without components that stay at
            // level 1, receive the food directly.
            return contenedor;
        }

        private static CIAContenedorDieta BuscarContenedorAlimento(CIAContenedorDieta contenedor)
        {
            // Reuses the child named by Configuracion.ContenedorIngredientes or creates it, so
            // repeated calls do not add duplicate ingredients containers.
            contenedor = (CIAContenedorDieta) (contenedor.BuscarPorNombre(Configuracion.ContenedorIngredientes, true, false) ??
                                               contenedor.AgregarContenedor(Configuracion.ContenedorIngredientes));
            return contenedor;
        }

        private static bool BuscarContenedorTiempoComida(ref CIAContenedorDieta contenedor)
        {
            // The contenedor argument is replaced in place: the root moves to its first child, and
            // a meal moves on to its first child when that is a component. The return value is
            // true only when the reached node is not a meal time.
            if (contenedor.Nivel == 0)
            {
                contenedor = contenedor.Nodos.FirstOrDefault() as CIAContenedorDieta;
            }
            if (contenedor.EsTiempoComida())
            {
                var cont = contenedor.Nodos.FirstOrDefault() as CIAContenedorDieta;
                if (cont != null && cont.EsComponente())
                    contenedor = cont;
            }
            else
                return true;
            return false;
        }

        public static CIAContenedorDieta BuscarContenedorPreparacion(this CIACustomContenedor itemArbol)
        {
            // Climbs one parent per pass until the container's level equals NivelPreparacion; a
            // start above that level, or a missing start container, returns null.
            var contenedor = (itemArbol as CIAContenedorDieta) ?? itemArbol.Contenedor as CIAContenedorDieta;
            do
            {
                if (contenedor == null)
                {
                    return null;
                }
                if (contenedor.Nivel < Configuracion.Proyecto.NivelPreparacion)
                {
                    return null;
                }
                if (contenedor.Nivel != Configuracion.Proyecto.NivelPreparacion)
                {
                    contenedor = contenedor.Contenedor as CIAContenedorDieta;
                }

            } while (contenedor.Nivel > Configuracion.Proyecto.NivelPreparacion);
            return contenedor;
        }

        /// <summary>
        /// Devuelve el primer contenedor si no tiene, se suma al siguiente si no
        /// Lista de alimentos para la preparación
        /// </summary>
        /// <param name="contenedor"></param>
        /// <returns></returns>
        public static CIAContenedorDieta BuscarPrimeraPreparacion(this CIAContenedorDieta contenedor)
        {
            return contenedor.BuscarPrimeraPreparacion(Configuracion.Proyecto.NivelPreparacion);
        }

        /// <summary>
        /// Descends through first children only. With nivelPreparacion 2 and a level-0 start, it
        /// goes to level 1 and then returns the level-2 child. A first child that is not a diet
        /// container returns null, and so does a start already below the target level.
        /// </summary>
        public static CIAContenedorDieta BuscarPrimeraPreparacion(this CIAContenedorDieta contenedor, int nivelPreparacion)
        {
            do
            {
                if (contenedor.Nivel == nivelPreparacion)
                {
                    return contenedor;
                }

                if (!(contenedor.Nodos.FirstOrDefault() is CIAContenedorDieta cont))
                {
                    return null;
                }

                contenedor = cont;
                if (contenedor.Nivel == nivelPreparacion)
                {
                    return contenedor;
                }
            } while (contenedor.Nivel < nivelPreparacion);

            return null;
        }

        public static CIAContenedorDieta BuscarComponente(this CIAPlanAlimentacion menu, string nombre, string tiempoComida = "")
        {
           // Without a meal name the first child of Dieta is used. The component is then looked up
           // by name inside that meal, and null is returned when either lookup misses.
           var componente = (tiempoComida == "" ? menu.Dieta.Nodos.FirstOrDefault() : menu.Dieta.BuscarPorNombre(tiempoComida, true, false)) as CIAContenedorDieta;
           if (componente == null)
               return null;
           return componente.BuscarPorNombre(nombre, true, false) as CIAContenedorDieta;
        }

        public static string Problemas(this CIAItemArbol nodo)
        {
            // Returns only the first problem found, checked in this order: food table, duplicate
            // name, location, pattern menu. Null means no problem was found.
            return ErrorFuente(nodo) ?? ErrorRepetido(nodo) ?? ErrorUbicacion(nodo) ?? ErrorMinutaPatron(nodo);
        }

        private static string ErrorMinutaPatron(CIAItemArbol nodo)
        {
            // A pattern menu is reported when the project's meal times define no components;
            // non-plan nodes never get this error.
            if (!(nodo is CIAPlanAlimentacion menu))
                return null;
            if (menu.EsMinutaPatron && !Configuracion.Proyecto.HayComponentes)
            {
                return $"Error de minuta patrón, falta definir los componentes de los tiempos de comida";
            }

            return null;
        }

        /// <summary>
        /// Only client nodes are checked. Own foods need MisAlimentos among the project's Fuentes2.
        /// Other foods convert their IdFuenteBD to TablaFuente and must find that table in
        /// Fuentes2. The message names the missing table through GetDescription.
        /// </summary>
        public static string ErrorFuente(CIAItemArbol nodo)
        {
            var texto = (string) null;
            if (nodo == null)
                return null;
            if (!(nodo is CIACustomCliente cliente))
                return null;
            var fuentes = Configuracion.Proyecto.Fuentes2;
            if (nodo is CIAAlimentoCliente)
            {
                if (!fuentes.Contains(TablaFuente.MisAlimentos))
                {
                    return $"Error de tabla de alimentos, el alimento utiliza la tabla '{TablaFuente.MisAlimentos.GetDescription()}'";
                }
                return null;
            }

            if (cliente.FuenteCQ is CIACustomAlimento alimento)
            {
                var tabla = (TablaFuente) alimento.IdFuenteBD;
                if (!fuentes.Contains(tabla))
                {
                    return $"Error de tabla de alimentos, el alimento utiliza la tabla '{tabla.GetDescription()}'";
                }

            }
            return texto;
        }

        public static string ErrorRepetido(CIAItemArbol nodo)
        {
            var texto = (string) null;
            // A node with no parent has no siblings and is never reported.
            var contenedor = nodo?.Contenedor;
            if (contenedor == null)
                return null;
            // Compares the name against every sibling other than the node itself using the default
            // Comparar, so similar names also count as duplicates, not just identical ones.
            var existeRepetido = contenedor.Nodos.Any(n =>
                n != nodo && n.Nombre.Comparar(nodo.Nombre));
            if (existeRepetido)
            {
                return $"Error por duplicado,  ya tiene elementos con nombres similares en esta ubicación";
            }

            return texto;
        }

        /// <summary>
        /// Placement checks run only when the node is inside a plan and the project defines meal
        /// times, and containers in a pattern menu are skipped. Meal and component names that match
        /// only loosely are reported. Any other container must sit exactly at the preparation
        /// level.
        /// </summary>
        private static string ErrorUbicacion(CIAItemArbol nodo)
        {
            string texto = null;
            switch (nodo)
            {
                case CIAContenedorDieta contenedor:
                {
                    var plan = contenedor.GetPlanAlimentacion();
                    if (plan == null || !Configuracion.Proyecto.Comidas.Any())
                        break;
                    if (plan.EsMinutaPatron)
                        break;
                    if (contenedor.EsTiempoComida())
                    {
                        if (!contenedor.EsTiempoComida(false))
                        {
                            texto =
                                "Error de tiempo de comida, el nombre del tiempo de comida no es igual al definido en el proyecto. Verifique que no tiene espacios adicionales";
                        }

                    }
                    else if (contenedor.EsComponente())
                    {
                        if (!contenedor.EsComponente(false))
                        {
                            texto =
                                "Error de componente,  El nombre del componente no es igual al definido en el proyecto. Verifique que no tiene espacios adicionales";
                        }
                    }
                    else if (!contenedor.EsNivelPreparacion())
                    {
                        texto = "Error de  ubicación, posible error en la ubicación de la preparación";
                    }
                    break;
                }
                case CIACustomCliente ia:
                {
                    var plan = nodo.GetPlanAlimentacion();
                    // A food is misplaced when its parent is the plan's Dieta, a meal time or a
                    // component; each message names the kind of node that parent's position is
                    // reserved for.
                    if (nodo.Contenedor is CIAContenedorDieta padre &&
                        plan != null &&
                        Configuracion.Proyecto.Comidas.Any())
                    {
                        if (padre == plan.Dieta)
                        {
                            texto =
                                "Error de  ubicación, el alimento esta en la ubicación de un tiempo de comida";
                        }
                        else if (padre.EsTiempoComida())
                        {
                            texto =
                                "Error de  ubicación, el alimento esta en la ubicación de un componente";
                        }
                        else if (padre.EsComponente())
                        {
                            texto =
                                "Error de  ubicación, el alimento esta en la ubicación de una preparación";
                        }
                    }
                    break;
                }
            }

            return texto;
        }

        /// <summary>
        /// Finds the node whose recommendations apply, checking in order: the node, its parent, its
        /// plan, its control's Planeacion, and finally its root if that root holds recommendations.
        /// Otherwise it returns null, which DatosGrupos turns into the project's data.
        /// </summary>
        public static CIAItemArbol BuscarAdecuacion(this CIAItemArbol elemento)
        {
            if (elemento == null)
                return null;
            if (elemento is IAdecuacion)
                return elemento;
            if (elemento.Contenedor is IAdecuacion)
                return elemento.Contenedor;
            var plan = elemento.GetPlanAlimentacion();
            if (plan != null)
                return plan;
            var ciaControlPersona = BuscarControl(elemento);
            if (ciaControlPersona != null)
                return ciaControlPersona.Planeacion;
            var ciaItemArbol = BuscarElementoRaiz(elemento);
            return ciaItemArbol is IAdecuacion ? ciaItemArbol : null;
        }

        /// <summary>
        /// Forwards to CopiarPegarUtil, turning the list into the text form that PegarDesdeCadena
        /// reads back.
        /// </summary>
        public static string CopiarEnCadena(this List<CIAItemArbol> list)
        {
            return CopiarPegarUtil.CopiarEnCadena(list);
        }

        public static void CopiarElementoPortapapeles(List<CIAItemArbol> lItemArbol)
        {
            CopiarPegarUtil.CopiarElementoPortapapeles(lItemArbol);
        }

        /// <summary>
        /// indice -1 is forwarded unchanged; CopiarPegar uses the same value when pasting at the
        /// end.
        /// </summary>
        public static LItemArbol PegarDesdeCadena(this CIAItemArbol itemPadre, string cadenaElemento, int indice = -1)
        {
            return CopiarPegarUtil.PegarDesdeCadena(itemPadre, cadenaElemento, indice);
        }

        public static void CargarDesdeCadena(this CIAItemArbol item, string cadenaElemento)
        {
           CopiarPegarUtil.CargarDesdeCadena(item, cadenaElemento);
        }

        public static LItemArbol PegarDesdePortapapeles(this CIAItemArbol itemArbol, int indiceDestino = -1)
        {
            return CopiarPegarUtil.PegarDesdePortapapeles(itemArbol, indiceDestino);
        }

        public static void CopiarRecomendaciones(CIAItemArbol data)
        {
            CopiarPegarUtil.CopiarRecomendaciones(data);
        }

        public static CIARecomendaciones PegarRecomendaciones2()
        {
            return CopiarPegarUtil.PegarRecomendaciones2();
        }

        /// <summary>
        /// Searches only the top-level nodes, so a pattern menu inside a week or under a person is
        /// not found; returns null when none is flagged.
        /// </summary>
        public static CIAPlanAlimentacion GetMinutaPatron()
        {
            return (CIAPlanAlimentacion) Configuracion.Proyecto.Planes.Nodos.FirstOrDefault(i => (i as CIAPlanAlimentacion)?.EsMinutaPatron ?? false);
        }
        /// <summary>
        /// Decides whether dragged items may be dropped on destino and, through esMismoTipo,
        /// whether they all share the target's type. The root accepts only weeks, plans and
        /// persons. A week accepts only plans, a person accepts only controls, a control accepts
        /// nothing, and a plan or ordinary node accepts nothing structural. An empty list passes
        /// every all-of check, so dropping nothing on the root is allowed.
        /// </summary>
        public static bool AllowedDropLocation(object destino, List<object> elementosAMover, ref bool esMismoTipo)
        {
            esMismoTipo = false;
            switch (destino)
            {
                case CIAMenus _:
                    return NroElementos<Ciclo.Semana>(elementosAMover)
                           + NroElementos<CIAPlanAlimentacion>(elementosAMover)
                           + NroElementos<Persona>(elementosAMover) == elementosAMover.Count();
                case Ciclo.Semana _:
                    esMismoTipo = NroElementos<Ciclo.Semana>(elementosAMover) == elementosAMover.Count(); ;
                    return NroElementos<CIAPlanAlimentacion>(elementosAMover)== elementosAMover.Count();
                case Persona _:
                    esMismoTipo = NroElementos<Persona>(elementosAMover) == elementosAMover.Count();
                    return NroElementos<ControlPersona>(elementosAMover) == elementosAMover.Count();
                case ControlPersona _:
                    esMismoTipo = NroElementos<ControlPersona>(elementosAMover) == elementosAMover.Count();
                    return false;
                case CIAPlanAlimentacion plan:
                {
                    var nroEv = NroElementos<CIAPlanAlimentacion>(elementosAMover);
                    esMismoTipo = nroEv == elementosAMover.Count();
                    if (NroElementos<CIAMenus>(elementosAMover) > 0)
                        return false;
                    if (nroEv > 0 )
                        return false;

                    if (NroElementos<Ciclo.Semana>(elementosAMover) > 0)
                        return false;
                    if (NroElementos<Persona>(elementosAMover) > 0)
                        return false;
                    if (NroElementos<ControlPersona>(elementosAMover) > 0)
                        return false;
                    return true;
                }
                default:
                    if (
                        NroElementos<CIAMenus>(elementosAMover) > 0 ||
                        NroElementos<CIAPlanAlimentacion>(elementosAMover) > 0 ||
                        NroElementos<Ciclo.Semana>(elementosAMover) > 0 ||
                        NroElementos<Persona>(elementosAMover) > 0 ||
                        NroElementos<ControlPersona>(elementosAMover) > 0 
                    )
                        return false;
                    return true;
            }
        }
        /// <summary>
        /// Counts the items that are of type T, including subclasses, because OfType matches
        /// derived types too.
        /// </summary>
        private static int NroElementos<T>(List<object> datos)
        {
            return datos.OfType<T>().Count();
        }

        public static void QuitarDatosMinutaPatron(CIAItemArbol e)
        {
            // Clears settings that only apply to pattern menus: frequency goes back to 1, and
            // averaging, optional flag and user participation are removed from containers.
            if (e is CIACQuimica quimica)
            {
                quimica.Frecuencia = 1;
            }
            if (e is CIAContenedorDieta contenedorDieta)
            {
                contenedorDieta.Promedio = false;
                contenedorDieta.Opcional = false;
                contenedorDieta.ParticipacionUsuario = null;
            }
        }

        public static string GetTipoRecomendacion(CIAItemArbol item)
        {
            // Cases are tried from top to bottom and the first match wins, so a type listed
            // earlier takes precedence over a later one it also matches.
            switch (item)
            {
                case null:
                    return "Proyecto";
                case CIAPlanAlimentacion menu:
                    if (menu.EsMinutaPatron)
                    {
                        return "Minuta patrón";
                    }
                    // Without a loaded project the null-coalescing default is true, so the label
                    // is "Proyecto".
                    return Configuracion.Proyecto?.UsarObjetivosProyecto ?? true ? "Proyecto" : "Menú";
                case CIAMenus _:
                    return "Proyecto";
                case Ciclo.Semana semana:
                    // A reference comparison: the label is "Semana" only when the week holds its
                    // own group array, not the project's.
                    if (semana.Recomendaciones.DatosGrupos != Configuracion.Proyecto.DatosGrupos)
                    {
                        return "Semana";
                    }
                    return "Proyecto";
                case PlaneacionAntro _:
                    return "Planeación";
                case EvaluacionIngesta _:
                    return "Evaluación ingesta";
                case ControlPersona _:
                    return "Planeación";
                default:
                    return item.ClassName();
            }
        }

        /// <summary>
        /// Copiar los planes de alimentación en portapapeles y pegarlos en el plan de alimentación indicado
        /// </summary>
        /// <param name="origen">Plan de alimentación de origen</param>
        /// <param name="destino">Plan de alimentación destino</param>
        public static void CopiarPegar(this CIAItemArbol origen, CIAItemArbol destino)
        {
            // Copies through the text form and pastes at the end of destino. Any failure shows a
            // generic error dialog and is not rethrown, so the caller continues as if the paste
            // had happened.
            try
            {
                CopiarPegarUtil.PegarDesdeCadena(destino, CopiarPegarUtil.CopiarEnCadena(new List<CIAItemArbol>() {origen}), -1);
            }
            catch (Exception)
            {
                MensajeError("Se ha presentado un error al realizar la operación");
            }
        }

        /// <summary>
        /// Copiar los planes de alimentación en portapapeles y pegarlos en el plan de alimentación indicado
        /// </summary>
        /// <param name="origen">Plan de alimentación de origen</param>
        /// <param name="destino">Plan de alimentación destino</param>
        public static void CopiarPegar(List<CIAItemArbol> origen, CIAItemArbol destino)
        {
            // Same as the single-item overload, but every item is serialized into one text so all
            // of them are pasted in one operation.
            try
            {
                CopiarPegarUtil.PegarDesdeCadena(destino, CopiarPegarUtil.CopiarEnCadena(origen), -1);
            }
            catch (Exception)
            {
                MensajeError("Se ha presentado un error al realizar la operación");
            }
        }

        public static int? IdTabla(TablaFuente tablaFuente)
        {     
            // MisAlimentos has no table id and returns null; an enum value not listed here throws
            // ArgumentOutOfRangeException.
            switch (tablaFuente)
            {
                case TablaFuente.MisAlimentos:
                    return null;
                case TablaFuente.Icbf2005:
                    return 8;
                case TablaFuente.Icbf2015:
                    return 9;
                case TablaFuente.Icbf1978:
                    return 0;
                case TablaFuente.AnexoIcbf1978:
                    return 2;
                case TablaFuente.Usda28:
                    return 10;
                case TablaFuente.Icbf2018:
                    return 11;
            }
            throw new ArgumentOutOfRangeException();
        }

        public static bool EsCodigoTCAC2018(this string texto)
        {
            // Requires exactly four characters whose last three parse as an Int32; "A123" and
            // "1234" pass, "A12" fails. The default TryParse style accepts a leading sign, so
            // "X-12" also passes.
            if (string.IsNullOrWhiteSpace(texto))
                return false;
            if (texto.Length != 4)
                return false;
            if (Int32.TryParse(texto.Substring(1), out int _))
                return true;
            return false;
        }

        /// <summary>
        /// True cuando el texto contiene al menos una de las palabras, sin distinguir mayúsculas
        /// ni tildes.
        /// </summary>
        public static bool TieneAlgunaPalabra(this string texto, string[] palabras)
        {
            // Null text counts as empty, and an empty word list returns false because Any finds
            // nothing.
            string baseTexto = StrUtil.QuitarAcentos(texto ?? "");
            return palabras.Any(p => StrUtil.Contiene(baseTexto, StrUtil.QuitarAcentos(p)));
        }

        /// <summary>
        /// True cuando el texto contiene cada una de las palabras, sin distinguir mayúsculas ni
        /// tildes: "Arroz con leche" tiene "LECHE" y "arróz".
        /// </summary>
        public static bool TieneTodasPalabras(this string texto, string[] palabras)
        {
            // An empty word list returns true, because All holds vacuously.
            string baseTexto = StrUtil.QuitarAcentos(texto ?? "");
            return palabras.All(p => StrUtil.Contiene(baseTexto, StrUtil.QuitarAcentos(p)));
        }
       
        /// <summary>
        /// Busca el siguiente nombre disponible
        /// </summary>
        /// <param name="usarMenus"> TRUE si utiliza los menus del proyecto</param>
        /// <param name="usarSemanas"> TRUE si utiliza los menus de las semanas del proyecto</param>
        /// <param name="usarPersonas"> TRUE si utiliza los menus de los controles de personas del proyecto</param>
        /// <returns></returns>
        public static string SiguienteNombrePatron(bool usarMenus = true, bool usarSemanas = true, bool usarPersonas = false)
        {
            // Same counting scheme as SiguienteNombreMenu with TextoNuevaMinutaPatron: the counter
            // is incremented before each try, so numbering starts at 1.
            var cont = 0;
            var nombre = "";
            var menus = TotalMenus(usarMenus, usarSemanas, usarPersonas);
            do nombre = $"{Configuracion.TextoNuevaMinutaPatron} {++cont}";
            while (menus.Any(m => m.Nombre == nombre));
            return nombre;
        }
       

        /// <summary>
        ///     Busca la lista de objetivos asociados al elemento enviado como parámetro
        /// </summary>
        /// <param name="itemArbol"></param>
        /// <returns></returns>
        public static DatosGrupo[] DatosGrupos(CIAItemArbol itemArbol)
        {
            // When no recommendation holder is found, the project's groups are returned only if a
            // project is loaded and uses project objectives; otherwise null. A holder found
            // returns its own Recomendaciones.DatosGrupos.
            var adecuacion = BuscarAdecuacion(itemArbol);
            return adecuacion == null ? Configuracion.Proyecto != null && Configuracion.Proyecto.UsarObjetivosProyecto ? Configuracion.Proyecto.DatosGrupos : null : (adecuacion as IAdecuacion)?.Recomendaciones.DatosGrupos;
        }

        public static string ValorPorcion(this CIACQuimica cq)
        {
            // A CIAContenido is replaced by its plan, and an explicit non-blank Porcion wins over
            // any computed value. Otherwise the type decides: containers, clients and plans return
            // their Porcion, and IPesoCocido nodes return their rounded cooked weight as text.
            if (cq == null)
                return null;
            if (cq is CIAContenido ciaContenido)
                cq = ciaContenido.PlanAlimentacion;
            if (!string.IsNullOrWhiteSpace(cq?.Porcion))
                return cq.Porcion;
            switch (cq)
            {
                case CIAContenedorDieta cia:
                    return cia.Porcion;
                case CIACustomCliente cli:
                    return cli.Porcion;
                case CIAPlanAlimentacion plan:
                    return plan.Porcion;
                case IPesoCocido pesoCocido:
                    return MathUtil.RedondearPeso(pesoCocido.PesoCocido).ToString();
            }

            return cq.Porcion;
        }

        /// <summary>
        /// Per-group variant: after the same content and explicit-portion steps, the portion is
        /// read for group indiceGrupo. A plan delegates to its Dieta, and cooked weights use
        /// GetPesoCocido for that group.
        /// </summary>
        public static string ValorPorcion(this CIACQuimica cq, int indiceGrupo)
        {
            if (cq == null)
                return null;
            if (cq is CIAContenido ciaContenido)
                cq = ciaContenido.PlanAlimentacion;
            if (!string.IsNullOrWhiteSpace(cq?.Porcion))
                return cq.Porcion;
            switch (cq)
            {
                case CIACustomCliente cli:
                    return cli.PorcionActualGrupo(indiceGrupo);
                case CIAContenedorDieta cia:
                    return cia.PorcionActualGrupo(indiceGrupo);
                case CIAPlanAlimentacion plan:
                    return plan.Dieta.PorcionActualGrupo(indiceGrupo);
                case IPesoCocido pesoCocido:
                    return MathUtil.RedondearPeso(pesoCocido.GetPesoCocido(indiceGrupo)).ToString();
            }

            return cq.Porcion;
        }

        public static object ValorPesoBruto(this CIACQuimica cq)
        {
            // BuscarComponente returns null for a node that is not a diet container (the as cast
            // gives null), so such nodes skip the range branch.
            var comidaComponente = (cq as CIAContenedorDieta).BuscarComponente();
            // For an averaged container whose component definition asks for a gross weight range,
            // the result is the text "min - max" over the children's PesoBruto, each rounded;
            // children weighing 80 and 120 give "80 - 120" as rounded by RedondearPeso.
            if (cq is CIAContenedorDieta seg && seg.Promedio && seg.Nodos.Count > 0 && comidaComponente != null && comidaComponente.RangoPesoBruto)
            {
                var min = decimal.MaxValue;
                var max = decimal.MinValue;

                foreach (CIAItemArbol ia in seg.Nodos)
                {
                    if (ia is CIACQuimica quimica)
                    {
                        var v = quimica.PesoBruto;
                        if (v > max)
                            max = v;
                        if (v < min)
                            min = v;
                    }
                }

                return $"{MathUtil.RedondearPeso(min)} - {MathUtil.RedondearPeso(max)}";
            }

            if (cq == null)
                return null;
            // Outside the range case the rounded gross weight is returned as a number rather than
            // text, so callers receive either a string or a numeric value.
            return MathUtil.RedondearPeso(cq.PesoBruto);
        }

        private static string NombreCol(this DataTable table, int columnIndex)
        {
            return table.Columns[columnIndex].ColumnName;
        }

        /// <summary>
        /// Null becomes 0. Text that parses as a decimal under the current culture becomes that
        /// decimal, so "12,5" gives 12.5 where the comma is the separator. Anything else is
        /// returned as its string.
        /// </summary>
        public static object ValorNodo(this object obj)
        {
            if (obj == null)
                return 0;
            decimal dec;
            if (!decimal.TryParse(obj.ToString(), out dec))
                return obj.ToString();
            return dec;
        }

        /// <summary>
        /// Lock object used by LocalUserAppDataPath around its directory check and creation.
        /// </summary>
        private static readonly object InternalSyncObject = new object();

        /// <summary>
        /// Detaches every client of the server food from its container, then removes the server
        /// from favorites and saves them. Clients are first gathered into a separate list without
        /// duplicates, so removals do not disturb the enumeration of Clientes. Each parent must be
        /// a CIAContenedorDieta, or the cast throws.
        /// </summary>
        public static void BorrarAlimentoPreparaciones(CIACustomServidor servidor2)
        {
            var lista = new LIACustomCliente();
            foreach (var cliente in servidor2.Clientes)
            {
                if (cliente.Contenedor != null && !lista.Contains(cliente))
                    lista.Add(cliente);
            }

            foreach (var cliente in lista)
            {
                ((CIAContenedorDieta) cliente.Contenedor).Borrar(cliente);
            }
            Configuracion.ProyectoFavoritos.Favoritos.Alimentos.BorrarServidorAlimentos(servidor2);
            Configuracion.Proyecto.GuardarFavoritos();
        }
        /// <summary>
        /// Builds a separate project that starts with the live project's age groups and objective
        /// setting. Each DatosGrupo is copied into a new instance, so editing the new project's
        /// groups leaves the live project unchanged. Listeners are notified before any menus are
        /// added. With cargarMenus all menus, including those of persons, are copied in through
        /// SetMenusProyecto.
        /// </summary>
        public static CProyectoMenus CrearProyectoInterno(bool cargarMenus)
        {
            CProyectoMenus proyecto = new CProyectoMenus(false);
            proyecto.GruposEtarios.Copiar(Configuracion.Proyecto.GruposEtarios);
            proyecto.UsarObjetivosProyecto = Configuracion.Proyecto.UsarObjetivosProyecto;
            var cont1 = Configuracion.Proyecto.DatosGrupos.Count();
            proyecto.DatosGrupos = new DatosGrupo[cont1];
            for (int i = 0; i < cont1; i++)
            {
                var gNuevo = new DatosGrupo();
                gNuevo.Copiar(Configuracion.Proyecto.DatosGrupos[i]);
                proyecto.DatosGrupos[i] = gNuevo;
            }
            proyecto.NotificarCambioGrupos();
            if (cargarMenus)
            {
                var split = TotalMenus(true, true, true);
                SetMenusProyecto(proyecto, split);
            }
            return proyecto;
        }
    }
}
