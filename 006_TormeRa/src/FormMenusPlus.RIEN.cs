using System.Windows.Forms;
using DevComponents.DotNetBar;
using EvleLia;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.ModuloMenuActual.RIEN;

namespace TormeRa
{
    /// <summary>
    /// Planeación con las RIEN desde el botón RIEN de la barra: consulta, planeación de la persona
    /// o de los grupos del menú seleccionado y asistente de planeación por grupos.
    /// </summary>
    public partial class FormMenusPlus
    {
        private readonly ButtonItem btnRienAsistente = new ButtonItem { Name = "btnRienAsistente", Text = "Asistente" };

        /// <summary>
        /// Consultar y Planeación (pendientes de ubicar) y el asistente cuelgan del botón RIEN.
        /// </summary>
        private void ConfigurarBotonRIEN()
        {
            buttonItem20.SubItems.Remove(btnRienConsultar);
            buttonItem20.SubItems.Remove(btnEvaluacion);
            btnRecomendaciones2.SplitButton = true;
            btnRecomendaciones2.SubItems.AddRange(new BaseItem[] { btnRienConsultar, btnEvaluacion, btnRienAsistente });
        }

        /// <summary>
        /// Persona: su plan con las RIEN (ucPlaneacionIndividuo). Grupos: objetivos del grupo actual
        /// del menú seleccionado (FormRIEN3). Al aceptar se guardan en el elemento.
        /// </summary>
        private void PlaneacionRIEN()
        {
            var item = ManejadorMenus?.ItemArbol;
            if (item == null)
            {
                FormUtil.MensajeAlerta("Seleccione un menú, una semana o una visita del proyecto", "RIEN");
                return;
            }
            var aceptado = item.BuscarElementoRaiz() is Persona
                ? PlaneacionIndividuoRIEN(item.BuscarControl())
                : PlaneacionGruposRIEN(item.GetPlanAlimentacion());
            if (!aceptado) return;
            ProyectoModificado();
            ControlSeleccion.RecargarRecomendaciones();
        }

        private bool PlaneacionIndividuoRIEN(ControlPersona visita)
        {
            if (visita == null) return false;
            var recomendaciones = visita.Planeacion.Recomendaciones.DatosGrupos;
            using (var frm = new FormPlaneacionIndividuo(visita.ValoracionAntro, recomendaciones, Proyecto.IndiceGrupoActual))
            {
                if (frm.MostrarDialogo() != DialogResult.OK) return false;
                recomendaciones[frm.IndiceGrupoActual].Copiar(frm.DatosGrupos[frm.IndiceGrupoActual]);
            }
            return true;
        }

        private bool PlaneacionGruposRIEN(CIAPlanAlimentacion plan)
        {
            if (plan == null)
            {
                FormUtil.MensajeAlerta("Seleccione un menú para la planeación por grupos.", "RIEN");
                return false;
            }
            var grupos = new ListaGrupoEtario();
            grupos.Copiar(Proyecto.GruposEtarios);
            using (var frm = new FormRIEN3 { EsGrupos = true, Plan = plan, GruposEtarios = grupos, IndiceGrupoActual = Proyecto.IndiceGrupoActual })
            {
                if (frm.MostrarDialogo() != DialogResult.OK) return false;
                plan.Recomendaciones.DatosGrupos[frm.IndiceGrupoActual].Copiar(frm.DatosGrupos[frm.IndiceGrupoActual]);
            }
            return true;
        }

        private void AsistentePlaneacionGrupos()
        {
            using (var frm = new FormPlaneacionGrupos2())
                frm.MostrarDialogo();
        }
    }
}
