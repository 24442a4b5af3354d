using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using Tests.IxveLin;
using Xunit;

namespace Tests.Programa
{
    /// <summary>
    /// Listados de precios desde su panel de la ventana principal; los nombres se escriben en el
    /// cuadro que pide el programa y las preguntas se contestan con VentanaPrincipal.Responder.
    /// </summary>
    [Collection("VentanaPrincipal")]
    public class PreciosTests
    {
        [Fact]
        public void T22_ListasDePreciosYCostoDeLosAlimentos()
        {
            var mp = VentanaPrincipal.Abrir();
            var plan = BaseIxveLin.PlanConAlmuerzo(Configuracion.Proyecto, out var almuerzo);
            var arroz = MPUtil.TotalAlimentos().Single(f => f.Nombre.StartsWith("Arroz"));
            var lista = mp.ControlListadosPrecios;
            var nombre = "Prueba_" + Guid.NewGuid().ToString("N");
            try
            {
                // Nueva lista: se crea su archivo y queda como la lista en uso.
                VentanaPrincipal.Responder(DialogResult.OK, nombre, lista.AgregarListaPrecios);
                Assert.Equal(nombre, lista.lboxPrecios.SelectedItem.ToString());
                Assert.True(File.Exists(Configuracion.ArchivoPrecios));

                // Un kilo de arroz a 2500: los 100 g del almuerzo cuestan 250.
                Configuracion.ServidorPrecios.Alimentos.Asociar(new CIAAlimento { Nombre = arroz.Nombre, Precio = 2500, CantUnidad = 1000 });
                Configuracion.ServidorPrecios.Guardar(Configuracion.ArchivoPrecios);
                lista.CargarActualizarPrecios();
                Assert.Equal(2500m, arroz.Precio);
                Assert.Equal(250m, plan.Costo);

                // Duplicar y cambiar el nombre: la copia queda en uso con los mismos precios.
                VentanaPrincipal.Responder(DialogResult.OK, nombre + "_copia", lista.DuplicarListaPrecios);
                Assert.Equal(nombre + "_copia", lista.lboxPrecios.SelectedItem.ToString());
                VentanaPrincipal.Responder(DialogResult.OK, nombre + "_b", lista.CambiarNombreListaPrecios);
                Assert.Equal(nombre + "_b", lista.lboxPrecios.SelectedItem.ToString());
                Assert.False(File.Exists(Path.Combine(mp.PathPrecios, nombre + "_copia.est")));
                Assert.Equal(2500m, arroz.Precio);

                // Elegir la lista de alimentos personalizados deja los alimentos sin precio de lista.
                lista.lboxPrecios.SelectedItem = lista.lboxPrecios.Items.Cast<object>().Single(i => i.ToString().StartsWith("["));
                Assert.Equal("", Configuracion.ArchivoPrecios);
                Assert.Null(arroz.PrecioFuente);

                // Borrar la lista elegida.
                lista.lboxPrecios.SelectedItem = lista.lboxPrecios.Items.Cast<object>().Single(i => i.ToString() == nombre + "_b");
                VentanaPrincipal.Responder(DialogResult.Yes, null, lista.EliminarListaPrecios);
                Assert.False(File.Exists(Path.Combine(mp.PathPrecios, nombre + "_b.est")));
                Assert.StartsWith("[", lista.lboxPrecios.SelectedItem.ToString());
            }
            finally
            {
                foreach (var f in Directory.GetFiles(mp.PathPrecios, nombre + "*"))
                    File.Delete(f);
            }
        }

        [Fact]
        public void LaListaDeAlimentosPersonalizadosNoSeRenombraNiSeBorra()
        {
            var mp = VentanaPrincipal.Abrir();
            var lista = mp.ControlListadosPrecios;
            lista.CargarPreciosDefecto();
            var antes = lista.lboxPrecios.Items.Count;
            VentanaPrincipal.Avisos.Clear();
            VentanaPrincipal.Responder(DialogResult.Yes, null, () =>
            {
                lista.CambiarNombreListaPrecios();
                lista.EliminarListaPrecios();
            });
            // Cada intento sólo muestra el error (debe elegirse otra lista), sin preguntar nada.
            Assert.Equal(new[] { "Error | OK", "Error | OK" }, VentanaPrincipal.Avisos);
            Assert.Equal(antes, lista.lboxPrecios.Items.Count);
            Assert.StartsWith("[", lista.lboxPrecios.SelectedItem.ToString());
        }
    }
}
