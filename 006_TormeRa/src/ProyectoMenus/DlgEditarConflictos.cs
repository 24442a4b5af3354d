/*
 * Dialog where the user decides, for each food of a project that is not found in the system,
 * whether to ignore it or add it. On load it sets the embedded control's process type to 2 and
 * fills it. The project's foods are wrapped as NewAlmEstandar entries, ArbolUtil.BuscarAlimento
 * runs over the plan nodes with that list, and the same list goes to ucEditarConflictos1, which
 * edits the entries' actions in place. Proyecto must be set before the dialog loads. After
 * DialogResult.OK the caller reads Resumen, the filtered AlimentosNoExistentes and CrearAlimentos.
 */
namespace TormeRa.ProyectoMenus
{
    using EvleLia;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class DlgEditarConflictos : DevComponents.DotNetBar.Metro.MetroForm
    {
        /// <summary>
        /// Shared by reference with ucEditarConflictos1, so choices made in the control show here.
        /// On accept it is replaced with a filtered copy.
        /// </summary>
        public List<NewAlmEstandar> AlimentosNoExistentes = new List<NewAlmEstandar>();
        /// <summary>
        /// Empty until accept, then holds every entry, ignored ones included.
        /// </summary>
        public List<NewAlmEstandar> Resumen = new List<NewAlmEstandar>();

        public DlgEditarConflictos()
        {
            InitializeComponent();
        }

        public void CargarDatos()
        {
            // Rebuilt on each call, discarding earlier choices.
            AlimentosNoExistentes = ToListNewAlmEstandar(Proyecto.AlimentosProyecto);
            ArbolUtil.BuscarAlimento(Proyecto.Planes.Nodos, AlimentosNoExistentes);
            ucEditarConflictos1.AlimentosNoExistentes = AlimentosNoExistentes;
            ucEditarConflictos1.CargarDatos();
        }

        public List<NewAlmEstandar> ToListNewAlmEstandar(IxveLin.AnalisisQuimico.CIAAlimentos alimentos)
        {
            List<NewAlmEstandar> lista = new List<NewAlmEstandar>();
            int cant = alimentos.Nodos.Count;
            for (int i = 0; i < cant; i++)
            {
                // Each node is cast to CIAFuenteCQ and then CIAAlimento; a node of another type
                // throws InvalidCastException.
                IxveLin.AnalisisQuimico.CIAFuenteCQ item = (IxveLin.AnalisisQuimico.CIAFuenteCQ)alimentos.Nodos[i];
                // Alimento and AlimentoAnterior start as the same object, with Estado false.
                lista.Add(new NewAlmEstandar { Nombre = item.Nombre, Descripcion = item.Descripcion, Alimento = (IxveLin.AnalisisQuimico.CIAAlimento)item, Estado = false, AlimentoAnterior = (IxveLin.AnalisisQuimico.CIAAlimento)item });
            }
            return lista;
        }

        public bool CrearAlimentos { get; set; }

        public IxveLin.AnalisisQuimico.CProyectoMenus Proyecto { get; set; }

        public string Mensaje
        {
            get { return lbMensaje.Text; }
            set { lbMensaje.Text = value; }
        }

        private void dlgEditarConflictos_Load(object sender, EventArgs e)
        {
            this.TopMost = false;
            ucEditarConflictos1.TipoProceso = 2;
            CargarDatos();
            btnIgnorarTodos.Tooltip = "Los alimentos ignorados se eliminarán del proyecto.";
            btnAgregarTodos.Tooltip = "Los alimentos serán agregados como nuevos en el archivo de alimentos personalizados.";
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            DialogResult res = FormUtil.MensajePreguntaSiNo("¿Procesar alimentos no encontrados?", "Mensaje Sistema");
            if (res != DialogResult.Yes) return;

            // The copy is taken before filtering so Resumen keeps ignored entries. With 5 entries
            // and 2 ignored, Resumen has 5, the list keeps 3 and CrearAlimentos is true. With all
            // 5 ignored, the list is empty and CrearAlimentos is false.
            Resumen = AlimentosNoExistentes.Where(i => true).ToList();
            AlimentosNoExistentes = AlimentosNoExistentes.Where(i => i.Accion != enumAccionAlimentoNE.Ignorar).ToList();
            CrearAlimentos = AlimentosNoExistentes.Count > 0;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // DialogResult is not set here, so the lists keep their loaded state for the caller.
            this.Close();
        }

        private void rbCrearAlimentos_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Serves both toolbar buttons. It asks for confirmation only when the control reports
        /// replacements already made.
        /// </summary>
        private void btnIgnorarTodos_Click(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ButtonItem btn = (DevComponents.DotNetBar.ButtonItem)sender;            
            if (ucEditarConflictos1.AlimentosReemplazados)
            {
                DialogResult res = FormUtil.MensajePreguntaSiNo("Al realizar esta operación perderá los cambios de reemplazo realizados. ¿Desea continuar? ", "Mensaje Sistema");
                if (res != DialogResult.Yes) return;
            }
            // Passes true for the ignore button and false for the add button, told apart by name.
            ucEditarConflictos1.IgnorarTodo(btn.Name.Equals(btnIgnorarTodos.Name));
        }
    }
}
