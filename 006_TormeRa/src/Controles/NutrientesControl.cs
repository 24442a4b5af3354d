/*
 * Shows a searchable toolbox of nutrients, grouped by category, from the NutrientesUtil
 * dictionaries keyed by nutrient id. Clicking a button raises AgregarNutriente with the nutrient's
 * name and id, then hides the button. Desactivar later sets every button's visibility from a list
 * of used nutrients. Hidden buttons come back only through that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using IxveLin.Utilidades;
using IxveLin;

namespace TormeRa.Controles
{
    public class NutrientesControl : UserControl
    {
        private bool _designMode;

        public event Action<string, int> AgregarNutriente;
        #region Inicialización
        public NutrientesControl()
        {
            InitializeComponent();
            // At design time the constructor stops here, so the designer shows an empty toolbox.
            _designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            if (_designMode)
            {
                return;
            }
            AgregarGrupo("ANÁLISIS PROXIMAL", NutrientesUtil.Proximal);
            AgregarGrupo("MINERALES", NutrientesUtil.Minerales);
            AgregarGrupo("VITAMINAS", NutrientesUtil.Vitaminas);
            AgregarGrupo("ÁCIDOS GRASOS Y COLESTEROL", NutrientesUtil.AcidosGrasos);
            AgregarGrupo("AMINOÁCIDOS", NutrientesUtil.Aminoacidos);
            AgregarGrupo("AZÚCARES", NutrientesUtil.Azucares);
            AgregarGrupo("MONOSACÁRIDOS", NutrientesUtil.Monosacaridos);
            AgregarGrupo("DISACÁRIDOS", NutrientesUtil.Disacaridos);
            AgregarGrupo("OTROS", NutrientesUtil.Otros);
        }

        /// <summary>
        /// A button stays visible only if its Tag id matches no Id in the list. For example, a list
        /// holding id 5 hides the button tagged 5 and shows all others. An empty list shows every
        /// button.
        /// </summary>
        public void Desactivar(List<CNutriente> nutrientesUsados)
        {
            foreach (ToolboxGroup grupo in toolboxDisponibles.Groups)
            {
                foreach (BaseItem item in grupo.SubItems)
                {
                    if (nutrientesUsados.Any(n => n.Id == (int)item.Tag))
                    {
                        item.Visible = false;
                    }
                    else
                    {
                        item.Visible = true;
                    }
                }
            }

            // Relayout is needed so the hidden buttons no longer take up space.
            toolboxDisponibles.RecalcLayout();
        }

        ToolboxGroup Grupo(string nombre)
        {
            return new ToolboxGroup { TitleText = nombre };
        }

        /// <summary>
        /// Each entry becomes one button, with the key as its id and the value as its text. Groups
        /// appear in the order they are added.
        /// </summary>
        void AgregarGrupo(string nombre, Dictionary<int, string> dictionary)
        {
            var grupo = Grupo(nombre);
            grupo.SubItems.AddRange(dictionary.Select(c => ItemDisponible(c.Value, c.Key)).ToArray());
            toolboxDisponibles.Groups.Add(grupo);
            grupo.Expanded = true;
        }

        ToolboxItem ItemDisponible(string nombre, int indice)
        {
            var item = new ToolboxItem
            {
                ButtonStyle = eButtonStyle.ImageAndText,
                SymbolSet = eSymbolSet.Material,
                Symbol = "\uE145"
            };
            item.Text = nombre;
            // The id stored here is what Desactivar compares with CNutriente.Id.
            item.Tag = indice;

            item.Click += (sender, args) =>
            {
                if (sender is null)
                {
                    return;
                }
                // The event is raised before the button is hidden. With no subscribers the button
                // is still hidden.
                AgregarNutriente?.Invoke(nombre, indice);
                (sender as ToolboxItem).Visible = false;
                (sender as ToolboxItem).Parent.Refresh();
                toolboxDisponibles.Refresh();
            };

            return item;
        }



        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        private void InitializeComponent()
        {
            toolboxDisponibles = new ToolboxControl();
            SuspendLayout();
            // 
            // toolboxDisponibles
            // 
            toolboxDisponibles.BackColor = Color.White;
            toolboxDisponibles.BackgroundStyle.Class = "ToolboxControl";
            toolboxDisponibles.BackgroundStyle.CornerType = eCornerType.Square;
            toolboxDisponibles.Dock = DockStyle.Fill;
            toolboxDisponibles.ExpandedWidth = 0;
            toolboxDisponibles.ExpandSingleGroupOnly = false;
            toolboxDisponibles.ItemRearrangeEnabled = false;
            toolboxDisponibles.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            toolboxDisponibles.Location = new Point(0, 0);
            toolboxDisponibles.MenuVisible = false;
            toolboxDisponibles.Name = "toolboxDisponibles";
            toolboxDisponibles.Padding = new System.Windows.Forms.Padding(2);
            toolboxDisponibles.SearchBoxWatermark = "Ingrese el nutriente a buscar...";
            toolboxDisponibles.Size = new Size(596, 460);
            toolboxDisponibles.TabIndex = 59;
            toolboxDisponibles.Text = "toolboxControl1";
            toolboxDisponibles.TitleText = "NUTRIENTES DISPONIBLES";
            toolboxDisponibles.TitleVisible = false;
            // 
            // NutrientesControl
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(toolboxDisponibles);
            Name = "NutrientesControl";
            Size = new Size(596, 460);
            ResumeLayout(false);
        }

        #endregion

        private IContainer components;
        private ToolboxControl toolboxDisponibles;
    }
}
