/*
 * Draws charts in OxyPlot PlotView controls. Graficar works out which menus to plot from the
 * current project root and the current work route, then hands them to GraficarNutricion.
 * GraficarNutricion builds a bar chart with one bar per menu, labelled with the menu names.
 * GraficarAntropometria plots one anthropometric index against age across a person's controls. The
 * small list helpers return default on an empty list. Duracion counts whole calendar months
 * between a menu's date and the date of the first node in its container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Antro.Indices;
using IxveLin.Ciclo;
using IxveLin.ItemArbol;
using IxveLin.Modelos;
using static TormeRa.FormMenusPlus;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using VelvaTix;
using IxveLin.Extensiones;
using Microsoft.VisualBasic;
using AnalisisQuimico = IxveLin.AnalisisQuimico;

namespace TormeRa.Clases
{
    public static class ControlesGUI
    {
        #region Graficar Nutricion

        /// <summary>
        /// The Description attributes hold display text with units. The first four values select a
        /// nutrient to plot, and Peso selects the weight chart.
        /// </summary>
        public enum TipoGrafico
        {
            [Description("Calorías (Kcal)")] Calorias,
            [Description("Proteínas (g)")] Proteinas,
            [Description("Grasas (g)")] Grasas,
            [Description("Carbohidratos (g)")] Carbohidratos,
            [Description("Peso (kg)")] Peso,
        }

        /// <summary>
        /// Each chart type gets a fixed fill colour. Values outside the declared members, for
        /// example a cast integer, fall back to brown.
        /// </summary>
        private static System.Drawing.Color GetColor(TipoGrafico tipoGrafico)
        {
            switch (tipoGrafico)
            {
                case TipoGrafico.Calorias:
                    return System.Drawing.Color.FromArgb(150, 0, 250); // Purple
                case TipoGrafico.Proteinas:
                    return System.Drawing.Color.Red;
                case TipoGrafico.Grasas:
                    return System.Drawing.Color.FromArgb(25, 227, 255); // Celeste
                case TipoGrafico.Carbohidratos:
                    return System.Drawing.Color.Gold;
                case TipoGrafico.Peso:
                    return System.Drawing.Color.GreenYellow;
                default:
                    return System.Drawing.Color.Brown; // Default fallback color
            }
        }

        /// <summary>
        /// The menus are chosen in this order of priority. First, a control found for the current
        /// work route plots the menus of that day. Failing that, a person plots the menus of all
        /// days. Failing that, a week plots its menus. Otherwise the plans of the whole project are
        /// plotted. The early returns leave plotView with whatever model it already had.
        /// </summary>
        public static void Graficar(TipoGrafico tipoGrafico, PlotView plotView)
        {
            CIACustomContenedor cia = AnalisisQuimico.Configuracion.Proyecto.RaizActual;
            Semana? semana = cia as Semana;
            Persona? persona = cia as Persona;
            ControlPersona control = MPUtil.BuscarControl(Principal.Trabajo.ItemRuta);
            IEnumerable<CIACQuimica> menus = null;

            bool graficarPeso = false;
            switch (tipoGrafico)
            {
                case TipoGrafico.Calorias:
                case TipoGrafico.Proteinas:
                case TipoGrafico.Grasas:
                case TipoGrafico.Carbohidratos:
                    break;
                case TipoGrafico.Peso:
                    graficarPeso = true;
                    break;
            }

            // A Peso request only checks the person and then falls through without reaching
            // GraficarNutricion, so the nutrition path below handles only the four nutrient types.
            if (graficarPeso)
            {
                if (persona == null) return;
                if (persona.EstaVacio) return;
            }
            else if (control != null)
            {
                menus = control.Nodos.OfType<CIACQuimica>().ToList(); // Menus del día actual
            }
            else if (persona != null)
            {
                if (persona.EstaVacio) return;
                // Wrapping the person in a one-item LItemArbol is what allows TotalMenus to be
                // called on it. The result is lazy and is not turned into a list.
                menus = new LItemArbol { persona }.TotalMenus(false, false, true).OfType<CIACQuimica>(); // Menus de todos los días
            }
            else if (semana != null)
            {
                if (semana.Nodos.Count == 0) return;
                menus = semana.Nodos.OfType<CIACQuimica>().ToList();
            }
            else
            {
                // This sequence is also lazy. GraficarNutricion enumerates menus twice, once for
                // the bars and once for the axis labels, so bars and labels line up only if both
                // passes yield the same items in the same order.
                menus = AnalisisQuimico.Configuracion.Proyecto.Planes.Nodos.OfType<CIACQuimica>();
            }

            if (!graficarPeso) GraficarNutricion(menus, tipoGrafico, plotView);
        }

        private static void GraficarNutricion(IEnumerable<CIACQuimica> menus, TipoGrafico tipoGrafico, PlotView plotView)
        {
            PlotModel plotModel = new PlotModel
            {
                Title = tipoGrafico.GetEnumDescription()
            };

            BarSeries barSeries = new BarSeries
            {
                StrokeThickness = 2,
                FillColor = GetColor(tipoGrafico).ToOxyColor()
            };

            // Each menu produces exactly one bar, in enumeration order. CantNutriente returns a
            // value that is cast to double. Peso adds a bar of 0, and a value outside the enum
            // throws before any bar is added for it.
            foreach (CIACQuimica menu in menus)
            {
                double cantidad = 0;
                switch (tipoGrafico)
                {
                    case TipoGrafico.Calorias:
                        cantidad = (double)menu.CantNutriente(1);
                        break;
                    case TipoGrafico.Proteinas:
                        cantidad = (double)menu.CantNutriente(2);
                        break;
                    case TipoGrafico.Grasas:
                        cantidad = (double)menu.CantNutriente(5);
                        break;
                    case TipoGrafico.Carbohidratos:
                        cantidad = (double)menu.CantNutriente(10);
                        break;
                    case TipoGrafico.Peso:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(tipoGrafico), tipoGrafico, null);
                }

                BarItem barItem = new BarItem(cantidad);
                barSeries.Items.Add(barItem);
            }

            plotModel.Series.Add(barSeries);

            // OxyPlot draws BarSeries horizontally, so the category axis goes on the left. Bar i
            // is labelled with the Nombre of menu i, which depends on the two passes over menus
            // matching.
            plotModel.Axes.Add(new CategoryAxis
            {
                Position = AxisPosition.Left,
                Key = "MenuAxis",
                ItemsSource = menus.Select(m => m.Nombre).ToArray()
            });

            plotView.Model = plotModel;
        }

        #endregion

        /// <summary>
        /// With a null index or a null person the chart gets the placeholder title and an empty
        /// series, which clears any earlier plot. Otherwise x is the control's age and y is the
        /// index value. Controls without that index are skipped, so gaps are possible but no zero
        /// points are added.
        /// </summary>
        public static void GraficarAntropometria(Persona? persona, DatoIndice? indice,  PlotView plotView)
        {
            string titulo = (indice?.Nombre ?? "Seleccione un índice");

            PlotModel plotModel = new PlotModel
            {
                Title = titulo,
                Subtitle = "MarkerType = Circle",
            };

            var s1 = new LineSeries
            {
                MarkerType = MarkerType.Circle
            };

            if (indice != null && persona != null)
            {
                foreach (var control in persona.Nodos.OfType<ControlPersona>())
                {
                    DatoIndice? datoIndice = control.DatosIndices.Buscar(indice.Indice);

                    if (datoIndice != null)
                    {
                        double edad = control.Edad.Valor;
                        double valor = (double) datoIndice.Valor;
                        s1.Points.Add(new DataPoint(edad, valor));
                    }
                }
            }

            plotModel.Series.Add(s1);

            plotView.Model = plotModel;
        }

        /// <summary>
        /// On an empty list, default is returned: null for reference types and 0 or false for value
        /// types. A caller cannot tell an empty list from a first element equal to default. A null
        /// list throws, because Count is read.
        /// </summary>
        private static T Primero<T>(List<T> nodos)
        {
            if (EstaVacio(nodos)) return default;
            return nodos[0];
        }
        
        public static bool EstaVacio<T>(List<T> nodos) => nodos.Count == 0;
        
        public static T Ultimo<T>(List<T> nodos)
        {
            if (EstaVacio(nodos)) return default;

            return nodos[nodos.Count - 1];
        }

        /// <summary>
        /// Both dates are moved to the first of their month, so days are ignored. For example, Jan
        /// 31 to Feb 1 gives 1, and Jan 1 to Jan 31 gives 0. A missing or non-IFecha node uses the
        /// current date. The result is negative when the first node's date is later than the menu's
        /// date. FirstDayOfWeek has no effect on a month interval.
        /// </summary>
        public static long Duracion(CIACQuimica menu)
        {
            DateTime fInicial = (Primero(menu.Contenedor.Nodos) as IFecha)?.Fecha ?? DateTime.Now ;
            DateTime fFinal = (menu as IFecha)?.Fecha ?? DateTime.Now;

            var comienzo = new DateTime(fInicial.Year, fInicial.Month, 1);
            var fin = new DateTime(fFinal.Year, fFinal.Month, 1);

            return Microsoft.VisualBasic.DateAndTime.DateDiff(DateInterval.Month, comienzo, fin, FirstDayOfWeek.Monday);
        }
    }
}
