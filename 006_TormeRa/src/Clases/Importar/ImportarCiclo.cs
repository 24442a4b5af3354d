/*
 * Reads a weekly menu-cycle sheet and turns it into a tree of weeks, menus, meal times and
 * preparations. The result is kept both as ImportarSemana objects and as plans in ProyectoImp.
 * ProcesarArchivo first finds the week cells, then the meal-time and menu cells inside each week's
 * rows. ObtenerPreparaciones crosses each menu's column with each meal time's rows.
 * CrearProyectoTemp then replays that result through the base-class Agregar methods.
 */
using FlexCel.XlsAdapter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TormeRa.Clases.Importar
{
  public class ImportarCiclo : ImportarCicloBase
  {

    /// <summary>
    /// Keys are trimmed and lowercased so the base selectors' substring checks against lowercased
    /// cell text ignore case in the configured lists.
    /// </summary>
    public ImportarCiclo(List<string> s, List<string> m, List<string> tc)
    {
      List<string> GetList(List<string> lst)
      {
        return lst.Select(i =>
        {
          return i = i.Trim().ToLower();
        }).ToList();
      }

      SemanaRef = GetList(s);
      TiempoComida = GetList(tc);
      Menus = GetList(m);
    }

    public override object ProcesarArchivo(string archivo, string _hoja)
    {
      int xfIndex = 0;

      XlsFile libro = new XlsFile();
      libro.Open(archivo);
      try
      {
        // If the sheet name cannot be resolved, GetSheetIndex throws and the whole import returns
        // null instead of a week list.
        xfIndex = libro.GetSheetIndex(_hoja);
      }
      catch
      {
        return null;
      }

      libro.ActiveSheet = xfIndex;
      int colCount = libro.ColCountOnlyData;
      int rowsCount = libro.RowCount;

      // Each week cell's UltimaFila ends at the row before the next week cell, or at the last row,
      // so the later scans stay inside one week block.
      List<CeldaE> semana = ObtenerDatos(libro, xfIndex, 1, rowsCount, 1, colCount, GetSemana);
      List<ImportarSemana> lstimpSemana = new List<ImportarSemana>();
      int semanaCount = semana.Count();
      for (int i = 0; i < semanaCount; i++)
      {
        CeldaE _semana = semana[i];
        int ultimaFilaSemana = _semana.UltimaFila ;

        ImportarSemana impSemana = new ImportarSemana((_semana.Valor.ToString()));
        List<CeldaE> tiempoComida = ObtenerDatos(libro, xfIndex, _semana.Fila + 1, ultimaFilaSemana, 1, colCount, GetTiempoComida);
        impSemana.lstTC = tiempoComida;

        List<CeldaE> menu = ObtenerDatos(libro, xfIndex, _semana.Fila + 1, ultimaFilaSemana, 1, colCount, GetMenu);
        impSemana.lstMenus = menu;
        lstimpSemana.Add(impSemana);
      }

      //// Obtener lista de preparaciones
      ObtenerPreparaciones(libro, xfIndex, lstimpSemana, rowsCount);

      CrearProyectoTemp(lstimpSemana);

      return lstimpSemana;
    }

    protected override void ObtenerPreparaciones(XlsFile libro, int hoja, List<ImportarSemana> semanas, int rowsCount)
    {
      semanas.ForEach(i => {
        // Meal times are created again for every menu, so a week with 2 menus and 3 meal times
        // yields 6 TiempoComida_ICM objects.
        i.lstMenus.ForEach(m =>{
          Menu_ICM menu = new Menu_ICM(m.Valor.ToString(), i.Nombre);
          i.Menus.Add(menu);

          int tcCount = i.lstTC.Count();
          for (int j = 0; j < tcCount; j++) 
          { 
            CeldaE tc = i.lstTC[j];            
            int ultimaFilaTC = tc.UltimaFila;
            TiempoComida_ICM miTC = new TiempoComida_ICM(tc.Valor.ToString());
            menu.TiempoComida.Add(miTC);
            
            // Reads only the menu's own column, from the row below the meal-time label down to
            // that meal time's last row; every non-empty cell there is a preparation.
            List<CeldaE> preparacion = ObtenerDatos(libro, hoja, tc.Fila + 1, ultimaFilaTC, m.Columna, m.Columna, GetPreparacion);
            miTC.Preparaciones = preparacion.Select(o => new Preparacion_ICM(o.Valor.ToString())).ToList();
          }
        });
      });
    }

    protected override void CrearProyectoTemp(List<ImportarSemana> semanas)
    {
      // Order matters: AgregarTiempoComida and AgregarPreparacion attach to the last plan and meal
      // time added, so each menu must be added before its children.
      semanas.ForEach(s =>{
        s.Menus.ForEach(m =>{
          AgregarMenu(m.Nombre, m.Semana);
          m.TiempoComida.ForEach(tc =>{
            AgregarTiempoComida(tc.Nombre);
            tc.Preparaciones.ForEach(p => {
              AgregarPreparacion(p.Nombre);
            });
          });
        });
      });
    }
    
  }
}
