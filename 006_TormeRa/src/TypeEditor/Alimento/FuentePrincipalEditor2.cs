/*
 * Drop-down editor for a food's main nutrient source. CargarInformacion takes the food being
 * edited from the descriptor context and filters the published source tables by the cell's text.
 * GetValue applies the chosen composition to that food, runs the refresh callback and returns the
 * food's table name as the new cell value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using VelvaTix;
using IxveLin.AnalisisQuimico;
using IxveLin.Modelos;
using IxveLin.ItemArbol;
using MPDalc;

namespace TormeRa.TypeEditor.Alimento;

public class FuentePrincipalEditor2 : AlimentoOlvEditor
{
    public CIAAlimento? Fuente { get; set; }

    public Action? OnActualizarInterface;

    protected override object? GetValue(object? valor)
    {
        // Anything other than a ComposicionAlimento is returned unchanged, with no side effects.
        if (valor is not ComposicionAlimento sel) return valor;
        Fuente?.SetFuenteAlimentos(sel.IdTabla, sel.IdAlimento, false, true, true);
        OnActualizarInterface?.Invoke();
        return Fuente?.NombreAlimentoTb;
    }

    protected override void CargarInformacion(ITypeDescriptorContext? context, object? value)
    {
        Fuente = context?.Instance as CIAAlimento;
        if (Fuente == null) return;
        var lst = Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos;
        var r = TablaFuenteUtil.TablasPublicadas();
        NodosEncontrados.Clear();
        
        // The text is lowercased, trimmed and stripped of accents before filtering; a null value
        // gives null text.
        var texto = value?.ToString()?.ToLower().Trim().QuitarAcentos();

        FiltrarDatos(r, texto);
    }
}
