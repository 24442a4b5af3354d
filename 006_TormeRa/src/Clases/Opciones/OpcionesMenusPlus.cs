/*
 * Serialized settings for where system files are kept: the local user folder, a configured folder,
 * or a web-service option. A single instance is created on first access under a lock and loaded
 * from FileName. GetUbicacionArchivos, PathSistema and ValidarDirectorioSistema all resolve paths
 * from the three flags by the same rule.
 */
using System.IO;
using IxveLin.Extensiones;
using TormeRa.Proxy;

namespace TormeRa.Clases.Opciones
{
    class OpcionesMenusPlus : OpcionesSerializar
    {
        #region Singleton
        /// <summary>
        /// Computed once, when the type is initialized.
        /// </summary>
        public static readonly string FileName = MPUtil.ArchivoLocalUser("OpcionesMenusPlus.xml");
        static OpcionesMenusPlus _instance;
        static object _locker = new object();
        #endregion
        #region Atributos
        [Serializar]
        public bool EsArchivosSistemaDefecto;
        [Serializar]
        public bool EsArchivosSistemaUbicacion;
        [Serializar]
        public bool EsArchivosSistemaWebService;
        [Serializar]
        public string UbicacionArchivosSistema;
        [Serializar]
        public string WebServiceArchivosSistema;
        #endregion
        public override string FullPath => FileName;
        public static OpcionesMenusPlus Instance
        {
            get
            {
                // If Deserialize throws, the new instance is kept with whatever it loaded. If
                // construction throws, null is returned and the next access tries again.
                lock (_locker)
                {
                    if (_instance == null)
                    {
                        try
                        {
                            _instance = new OpcionesMenusPlus();
                            _instance.Deserialize();
                        }
                        catch
                        {
                        }
                    }
                    return _instance;
                }
            }
        }

        #region Metodos Publicos
        public string GetUbicacionArchivos(string nombreArchivo)
        {
            // This reads as (Defecto == Ubicacion) != WebService. It holds when no flag is set or
            // when exactly two are set, and then Defecto becomes true. With all three set, Defecto
            // is already true. So Defecto stays false only when exactly one of the other two flags
            // is set.
            if (EsArchivosSistemaDefecto == EsArchivosSistemaUbicacion != EsArchivosSistemaWebService)
            {
                EsArchivosSistemaDefecto = true;
            }
            // The default folder wins over a configured location whenever both flags are true.
            if (EsArchivosSistemaDefecto)
            {
                return MPUtil.ArchivoLocalUser(nombreArchivo);
            }
            if (EsArchivosSistemaUbicacion)
            {
                return Path.Combine(UbicacionArchivosSistema, nombreArchivo);
            }
            // Only the web-service flag is set here, and it still resolves to the local user
            // folder.
            return MPUtil.ArchivoLocalUser(nombreArchivo);
        }
        #endregion
        /// <summary>
        /// Uses the same flag rule as GetUbicacionArchivos, so reading this property can set
        /// EsArchivosSistemaDefecto.
        /// </summary>
        public string PathSistema
        {
            get
            {
                if (EsArchivosSistemaDefecto == EsArchivosSistemaUbicacion != EsArchivosSistemaWebService)
                {
                    EsArchivosSistemaDefecto = true;
                }

                if (EsArchivosSistemaDefecto)
                {
                    return MPUtil.ValidarDirectorioLocalUser("");
                }
                if (EsArchivosSistemaUbicacion)
                {
                    return UbicacionArchivosSistema;
                }
                return MPUtil.ValidarDirectorioLocalUser("");
            }
        }

        /// <summary>
        /// Creates the folder under PathSistema when it is missing, then returns it.
        /// </summary>
        public string ValidarDirectorioSistema(string path)
        {
            string directorio = DirectorioSistema(path);
            if (!Directory.Exists(directorio))
            {
                Directory.CreateDirectory(directorio);
            }
            return directorio;
        }

        string DirectorioSistema(string path)
        {
            return Path.Combine(PathSistema, path);
        }
    }
}
