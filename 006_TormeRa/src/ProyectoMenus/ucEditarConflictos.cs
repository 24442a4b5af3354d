/*
 * Lets the user decide, row by row, what happens to each food in AlimentosNoExistentes. The grid
 * shows each food's name and count, an action combo, and a replacement combo that lists the names
 * of the custom foods in Configuracion.ServidorFuentesCQ. Edits are written straight into the
 * NewAlmEstandar kept in each row's Tag, so the results are read from that same list afterwards.
 * Callers set AlimentosNoExistentes and then call CargarDatos; IgnorarTodo resets every entry and
 * reloads the grid. The two combos keep each other in step: choosing a replacement sets the action
 * to Reemplazar, and choosing any other action clears the replacement.
 */
namespace TormeRa.ProyectoMenus
{
    using IxveLin.AnalisisQuimico;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Grilla de los alimentos no encontrados al importar: por cada uno se elige crearlo como
    /// alimento personalizado, reemplazarlo por un alimento personalizado existente o ignorarlo.
    /// </summary>
    public class ucEditarConflictos : UserControl
    {
        private readonly DataGridView dgvAlimentos;
        private readonly DataGridViewComboBoxColumn colAccion;
        private readonly DataGridViewComboBoxColumn colReemplazo;
        /// <summary>
        /// First entry of the replacement list, meaning no replacement; a row also shows it while
        /// its food is still its own.
        /// </summary>
        private const string SinReemplazo = "";

        public List<NewAlmEstandar> AlimentosNoExistentes { get; set; } = new List<NewAlmEstandar>();

        /// <summary>
        /// Verdadero cuando el usuario reemplazó al menos un alimento por otro.
        /// </summary>
        public bool AlimentosReemplazados { get; set; }

        /// <summary>
        /// Origen de los conflictos: 2 cuando se revisan los alimentos de un proyecto abierto.
        /// </summary>
        public int TipoProceso { get; set; }

        public ucEditarConflictos()
        {
            dgvAlimentos = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                EditMode = DataGridViewEditMode.EditOnEnter
            };
            dgvAlimentos.Columns.Add(new DataGridViewTextBoxColumn { Name = "colNombre", HeaderText = "Alimento", ReadOnly = true, Width = 300 });
            dgvAlimentos.Columns.Add(new DataGridViewTextBoxColumn { Name = "colApariciones", HeaderText = "Apariciones", ReadOnly = true, Width = 80 });
            colAccion = new DataGridViewComboBoxColumn
            {
                Name = "colAccion", HeaderText = "Acción", Width = 110,
                DataSource = Enum.GetValues(typeof(enumAccionAlimentoNE)), ValueType = typeof(enumAccionAlimentoNE)
            };
            dgvAlimentos.Columns.Add(colAccion);
            colReemplazo = new DataGridViewComboBoxColumn { Name = "colReemplazo", HeaderText = "Reemplazar por", Width = 300 };
            dgvAlimentos.Columns.Add(colReemplazo);
            // Commits a combo choice as soon as it is made, so CellValueChanged fires on selection
            // instead of only when the cell is left.
            dgvAlimentos.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dgvAlimentos.IsCurrentCellDirty)
                    dgvAlimentos.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            dgvAlimentos.CellValueChanged += DgvAlimentos_CellValueChanged;
            // Grid data errors, such as a cell value that is not among its combo's items, are
            // swallowed instead of thrown.
            dgvAlimentos.DataError += (s, e) => e.ThrowException = false;
            Controls.Add(dgvAlimentos);
        }

        /// <summary>
        /// Gives an empty list when ServidorFuentesCQ or its Alimentos is null; names may repeat,
        /// so callers take Distinct or the first match.
        /// </summary>
        private static List<CIACustomAlimento> AlimentosPersonalizados() =>
            Configuracion.ServidorFuentesCQ?.Alimentos?.Nodos.OfType<CIACustomAlimento>().ToList()
            ?? new List<CIACustomAlimento>();

        /// <summary>
        /// Llena la grilla con AlimentosNoExistentes.
        /// </summary>
        public void CargarDatos()
        {
            var personalizados = AlimentosPersonalizados();
            colReemplazo.Items.Clear();
            colReemplazo.Items.Add(SinReemplazo);
            foreach (var nombre in personalizados.Select(a => a.Nombre).Distinct())
                colReemplazo.Items.Add(nombre);

            // The handler is detached while rows are rebuilt, so that filling the grid cannot
            // write back into the entries or set AlimentosReemplazados.
            dgvAlimentos.CellValueChanged -= DgvAlimentos_CellValueChanged;
            dgvAlimentos.Rows.Clear();
            // A null list is treated as empty and leaves only the cleared grid.
            foreach (var alm in AlimentosNoExistentes ?? new List<NewAlmEstandar>())
            {
                // A replacement is shown only when the food differs from its previous one: with
                // Alimento X and AlimentoAnterior Y the cell shows X's name, while equal or
                // missing values show the empty entry.
                var reemplazo = alm.Alimento != null && alm.AlimentoAnterior != null && alm.Alimento != alm.AlimentoAnterior
                    ? alm.Alimento.Nombre : SinReemplazo;
                var index = dgvAlimentos.Rows.Add(alm.Nombre, alm.NroApariciones, alm.Accion, reemplazo);
                // The Tag links the row to its entry, and the handler edits the entry through it.
                dgvAlimentos.Rows[index].Tag = alm;
            }
            dgvAlimentos.CellValueChanged += DgvAlimentos_CellValueChanged;
        }

        private void DgvAlimentos_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report index -1 and are ignored.
            if (e.RowIndex < 0) return;
            var row = dgvAlimentos.Rows[e.RowIndex];
            if (!(row.Tag is NewAlmEstandar alm)) return;

            if (e.ColumnIndex == colAccion.Index && row.Cells[e.ColumnIndex].Value is enumAccionAlimentoNE accion)
            {
                alm.Accion = accion;
                // Sin reemplazo elegido, el alimento vuelve a ser el suyo propio.
                if (accion != enumAccionAlimentoNE.Reemplazar)
                {
                    alm.Alimento = alm.AlimentoAnterior;
                    alm.Estado = false;
                    // Setting this cell runs the handler again for the replacement column; the
                    // empty name there only resets Alimento and Estado once more, so the two calls
                    // do not loop.
                    row.Cells[colReemplazo.Index].Value = SinReemplazo;
                }
            }
            else if (e.ColumnIndex == colReemplazo.Index)
            {
                // The empty entry, or a name with no matching custom food, undoes the replacement
                // but leaves Accion unchanged.
                var nombre = row.Cells[e.ColumnIndex].Value as string;
                var nuevo = string.IsNullOrEmpty(nombre)
                    ? null
                    : AlimentosPersonalizados().FirstOrDefault(a => a.Nombre == nombre);
                if (nuevo == null)
                {
                    alm.Alimento = alm.AlimentoAnterior;
                    alm.Estado = false;
                    return;
                }
                alm.Alimento = nuevo;
                alm.Estado = true;
                alm.Accion = enumAccionAlimentoNE.Reemplazar;
                // Setting the action cell re-enters the handler for the action column; because the
                // value is Reemplazar, it only sets Accion again and keeps the replacement.
                row.Cells[colAccion.Index].Value = enumAccionAlimentoNE.Reemplazar;
                // Only ever set to true here; clearing a replacement later does not reset it, and
                // only IgnorarTodo does.
                AlimentosReemplazados = true;
            }
        }

        /// <summary>
        /// Marca todos los alimentos para ignorarlos (verdadero) o para crearlos (falso), deshaciendo
        /// los reemplazos.
        /// </summary>
        public void IgnorarTodo(bool ignorar)
        {
            foreach (var alm in AlimentosNoExistentes ?? new List<NewAlmEstandar>())
            {
                // Every entry loses its replacement, whatever it had, before the grid is rebuilt
                // from the list.
                alm.Accion = ignorar ? enumAccionAlimentoNE.Ignorar : enumAccionAlimentoNE.Crear;
                alm.Alimento = alm.AlimentoAnterior;
                alm.Estado = false;
            }
            AlimentosReemplazados = false;
            // Rebuilding the grid, rather than editing its cells, keeps the change handler from
            // running for each entry.
            CargarDatos();
        }
    }
}
