using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using EvleLia;
using IniFiles.Net;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using IxveLin.Servidores;
using MenusPlus.Domain.Tipos;
using TormeRa.ProyectoMenus;
using XmlFiles;

namespace TormeRa
{
    /// <summary>
    /// Archivos del proyecto y de los datos del usuario: crear, abrir, guardar, copias de seguridad
    /// y carga de alimentos y preparaciones personalizadas.
    /// </summary>
    public partial class FormMenusPlus
    {
        private const string FiltroProyecto = "Proyecto MenusPlus(*.mns)|*.mns|Todos los Archivos (*.*)|*.*";

        #region Datos del usuario

        /// <summary>
        /// Los alimentos personalizados se leen de su archivo; si aún no existe se empieza uno
        /// vacío.
        /// </summary>
        public void CargarAlimentosPersonalizados()
        {
            var archivo = Configuracion.ArchivoAlimentosEstandar;
            if (File.Exists(archivo))
            {
                Configuracion.ServidorFuentesCQ.Cargar(archivo);
                Configuracion.LastUpdateAlmEstandar = MPUtil.GetSizeFileAlm();
            }
            else
            {
                Configuracion.ServidorFuentesCQ.Nuevo();
            }
        }

        /// <summary>
        /// Medidas caseras por preparación: secciones PREPARACION_0, PREPARACION_1... con la clave
        /// Nombre y una clave por medida cuyo valor es el peso en gramos.
        /// </summary>
        private static void CargarMedidas()
        {
            Configuracion.Porciones.Clear();
            foreach (var seccion in LeerSecciones(Configuracion.ArchivoMedidas, "PREPARACION"))
            {
                var porcion = new PreparacionPorcion { Nombre = seccion.Key };
                porcion.Medidas.AddRange(seccion.Value.Select(v => new MedidaCasera(v.Key, v.Value)));
                Configuracion.Porciones.Add(porcion);
            }
        }

        /// <summary>
        /// Factores de cocción por alimento: secciones ALIMENTO_0, ALIMENTO_1... con la clave
        /// Nombre y una clave por método cuyo valor es el factor.
        /// </summary>
        private static void CargarFactorCocido()
        {
            Configuracion.FactoresCocido.Clear();
            foreach (var seccion in LeerSecciones(Configuracion.ArchivoFactorCocido, "ALIMENTO"))
            {
                var alimento = new AlimentoFactorCocido { Nombre = seccion.Key };
                alimento.Factores.AddRange(seccion.Value.Select(v => new MetodoCoccion { Metodo = v.Key, Factor = v.Value }));
                Configuracion.FactoresCocido.Add(alimento);
            }
        }

        /// <summary>
        /// Lee las secciones prefijo_0, prefijo_1... hasta la primera que falte. Sin archivo no hay
        /// secciones.
        /// </summary>
        private static IEnumerable<KeyValuePair<string, List<KeyValuePair<string, decimal>>>> LeerSecciones(string archivo, string prefijo)
        {
            if (string.IsNullOrEmpty(archivo) || !File.Exists(archivo)) yield break;
            var mem = new CMemIni();
            mem.LoadFromFile(archivo);
            for (int i = 0; mem.SectionExists($"{prefijo}_{i}"); i++)
            {
                var seccion = mem.ReadSectionNamesAndValues($"{prefijo}_{i}");
                var nombre = seccion["Nombre"] ?? "";
                var valores = new List<KeyValuePair<string, decimal>>();
                foreach (var clave in seccion.AllKeys.Where(c => c != "Nombre"))
                {
                    decimal.TryParse(seccion[clave], NumberStyles.Number, CultureInfo.InvariantCulture, out var valor);
                    valores.Add(new KeyValuePair<string, decimal>(clave, valor));
                }
                yield return new KeyValuePair<string, List<KeyValuePair<string, decimal>>>(nombre, valores);
            }
        }

        /// <summary>
        /// Las preparaciones personalizadas se cargan del archivo de favoritos; los alimentos que
        /// ya no existen se agregan al proyecto de favoritos como marcadores.
        /// </summary>
        public void CargarPreparacionesPersonalizadas()
        {
            var favoritos = Configuracion.ProyectoFavoritos;
            if (favoritos == null) return;
            var archivo = favoritos.ArchivoFavoritos;
            if (string.IsNullOrEmpty(archivo) || !File.Exists(archivo))
            {
                favoritos.IniciarFavoritos();
                return;
            }
            var anterior = Configuracion.OnAgregarAlimento;
            cargandoFavoritos = true;
            try
            {
                Configuracion.OnAgregarAlimento = DoAgregarAlimento_AbrirProyecto;
                favoritos.CargarFavoritos();
                Configuracion.LastUpdateFavorites = MPUtil.GetLastUpdateFavorites() ?? DateTime.Now;
            }
            finally
            {
                cargandoFavoritos = false;
                Configuracion.OnAgregarAlimento = anterior;
            }
        }

        /// <summary>
        /// Nombres de los grupos de personas del proyecto y pestañas para elegir el grupo actual.
        /// </summary>
        private void CargarGruposEtarios()
        {
            Configuracion.Grupos.Clear();
            Configuracion.Grupos.AddRange(Proyecto.GruposEtarios.Select(g => g.ToString()));
            Trabajo.CargarPestañasGrupos();
        }

        /// <summary>
        /// Otro programa o una copia restaurada pudo cambiar el archivo de alimentos personalizados:
        /// si es más reciente que lo cargado se vuelve a leer.
        /// </summary>
        private void ValidarAlimentosPersonalizados()
        {
            try
            {
                if (!File.Exists(Configuracion.ArchivoAlimentosEstandar)) return;
                if (MPUtil.GetSizeFileAlm() <= Configuracion.LastUpdateAlmEstandar) return;
                CargarAlimentosPersonalizados();
                RecargarArboles();
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Alimentos personalizados");
            }
            finally
            {
                _enActivated = false;
            }
        }

        private void ValidarPreparacionesPersonalizadas()
        {
            try
            {
                var fecha = MPUtil.GetLastUpdateFavorites();
                if (fecha == null || fecha <= Configuracion.LastUpdateFavorites) return;
                CargarPreparacionesPersonalizadas();
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Preparaciones personalizadas");
            }
        }

        /// <summary>
        /// Definición de los gráficos nutricionales del usuario; sin archivo se empieza uno vacío.
        /// </summary>
        private Task CargarGraficos()
        {
            var archivo = Configuracion.ArchivoPathGraficos;
            return Task.Run(() =>
            {
                if (!File.Exists(archivo))
                    File.WriteAllText(archivo, "<?xml version=\"1.0\" encoding=\"utf-8\"?><graficos />");
                Configuracion.XmlGraficos = new CMemXml(archivo);
            });
        }

        #endregion

        #region Proyecto

        /// <summary>
        /// Proyecto vacío; con comidas se agregan los tiempos de comida por defecto.
        /// </summary>
        private void CrearNuevoProyecto(bool conComidas)
        {
            cargandoNuevoProyecto = true;
            try
            {
                Proyecto.Nuevo();
                // Nuevo no borra los tiempos de comida del proyecto anterior.
                if (conComidas) MPUtil.AsignarComidasPorDefecto(Proyecto.Comidas);
                else Proyecto.Comidas.Clear();
                NombreArchivo = "";
                SoloLectura = false;
                Configuracion.PilaNavegacion.Clear();
                Configuracion.NodoActualPilaNavegacion = -1;
                ActualizarTitulo();
            }
            finally
            {
                cargandoNuevoProyecto = false;
            }
        }

        /// <summary>
        /// Nuevo proyecto de menús desde la página de inicio: sinComidas da el proyecto básico.
        /// </summary>
        internal void NuevoProyectoMenus(bool sinComidas)
        {
            try
            {
                if (!CargarManejadorMenus()) return;
                CancelarEdicion();
                if (!GuardarProyecto("¿Desea guardar el proyecto actual?")) return;
                CrearNuevoProyecto(!sinComidas);
                ManejadorMenus.ResetDeshacerRehacer();
                RecargarArboles();
                ConstruirPestañasMenus();
                ControlAgregar.ActualizarComidas();
                NuevoProyectoControl.CerrarPanel();
                MostrarAreaTrabajo();
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Nuevo proyecto");
            }
        }

        /// <summary>
        /// Abre un archivo .mns en el proyecto dado. Los alimentos que no existen se crean como
        /// marcadores para no perder el menú. Devuelve falso si no se pudo leer.
        /// </summary>
        private bool AbrirArchivoProyecto(CProyectoMenus proyecto, string nombreArchivo)
        {
            var anterior = Configuracion.OnAgregarAlimento;
            try
            {
                Configuracion.OnAgregarAlimento = DoAgregarAlimento_AbrirProyecto;
                proyecto.Cargar(nombreArchivo, false);
                return true;
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError($"No se pudo abrir el archivo '{nombreArchivo}'.\r\n{ex.AllMessages()}", "Abrir Proyecto");
                return false;
            }
            finally
            {
                Configuracion.OnAgregarAlimento = anterior;
            }
        }

        /// <summary>
        /// Reemplaza el proyecto actual por el del archivo.
        /// </summary>
        public void CargarProyecto(string nombreArchivo)
        {
            using var _ = CronometrarAccion("Abrir proyecto");
            cargandoNuevoProyecto = true;
            try
            {
                if (!AbrirArchivoProyecto(Proyecto, nombreArchivo))
                {
                    CrearNuevoProyecto(false);
                    return;
                }
                NombreArchivo = nombreArchivo;
                // En evaluación, un proyecto con más de lo que ella permite solo se lee.
                SoloLectura = Validar.EsTrial && (Proyecto.NumeroMenus > Validar._maximosMenusTrial ||
                    Proyecto.Planes.Nodos.TotalMenus(true, true, true).Any(m => m.Dieta.ContarTotalHijos<CIACustomCliente>() > Validar._maximosAlimentosTrial));
                Proyecto.FileWriteTimeUtc = File.GetLastWriteTimeUtc(nombreArchivo);
                Configuracion.PilaNavegacion.Clear();
                Configuracion.NodoActualPilaNavegacion = -1;
                Proyecto.Modificado = false;
            }
            finally
            {
                cargandoNuevoProyecto = false;
                Configuracion.CancelarAbrirProyecto = false;
            }
            CrearManejadorMenus();
            ConstruirPestañasMenus();
            ControlAgregar.ActualizarComidas();
            ActualizarTitulo();
        }

        /// <summary>
        /// Pide un proyecto y lo abre; al abrirlo se pregunta si guardar el actual.
        /// </summary>
        private void AbrirProyecto()
        {
            if (!CargarManejadorMenus()) return;
            CancelarEdicion();
            var archivo = FormUtil.SeleccionarArchivo("Abrir", FiltroProyecto);
            if (archivo == "") return;
            AbrirArchivoReciente(archivo);
        }

        /// <summary>
        /// Abre un proyecto de la lista de recientes o de la línea de comandos y lo agrega a la
        /// lista.
        /// </summary>
        private void AbrirArchivoReciente(string archivo)
        {
            if (!File.Exists(archivo))
            {
                FormUtil.MensajeError("El archivo que esta tratando de abrir no existe.", "Abrir Proyecto");
                tsMruList.RemoverArchivosInvalidos();
                controlInicio.ProyectosRecientesCargarInicio();
                return;
            }
            if (Proyecto.Modificado && !GuardarProyecto("¿Desea guardar el proyecto actual?")) return;
            CargarProyecto(archivo);
            ProyectosRecienteAgregar(archivo);
            MostrarAreaTrabajo();
        }

        /// <summary>
        /// Con cambios pendientes pregunta si guardar (la pregunta es el mensaje). Devuelve falso
        /// solo si el usuario cancela o el guardado no se completa.
        /// </summary>
        public bool GuardarProyecto(string pregunta)
        {
            switch (PreguntarGuardarArchivo(pregunta))
            {
                case 1:
                    return Guardar(false);
                case 3:
                    return false;
                default:
                    return true;
            }
        }

        private int PreguntarGuardarArchivo(string pregunta)
        {
            if (!Proyecto.Modificado) return 0;
            switch (FormUtil.MensajePreguntaSiNoCancel(pregunta, "Mensaje del sistema"))
            {
                case DialogResult.Yes:
                    return 1;
                case DialogResult.No:
                    return 2;
                default:
                    return 3;
            }
        }

        /// <summary>
        /// Guarda en el archivo del proyecto, o pide uno si es nuevo o si se pide "guardar como".
        /// </summary>
        internal bool Guardar(bool guardarComo)
        {
            if (SoloLectura && !guardarComo)
            {
                FormUtil.MensajeAlerta("El proyecto es de solo lectura, guárdelo con otro nombre.", "Guardar proyecto");
                guardarComo = true;
            }
            var archivo = NombreArchivo;
            if (guardarComo || EsNuevoProyecto)
            {
                using (var dlg = new SaveFileDialog { Filter = FiltroProyecto, DefaultExt = "mns", FileName = Path.GetFileName(archivo ?? "") })
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK) return false;
                    archivo = dlg.FileName;
                }
            }
            try
            {
                Proyecto.Guardar(archivo);
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Guardar proyecto");
                return false;
            }
            NombreArchivo = archivo;
            SoloLectura = false;
            Proyecto.FileWriteTimeUtc = File.GetLastWriteTimeUtc(archivo);
            ProyectosRecienteAgregar(archivo);
            ActualizarTitulo();
            return true;
        }

        private void ActualizarTitulo()
        {
            var nombre = EsNuevoProyecto ? "Nuevo proyecto" : Path.GetFileNameWithoutExtension(NombreArchivo);
            metroShell1.TitleText = $"MenusPlus - {nombre}{(SoloLectura ? " (solo lectura)" : "")}";
        }

        /// <summary>
        /// El proyecto cambió: se marca y, si se pide, se recargan los árboles.
        /// </summary>
        public void ProyectoModificado(bool recargar = false)
        {
            if (ManejadorMenus != null)
            {
                ManejadorMenus.ProyectoModificado(recargar);
                return;
            }
            Proyecto.Modificado = true;
            if (recargar) RecargarArboles();
        }

        private void ActualizarEstadoBtnGuardar(bool modificado)
        {
            btnGuardar2.Enabled = modificado || EsNuevoProyecto;
        }

        /// <summary>
        /// Cada cambio del proyecto avanza la marca de modificación que revisa ApplicationOnIdle.
        /// </summary>
        private void OnRegistrarCambio()
        {
            FechaActualizado = DateTime.MinValue;
        }

        private void OnActualizarProyecto()
        {
            if (!inicializado) return;
            CargarGruposEtarios();
        }

        /// <summary>
        /// Cancela la edición en curso en los árboles del editor.
        /// </summary>
        internal void CancelarEdicion()
        {
            ManejadorMenus?.ManArbol?.Arbol.AbandonEdit();
        }

        /// <summary>
        /// Si quedó una copia de recuperación de una sesión que terminó mal se ofrece abrirla.
        /// </summary>
        private void EjecutarAutorecuperacion()
        {
            var archivo = MPUtil.ArchivoLocalUser("Autorecuperacion.mns");
            if (!File.Exists(archivo)) return;
            try
            {
                if (FormUtil.MensajePreguntaSiNo("MenusPlus no se cerró correctamente. ¿Desea recuperar el último proyecto?", "Recuperar proyecto") == DialogResult.Yes)
                {
                    CargarProyecto(archivo);
                    NombreArchivo = "";
                    Proyecto.Modificado = true;
                    MostrarAreaTrabajo();
                }
            }
            finally
            {
                File.Delete(archivo);
            }
        }

        #endregion

        #region Copias de seguridad

        /// <summary>
        /// Copia de seguridad del tipo dado (nombre de TTipoArchivo); del proyecto exige que esté
        /// guardado.
        /// </summary>
        internal void CopiaSeguridad(string tipo)
        {
            try
            {
                var tipoArchivo = (TTipoArchivo)Enum.Parse(typeof(TTipoArchivo), tipo);
                if (tipoArchivo == TTipoArchivo.Menus)
                {
                    if (EsNuevoProyecto || Proyecto.Modificado)
                    {
                        if (FormUtil.MensajePreguntaSiNo("Debe guardar el proyecto antes de crear la copia de seguridad. ¿Desea guardarlo?", "Copia de seguridad") != DialogResult.Yes) return;
                        if (!Guardar(false)) return;
                    }
                }
                if (CrearBackup(NombreArchivo, "", tipoArchivo))
                    FormUtil.MensajeOK("Se creó la copia de seguridad", "Copia de seguridad");
                else
                    FormUtil.MensajeError("No se pudo crear la copia de seguridad", "Copia de seguridad");
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Copia de seguridad");
            }
        }

        /// <summary>
        /// Elige una copia y la copia sobre el archivo de datos correspondiente, que se vuelve a
        /// cargar.
        /// </summary>
        internal void RestaurarCopiaSeguridad(TTipoArchivo tipo)
        {
            try
            {
                using (var dlg = new DlgRestaurarCopiaSeguridad { TipoBackup = tipo })
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK) return;
                    // El proyecto actual se guarda antes de copiar: la copia puede ir sobre su archivo.
                    if (tipo == TTipoArchivo.Menus && !GuardarProyecto("¿Desea guardar el proyecto actual?")) return;
                    File.Copy(dlg.Backup, dlg.RestoredFile, true);
                    switch (tipo)
                    {
                        case TTipoArchivo.Menus:
                            CargarProyecto(dlg.RestoredFile);
                            ProyectosRecienteAgregar(dlg.RestoredFile);
                            MostrarAreaTrabajo();
                            break;
                        case TTipoArchivo.AlmEstandar:
                            CargarAlimentosPersonalizados();
                            RecargarProyecto = true;
                            break;
                        case TTipoArchivo.Preparaciones:
                            CargarPreparacionesPersonalizadas();
                            break;
                        case TTipoArchivo.Precios:
                            Configuracion.ServidorPrecios.Cargar(dlg.RestoredFile);
                            break;
                    }
                    ModuloActual?.Recargar();
                }
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Restaurar copia de seguridad");
            }
        }

        /// <summary>
        /// Guarda los alimentos (o precios) del servidor en el archivo que elija el usuario.
        /// </summary>
        internal static void ExportarServidorArchivo(ServidorArchivo servidor, string titulo)
        {
            try
            {
                using (var dlg = new SaveFileDialog { Title = titulo, Filter = "Alimentos (*.est)|*.est", DefaultExt = "est" })
                {
                    if (dlg.ShowDialog() != DialogResult.OK) return;
                    servidor.Guardar(dlg.FileName);
                }
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), titulo);
            }
        }

        internal void ExportarPreparacionesArchivo()
        {
            try
            {
                using (var dlg = new SaveFileDialog { Title = "Exportar preparaciones personalizadas", Filter = FiltroProyecto, DefaultExt = "mns" })
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK) return;
                    Configuracion.ProyectoFavoritos.GuardarFavoritos(dlg.FileName);
                }
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Exportar preparaciones personalizadas");
            }
        }

        /// <summary>
        /// Agrega a las preparaciones personalizadas las de un proyecto que elija el usuario.
        /// </summary>
        internal void ImportarPreparacionesArchivo()
        {
            try
            {
                var archivo = FormUtil.SeleccionarArchivo("Cargar preparaciones personalizadas", FiltroProyecto);
                if (archivo == "") return;
                var cantidad = ImportarPreparacionesProyecto(archivo);
                if (cantidad < 0) return;
                Favoritos?.ManArbol.RebuildAll();
                FormUtil.MensajeOK($"Se importaron {cantidad} preparaciones.", "Importar preparaciones personalizadas");
            }
            catch (Exception ex)
            {
                FormUtil.MensajeError(ex.AllMessages(), "Importar preparaciones personalizadas");
            }
        }

        /// <summary>
        /// Copia a las preparaciones personalizadas las preparaciones de los menús del archivo: los
        /// contenedores del nivel de preparación de ese proyecto (en un archivo de preparaciones
        /// personalizadas, sin tiempos de comida, los del primer nivel). Da cuántas se copiaron, o
        /// -1 si el archivo no se pudo abrir.
        /// </summary>
        internal int ImportarPreparacionesProyecto(string archivo)
        {
            CProyectoMenus proyecto;
            try
            {
                // Leer otro proyecto no reinicia la configuración del actual.
                Configuracion.InicializarVariablesConfiguracion = false;
                proyecto = new CProyectoMenus();
                if (!AbrirArchivoProyecto(proyecto, archivo)) return -1;
            }
            finally
            {
                Configuracion.InicializarVariablesConfiguracion = true;
            }
            var preparaciones = new LItemArbol();
            void Buscar(CIACustomContenedor contenedor)
            {
                foreach (var nodo in contenedor.Nodos.OfType<CIAContenedorDieta>())
                {
                    if (nodo.Nivel == proyecto.NivelPreparacion + 1) preparaciones.Add(nodo);
                    else if (nodo.Nivel <= proyecto.NivelPreparacion) Buscar(nodo);
                }
            }
            foreach (var menu in proyecto.Planes.Nodos.TotalMenus()) Buscar(menu.Dieta);
            if (preparaciones.Count == 0) return 0;
            try
            {
                Configuracion.CopiarPegarAFavoritos = true;
                Configuracion.ProyectoFavoritos.Favoritos.Dieta.PegarDesdeCadena(preparaciones.CopiarEnCadena());
            }
            finally
            {
                Configuracion.CopiarPegarAFavoritos = false;
            }
            return preparaciones.Count;
        }

        /// <summary>
        /// Pide un nombre de archivo (con valor por defecto) hasta que la acción lo acepte o el
        /// usuario cancele.
        /// </summary>
        internal void PreguntarNombreArchivo(string mensaje, string titulo, string valorDefecto, Func<string, bool> accion)
        {
            var nombre = valorDefecto;
            while (true)
            {
                nombre = Microsoft.VisualBasic.Interaction.InputBox(mensaje, titulo, nombre);
                if (string.IsNullOrWhiteSpace(nombre)) return;
                if (nombre.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    FormUtil.MensajeAlerta("El nombre contiene caracteres no válidos", titulo);
                    continue;
                }
                if (accion(nombre.Trim())) return;
            }
        }

        /// <summary>
        /// Ruta de un archivo del sistema dentro de la carpeta dada (la crea si falta).
        /// </summary>
        internal string ArchivoSistema(string archivo, string carpeta)
        {
            return Path.Combine(Clases.Opciones.OpcionesMenusPlus.Instance.ValidarDirectorioSistema(carpeta), archivo);
        }

        /// <summary>
        /// Carpeta de las listas de precios.
        /// </summary>
        internal string PathPrecios => Clases.Opciones.OpcionesMenusPlus.Instance.ValidarDirectorioSistema("Precios");

        #endregion
    }
}
