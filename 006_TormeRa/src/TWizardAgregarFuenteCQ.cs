using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.Modelos;
using MPDalc;
using VelvaTix;

namespace TormeRa
{
    /// <summary>
    /// Cuando un archivo nombra un alimento que no existe, pide el alimento que lo reemplaza entre
    /// las fuentes elegidas (alimentos personalizados y tablas de composición). Con Cancelar no hay
    /// reemplazo y el llamador crea un alimento personalizado.
    /// </summary>
    public class TWizardAgregarFuenteCQ : MetroForm
    {
        private readonly Label lblMensaje = new Label { Location = new Point(12, 12), Size = new Size(456, 48) };
        private readonly TextBox txtBuscar = new TextBox { Location = new Point(12, 66), Size = new Size(456, 23) };
        private readonly ListBox lstAlimentos = new ListBox { Location = new Point(12, 95), Size = new Size(456, 220), DisplayMember = nameof(Opcion.Texto) };
        private readonly Button btnAceptar = new Button { Text = "Aceptar", Location = new Point(312, 325), Enabled = false };
        private readonly Button btnCancelar = new Button { Text = "Cancelar", Location = new Point(393, 325), DialogResult = DialogResult.Cancel };

        public TWizardAgregarFuenteCQ()
        {
            Text = "Alimento no encontrado";
            ClientSize = new Size(480, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            Controls.AddRange(new Control[] { lblMensaje, txtBuscar, lstAlimentos, btnAceptar, btnCancelar });
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            txtBuscar.TextChanged += (s, e) => Buscar();
            lstAlimentos.SelectedIndexChanged += (s, e) => btnAceptar.Enabled = lstAlimentos.SelectedItem != null;
            lstAlimentos.DoubleClick += (s, e) => Aceptar();
            btnAceptar.Click += (s, e) => Aceptar();
        }

        /// <summary>
        /// El alimento falta al importar un ciclo de menús (y no al abrir un proyecto).
        /// </summary>
        public bool ImportarCiclos { get; set; }

        /// <summary>
        /// Nombre del alimento que no se encontró.
        /// </summary>
        public string NombreFuenteCQ { get; set; }

        /// <summary>
        /// Fuentes donde se busca el reemplazo.
        /// </summary>
        public HashSet<TablaFuente> TablasFuente { get; set; } = new HashSet<TablaFuente>();

        /// <summary>
        /// El alimento elegido, o null si se canceló.
        /// </summary>
        public CIAFuenteCQ FuenteCQ { get; private set; }

        public DialogResult MostrarDialogo()
        {
            Text = ImportarCiclos ? "Importar ciclo de menús - Alimento no encontrado" : "Alimento no encontrado";
            lblMensaje.Text = $"No se encontró el alimento \"{NombreFuenteCQ}\". Elija el alimento que lo reemplaza, " +
                              "o cancele para crearlo como alimento personalizado.";
            txtBuscar.Text = NombreFuenteCQ ?? "";
            Buscar();
            return ShowDialog();
        }

        /// <summary>
        /// Los alimentos personalizados van primero y luego los de cada tabla marcada.
        /// </summary>
        private void Buscar()
        {
            var texto = (txtBuscar.Text ?? "").ToLower().Trim().QuitarAcentos();
            var encontrados = new List<ComposicionAlimento>();
            if (!string.IsNullOrWhiteSpace(texto))
            {
                if (TablasFuente.Contains(TablaFuente.MisAlimentos))
                    ComposicionAlimentoDalc.BuscarAlimentosPersonalizados(texto, encontrados.Add, false);
                foreach (var tabla in TablasFuente)
                {
                    var idTabla = MPUtil.IdTabla(tabla);
                    if (idTabla != null)
                        ComposicionAlimentoDalc.BuscarAlimentosTabla(texto, idTabla.Value, encontrados.Add, false);
                }
            }
            lstAlimentos.BeginUpdate();
            lstAlimentos.Items.Clear();
            lstAlimentos.Items.AddRange(encontrados.Select(c => (object)new Opcion(c)).ToArray());
            lstAlimentos.EndUpdate();
            btnAceptar.Enabled = false;
        }

        /// <summary>
        /// Un alimento de tabla se agrega a las fuentes de alimentos de tabla para usarlo.
        /// </summary>
        private void Aceptar()
        {
            if (!(lstAlimentos.SelectedItem is Opcion opcion)) return;
            var alimento = opcion.Alimento;
            FuenteCQ = alimento.Fuente ?? Configuracion.ServidorFuentesCQ.AlimentosTabla.Agregar(alimento.IdTabla, alimento.IdAlimento);
            DialogResult = DialogResult.OK;
        }

        private class Opcion
        {
            public Opcion(ComposicionAlimento alimento)
            {
                Alimento = alimento;
            }

            public ComposicionAlimento Alimento { get; }

            public string Texto => $"{Alimento.Nombre} ({Alimento.NombreFuente})";
        }
    }
}
