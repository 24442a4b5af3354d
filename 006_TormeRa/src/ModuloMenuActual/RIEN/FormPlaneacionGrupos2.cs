using System;
using System.Windows.Forms;
using EvleLia;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Extensiones;

namespace TormeRa.ModuloMenuActual.RIEN
{
    /// <summary>
    /// Planeación RIEN por grupos (FormRIEN3 en modo grupos, con datos importados) para el menú
    /// del elemento seleccionado en la ventana principal. Es una consulta: no modifica el menú.
    /// </summary>
    public class FormPlaneacionGrupos2 : FormRIEN3
    {
        public FormPlaneacionGrupos2()
        {
            var proyecto = Configuracion.Proyecto;
            var grupos = new ListaGrupoEtario();
            grupos.Copiar(proyecto.GruposEtarios);
            EsGrupos = true;
            ImportarDatos = true;
            GruposEtarios = grupos;
            IndiceGrupoActual = proyecto.IndiceGrupoActual;
            Plan = FormMenusPlus.Principal?.ItemArbol?.GetPlanAlimentacion();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Sin un menú con recomendaciones no hay grupos que planear.
            if (Plan == null)
            {
                FormUtil.MensajeAlerta("Seleccione un menú para la planeación por grupos.", "RIEN");
                DialogResult = DialogResult.Cancel;
                return;
            }
            base.OnLoad(e);
        }
    }
}
