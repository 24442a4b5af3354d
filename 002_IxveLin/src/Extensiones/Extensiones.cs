/*
 * Extension helpers shared across the tree of menu items: null-tolerant object checks, a
 * breadcrumb path and a type label for a tree item, the container to use when going up a level,
 * percent parsing with a fallback, and the image index for a node. GetTipo and IndiceImagen
 * classify diet containers with the same MPUtil tests in the same order.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Ciclo;
using IxveLin.Converter;
using IxveLin.ItemArbol;
using System;
using System.Collections;
using System.Globalization;

namespace IxveLin.Extensiones
{
    public static class Extensiones
    {
        /// <summary>
        /// Extension methods are static calls, so these work on a null receiver: ClassName returns
        /// null, DestroyAll does nothing, and IsNull returns true.
        /// </summary>
        public static string ClassName(this object objeto)
        {
            return objeto?.GetType().Name;
        }

        public static void DestroyAll(this IList list)
        {
            if (list != null)
            {
                list.Clear();
            }
        }

        public static bool IsNull(this object objeto)
        {
            return objeto == null;
        }

        public static bool IsNotNull(this object objeto)
        {
            return objeto != null;
        }

        /// <summary>
        /// Ruta del item dentro del arbol
        /// </summary>
        public static string Ruta(this CIAItemArbol itemArbol, string separador = "> ")
        {
            if (itemArbol == null || itemArbol is CIAMenus)
            {
                return "";
            }

            // An item held directly by a plan yields only the plan's name, not its own. For
            // example, 'Arroz' in 'Comida' in plan 'Lunes' gives 'Lunes> Arroz', because the
            // Comida step returns just 'Lunes'.
            CIAPlanAlimentacion plan = itemArbol.Contenedor as CIAPlanAlimentacion;
            if (plan != null)
            {
                return plan.Nombre;
            }

            if (itemArbol.Contenedor != null)
            {
                // Recursion climbs the containers; an empty parent path returns the bare name, so
                // no leading separator appears.
                string ruta = Ruta(itemArbol.Contenedor, separador);
                if (ruta.Length <= 0)
                {
                    return itemArbol.Nombre;
                }
                return ruta + separador + itemArbol.Nombre;
            }

            // For a top-level item named exactly 'Adicional', the plan comes from
            // MPUtil.GetPlanAlimentacion and its name is put in front.
            if (itemArbol.Nombre.Equals("Adicional"))
            {
                plan = MPUtil.GetPlanAlimentacion(itemArbol);
                return plan.Nombre + separador + itemArbol.Nombre;
            }

            CIAContenido contenido = itemArbol as CIAContenido;
            if (contenido != null)
            {
                // A top-level content node is shown by its plan's name, with the week's text in
                // front when the plan sits in a Semana.
                if (contenido.PlanAlimentacion.Contenedor is Semana)
                {
                    return contenido.PlanAlimentacion.Contenedor.ToString() + separador + contenido.PlanAlimentacion.Nombre;
                }
                return contenido.PlanAlimentacion.Nombre;
            }

            return itemArbol.Nombre;
        }

        /// <summary>
        /// Returns the item's container, except when that container is a top-level CIAContenido, in
        /// which case its PlanAlimentacion is returned instead; a null item or a missing container
        /// gives null.
        /// </summary>
        public static CIACustomContenedor GetContenedor(this CIAItemArbol itemArbol)
        {
            CIACustomContenedor contenedor = itemArbol?.Contenedor;
            if (contenedor == null)
            {
                return null;
            }

            if (contenedor.Contenedor == null)
            {
                CIAContenido contenido = contenedor as CIAContenido;
                if (contenido != null)
                {
                    return contenido.PlanAlimentacion;
                }
            }

            return contenedor;
        }

        public static double ToPorcentaje(this string val, double def = 0d)
        {
            try
            {
                // Null, empty or whitespace text returns def without calling the converter, and
                // any exception from the conversion or the cast also returns def.
                if (!string.IsNullOrWhiteSpace(val))
                {
                    return (double)new PorcentajeConverter().ConvertFrom(null, CultureInfo.InvariantCulture, val);
                }
                return def;
            }
            catch (Exception)
            {
                return def;
            }
        }

        /// <summary>
        /// Descripcion del tipo de item del arbol
        /// </summary>
        public static string GetTipo(this CIAItemArbol item)
        {
            // The tests run in a fixed order and the first match wins, so an item that passes an
            // earlier test never gets a later label; anything unmatched falls back to its class
            // name.
            if (item == null)
            {
                return "NULL";
            }

            if (item is CIAAnotacion)
            {
                return "Anotación";
            }

            if (item is CIAMenus)
            {
                return "Proyecto";
            }

            if (item is Semana)
            {
                return "Semana";
            }

            // These two types are labelled by their own Nombre instead of a fixed text.
            if (item is EvaluacionIngesta || item is PlaneacionAntro)
            {
                return item.Nombre;
            }

            CIAContenedorDieta contenedor = item as CIAContenedorDieta;
            if (contenedor != null)
            {
                if (MPUtil.EsTiempoComida(contenedor, true))
                {
                    return "Tiempo de comida";
                }
                if (MPUtil.EsComponente(contenedor, true))
                {
                    return "Componente";
                }
                if (MPUtil.EsNivelPreparacion(contenedor))
                {
                    return "Preparación";
                }
                return "Contenedor";
            }

            if (item is CIACustomCliente || item is CIAAlimento)
            {
                return "Alimento";
            }

            CIAPlanAlimentacion plan = item as CIAPlanAlimentacion;
            if (plan != null)
            {
                if (plan.EsMinutaPatron)
                {
                    return "Minuta patrón";
                }
                return "Menú";
            }

            if (item is ControlPersona)
            {
                return "Visita";
            }

            return ClassName(item);
        }

        public static int IndiceImagen(CIAItemArbol nodo)
        {
            // A null node gives 0; nodes that are not diet containers keep their own IndiceImagen.
            int indice = nodo?.IndiceImagen ?? 0;

            CIAContenedorDieta contenedor = nodo as CIAContenedorDieta;
            if (contenedor != null)
            {
                if (MPUtil.EsTiempoComida(contenedor, true))
                {
                    return Configuracion.IMG_COMIDA;
                }

                // For components, preparation levels and plain containers, Promedio selects the
                // averaged variant of the image.
                if (MPUtil.EsComponente(contenedor, true))
                {
                    if (!contenedor.Promedio)
                    {
                        return Configuracion.IMG_COMPONENTE;
                    }
                    return Configuracion.IMG_COMPONENTE_PROMEDIO;
                }

                if (MPUtil.EsNivelPreparacion(contenedor))
                {
                    if (!contenedor.Promedio)
                    {
                        return Configuracion.IMG_PREPARACION;
                    }
                    return Configuracion.IMG_PREPARACION_PROMEDIO;
                }

                if (!contenedor.Promedio)
                {
                    return Configuracion.IMG_CONTENEDOR_DIETA;
                }
                return Configuracion.IMG_CONTENEDOR_DIETA_PROMEDIO;
            }

            return indice;
        }
    }
}
