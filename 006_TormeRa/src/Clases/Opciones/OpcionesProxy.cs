using System;
using System.Net;
using IxveLin.Extensiones;

namespace TormeRa.Proxy
{
    /// <summary>
    /// Proxy para las conexiones a Internet (licencia, sitio web), guardado en OpcionesProxy.xml en
    /// la carpeta del usuario. Sin dirección se usa el proxy del sistema.
    /// </summary>
    class OpcionesProxy : OpcionesSerializar
    {
        public static readonly string FileName = MPUtil.ArchivoLocalUser("OpcionesProxy.xml");

        [Serializar]
        public string Direccion = "";

        public override string FullPath => FileName;

        public static OpcionesProxy Cargar()
        {
            var opciones = new OpcionesProxy();
            opciones.Deserialize();
            return opciones;
        }

        /// <summary>
        /// Aplica el proxy a todas las conexiones del programa.
        /// </summary>
        public void Aplicar()
        {
            WebRequest.DefaultWebProxy = string.IsNullOrWhiteSpace(Direccion)
                ? WebRequest.GetSystemWebProxy()
                : new WebProxy(new Uri(Direccion)) { UseDefaultCredentials = true };
        }
    }
}
