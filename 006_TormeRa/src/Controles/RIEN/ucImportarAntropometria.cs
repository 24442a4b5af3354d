/*
 * Lets the user map columns of a previewed Excel sheet to anthropometry fields, then reads one
 * person per row from that sheet. Load builds the grid columns and fills the combos, and
 * ConfigurarControl must come after it, because CargarDatos adds rows into the columns that
 * ConfigurarGrilla created. The grid maps each listed field to a column letter, and five combo
 * boxes map the pregnancy, lactation and infant-feeding fields. ObtenerDatosConfig merges both
 * into one field-to-column dictionary, which Validar checks against the required fields and
 * ObtenerDatos uses to read cells through FlexCel into ControlPersona objects.
 */
using VelvaTix;
using IxveLin.Extensiones;
using FlexCel.Core;
using TormeRa.ModuloMenuActual.RIEN;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using FlexCel.XlsAdapter;
using IxveLin.Antro;
using IxveLin.Antro.Control;
using System.Text;
using System.Windows.Forms;

namespace TormeRa.Controles.RIEN
{
    public partial class ucImportarAntropometria : UserControl
    {
        /// <summary>
        /// Fields shown in the grid, one row each and in this order; set by ConfigurarControl.
        /// </summary>
        List<RefAntro> CamposAntropometria { get; set; }
        /// <summary>
        /// Fields that Validar requires to have a column chosen, either in the grid or in a combo.
        /// </summary>
        List<RefAntro> CamposAntroObligatorios { get; set; }

        public ucImportarAntropometria()
        {
            InitializeComponent();
        }
        private void ucImportarAntropometria_Load(object sender, EventArgs e)
        {
            ConfigurarGrilla();
            CargarCombos();
        }
        /// <summary>
        /// Stores both lists and rebuilds the grid rows, so calling it again replaces the fields
        /// shown.
        /// </summary>
        public void ConfigurarControl(List<RefAntro> campos, List<RefAntro> camposObligatorios)
        {
            CamposAntropometria = campos;
            CamposAntroObligatorios = camposObligatorios;
            CargarDatos();
        }

        /// <summary>
        /// Builds two columns: a read-only field name and a combo whose keys are 1-based sheet
        /// column numbers from ListadoColumnas.
        /// </summary>
        void ConfigurarGrilla()
        {
            var g = dgvAntropometria;
            g.AllowUserToAddRows = false;
            g.AllowUserToDeleteRows = false;
            g.MultiSelect = false;
            g.ColumnHeadersVisible = false;

            g.Columns.Add("cUno", "cUno");
            g.Columns[0].ReadOnly = true;
            g.Columns[0].Width = 120;

            var c = new DataGridViewComboBoxColumn();
            c.Name = "cDos";
            // Each call builds a new list, so the column's items are not shared with the combo
            // boxes.
            c.DataSource = ListadoColumnas();
            c.ValueMember = "Key";
            c.DisplayMember = "Value";
            g.Columns.Add(c);
            g.Columns[1].Width = 90;
        }

        /// <summary>
        /// Preselects columns in order: the first field gets key 1 (A), the second 2 (B), and so on
        /// through the ten values in respuestas.
        /// </summary>
        void CargarDatos()
        {
            var dgv = dgvAntropometria;
            dgv.Rows.Clear();
            int j = 0;
            var respuestas = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
            CamposAntropometria.ForEach(i =>
            {
                // Rows were just cleared, so the new row index fila equals j when the combo cell
                // is set.
                var fila = dgv.Rows.Add();
                dgv.Rows[fila].Cells[0].Value = EnumUtil.GetDescription(i);
                (dgv.Rows[j].Cells[1] as DataGridViewComboBoxCell).Value = respuestas[j++];
            });
        }
        private void CargarCombos()
        {
            // Each combo gets its own list so selections stay independent; the first item, key 0,
            // is selected after binding, so no column is chosen until the user picks one.
            var cbos = new List<ComboBox>() { cboAdicionEnergia, cboTrimestre, cboPeriodo, cboEstadoNutricional, cboFormaAlimentacion };

            cbos.ForEach(i =>
            {
                i.ValueMember = "Key";
                i.DisplayMember = "Value";
                i.DataSource = ListadoColumnas();
            });
        }

        /// <summary>
        /// Key is the 1-based column number later passed to FlexCel and value is the Excel letter:
        /// 3 is C, 27 is AA, 52 is AZ. Key 0 means the field is not mapped.
        /// </summary>
        List<KeyValuePair<int, string>> ListadoColumnas()
        {
            var lstColumnas = new List<KeyValuePair<int, string>>() {
                new KeyValuePair<int, string>(0, "-Seleccione-"),
                new KeyValuePair<int, string>(1, "A"),
                new KeyValuePair<int, string>(2, "B"),
                new KeyValuePair<int, string>(3, "C"),
                new KeyValuePair<int, string>(4, "D"),
                new KeyValuePair<int, string>(5, "E"),
                new KeyValuePair<int, string>(6, "F"),
                new KeyValuePair<int, string>(7, "G"),
                new KeyValuePair<int, string>(8, "H"),
                new KeyValuePair<int, string>(9, "I"),
                new KeyValuePair<int, string>(10, "J"),
                new KeyValuePair<int, string>(11, "K"),
                new KeyValuePair<int, string>(12, "L"),
                new KeyValuePair<int, string>(13, "M"),
                new KeyValuePair<int, string>(14, "N"),
                new KeyValuePair<int, string>(15, "O"),
                new KeyValuePair<int, string>(16, "P"),
                new KeyValuePair<int, string>(17, "Q"),
                new KeyValuePair<int, string>(18, "R"),
                new KeyValuePair<int, string>(19, "S"),
                new KeyValuePair<int, string>(20, "T"),
                new KeyValuePair<int, string>(21, "U"),
                new KeyValuePair<int, string>(22, "V"),
                new KeyValuePair<int, string>(23, "W"),
                new KeyValuePair<int, string>(24, "X"),
                new KeyValuePair<int, string>(25, "Y"),
                new KeyValuePair<int, string>(26, "Z"),
                new KeyValuePair<int, string>(27, "AA"),
                new KeyValuePair<int, string>(28, "AB"),
                new KeyValuePair<int, string>(29, "AC"),
                new KeyValuePair<int, string>(30, "AD"),
                new KeyValuePair<int, string>(31, "AE"),
                new KeyValuePair<int, string>(32, "AF"),
                new KeyValuePair<int, string>(33, "AG"),
                new KeyValuePair<int, string>(34, "AH"),
                new KeyValuePair<int, string>(35, "AI"),
                new KeyValuePair<int, string>(36, "AJ"),
                new KeyValuePair<int, string>(37, "AK"),
                new KeyValuePair<int, string>(38, "AL"),
                new KeyValuePair<int, string>(39, "AM"),
                new KeyValuePair<int, string>(40, "AN"),
                new KeyValuePair<int, string>(41, "AO"),
                new KeyValuePair<int, string>(42, "AP"),
                new KeyValuePair<int, string>(43, "AQ"),
                new KeyValuePair<int, string>(44, "AR"),
                new KeyValuePair<int, string>(45, "AS"),
                new KeyValuePair<int, string>(46, "AT"),
                new KeyValuePair<int, string>(47, "AU"),
                new KeyValuePair<int, string>(48, "AV"),
                new KeyValuePair<int, string>(49, "AW"),
                new KeyValuePair<int, string>(50, "AX"),
                new KeyValuePair<int, string>(51, "AY"),
                new KeyValuePair<int, string>(52, "AZ")
            };

            return lstColumnas;
        }

        /// <summary>
        /// Collects every field that has a column above 0, from the grid rows first and then from
        /// the five combos.
        /// </summary>
        Dictionary<RefAntro, int> ObtenerDatosConfig()
        {
            var dict = new Dictionary<RefAntro, int>();

            var dgv = dgvAntropometria;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                // The field for row i is taken as the RefAntro whose numeric value is i, not from
                // the name shown in the row.
                var campo = (RefAntro)i;
                var valor = dgv.Rows[i].Cells[1].Value;
                // The cell holds the selected key; an empty cell or 0 leaves the field out of the
                // dictionary.
                if (valor != null && !valor.ToString().Equals("0"))
                {
                    dict.Add(campo, Convert.ToInt32(valor));
                }
            }

            // Adds the combo's field only when a column above 0 is selected, so an unselected
            // combo leaves its field unmapped.
            void btc(RefAntro era, ComboBox cb)
            {
                var idCb = Convert.ToInt32(cb.SelectedValue);
                if (idCb > 0)
                {
                    dict.Add(era, idCb);
                }
            }
            btc(RefAntro.AdicionEnergia, cboAdicionEnergia);
            btc(RefAntro.Trimestre, cboTrimestre);
            btc(RefAntro.EstadoNutricional, cboEstadoNutricional);
            btc(RefAntro.Periodo, cboPeriodo);
            btc(RefAntro.FormaAlimentacion, cboFormaAlimentacion);

            return dict;
        }

        /// <summary>
        /// Reads one person per row of the chosen sheet, from row 2 (row 1 holds the titles), with
        /// the columns chosen for each field. Rows without a gender are skipped. The file carries
        /// anthropometry only, so each person's intake is empty. Age is taken at today's date.
        /// </summary>
        public Dictionary<ControlPersona, Dictionary<int, decimal>> ObtenerDatos()
        {
            // Fields without a column are absent from conf, so Valor returns null for them.
            var conf = ObtenerDatosConfig();
            var libro = new XlsFile();
            libro.Open(ucVistaPrevia.RutaArchivo);
            // An empty sheet name falls back to the first sheet.
            var hoja = string.IsNullOrEmpty(ucVistaPrevia.Hoja) ? 1 : libro.GetSheetIndex(ucVistaPrevia.Hoja);
            var res = new Dictionary<ControlPersona, Dictionary<int, decimal>>();
            // Row 1 holds titles; the loop runs through the last row FlexCel reports for the
            // sheet.
            for (var fila = 2; fila <= libro.GetRowCount(hoja); fila++)
            {
                // Reads the mapped column of the current row; xf is only the format index that
                // GetCellValue requires, and it is not used.
                object Valor(RefAntro campo)
                {
                    var xf = 0;
                    return conf.TryGetValue(campo, out var col) ? libro.GetCellValue(hoja, fila, col, ref xf) : null;
                }
                var genero = Convert.ToString(Valor(RefAntro.Genero));
                // Gender marks a row as a person, so rows with a blank or unmapped gender produce
                // nothing.
                if (string.IsNullOrWhiteSpace(genero)) continue;

                var visita = new ControlPersona();
                var nacimiento = Valor(RefAntro.FechaNacimiento);
                if (nacimiento != null)
                {
                    var edad = new Edad();
                    // Excel dates arrive as serial numbers (double) and go through FromOADate; any
                    // other value is converted with Convert.ToDateTime.
                    edad.CalcularEdad(nacimiento is double d ? DateTime.FromOADate(d) : Convert.ToDateTime(nacimiento), DateTime.Today);
                    visita.Edad = edad;
                }
                var antro = visita.ValoracionAntro;
                antro.Genero = LeerEnum<Genero>(genero);
                antro.ActividadFisica = LeerEnum<ActividadFisica>(Valor(RefAntro.ActividadFisica));
                // An unmapped or empty weight or height becomes 0.
                antro.Peso = Convert.ToDecimal(Valor(RefAntro.Peso) ?? 0m);
                antro.Talla = Convert.ToDecimal(Valor(RefAntro.Talla) ?? 0m);
                antro.AdicionEnergiaGestante = LeerEnum<AdicionEnergiaGestante>(Valor(RefAntro.AdicionEnergia));
                antro.Gestacion = LeerEnum<Gestacion>(Valor(RefAntro.Trimestre));
                antro.EstadoNutricionalLactancia = LeerEnum<EstadoNutricionalLactancia>(Valor(RefAntro.EstadoNutricional));
                antro.PeriodoLactancia = LeerEnum<PeriodoLactancia>(Valor(RefAntro.Periodo));
                antro.AlimentacionBebe = LeerEnum<Alimentacion>(Valor(RefAntro.FormaAlimentacion));
                res.Add(visita, new Dictionary<int, decimal>());
            }
            return res;
        }

        /// <summary>
        /// A cell holds the option's number, its name or the text shown for it (for example
        /// "Moderada - 1,75"); an empty or unknown cell gives the enum's default.
        /// </summary>
        static T LeerEnum<T>(object valor) where T : struct, Enum
        {
            // Numeric cells arrive as doubles and are truncated to the member value, so 2.0 or 2.7
            // both give the member with value 2.
            if (valor is double d) return (T)Enum.ToObject(typeof(T), (int)d);
            var texto = Convert.ToString(valor)?.Trim();
            if (string.IsNullOrEmpty(texto)) return default(T);
            // Matches a member name ignoring case, and also a number written as text, such as "2".
            if (Enum.TryParse(texto, true, out T res)) return res;
            // Falls back to matching the EnumUtil description ignoring case; with no match
            // FirstOrDefault gives default(T).
            return Enum.GetValues(typeof(T)).Cast<T>()
                .FirstOrDefault(e => string.Equals(EnumUtil.GetDescription((Enum)(object)e), texto, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns true with an empty message when valid; otherwise false, with one line per
        /// required field that has no column.
        /// </summary>
        public KeyValuePair<bool, string> Validar()
        {
            // The file check comes first and returns alone, so no field messages are built without
            // a file.
            if (!ucVistaPrevia.ValidarArchivo())
            {
                return new KeyValuePair<bool, string>(false, "Debe seleccionar un archivo para importar");
            }
            var conf = ObtenerDatosConfig();

            var msg = new StringBuilder();

            void btf(RefAntro era)
            {
                if (!conf.ContainsKey(era))
                {
                    msg.AppendLine($"Debe seleccionar una opción en el campo {EnumUtil.GetDescription(era)})");
                }
            }
            // A required field counts as set when it has a nonzero column in the grid or in its
            // combo.
            CamposAntroObligatorios.ForEach(i => btf(i));

            string strMsg = msg.ToString();
            return new KeyValuePair<bool, string>(strMsg.Length == 0, strMsg);
        }
    }
}
