/*
 * Two preparation editors work out which diet container is being edited. When that container's
 * plan is not the pattern menu, they point NodosFuente at the pattern menu's nodes found under the
 * same cycle parent. PreparacionEditor starts from a container, while PreparacionCicloEditor
 * starts from a cycle menu element and a Plan set beforehand.
 */
using System;
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.Clases.Menus;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using TormeRa.Ciclo;

namespace TormeRa.TypeEditor;

public class PreparacionEditor : BasePreparacionEditor
{
    private void ListBox_Click(object sender, EventArgs e)
    {
        _service?.CloseDropDown();
    }

    public override CIAContenedorDieta? ContenedorInstancia(object? instancia)
    {
        // A preset Contenedor wins over the passed instance.
        var c = Contenedor ?? instancia as CIAContenedorDieta;
        Plan = c.GetPlanAlimentacion();
        var me = FormMenusPlus.Principal.ControlCiclo.BuscarElemento(c);

        if (!Plan!.EsMinutaPatron)
        {
            var minuta = MPUtil.GetMinutaPatron();
            // Null when no pattern menu exists or it is not found under the element's parent.
            NodosFuente = minuta != null ? CicloMenus.BuscarItem(me.Padre, minuta)?.Nodos : null;
        }
        return c;
    }
}

internal class PreparacionCicloEditor : BasePreparacionEditor
{
    public override CIAContenedorDieta? ContenedorInstancia(object? instancia)
    {
        if (instancia is not ElementoMenu me) return null;
        // Plan must be set before this call; otherwise nothing is resolved.
        if (Plan == null) return null;
        // When empty, the plan is looked up under the element's parent and then its grandparent.
        // Otherwise the element searches its own children by plan.
        var c = EstaVacio
            ? CicloMenus.BuscarItem(me?.Padre, Plan) as CIACustomContenedor ?? CicloMenus.BuscarItem(me?.Padre?.Padre, Plan) as CIACustomContenedor
            : (CIACustomContenedor)me.BuscarPorPlan(Plan);

        if (!Plan!.EsMinutaPatron)
        {
            var minuta = MPUtil.GetMinutaPatron();
            NodosFuente = minuta != null ? CicloMenus.BuscarItem(me!.Padre, minuta)?.Nodos : null;
        }
        return c as CIAContenedorDieta;
    }
}
