/*
 * Runs a dialog that reads rows from an Excel workbook and creates or updates food entries, in the
 * price tree when EsPrecios is set and in the standard tree otherwise. The user picks a file, a
 * starting row and, through combo boxes and a nutrient grid, which sheet column feeds each field.
 * Columnas turns those choices into key/column pairs, and btnImportar_Click walks them row by row
 * with FlexCel. The same choices are saved to and restored from JSON templates through the two
 * Mapear overloads; a default template is loaded on Load and rewritten after each successful
 * import. The grid must be filled on Load before any template is mapped, because both directions
 * index its rows by position.
 */
using FlexCel.Core;
using FlexCel.XlsAdapter;

using TormeRa.Clases.Importar;
using TormeRa.Importar;
using TormeRa.Importar.Modelos;

using EvleLia;
using EvleLia.Clases;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;

using TormeRa.Controles;

using Newtonsoft.Json;

namespace TormeRa
{
    public partial class DlgImportarAlimentos : TitleMetroForm
    {
        /// <summary>
        /// Indica que la acción de importar es para Precios
        /// </summary>
        public bool EsPrecios { get; set; }
        /// <summary>
        /// Indica si el formulario se encuentra en modo de diseño
        /// </summary>
        private readonly bool _designMode;
        /// <summary>
        /// Constructor
        /// </summary>
        public DlgImportarAlimentos()
        {
            // InitializeComponent runs before the design-time check, so the designer still gets
            // every control; the early return skips the remaining setup at design time.
            InitializeComponent();
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if(_designMode) return;

            superTabControl1.SelectedTab = tabGeneral;
            VistaPrevia.VerPanelArchivo = false;
            // The path box is read-only, so the file can only be chosen through its custom button,
            // which calls txtArhivo_ButtonCustomClick.
            txtArhivo.ReadOnly = true;
            btnCerrar.Click += (sender,args) => Close();
            btnCerrar2.Click += (sender, args) => Close();
            EnlazarPanelTitulo(barTitulo);
            // The check state is flipped first, so MaximizarSinBorde receives the new state: true
            // on the first click, false on the second.
            btnMaximizar.Click += (a,b) => {
                btnMaximizar.Checked = !btnMaximizar.Checked;
                FormUtil.MaximizarSinBorde(this, btnMaximizar.Checked);
            };
        }
                

        /// <summary>
        /// Builds the list of (field key, 1-based column number) pairs that the import reads.
        /// Nombre is always included, each other combo is added only when set, and nutrient rows
        /// add their nutrient Id as a string key. Example: Nombre on A, Precio on D and a nutrient
        /// with Id 7 on F give [("Nombre",1), ("Precio",4), ("7",6)], and the import's default
        /// branch turns "7" back into 7.
        /// </summary>
        public List<KeyValuePair<string, int>> Columnas() {
            // The first cell's Tag holds the nutrient object set on Load; a missing Tag yields the
            // key "0".
            string GetIdNutriente(DataGridViewRow r) {
                CNutriente n = r.Cells[0].Tag as CNutriente;
                return $"{n?.Id??0}";
            }
            var columnas = new List<KeyValuePair<string, int>>()
            {
                new KeyValuePair<string, int>("Nombre", Convert.ToInt32(cboNombre.ComboBoxEx.SelectedValue))
            };
            AdicionarCamposColumnas(columnas, cboCodigoAlimento.ComboBoxEx, "CodigoAlimento");
            AdicionarCamposColumnas(columnas, cboDescripcion.ComboBoxEx, "Descripcion");
            AdicionarCamposColumnas(columnas, cboFecha.ComboBoxEx, "Fecha");
            AdicionarCamposColumnas(columnas, cboPrecio.ComboBoxEx, "Precio");
            AdicionarCamposColumnas(columnas, cboUnidadCompra.ComboBoxEx, "UnidadCompra");
            AdicionarCamposColumnas(columnas, cboParteComestible.ComboBoxEx, "ParteComestible");
            AdicionarCamposColumnas(columnas, cboPorOperatividad.ComboBoxEx, "PorOperatividad");
            AdicionarCamposColumnas(columnas, cboProteina.ComboBoxEx, "Proteina");
            AdicionarCamposColumnas(columnas, cboGrasa.ComboBoxEx, "Grasa");
            AdicionarCamposColumnas(columnas, cboFuente.ComboBoxEx, "Fuente");
            AdicionarCamposColumnas(columnas, cboCodAlmFuente.ComboBoxEx, "CodigoAlmFuente");
            AdicionarCamposColumnas(columnas, cboNombreUnidadCompra.ComboBoxEx, "NombreUnidadCompra");
            AdicionarCamposColumnas(columnas, cboPatronMedida.ComboBoxEx, "PatronMedida");
            AdicionarCamposColumnas(columnas, cboMarca.ComboBoxEx, "Marca");
            AdicionarCamposColumnas(columnas, cboPresentacion.ComboBoxEx, "Presentacion");
            AdicionarCamposColumnas(columnas, cboEmbalaje.ComboBoxEx, "Embalaje");
            AdicionarCamposColumnas(columnas, cboMetodoCoccion.ComboBoxEx, "MetodoCoccion");
            AdicionarCamposColumnas(columnas, cboFactorCocido.ComboBoxEx, "FactorCocido");
            for (var i = 0; i < dgvNutrientes.Rows.Count; i++) {
                var r = dgvNutrientes.Rows[i];
                var val = r.Cells[1].Value;
                // A null cell or the value 0 ("-Seleccione-") means the nutrient is not mapped.
                if (val != null && !val.ToString().Equals("0"))
                    columnas.Add(new KeyValuePair<string, int>(GetIdNutriente(r), Convert.ToInt32(val)));

            }

            return columnas;
        }
        /// <summary>
        /// Checks the file, the starting row and the Nombre column, and sets an error mark for each
        /// failure. Every check runs even after one fails, so all bad fields are marked at once;
        /// Clear first removes marks left by a previous attempt.
        /// </summary>
        private bool ValidarDatosBasicos()
        {
            var r = true;
            _errorProvider.Clear();
            if(!VistaPrevia.ValidarArchivo(VistaPrevia.RutaArchivo)) r = false;
            if (nudFilaInicial.Value == 0)
            {
                _errorProvider.SetError(nudFilaInicial, "Debe ingresar un valor mayor a cero en el campo Fila inicial.");
                r = false;
            }
            if (cboNombre.SelectedIndex == -1 || Convert.ToInt32(cboNombre.ComboBoxEx.SelectedValue) == 0)
            {
                _errorProvider.SetError(cboNombre.ComboBoxEx, "Debe seleccionar un valor válido en el campo Nombre Alimento.");
                r = false;
            }
            return r;
        }
        /// <summary>
        /// Column choices as (number, letter) pairs: 0 for no selection and 1 to 52 for A through
        /// AZ. The combos and the grid take their lists from ExcelUtil.ListadoColumnas instead.
        /// </summary>
        public List<KeyValuePair<int, string>> ListadoColumnas()
        {
            return new List<KeyValuePair<int, string>>()
            {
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
                new KeyValuePair<int, string>(52, "AZ"),
            };
        }
        /// <summary>
        /// The path always goes to the preview, even when the file no longer exists. A template
        /// naming a moved file therefore keeps its path and shows an empty preview instead of
        /// failing.
        /// </summary>
        private void ActualizarRutaArchivo(string archivo)
        {
            VistaPrevia.SetRutaArchivo(archivo);
            txtArhivo.Text = Path.GetFileName(archivo);
            if (File.Exists(archivo))
            {
                txtArhivo.Text = Path.GetFileName(archivo);
                VistaPrevia.Preview(archivo);
            }
            else
            {
                txtArhivo.Text = Path.GetFileName(archivo);
                VistaPrevia.Limpiar();
            }
        }
        /// <summary>
        /// Adds a pair only when something is selected and the selection is not 0, the
        /// "-Seleccione-" entry, so unmapped fields never reach the import loop.
        /// </summary>
        private void AdicionarCamposColumnas(List<KeyValuePair<string, int>> lstColumnas, ComboBox cbo, string identificadorColumna) {
            if (cbo.SelectedIndex != -1 && Convert.ToInt32(cbo.SelectedValue) != 0) {
                lstColumnas.Add(new KeyValuePair<string, int>(identificadorColumna, Convert.ToInt32(cbo.SelectedValue)));
            }
        }
        /// <summary>
        /// Finds the food to update, searching the price tree when EsPrecios is set and the
        /// standard tree otherwise. A code other than blank or "0" is matched against
        /// CodigoContratista; without one, the name is matched. When nothing matches, it creates a
        /// new food with a fresh Guid, the given name and code, and the current date as price date,
        /// and associates it with the matching server collection, so every row yields an entry.
        /// </summary>
        private CIAAlimento GetAlimento(string nombre, string codigoRef, string fuente, string codigoAlmFuente)
        {
            CIAAlimento alimento = null;
            var nodos = (EsPrecios) ? ArbolUtil.GetPrecios() : ArbolUtil.GetEstandarCQ();
            if (!string.IsNullOrWhiteSpace(codigoRef) && !StrUtil.Comparar(codigoRef, "0"))
            {
                alimento = nodos.Where(i => StrUtil.Comparar((i as CIAAlimento).CodigoContratista, codigoRef)).FirstOrDefault() as CIAAlimento;
            }
            else
            {
                alimento = nodos.FirstOrDefault(i => StrUtil.Comparar(i.Nombre, nombre)) as CIAAlimento;
            }
            if (alimento == null)
            {
                alimento = new CIAAlimento();
                alimento.SetID(Guid.NewGuid());
                alimento.Nombre = nombre;
                ((CIAFuenteCQ)alimento).FFechaPrecio = DateTime.Now;
                alimento.CodigoContratista = codigoRef;
                // Asociar alimento
                if (EsPrecios) Configuracion.ServidorPrecios.Alimentos.Asociar(alimento);
                else Configuracion.ServidorFuentesCQ.Alimentos.Asociar(alimento);
            }
            return alimento;
        }
        /// <summary>
        /// Used only for error text, to show which nutrient was being written when a conversion
        /// failed.
        /// </summary>
        private string NombreNutriente(int id)
        {
            return Configuracion.ConexionAQ.Nutrientes.Items(id).Nombre;
        }
        /// <summary>
        /// Defaults: Nombre starts on column A (1), Descripcion on B (2), and every other field on
        /// 0, meaning unmapped.
        /// </summary>
        private void CargarCombos()
        {
            CargarCombos(cboNombre.ComboBoxEx, 1);
            CargarCombos(cboCodigoAlimento.ComboBoxEx, 0);
            CargarCombos(cboDescripcion.ComboBoxEx, 2);
            CargarCombos(cboFecha.ComboBoxEx, 0);
            CargarCombos(cboPrecio.ComboBoxEx, 0);
            CargarCombos(cboUnidadCompra.ComboBoxEx, 0);

            CargarCombos(cboParteComestible.ComboBoxEx, 0);
            CargarCombos(cboProteina.ComboBoxEx, 0);
            CargarCombos(cboGrasa.ComboBoxEx, 0);
            CargarCombos(cboFuente.ComboBoxEx, 0);
            CargarCombos(cboCodAlmFuente.ComboBoxEx, 0);
            CargarCombos(cboNombreUnidadCompra.ComboBoxEx, 0);
            CargarCombos(cboPatronMedida.ComboBoxEx, 0);
            CargarCombos(cboMarca.ComboBoxEx, 0);
            CargarCombos(cboPresentacion.ComboBoxEx, 0);
            CargarCombos(cboEmbalaje.ComboBoxEx, 0);
            CargarCombos(cboMetodoCoccion.ComboBoxEx, 0);
            CargarCombos(cboFactorCocido.ComboBoxEx, 0);
            CargarCombos(cboPorOperatividad.ComboBoxEx, 0);
        }
        /// <summary>
        /// SelectedValue is set last, after the list and its members, because it is matched against
        /// the Key of the list entries.
        /// </summary>
        private void CargarCombos(ComboBox cbo, int index)
        {
            cbo.DataSource = ExcelUtil.ListadoColumnas();
            cbo.ValueMember = "Key";
            cbo.DisplayMember = "Value";
            cbo.SelectedValue = index;
        }
        /// <summary>
        /// Turns a field key into the Spanish label shown in format-error messages. Any other key,
        /// such as a nutrient name already placed in tipo, passes through unchanged.
        /// </summary>
        private string MapEntidad(string entidad)
        {
            switch (entidad)
            {
                case "Nombre":
                    return "nombre";
                case "CodigoAlimento":
                    return "código alimento";
                case "Fuente":
                    return "fuente";
                case "CodigoAlmFuente":
                    return "código alimento fuente";
                case "Descripcion":
                    return "descripción";
                case "Fecha":
                    return "fecha";
                case "Precio":
                    return "precio";
                case "UnidadCompra":
                    return "peso unidad de compra";
                case "ParteComestible":
                    return "parte comestible";
                case "Proteina":
                    return "porcentaje proteína animal";
                case "Grasa":
                    return "porcentaje grasa vegetal";
                case "NombreUnidadCompra":
                    return "nombre unidad de compra";
                case "PatronMedida":
                    return "medida";
                case "Marca":
                    return "marca";
                case "Presentacion":
                    return "presentación";
                case "Embalaje":
                    return "embalaje";
                case "MetodoCoccion":
                    return "método de cocción";
                case "FactorCocido":
                    return "factor cocido";
                default: return entidad;
            }
        }
        /// <summary>
        /// Applies one cell of cooking factors. Both cells may hold several values separated by
        /// ';', paired by position: methods "HERVIDO;FRITO" with factors "0.8;1.2" give HERVIDO 0.8
        /// and FRITO 1.2. An existing entry with the same method is overwritten; otherwise a new
        /// one is added. Blank factor text does nothing.
        /// </summary>
        private void ProcesarFactorCocido(CIAAlimento alm, string metodo, string factor)
        {
            if (string.IsNullOrWhiteSpace(factor)) return;
            // Every failure is rewrapped as a plain Exception, so a parse error here reaches the
            // general handler in btnImportar_Click and not its FormatException branch.
            try
            {
                var metodos = new string[] { };
                if (metodo != null) metodos = metodo.Split(';');
                // Factors parse with the invariant culture, so the decimal separator is '.'.
                var ffactores = factor.Split(';').Select(s => Convert.ToDecimal(s, CultureInfo.InvariantCulture)).ToArray();
                var factoresCount = ffactores.Count();
                var count = factoresCount;

                // With more factors than methods, the extra factors get an empty method name:
                // "0.8;1.2" with "HERVIDO" gives a second entry whose method is "".
                string GetMetodo(int index)
                {
                    try { return metodos[index]; }
                    catch { return ""; }
                }

                for (var k = 0; k < count; k++)
                {
                    var f = ffactores[k];
                    // Recuperar el método de coccion
                    var m = GetMetodo(k);
                    MetodoCoccion mc = null;
                    mc = alm.MetodosCoccion.FirstOrDefault(e =>
                    {
                        // Two blank names count as the same method, so repeated imports update the
                        // unnamed entry instead of adding another.
                        if (string.IsNullOrWhiteSpace(e.Metodo) && string.IsNullOrWhiteSpace(m)) return true;
                        return StrUtil.Comparar(e.Metodo, m);
                    });

                    if (mc == null)
                    {
                        alm.MetodosCoccion.Add(new MetodoCoccion()
                        {
                            Metodo = m,
                            Factor = f
                        });
                    }
                    else
                    {
                        mc.Metodo = m;
                        mc.Factor = f;
                    }
                }
            }
            catch (Exception e) { throw new Exception("Error al procesar los datos de factor cocido", e); }
        }
        /// <summary>
        /// Returns true when no file exists at the given path.
        /// </summary>
        private bool ValidarNombre(string nombre, TipoOpcionesImportacion TipoBackup)
        {
            return !File.Exists(nombre);
        }
        /// <summary>
        /// Template name shown in the toolbar; it is passed as the suggested name when saving.
        /// </summary>
        private string _plantilla { get { return tboxPlantilla.Text; } }
        /// <summary>
        /// Default template kept per user. It is loaded on Load and overwritten after each
        /// successful import.
        /// </summary>
        private string PathPlantillaDefault { get { return MPUtil.ArchivoLocalUser("Importar\\OpcionesAlimentos.json"); } }
        /// <summary>
        /// A null path leaves the shown name unchanged.
        /// </summary>
        private void ActualizarPlantilla(string archivo)
        {
            if (archivo == null) return;
            tboxPlantilla.Text = Path.GetFileNameWithoutExtension(archivo);
        }
        /// <summary>
        /// A missing file applies a blank template, which resets every field. Any exception returns
        /// false, and fields that Mapear set before the failure keep their new values.
        /// </summary>
        private bool CargarPlantilla(string archivo)
        {
            try
            {
                PlantillaAlimentos plantilla;
                if (!File.Exists(archivo)) plantilla = new PlantillaAlimentos();
                else
                    plantilla = JsonConvert.DeserializeObject<PlantillaAlimentos>(File.ReadAllText(archivo));
                Mapear(plantilla);
                return true;
            }
            catch (Exception) { return false; }
        }
        /// <summary>
        /// Writes the current choices as JSON; any failure, such as a path that can't be written,
        /// returns false.
        /// </summary>
        private bool GuardarPlantilla(string archivo)
        {
            try
            {
                var json = JsonConvert.SerializeObject(Mapear());
                File.WriteAllText(archivo, json);
                return true;
            }
            catch { return false; }
        }
        /// <summary>
        /// Reads the form into a template. Combo values that are null or not numbers become 0
        /// through ToIntDef.
        /// </summary>
        private PlantillaAlimentos Mapear()
        {
            // Nutrients are stored by grid row index, not by Id, and only when mapped to a nonzero
            // column. The index relies on the rows being in the same name order when the template
            // is loaded again.
            List<NutrienteColumna> CrearNutrientes()
            {
                var list = new List<NutrienteColumna>();
                // Reads exactly NUM_NUTRIENTES rows, so this must run after Load has filled the
                // grid.
                for (var i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
                {
                    var nc = dgvNutrientes.Rows[i].Cells[1] as DataGridViewComboBoxCell;
                    if (nc.Value != null)
                    {
                        var c = nc.Value.ToIntDef(0);
                        if (c == 0) continue;

                        list.Add(new NutrienteColumna()
                        {
                            Nutriente = i,
                            Columna = c
                        });
                    }
                }
                return list;
            }
            return new PlantillaAlimentos()
            {
                RutaArchivo = VistaPrevia.RutaArchivo,
                FilaInicial = (int)nudFilaInicial.Value,
                Nombre = cboNombre.ComboBoxEx.SelectedValue.ToIntDef(0),
                CodigoAlimento = cboCodigoAlimento.ComboBoxEx.SelectedValue.ToIntDef(0),
                Descripcion = cboDescripcion.ComboBoxEx.SelectedValue.ToIntDef(0),
                Fecha = cboFecha.ComboBoxEx.SelectedValue.ToIntDef(0),
                Precio = cboPrecio.ComboBoxEx.SelectedValue.ToIntDef(0),
                UnidadCompra = cboUnidadCompra.ComboBoxEx.SelectedValue.ToIntDef(0),
                ParteComestible = cboParteComestible.ComboBoxEx.SelectedValue.ToIntDef(0),
                PorOperatividad = cboPorOperatividad.ComboBoxEx.SelectedValue.ToIntDef(0),
                Proteina = cboProteina.ComboBoxEx.SelectedValue.ToIntDef(0),
                Grasa = cboGrasa.ComboBoxEx.SelectedValue.ToIntDef(0),
                Fuente = cboFuente.ComboBoxEx.SelectedValue.ToIntDef(0),
                CodAlmFuente = cboCodAlmFuente.ComboBoxEx.SelectedValue.ToIntDef(0),
                NombreUnidadCompra = cboNombreUnidadCompra.ComboBoxEx.SelectedValue.ToIntDef(0),
                PatronMedida = cboPatronMedida.ComboBoxEx.SelectedValue.ToIntDef(0),
                Marca = cboMarca.ComboBoxEx.SelectedValue.ToIntDef(0),
                Presentacion = cboPresentacion.ComboBoxEx.SelectedValue.ToIntDef(0),
                Embalaje = cboEmbalaje.ComboBoxEx.SelectedValue.ToIntDef(0),
                MetodoCoccion = cboMetodoCoccion.ComboBoxEx.SelectedValue.ToIntDef(0),
                FactorCocido = cboFactorCocido.ComboBoxEx.SelectedValue.ToIntDef(0),
                Nutrientes = CrearNutrientes(),
            };
        }
        /// <summary>
        /// Applies a template to the form, the reverse of the parameterless overload.
        /// ActualizarRutaArchivo runs first so the preview shows the template's file.
        /// </summary>
        private void Mapear(PlantillaAlimentos plantilla)
        {
            ActualizarRutaArchivo(plantilla.RutaArchivo);
            // NumericUpDown rejects values outside 0..10000, so a template with such a starting
            // row throws and CargarPlantilla returns false.
            nudFilaInicial.Value = plantilla.FilaInicial;
            cboNombre.ComboBoxEx.SelectedValue = plantilla.Nombre;
            cboCodigoAlimento.ComboBoxEx.SelectedValue = plantilla.CodigoAlimento;
            cboDescripcion.ComboBoxEx.SelectedValue = plantilla.Descripcion;
            cboFecha.ComboBoxEx.SelectedValue = plantilla.Fecha;
            cboPrecio.ComboBoxEx.SelectedValue = plantilla.Precio;
            cboUnidadCompra.ComboBoxEx.SelectedValue = plantilla.UnidadCompra;
            cboParteComestible.ComboBoxEx.SelectedValue = plantilla.ParteComestible;
            cboPorOperatividad.ComboBoxEx.SelectedValue = plantilla.PorOperatividad;
            cboProteina.ComboBoxEx.SelectedValue = plantilla.Proteina;
            cboGrasa.ComboBoxEx.SelectedValue = plantilla.Grasa;
            cboFuente.ComboBoxEx.SelectedValue = plantilla.Fuente;
            cboCodAlmFuente.ComboBoxEx.SelectedValue = plantilla.CodAlmFuente;
            cboNombreUnidadCompra.ComboBoxEx.SelectedValue = plantilla.NombreUnidadCompra;
            cboPatronMedida.ComboBoxEx.SelectedValue = plantilla.PatronMedida;
            cboMarca.ComboBoxEx.SelectedValue = plantilla.Marca;
            cboPresentacion.ComboBoxEx.SelectedValue = plantilla.Presentacion;
            cboEmbalaje.ComboBoxEx.SelectedValue = plantilla.Embalaje;
            cboMetodoCoccion.ComboBoxEx.SelectedValue = plantilla.MetodoCoccion;
            cboFactorCocido.ComboBoxEx.SelectedValue = plantilla.FactorCocido;
            // Every nutrient cell is cleared to 0 first, so nutrients the template does not list
            // end up unmapped instead of keeping earlier choices.
            for (var i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
                (dgvNutrientes.Rows[i].Cells[1] as DataGridViewComboBoxCell).Value = 0;
            // A template without a nutrient list leaves all nutrients unmapped.
            if (plantilla.Nutrientes == null) return;
            foreach (var nc in plantilla.Nutrientes)
            {
                (dgvNutrientes.Rows[nc.Nutriente].Cells[1] as DataGridViewComboBoxCell).Value = nc.Columna;
            }
        }
        /// <summary>
        /// Uses the invariant culture, so text like "12.5" converts the same under any machine
        /// locale; numeric cells convert directly.
        /// </summary>
        internal static decimal ConvertirDecimal(object val) => Convert.ToDecimal(val, CultureInfo.InvariantCulture);

        private void txtArhivo_ButtonCustomClick(object sender, EventArgs e)
        {
            // The file dialog starts from the current path. Null means no file was chosen, and
            // nothing changes.
            var archivo = ExcelUtil.AbrirArchivo(VistaPrevia.RutaArchivo);
            if (archivo == null) return;
            ActualizarRutaArchivo(archivo);
        }
        /// <summary>
        /// Builds the nutrient grid before loading the combos and the default template. This order
        /// is required because Mapear writes into these rows and combos.
        /// </summary>
        private void DlgImportarAlimentos_Load(object sender, EventArgs e)
        {
            // Nutrientes
            dgvNutrientes.Columns.Add("cUno", "cUno");
            // The first column shows the nutrient name; the second is a combo whose value is the
            // column number.
            dgvNutrientes.Columns[0].ReadOnly = true;
            dgvNutrientes.Columns[0].Width = 120;
            var col = new DataGridViewComboBoxColumn();
            col.Name = "cDos";
            col.DataSource = ExcelUtil.ListadoColumnas();
            col.ValueMember = "Key";
            col.DisplayMember = "Value";
            dgvNutrientes.Columns.Add(col);
            dgvNutrientes.Columns[1].Width = 100;
            // Rows are sorted by name. The nutrient object goes into the first cell's Tag for
            // Columnas, and templates save the row position.
            Configuracion.ConexionAQ.Nutrientes.ToList().OrderBy(o=>o.Nombre).ToList().ForEach(n =>
            {
                var i = dgvNutrientes.Rows.Add();
                dgvNutrientes.Rows[i].Cells[0].Value = n.Nombre;
                dgvNutrientes.Rows[i].Cells[0].Tag = n;
            });
            CargarCombos();
            // The result is ignored; a missing default file just gives a blank template.
            CargarPlantilla(PathPlantillaDefault);
        }
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnCargarOpciones_Click(object sender, EventArgs e)
        {
            // PlantillaUtil calls back into CargarPlantilla with the chosen file and returns its
            // path, which then names the template in the toolbar.
            var archivo = PlantillaUtil.CargarPlantilla(Parametros.PathPlantillaAlimentos, CargarPlantilla);
            ActualizarPlantilla(archivo);
        }
        private void btnGuardarOpciones_Click(object sender, EventArgs e)
        {
            // The current template name is passed as the suggested name. An empty result means
            // nothing was saved, and the shown name stays.
            var archivo = PlantillaUtil.GuardarPlantilla(Parametros.PathPlantillaAlimentos, GuardarPlantilla, _plantilla);
            if (string.IsNullOrEmpty(archivo)) return;
            ActualizarPlantilla(archivo);
        }
        /// <summary>
        /// Runs the import. After validation it opens the workbook, resolves the preview's sheet
        /// and makes a backup. Then, for each row from the starting row to the last used one, it
        /// finds or creates the food and writes each mapped column into it. Success saves the
        /// default template and closes the dialog; any error shows where it happened and keeps the
        /// dialog open.
        /// </summary>
        private void btnImportar_Click(object sender, EventArgs e)
        {
            if (!ValidarDatosBasicos())
            {
                FormUtil.MensajeError("Error: Debe seleccionar un archivo de Excel, una fila inicial y asociar una columna para el nombre del alimento.", "Importar Alimentos");
                return;
            }
            // fila is the loop row that GetValue reads. filaI, colI and tipo record the row,
            // column and field being written, so the catch blocks can report them.
            var fila = 0;
            var filaI = 0;
            var colI = 0;
            var columnas = Columnas();
            string tipo = "";
            try
            {
                var filaInicial = Convert.ToInt32(nudFilaInicial.Value);
                object vv;
                {
                    var libro = new XlsFile();
                    int XF = 0;
                    var hojaI = 0;
                    // Captures fila and hojaI, so each call reads the current loop row on the
                    // resolved sheet.
                    object GetValue(KeyValuePair<string, int> _c) => libro.GetCellValue(hojaI, fila, _c.Value, ref XF);
                    libro.Open(VistaPrevia.RutaArchivo);
                    // An unknown sheet name throws; the message is shown and the method returns
                    // before any backup or change.
                    try { hojaI = libro.GetSheetIndex(VistaPrevia.Hoja); }
                    catch
                    {
                        FormUtil.MensajeError("El nombre de la hoja de Excel no es válido.", "Importar Alimentos");
                        return;
                    }
                    // GetRowCount gives the last used row, and the loop includes it.
                    var maxFil = libro.GetRowCount(hojaI);

                    // The backup is taken once, before the first row changes anything.
                    if (!EsPrecios) MPUtil.CrearBackupAlmEstandar();
                    else MPUtil.CrearBackupPrecios();
                    // An unmapped key gives the default pair with Value 0, which the checks below
                    // use to skip reading that column. Nombre is always present because Columnas
                    // adds it.
                    var nombrec = columnas.FirstOrDefault(i => i.Key == "Nombre");
                    var CodigoAlimentoc = columnas.FirstOrDefault(i => i.Key == "CodigoAlimento");
                    var Fuentec = columnas.FirstOrDefault(i => i.Key == "Fuente");
                    var CodigoAlmFuentec = columnas.FirstOrDefault(i => i.Key == "CodigoAlmFuente");
                    var MetodoCoccionc = columnas.FirstOrDefault(i => i.Key == "MetodoCoccion");
                    for (fila = filaInicial; fila <= maxFil; fila++)
                    {
                        var nombre = Convert.ToString(GetValue(nombrec));
                        var codigoRef = (CodigoAlimentoc.Value == 0) ? null : Convert.ToString(GetValue(CodigoAlimentoc));
                        // Skips rows with neither a name nor a usable code. A code alone is
                        // enough, because GetAlimento then matches by code.
                        if (string.IsNullOrWhiteSpace(nombre) && (string.IsNullOrWhiteSpace(codigoRef) || codigoRef == "0")) continue;

                        var fuenteAlm = (Fuentec.Value == 0) ? null : Convert.ToString(GetValue(Fuentec));
                        var codigoFuenteAlm = (CodigoAlmFuentec.Value == 0) ? null : Convert.ToString(GetValue(CodigoAlmFuentec));

                        var alm = GetAlimento(nombre, codigoRef, fuenteAlm, codigoFuenteAlm);
                        var fuente = ImportarUtil.GetCodigoFuente(fuenteAlm);
                        var codAlmn = codigoFuenteAlm;
                        // A source code links the food to a table entry unless the source is
                        // "Personalizado". GetCodigoFuente turns the source text into the table id
                        // that Locate uses.
                        if (!string.IsNullOrWhiteSpace(codAlmn) && !StrUtil.Comparar(fuenteAlm, "Personalizado", true))
                        {
                            // Looks up the pair of table id and quoted food code. When it is not
                            // found, a desktop message is shown and the row still goes on with its
                            // other columns.
                            if (!Configuracion.ConexionAQ.AlimentosTb.Locate("ID_TABLA;ID_ALM", fuente, "'" + codAlmn + "'"))
                            {
                                MPUtil.MensajeEscritorioError($"<b>ERROR CARGANDO ALIMENTO PERSONALIZADO</b><br/>" +
                                    $" <b>{nombre}</b>: No se pudo cargar el alimento ({codAlmn}) de la tabla {fuenteAlm}");
                            }
                            else
                            {
                                alm.SetFuenteAlimentos(fuente, codAlmn, false, false, false);
                                ((EnlaceNodoGUI)alm).SincronizarItem();
                            }
                        }
                        // filaI moves only when a row reaches the column loop, so messages point
                        // at the last processed row.
                        filaI = fila;
                        foreach (var c in columnas)
                        {
                            // tipo is cleared before the read, so a failure inside GetCellValue is
                            // reported with no field name.
                            tipo = "";
                            colI = c.Value;
                            vv = libro.GetCellValue(hojaI, fila, colI, ref XF);
                            // Empty cells leave the existing value untouched.
                            if (vv == null) continue;
                            tipo = c.Key.ToString();
                            switch (tipo)
                            {
                                // These five keys were already used to locate or link the food, or
                                // are read by the FactorCocido case.
                                case "Nombre": continue;
                                case "CodigoAlimento": continue;
                                case "Fuente": continue;
                                case "CodigoAlmFuente": continue;
                                case "MetodoCoccion": continue;
                                case "Descripcion":
                                    ((EnlaceNodoGUI)alm).Descripcion = Convert.ToString(vv);
                                    break;
                                case "Fecha":
                                    // A date cell comes as a number in the book's date system;
                                    // text must follow dd/MM/yyyy. Anything that fails to parse
                                    // stores the current date instead of stopping the import.
                                    try { ((CIAFuenteCQ)alm).FFechaPrecio = (vv is double d) ? FlxDateTime.FromOADate(d, libro.OptionsDates1904) : DateTime.ParseExact(vv?.ToString(), "dd/MM/yyyy", CultureInfo.InvariantCulture); }
                                    catch { ((CIAFuenteCQ)alm).FFechaPrecio = DateTime.Now; }
                                    break;
                                case "Precio":
                                    ((CIAFuenteCQ)alm).FPrecio = ConvertirDecimal(vv);
                                    break;
                                case "UnidadCompra":
                                    var uc = ConvertirDecimal(vv);
                                    // A unit weight of 0 is replaced by 1000.
                                    if (uc == 0) uc = 1000;
                                    ((CIAFuenteCQ)alm).FCantUnidad = uc;
                                    break;
                                case "ParteComestible":
                                    ((CIAFuenteCQ)alm).FPC = ConvertirDecimal(vv);
                                    break;
                                case "PorOperatividad":
                                    alm.PorOperatividad = ConvertirDecimal(vv);
                                    break;
                                case "Proteina":
                                    alm.PorProteinaAnimal = ConvertirDecimal(vv);
                                    break;
                                case "Grasa":
                                    alm.PorGrasaVegetal = ConvertirDecimal(vv);
                                    break;
                                case "NombreUnidadCompra":
                                    alm.NombreUnidadCompra = Convert.ToString(vv);
                                    break;
                                case "PatronMedida":
                                    // Text containing "vol" in any case selects volume; anything
                                    // else, including empty text, selects weight.
                                    var pm = Convert.ToString(vv);
                                    ((CIAFuenteCQ)alm).FMedida = (pm.ToLower().Contains("vol")) ? TTipoMedida.tmVolumen : TTipoMedida.tmPeso;
                                    break;
                                case "Marca":
                                    alm.Marca = Convert.ToString(vv);
                                    break;
                                case "Presentacion":
                                    alm.Presentacion = Convert.ToString(vv);
                                    break;
                                case "Embalaje":
                                    alm.Embalaje = Convert.ToString(vv);
                                    break;
                                case "FactorCocido":
                                    // Without a mapped method column, the factor is stored under
                                    // "COCIDO"; otherwise the method cell is read from the same
                                    // row.
                                    var m = (MetodoCoccionc.Value == 0) ? "COCIDO" : Convert.ToString(GetValue(MetodoCoccionc));
                                    var f = Convert.ToString(vv, CultureInfo.InvariantCulture);
                                    ProcesarFactorCocido(alm, m, f);
                                    break;
                                default:
                                    // Any key not listed above is a nutrient Id from the grid.
                                    // tipo first reads "Nutriente" and then the nutrient's name,
                                    // so a conversion failure reports which nutrient failed.
                                    tipo = "Nutriente";
                                    CIANutriente nnc = null;
                                    // Reuses the food's entry for that nutrient when there is one
                                    // and otherwise associates a new one, so a repeated import
                                    // overwrites values instead of duplicating them.
                                    nnc = ((CIAFuenteCQ)alm).NutrientesAdicionales.BuscarPorIdNutriente(Convert.ToInt32(c.Key));
                                    if (nnc == null)
                                    {
                                        nnc = new CIANutriente();
                                        ((CIAFuenteCQ)alm).NutrientesAdicionales.Asociar(nnc);
                                    }
                                    nnc.IdNutriente = Convert.ToInt32(c.Key);
                                    tipo = NombreNutriente(nnc.IdNutriente);
                                    nnc.Valor = ConvertirDecimal(vv);
                                    break;
                            }
                        }
                        ((CIAFuenteCQ)alm).ActualizarNutrientes();
                        ((EnlaceNodoGUI)alm).SincronizarItem();
                    }
                }
                // Reached only after every row has been processed, with ActualizarNutrientes and
                // SincronizarItem run after each one.
                FormUtil.MensajeOK("Ha finalizado la operación exitosamente", "Importar");
            }
            catch (FormatException)
            {
                // Format errors show the field label from MapEntidad and turn the 1-based column
                // number into its letter.
                FormUtil.MensajeError($"Error de formato al importar un alimento ({MapEntidad(tipo)}). El error se presento en la fila {filaI.ToString()} columna {ExcelUtil.ColumnIndexToColumnLetter(colI)}", "Error en el formato");
                return;
            }
            catch (Exception ex)
            {
                // Other errors show the raw key and the full exception. Both handlers return
                // before the template save, and nothing in this method undoes rows already
                // written.
                FormUtil.MensajeError($"Error al importar un alimento ({tipo}). El error se presento en la fila {filaI.ToString()} columna {ExcelUtil.ColumnIndexToColumnLetter(colI)}. {ex.ToString()}", "Error en la operación");
                return;
            }
            // Only a successful import overwrites the default template, so the next time the
            // dialog opens it restores these choices.
            GuardarPlantilla(PathPlantillaDefault);
            Close();
        }

        /// <summary>
        /// Unmaps all nutrients by setting their cells to 0; the field combos on the other tabs
        /// keep their values.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dgvNutrientes.Rows)
            {
                (r.Cells[1] as DataGridViewComboBoxCell).Value = 0;
            }
        }
    }
}
