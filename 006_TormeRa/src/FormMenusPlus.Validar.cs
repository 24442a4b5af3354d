using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using EvleLia;
using System;
using System.Linq;

namespace TormeRa
{
    /// <summary>
    /// Ventana principal de CyteTro
    /// </summary>
    public partial class FormMenusPlus : FormPrincipal
    {
        #region Internal

        internal static partial class Validar
        {
            internal static int _maximosAlimentosTrial = 60;
            internal static int _maximosMenusTrial = 6;

            private static Licencia.TipoLicencia[] _tipos = null;
            internal static int MaximoNutrientesTrial = 5;

            private static bool ValidarTrial(string msg, int cantMenusImportar)
            {
                if (!EsTrial)
                    return true;
                // The message argument is always replaced here, so the caller's text is never
                // shown.
                msg = "No puede agregar más de {0} menús en la versión de evaluación";

                // Counts the menus being imported together with the existing plan nodes; reaching
                // exactly the maximum is still allowed.
                if (cantMenusImportar + Configuracion.Proyecto.Planes.Nodos.Count > _maximosMenusTrial)
                {
                    FormUtil.MensajeAlerta(String.Format(msg, _maximosMenusTrial), "CyteTro - Evaluación");
                    return false;
                }

                return true;
            }

            public static bool VerificarTrial(CIAPlanAlimentacion planAlimentacion, LItemArbol elementos = null)
            {
                if (!EsTrial)
                    return true;
                if (planAlimentacion == null)
                    return true;

                // The plan alone over the limit is rejected before the incoming elements are
                // counted.
                if (planAlimentacion.Dieta.ContarTotalHijos<CIACustomCliente>() > _maximosAlimentosTrial)
                {
                    FormUtil.MensajeOK(string.Format("No puede agregar mas de {0} alimentos en la versión de evaluación", _maximosAlimentosTrial),
                        "Versión de Evaluación");
                    return false;
                }
                if (elementos != null)
                {
                    int hijos = 0;
                    // Only container elements add to the count; loose items in the list are not
                    // counted.
                    foreach (var item in elementos.OfType<CIACustomContenedor>())
                    {
                        hijos += item.ContarTotalHijos<CIACustomCliente>();
                    }

                    // 55 existing foods plus 6 incoming gives 61, over the trial limit of 60.
                    if (planAlimentacion.Dieta.ContarTotalHijos<CIACustomCliente>() + hijos > _maximosAlimentosTrial)
                    {
                        FormUtil.MensajeOK(string.Format("No puede agregar mas de {0} alimentos en la versión de evaluación", _maximosAlimentosTrial),
                            "Versión de Evaluación");
                        return false;
                    }
                }
                return true;
            }

            public static bool VerificarTrial(int tipo, string msg, bool esOperacionPegar = false)
            {
                if (!EsTrial)
                    return true;
                // Only type 1 is checked; every other type passes.
                if (tipo == 1)
                {
                    if (esOperacionPegar)
                    {
                        // Pasting always shows the fixed limit message; other operations show the
                        // caller's text. Having the maximum already blocks the add.
                        if (Configuracion.Proyecto.NumeroMenus >= _maximosMenusTrial)
                        {
                            FormUtil.MensajeAlerta(
                                String.Format("No puede realizar la operación. El número de menús del proyecto supera el máximo ({0}) permitido en la versión de evaluación",
                                    _maximosMenusTrial), "CyteTro - Evaluación");
                            return false;
                        }
                        return true;
                    }

                    if (Configuracion.Proyecto.NumeroMenus >= _maximosMenusTrial)
                    {
                        FormUtil.MensajeAlerta(msg, "CyteTro - Evaluación");
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Sin licencia validada el programa está en versión de evaluación.
            /// </summary>
            internal static bool EsTrial { get; set; } = true;

            /// <summary>
            /// Verdadero si el proyecto, con los menús que se van a agregar, cabe en el límite de la
            /// evaluación; si no, avisa.
            /// </summary>
            public static bool EsMaximoMenusTrial(int cantMenusImportar = 0)
            {
                return ValidarTrial("", cantMenusImportar);
            }

            /// <summary>
            /// Igual que EsMaximoMenusTrial, para los menús que llegan de otro archivo.
            /// </summary>
            public static bool EsMaximoMenusTrialImportar(int cantMenusImportar)
            {
                return ValidarTrial("", cantMenusImportar);
            }

            /// <summary>
            /// Una acción excluida por el nivel de licencia, o un reporte en un nivel sin reportes,
            /// no se permite.
            /// </summary>
            public static bool ValidarAccion(MenusPlus.Domain.Tipos.AccionMenusPlus accion, bool mostrarMensaje = true)
            {
                var licencia = TipoLicencia;
                var esReporte = accion == MenusPlus.Domain.Tipos.AccionMenusPlus.GenerarReportes ||
                                accion == MenusPlus.Domain.Tipos.AccionMenusPlus.ExportarReportes;
                var permitida = licencia.Incluye.Contains(accion) ||
                                (!licencia.Excluye.Contains(accion) && (!esReporte || licencia.UsarReportes));
                if (!permitida && mostrarMensaje)
                    FormUtil.MensajeAlerta($"Esta función no está disponible en la versión {licencia.Nombre} de MenusPlus.",
                        EsTrial ? "Versión de Evaluación" : "Licencia");
                return permitida;
            }
        }

        #endregion
    }
}
