/*
 * Imports a menu cycle whose meal times are split into components listed in the first column, each
 * with its own preparations per menu. Weeks, meal times and menus are found as in the plain
 * import. In addition, the column-1 cells below each meal time are stored in Hijos as components.
 * ObtenerPreparaciones reads each menu's column over each component's rows. CrearProyectoTemp then
 * adds every component and its preparations under the current meal time, relying on the base
 * methods attaching to the last node added.
 */
using IxveLin.Extensiones;
using IxveLin.AnalisisQuimico;
using FlexCel.XlsAdapter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TormeRa.Clases.Importar
{
  /// <summary>
  /// Ejempo  Comida => Tiempo de Comida 
  ///         Comida1 
  ///         Comida2
  ///         
  ///         Comidas - Arreas
  ///         Cenas - Hojas
  ///         
  ///         Comidas => Componentes
  ///         Arreas(Arreas8)
  ///         Guiso Genoves (Carne Res)
  ///         LLegumbre
  ///         Lentejass 1
  ///         
  ///         Cenas => Componentes 
  ///         Ensaladas(Ensalada 2)
  ///         Pan (Gastronomia Mexicana)
  /// </summary>
  public class ImportarCicloComponentes : ImportarCicloBase
  {

    /// <summary>
    /// Keys are trimmed and lowercased to match the base selectors' comparison against lowercased
    /// cell text.
    /// </summary>
    public ImportarCicloComponentes(List<string> s, List<string> m, List<string> tc)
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
        xfIndex = libro.GetSheetIndex(_hoja);
      }
      catch
      {
        return null;
      }

      libro.ActiveSheet = xfIndex;
      int colCount = libro.ColCountOnlyData;
      int rowsCount = libro.RowCount;

      List<CeldaE> semana = ObtenerDatos(libro, xfIndex, 1, rowsCount, 1, colCount, GetSemana);
      List<ImportarSemana> lstimpSemana = new List<ImportarSemana>();
      int semanaCount = semana.Count();
      for (int i = 0; i < semanaCount; i++)
      {
        CeldaE _semana = semana[i];
        int ultimaFilaSemana = _semana.UltimaFila;
        ImportarSemana impSemana = new ImportarSemana((_semana.Valor.ToString()));
        List<CeldaE> tiempoComida = ObtenerDatos(libro, xfIndex, _semana.Fila + 1, ultimaFilaSemana, 1, colCount, GetTiempoComida);          

        impSemana.lstTC = tiempoComida;
        // Must run after the meal-time list is built, since each component range is bounded by its
        // meal time's UltimaFila.
        ObTenerComponentes(libro, xfIndex, tiempoComida);
        
        List<CeldaE> menu = ObtenerDatos(libro, xfIndex, _semana.Fila + 1, ultimaFilaSemana, 1, colCount, GetMenu);
        impSemana.lstMenus = menu;
        lstimpSemana.Add(impSemana);
      }

      ObtenerPreparaciones(libro, xfIndex, lstimpSemana, rowsCount);

      CrearProyectoTemp(lstimpSemana);

      return lstimpSemana;
    }

    private void ObTenerComponentes(XlsFile libro, int hoja, List<CeldaE> tiempoComida)
    {
      tiempoComida.ForEach(i =>{
        // Every non-empty column-1 cell from the row after the meal-time label to its last row is
        // a component. A meal time at row 5 ending at 12, with cells at rows 6 and 9, gives
        // components spanning 6–8 and 9–12.
        i.Hijos = ObtenerDatos(libro, hoja, i.Fila+1, i.UltimaFila, 1, 1, GetComponente);
      });
    }

    protected override void ObtenerPreparaciones(XlsFile libro, int hoja, List<ImportarSemana> semanas, int rowsCount)
    {
      semanas.ForEach(i =>{
        i.lstMenus.ForEach(m =>{
          Menu_ICM menu = new Menu_ICM(m.Valor.ToString(), i.Nombre);
          i.Menus.Add(menu);

          // As in the plain import, each menu gets its own copy of every meal time and its
          // components.
          int tcCount = i.lstTC.Count();
          for (int ix = 0; ix < tcCount; ix++)
          {
            CeldaE tc = i.lstTC[ix];
            TiempoComida_ICM miTC = new TiempoComida_ICM(tc.Valor.ToString());
            menu.TiempoComida.Add(miTC);

            int count = tc.Hijos.Count();
            for (int j = 0; j < count; j++)
            {
              CeldaE componente = tc.Hijos[j];

              Componente_ICM comp = new Componente_ICM(componente.Valor.ToString());
              miTC.Componentes.Add(comp);

              // Starts at the component's own row rather than the row below, so the menu-column
              // cell beside the component name counts as its first preparation.
              List<CeldaE> preparacion = ObtenerDatos(libro, hoja, componente.Fila, componente.UltimaFila, m.Columna, m.Columna, GetPreparacion);

              // Preparations are stored on the component, so miTC.Preparaciones stays empty in
              // this variant.
              comp.Preparaciones = preparacion.Select(o => new Preparacion_ICM(o.Valor.ToString())).ToList();
            }
          }
        });
      });
    }

    protected override void CrearProyectoTemp(List<ImportarSemana> semanas)
    {
      semanas.ForEach(s => {
        s.Menus.ForEach(m => {
          AgregarMenu(m.Nombre, m.Semana);
          m.TiempoComida.ForEach(tc => {
            AgregarTiempoComida(tc.Nombre);
            tc.Componentes.ForEach(c => {
              // With sinComponentes left true, the component goes directly under the current meal
              // time, copied from a favorite of the same name when one exists.
              AgregarPreparacion(c.Nombre);
              c.Preparaciones.ForEach(p => {
                // sinComponentes false places each preparation under the last node of the current
                // meal time, which is the component just added.
                AgregarPreparacion(p.Nombre, 0, false);
              });
            });
          });
        });
      });
    }

    private void AgregarComponente(string tc)
    {
      if (tc.IsNull() ||
          string.IsNullOrWhiteSpace(tc)) return;
      CIAPlanAlimentacion plan = ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as CIAPlanAlimentacion;
      CIAContenedorDieta dieta = ArbolUtil.GetContenedor(plan.Dieta);

      CIAContenedorDieta contenedor = ArbolUtil.GetContenedor((dieta.Nodos[dieta.Nodos.Count - 1]));
      contenedor.AgregarContenedor(tc);
    }

    /// <summary>
    /// Any non-empty cell counts as a component name.
    /// </summary>
    private object GetComponente(object obj, string format)
    {
      if (obj == null) return null;
      return obj.ToString();
    }

  }
}
