using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IxveLin;
using IxveLin.Clases;
using IxveLin.Extensiones;
using DevComponents.DotNetBar;
using TormeRa.Controles;
using AnalisisQuimico = IxveLin.AnalisisQuimico;

namespace TormeRa {
	public partial class PageConfiguracion : FormPage {

		public PageConfiguracion() {
			InitializeComponent();

			// Tabs are hidden; views are switched only through ActivarVista.
			Pestañas.TabsVisible = false;
		}

		public ISet<Vista> Vistas { get; set; }

		private void FormConfiguracion_Load(object sender, EventArgs e) {
		}

		private void FormConfiguracion_FormClosing(object sender, FormClosingEventArgs e) {
			// Returning with Cancel set keeps the page open and skips saving.
			if (!ValidarCerrar()) {
				e.Cancel = true;
				return;
			}

			GuardarDatos();
		}

		/// <summary>
		/// Validar que está bien cerrar el formulario.
		/// </summary>
		/// <returns></returns>
		private bool ValidarCerrar() {
			return true;
		}


		private void CargarDatos() {
			ISet<Vista> vistas = new HashSet<Vista>();
			foreach (Vista valor in Enum.GetValues(typeof(Vista)).Cast<Vista>()) {
				vistas.Add(valor);
			}

			CargarDatos(vistas);
		}

		/// <summary>
		/// Cargar datos del proyecto en pantalla.
		/// </summary>
		private void CargarDatos(ISet<Vista> vistas) {
			Vistas = vistas;

			// While _cargando is set, the change handlers skip marking the project as modified, so
			// filling controls from the project does not count as a user edit.
			_cargando = true;
			try {
				if (Vistas.Contains(Vista.Recomendaciones)) {
					controlRecomendaciones.UsarFactorCalidad = Proyecto.UsarFactorCalidad;
					controlRecomendaciones.FactorCalidad = Proyecto.FactorCalidad;

					CargarRecomendaciones(Proyecto.Nutrientes, Proyecto.GruposEtarios, Proyecto.DatosGrupos);
				}

				if (Vistas.Contains(Vista.Comidas)) {
					controlComidas.Comidas.Clear();
					controlComidas.Comidas.AddRange(Proyecto.Comidas);

					controlComidas.AsignarComidas(null);
				}

				if (Vistas.Contains(Vista.Propiedades)) {
					txtTitulo.Text = Proyecto.Titulo;
					txtAsunto.Text = Proyecto.Asunto;
					txtAutor.Text = Proyecto.Autor;
					txtComentarios.Text = Proyecto.Comentarios.Text.TrimEnd('\r', '\n');
				}

				if (Vistas.Contains(Vista.GruposEtarios)) {
					controlGrupos.Reset(Proyecto.GruposEtarios);
					// The editor works on the project's own people, so the main tree shows its
					// changes at once; Editable binds the list to the editor.
					var editor = controlPersonas.EditorPersonas;
					editor.Personas.Clear();
					foreach (var persona in MPUtil.Personas()) editor.Personas.Add(persona);
					editor.Editable = true;
				}
			} finally {
				// Reset in finally so a failed load cannot leave edit tracking switched off.
				_cargando = false;
			}
		}

		/// <summary>
		/// Cargar las recomendaciones en pantalla.
		/// </summary>
		/// <param name="objetivosGrupos">Datos a cargar.</param>
		private void CargarRecomendaciones(LNutrientes nutrientes, IxveLin.Antro.ListaGrupoEtario gruposEtario, DatosGrupo[] objetivosGrupos) {
			controlRecomendaciones.Nutrientes.Clear();
			// The array is sized to the configured group count, not to objetivosGrupos, so loaded
			// group data is placed into slots of that length.
			controlRecomendaciones.DatosGrupos = new DatosGrupo[AnalisisQuimico.Configuracion.Grupos.Count];
			controlRecomendaciones.Nutrientes.AddRange(nutrientes);

			controlRecomendaciones.GruposEtarios = gruposEtario;
			controlRecomendaciones.CargarRecomendaciones(objetivosGrupos, null);
		}

		/// <summary>
		/// Hacer reset de recomendaciones a las del proyecto y las del sistema.
		/// </summary>
		public void ResetRecomendaciones() {
			// Clears every group's objectives before swapping in the project's age groups; assumes
			// DatosGrupos has been filled by a previous load.
			for (int i = 0, longitud = controlRecomendaciones.DatosGrupos.Count(); i < longitud; i++) {
				controlRecomendaciones.DatosGrupos[i].Objetivos.Clear();
			}

			controlRecomendaciones.GruposEtarios = AnalisisQuimico.Configuracion.Proyecto.GruposEtarios;
		}

		/// <summary>
		/// Guardar los datos del proyecto de la pantalla.
		/// </summary>
		public override void GuardarDatos() {
			if (Vistas.Contains(Vista.Recomendaciones)) {
				controlRecomendaciones.GuardarRecomendacionesProyecto();
			}

			if (Vistas.Contains(Vista.Comidas)) {
				// Comidas are saved before the recommendations tree is refreshed so the tree
				// reflects the new meals.
				MPUtil.AsignarComidas(Proyecto.Comidas, controlComidas.Comidas);

				Mp.ActualizarArbolRecomendaciones(true);
			}

			if (Vistas.Contains(Vista.Propiedades)) {
				Proyecto.Titulo = txtTitulo.Text;
				Proyecto.Asunto = txtAsunto.Text;
				Proyecto.Autor = txtAutor.Text;
				Proyecto.Comentarios.Text = txtComentarios.Text;
			}

			if (Vistas.Contains(Vista.GruposEtarios)) {
				// The groups are applied by their own Aceptar; the people added in the editor join
				// the project here.
				var nuevas = controlPersonas.EditorPersonas.Personas.Except(MPUtil.Personas()).ToList();
				foreach (var persona in nuevas) Proyecto.AgregarPersona(persona);
				if (nuevas.Count > 0) Mp.RecostruirArboles();
			}
		}

		private void FormConfiguracion_Shown(object sender, EventArgs e) {
		}

		private void chkAsignarPesoMasAlto_CheckedChanged(object sender, EventArgs e) {
		}

		private void Control_TextChanged(object sender, EventArgs e) {
			if (_cargando) {
				return;
			}

			Proyecto.Modificado = true;
		}

		private void Checkbox_Click(object sender, EventArgs e) {
			if (_cargando) {
				return;
			}

			Proyecto.Modificado = true;
		}

		private void NumericUpDown_ValueChanged(object sender, EventArgs e) {
			if (_cargando) {
				return;
			}

			Proyecto.Modificado = true;
		}

		private void clbNutrientes_ItemCheck(object sender, ItemCheckEventArgs e) {
			if (_cargando) {
				return;
			}

			Proyecto.Modificado = true;
		}

		private void PageConfiguracion_FormClosed(object sender, FormClosedEventArgs e) {
		}

		private void ControlNutrientes_CambioSeleccion(object sender, EventArgs e) {
			if (_cargando) {
				return;
			}

			Proyecto.Modificado = true;
		}

		/// <summary>
		/// Activar la pantalla de la vista.
		/// </summary>
		/// <param name="vista"></param>
		public void ActivarVista(Vista vista) {
			// Only the requested view is reloaded; Vistas then holds just that view, so
			// GuardarDatos saves only it.
			CargarDatos(new HashSet<Vista> { vista });

			switch (vista) {
				case Vista.Comidas:
					Pestañas.SelectedTab = pagComidas;
					break;
				case Vista.Recomendaciones:
					Pestañas.SelectedTab = pagRecomendaciones;
					// The recommendations are loaded a second time with the project's nutrient list,
					// the same nutrients loaded just before.
					LNutrientes nutrientes = Proyecto.Nutrientes;
					CargarRecomendaciones(nutrientes, Proyecto.GruposEtarios, Proyecto.DatosGrupos);
					break;
				case Vista.GruposEtarios:
					Pestañas.SelectedTab = pagGrupos;
					break;
				case Vista.Propiedades:
					Pestañas.SelectedTab = pagPropiedades;
					break;
				case Vista.Columnas:
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(vista), vista, null);
			}
		}
	}
}
