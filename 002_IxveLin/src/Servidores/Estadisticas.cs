/*
 * Tallies the kinds of items found in a tree of CIAItemArbol nodes into public integer counters.
 * Contar and ContarAlimentos classify one node, then recurse into plan diet nodes and container
 * nodes with iniciar false, so counts accumulate across the whole walk. The list overloads reset
 * once and walk each selected root. ContarAlimentosProyecto is separate: it totals clients over
 * the menus returned by MPUtil and does not touch the counters.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.Antro;
using IxveLin.Extensiones;
using System.Collections.Generic;
using IxveLin.Ciclo;
using IxveLin.ItemArbol;

namespace IxveLin.Servidores
{
    public class Estadisticas
    {
        public int alimentos;
        public int personalizados;
        public int alimentosTablas;
        public int menus;
        public int minutasPatron;
        public int preparaciones;
        public int semanas;
        public int personas;
        public int visitas;

        /// <summary>
        /// Only the outer call should pass iniciar true, or a reset would wipe counts already
        /// gathered. Example: a menu plan whose Dieta nodes are two table foods and one custom food
        /// yields menus 1, alimentosTablas 2, personalizados 1 and alimentos 3.
        /// </summary>
        public void Contar(CIAItemArbol item, bool iniciar = true)
        {
            if (iniciar) Iniciar();

            if (item == null) return;
            // Foods and annotations return here as leaves and never reach the recursion switch.
            // The other matched types break, so their children are counted too.
            switch (item)
            {
                case CIAAlimentoCliente alimento:
                    personalizados++;
                    alimentos++;
                    return;
                case CIAAlimentoTablaCliente alimento:
                    alimentosTablas++;
                    alimentos++;
                    return;
                case Semana semana:
                    semanas++;
                    break;
                case CIAAnotacion anotacion:
                    return;
                case CIAPlanAlimentacion cia1:
                    if (cia1.EsMinutaPatron) minutasPatron++;
                    else if (cia1.EsMinutaPatron == false) menus++;
                    break;
                case CIAContenedorDieta preparacion1:
                    if (preparacion1.EsNivelPreparacion())
                    {
                        preparaciones++;
                    }
                    break;
                case Persona persona:
                    personas++;
                    break;
                case ControlPersona visita:
                    visitas++;
                    break;
            }

            // The plan case is tested first, so a plan is walked through its Dieta nodes and never
            // reaches the container case. A container whose Nodos is null has nothing walked.
            switch (item)
            {
                case CIAPlanAlimentacion plan:
                    foreach (var subitem in plan.Dieta.Nodos)
                    {
                        Contar(subitem, false);
                    }
                    break;
                case CIACustomContenedor contenedor:

                    if (contenedor.Nodos != null)
                        foreach (var subitem in contenedor.Nodos)
                        {
                            Contar(subitem, false);
                        }

                    break;
            }
        }

        /// <summary>
        /// Follows the same walk as Contar, but only food leaves change counters, so the other
        /// counters stay at zero after a reset.
        /// </summary>
        public void ContarAlimentos(CIAItemArbol item, bool iniciar = true)
        {
            if (iniciar) Iniciar();

            if (item == null) return;
            switch (item)
            {
                case CIAAlimentoCliente alimento:
                    personalizados++;
                    alimentos++;
                    return;
                case CIAAlimentoTablaCliente alimento:
                    alimentosTablas++;
                    alimentos++;
                    return;
            }

            switch (item)
            {
                case CIAPlanAlimentacion plan:
                    foreach (var subitem in plan.Dieta.Nodos)
                    {
                        ContarAlimentos(subitem, false);
                    }
                    break;
                case CIACustomContenedor contenedor:
                    if (contenedor.Nodos != null)
                        foreach (var subitem in contenedor.Nodos)
                        {
                            ContarAlimentos(subitem, false);
                        }

                    break;
            }
        }

        public void Iniciar()
        {
            alimentos = 0;
            personalizados = 0;
            alimentosTablas = 0;
            menus = 0;
            minutasPatron = 0;
            preparaciones = 0;
            semanas = 0;
            personas = 0;
            visitas = 0;
        }

        /// <summary>
        /// The foreach casts each node under a menu's Alimentos to CIACustomServidor, which throws
        /// for any other type. Example: food servers with 3, 2 and 4 clients spread over two menus
        /// return 9.
        /// </summary>
        public int ContarAlimentosProyecto()
        {
            var menus = MPUtil.TotalMenus(true, true, true);
            var cont = 0;
            foreach (var menu in menus)
            {
                foreach (CIACustomServidor alimento in menu.Alimentos.Nodos)
                {
                    cont += alimento.Clientes.Count;
                }
            }

            return cont;
        }

        /// <summary>
        /// Resets once, then accumulates over all selections. A food selected twice, or selected
        /// alongside a plan that contains it, is therefore counted twice. A null list leaves every
        /// counter at zero.
        /// </summary>
        public void ContarAlimentos(List<CIAItemArbol> seleccionados)
        {
            Iniciar();
            if (seleccionados == null) return;
            foreach (var sel in seleccionados)
            {
                ContarAlimentos(sel, false);
            }
        }

        public void Contar(List<CIAItemArbol> seleccionados)
        {
            Iniciar();
            if (seleccionados == null) return;
            foreach (var sel in seleccionados)
            {
                Contar(sel, false);
            }
        }
    }
}
