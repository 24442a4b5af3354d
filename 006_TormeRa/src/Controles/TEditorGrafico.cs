/*
 * Edits a chart's name and the variables it shows by moving them between an available list and an
 * assigned list. The caller fills lstVariablesAsignadas with "VARIABLE=Label" entries before
 * showing the form. OnLoad splits off the names, and Accept rebuilds the list in the assigned
 * list's order, keeping each variable's previous label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Metro;
using EvleLia;
using IxveLin.Repositorios;

namespace TormeRa.Controles
{
    /// <summary>
    /// Editor de un gráfico nutricional: su nombre y las variables que muestra, guardadas como
    /// "VARIABLE=Etiqueta".
    /// </summary>
    public class TEditorGrafico : MetroForm
    {
        public TextBox txtNombre;
        /// <summary>
        /// Serves as both input and output. It is read in OnLoad and replaced by a new list on
        /// Accept, so a reference taken before showing keeps the old entries.
        /// </summary>
        public List<string> lstVariablesAsignadas = new List<string>();
        private readonly ListBox lbDisponibles;
        private readonly ListBox lbAsignadas;

        public string Nombre
        {
            get => txtNombre.Text.Trim();
            set => txtNombre.Text = value;
        }

        public TEditorGrafico()
        {
            var lblNombre = new Label { Text = "Nombre:", Location = new Point(12, 15), AutoSize = true };
            txtNombre = new TextBox { Location = new Point(80, 12), Size = new Size(428, 23) };
            lbDisponibles = new ListBox { Location = new Point(12, 48), Size = new Size(210, 260), SelectionMode = SelectionMode.MultiExtended };
            lbAsignadas = new ListBox { Location = new Point(298, 48), Size = new Size(210, 260), SelectionMode = SelectionMode.MultiExtended };
            var btnAgregar = new Button { Text = ">", Location = new Point(236, 140), Size = new Size(48, 25) };
            var btnQuitar = new Button { Text = "<", Location = new Point(236, 172), Size = new Size(48, 25) };
            btnAgregar.Click += (s, e) => Mover(lbDisponibles, lbAsignadas);
            btnQuitar.Click += (s, e) => Mover(lbAsignadas, lbDisponibles);
            this.ComoDialogo(520, 320, "Aceptar", BtnAceptar_Click, "Cancelar",
                lblNombre, txtNombre, lbDisponibles, lbAsignadas, btnAgregar, btnQuitar);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only the text before the first '=' is the variable name; an entry without '=' is
            // used whole.
            var asignadas = lstVariablesAsignadas.Select(v => v.Split('=')[0]).ToList();
            lbAsignadas.Items.AddRange(asignadas.Cast<object>().ToArray());
            // The shared variable list is built on first use. Names already assigned are skipped,
            // so they do not show up in both lists.
            if (Variables.ListaVariables == null) Variables.CrearListaVariables();
            foreach (string variable in Variables.ListaVariables)
                if (!asignadas.Contains(variable)) lbDisponibles.Items.Add(variable);
        }

        private static void Mover(ListBox origen, ListBox destino)
        {
            // The selection is copied first because removing items changes SelectedItems while it
            // is being iterated.
            foreach (var item in origen.SelectedItems.Cast<object>().ToList())
            {
                origen.Items.Remove(item);
                destino.Items.Add(item);
            }
        }

        private void BtnAceptar_Click(object sender, EventArgs e)
        {
            if (Nombre.Length == 0)
            {
                FormUtil.MensajeAlerta("Debe ingresar el nombre del gráfico.", Text);
                return;
            }
            // La etiqueta de cada variable es la que ya tenía, o el nombre de la variable.
            var etiquetas = lstVariablesAsignadas.Select(v => v.Split('=')).Where(p => p.Length > 1).GroupBy(p => p[0]).ToDictionary(g => g.Key, g => g.First()[1]);
            // The cast to string holds because both list boxes are filled only with strings in
            // this form.
            lstVariablesAsignadas = lbAsignadas.Items.Cast<string>()
                .Select(v => v + "=" + (etiquetas.TryGetValue(v, out var etiqueta) ? etiqueta : v)).ToList();
            DialogResult = DialogResult.OK;
        }
    }
}
