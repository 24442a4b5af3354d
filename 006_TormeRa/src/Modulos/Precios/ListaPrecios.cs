/*
 * Keeps a collection of foods and stores it in, or restores it from, an INI-style file. Saving
 * writes an ARCHIVO header with the current user and a timestamp, then GENERAL counts, then one
 * ALIMENTO_{i} section per food, built from that food's attribute parser. Loading clears the
 * collection, reads NumAlimentos and rebuilds each food from its numbered section. During a load
 * it raises MostrarProgreso once with the total, ActualizarProgresoAlimentos once per food, and
 * CerrarProgreso from a finally block.
 */
using System;
using System.IO;
using IxveLin;
using IxveLin.AnalisisQuimico;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using VelvaTix;
using IniFiles.Net;

namespace TormeRa.Modulos.Precios;

public class ListaPrecios
{
    /// <summary>
    /// Created in the constructor, which is what lets the Alimentos getter use the null-forgiving
    /// operator.
    /// </summary>
    protected CIAAlimentos? FAlimentos;
    protected bool FAutoGuardar;

    public CIAAlimentos Alimentos
    {
        get => FAlimentos!;
    }


    public bool AutoGuardar
    {
        get => FAutoGuardar;
        set => FAutoGuardar = value;
    }

    public ListaPrecios()
    {
        FAlimentos = new CIAAlimentos();
        FAutoGuardar = true;
    }

    public void Nuevo()
    {
        Alimentos.BorrarTodos();
    }

    public void Guardar(string archivo)
    {
        // AutoGuardar starts as true in the constructor; while it is false the file is not touched
        // at all.
        if (!AutoGuardar) return;
        var mem = new CMemIni(archivo);
        // Clearing the in-memory values first means the saved file holds only what the overload
        // below writes.
        mem.values.Clear();
        Guardar(mem, Alimentos, null);
        mem.SaveToFile(archivo);
    }

    /// <summary>
    /// Only the count of preparaciones is used, and a null collection counts as 0.
    /// </summary>
    public void Guardar(CMemIni mem, CIAAlimentos alimentos, CIAPreparaciones? preparaciones)
    {
        var atr = new CAttribParser();
        var numAlm = alimentos.Nodos.Count;
        var numAliPre = preparaciones?.Nodos.Count ?? 0;

        mem.WriteString("ARCHIVO", "ModificadoPor", Environment.UserName);
        mem.WriteString("ARCHIVO", "Modificado", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
        mem.WriteString("GENERAL", "NumAlimentos", numAlm.ToString());
        mem.WriteString("GENERAL", "NumPreparaciones", numAliPre.ToString());

        // Sections are numbered from 0, so three foods give ALIMENTO_0, ALIMENTO_1 and ALIMENTO_2,
        // the same names Cargar reads back. One parser is reused and cleared each time, so no
        // attributes carry over from one food to the next.
        for (var i = 0; i < numAlm; i++)
        {
            atr.Clear();
            alimentos.Nodos[i].Guardar(atr, null);
            mem.WriteSectionValues($"ALIMENTO_{i}", atr);
        }
    }

    public void Cargar(string archivo)
    {
        // The collection is emptied before the file check, so a missing file leaves an empty list.
        // Even that early return still raises CerrarProgreso through finally.
        Nuevo();
        var mem = new CMemIni();
        try
        {
            if (!File.Exists(archivo)) return;
            mem.LoadFromFile(archivo);

            var numAliemtos = mem.ReadInteger("GENERAL", "NumAlimentos");

            OnMostrarProgreso(numAliemtos);

            for (var i = 0; i < numAliemtos; i++)
            {
                // Each food gets a fresh parser, filled from its own section's name/value pairs.
                var atr = new CAttribParser();
                var l = mem.ReadSectionNamesAndValues($"ALIMENTO_{i}");
                StrUtil.LeerSeccion(atr, l);
                var a = new CIAAlimento();
                a.Cargar(atr, null);
                a.Notificar();
                Alimentos.Asociar(a);
                OnActualizarProgresoAlimentos(i);
            }

            // Reached only when every section loaded without an exception.
            Configuracion.LastUpdateAlmEstandar = MPUtil.GetSizeFileAlm();
        }
        finally
        {
            OnCerrarProgreso();
        }
    }

    public event EventHandler? CerrarProgreso;
    public event EventHandler<IndiceEventArgs>? ActualizarProgresoPreparaciones;
    public event EventHandler<IndiceEventArgs>? ActualizarProgresoAlimentos;
    public event EventHandler<IndiceEventArgs>? MostrarProgreso;

    private void OnCerrarProgreso()
    {
        // Listeners receive null rather than an EventArgs instance.
        CerrarProgreso?.Invoke(this, null);
    }

    private void OnActualizarProgesoPreparaciones(int i)
    {
        ActualizarProgresoPreparaciones?.Invoke(this, new IndiceEventArgs(i));
    }

    private void OnActualizarProgresoAlimentos(int i)
    {
        ActualizarProgresoAlimentos?.Invoke(this, new IndiceEventArgs(i));
    }

    private void OnMostrarProgreso(int numAlm)
    {
        MostrarProgreso?.Invoke(this, new IndiceEventArgs(numAlm));
    }
}
