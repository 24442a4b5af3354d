/*
 * Drives the running main window through the food module's add-food command and checks that what
 * is entered on the editor's nutrient and household-measure tabs ends up on the stored food. A
 * WinForms timer does the editing. Its ticks are pumped by the modal dialog's own message loop, so
 * the handler can fill in and accept the editor while the click that opened it is still blocked.
 * The custom-foods file is copied before the test and written back afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using IxveLin.AnalisisQuimico;
using IxveLin.Basicas;
using MenusPlus.Domain.Tipos;
using TormeRa;
using TormeRa.ModuloAlimentos;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests.Programa
{
    /// <summary>
    /// Pestañas de nutrientes (EditorNutrientesControl) y medidas caseras (MedidasCaserasControl)
    /// del editor de alimentos personalizados, abierto desde el módulo de alimentos.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class EditorAlimentoTests
    {
        [Fact]
        public void T11_NutrientesYMedidasCaserasDelEditorLleganAlAlimento()
        {
            var mp = VentanaPrincipal.Abrir();
            var archivo = Configuracion.ArchivoAlimentosEstandar;
            // Raw bytes of the custom-foods file, or null when there is no file; the finally block
            // writes back only a non-null copy.
            var anterior = File.Exists(archivo) ? File.ReadAllBytes(archivo) : null;
            // A random suffix keeps the name unique, so the Single lookup after the edit finds
            // this food and no leftover from an earlier run.
            var nombre = "Bollo " + Guid.NewGuid().ToString("N").Substring(0, 6);
            try
            {
                ((BaseItem)mp.Acciones[AccionMenusPlus.AlimentosAdicionales].Boton1).RaiseClick();
                VentanaPrincipal.Esperar(() => mp.ModuloActual is PageAlimentos, 10);
                var pagina = Assert.IsType<PageAlimentos>(mp.ModuloActual);
                bool editado = false, enArbol = false;
                using (var reloj = new Timer { Interval = 50 })
                {
                    reloj.Tick += delegate
                    {
                        // The last visible modal form, if any; ticks that fire before a dialog
                        // opens do nothing.
                        var dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                        if (dlg == null) return;
                        // Any other modal form, or an editor that shows up after the first one was
                        // filled in, is cancelled so nothing blocks the wait below.
                        if (!(dlg is TEditorFuenteCQ editor) || editado)
                        {
                            dlg.DialogResult = DialogResult.Cancel;
                            return;
                        }
                        // Set before editing so that later ticks, which may fire while the editor
                        // is still closing, cancel instead of editing again.
                        editado = true;
                        editor.Alimento.Nombre = nombre;
                        // Macronutrientes, porción analizada de 250 g y una medida casera (la fila nueva
                        // se edita por sus celdas).
                        editor.controlNutrientes.Campo<ButtonItem>("btnSelMacro").RaiseClick();
                        editor.controlNutrientes.diPesoParteComestible.Value = 250;
                        editor.controlMedidas.Campo<ButtonItem>("btnAgregarMedida").RaiseClick();
                        var arbol = editor.controlMedidas.ArbolElementos;
                        // The new measure is the last one in the food's list, and its row in the
                        // tree is looked up so that its cells can be written.
                        var fila = arbol.FindRow(editor.Alimento.MedidasCaseras.Last());
                        enArbol = fila != null;
                        foreach (var (columna, valor) in new[] { ("colMedida", "taza"), ("colPeso", "250") })
                            arbol.GetRowBinding(fila).SetCellValue(fila, editor.controlMedidas.Campo<Infralution.Controls.VirtualTree.Column>(columna), null, valor);
                        // Accepting closes the editor and returns control to the click that opened
                        // it.
                        editor.AcceptButton.PerformClick();
                    };
                    reloj.Start();
                    // El comando abre el editor después del clic.
                    ((BaseItem)pagina.Acciones[AccionMenusPlus.AgregarAlimento].Boton1).RaiseClick();
                    // Finished only when the edit has run and no editor is left open; ten is the
                    // limit passed to Esperar.
                    VentanaPrincipal.Esperar(() => editado && !Application.OpenForms.OfType<TEditorFuenteCQ>().Any(), 10);
                }

                var alimento = Configuracion.ServidorFuentesCQ.Alimentos.Nodos.OfType<CIAAlimento>().Single(a => a.Nombre == nombre);
                // The expected factor of 0.4 goes with the 250 g analysed portion entered in the
                // editor.
                Assert.Equal(0.4M, alimento.FactorNutrientes);
                // Selecting macronutrients adds one additional nutrient per macronutrient.
                Assert.Equal(Nut.Macronutrientes.Count(), alimento.NutrientesAdicionales.Nodos.Count);
                Assert.True(enArbol);
                var medida = Assert.Single(alimento.MedidasCaseras);
                Assert.Equal(("taza", 250M), (medida.Medida, medida.Peso));
            }
            finally
            {
                // El módulo se cierra sin guardar y el archivo queda como estaba.
                VentanaPrincipal.Responder(DialogResult.No, null, () =>
                {
                    if (mp.ModuloActual is PageAlimentos pagina) pagina.Close();
                    // The bytes are restored before the reload, so the reload reads the custom
                    // foods as they were and this food does not carry over to other tests.
                    if (anterior != null) File.WriteAllBytes(archivo, anterior);
                    mp.CargarAlimentosPersonalizados();
                });
            }
        }
    }
}
