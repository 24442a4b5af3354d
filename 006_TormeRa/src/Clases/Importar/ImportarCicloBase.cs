/*
 * Holds the shared steps for importing menu cycles from an Excel sheet into a CProyectoMenus tree.
 * ObtenerDatos scans a block of cells through a selector delegate that returns null to skip a
 * cell, and records each hit together with the rows it owns. The Agregar methods build ProyectoImp
 * step by step; each attaches to the last plan, meal time or component already added, so parents
 * must be added before children. A preparation whose name matches a favorite is copied from the
 * favorites tree; any other becomes a new empty container.
 */
using IxveLin;
using IxveLin.Extensiones;
using IxveLin.AnalisisQuimico;
using FlexCel.XlsAdapter;
using IxveLin.ItemArbol;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TormeRa.Clases.Importar
{
  public class ImportarCicloBase
  {
    public CProyectoMenus ProyectoImp = new CProyectoMenus(false);
    public List<string> SemanaRef { get; set; }
    public List<string> TiempoComida { get; set; }
    public List<string> Menus { get; set; }

    protected virtual void ObtenerPreparaciones(XlsFile libro, int hoja, List<ImportarSemana> semanas, int rowsCount) { }
    protected virtual void CrearProyectoTemp(List<ImportarSemana> semanas) { }
    public virtual object ProcesarArchivo(string archivo, string _hoja) { return null; }

    /// <summary>
    /// Walks rows top to bottom and, in each row, columns left to right. A hit's UltimaFila starts
    /// as filaFinal and is cut back to the row before the next hit: hits at rows 3 and 10 with
    /// filaFinal 20 get ranges 3–9 and 10–20. Two hits in one row leave the first with UltimaFila
    /// below its own Fila.
    /// </summary>
    protected List<CeldaE> ObtenerDatos(XlsFile libro, int hoja, int filaInicial, int filaFinal, int colInicial, int colFinal, Func<object, string, object> getValue)
    {
      int xfIndex = 0;
      int fila = filaInicial;
      int columna = colInicial;
      
      object valor = null;
      var lst = new List<CeldaE>();
      for (; fila <= filaFinal;fila++)
      {
        columna = colInicial;
        for (; columna <= colFinal; columna++)
        {
          // GetCellValue returns the cell's format index through xfIndex; the selector receives
          // that format's string.
          object _val = libro.GetCellValue(hoja, fila, columna, ref xfIndex);
          valor = getValue(_val, libro.GetFormat(xfIndex).Format);
          if (valor != null)
          {
            CeldaE celda = new CeldaE(valor, fila, columna);
            celda.UltimaFila = filaFinal;
            if (lst.Count > 0)
              lst[lst.Count - 1].UltimaFila = fila - 1;
            lst.Add(celda);
          }
        }
      }
      return lst;
    }
    
    protected object GetSemana(object obj, string format)
    {
      if (obj == null) return null;
      string val = obj.ToString();
      // Case-insensitive: any cell whose text contains "semana" starts a week block.
      if (!val.ToLower().Contains("semana"))
        return null;
      return val;
    }

    protected object GetTiempoComida(object obj, string format)
    {
      if (obj == null) return null;
      string val = obj.ToString();
      string _tc = val.ToLower();
      bool existe = false;
      // Matches when the lowercased text contains any meal-time key as a substring, e.g. "Comida
      // 1" matches the key "comida"; the text is returned in its original form.
      TiempoComida.ForEach(i => {
        if (!existe)
        {
          if (_tc.Contains(i))
            existe = true;
        }
      });
      if (!existe)
        return null;
      return val;
    }

    private string GetDate(object data)
    {
      try
      {
        // Treats the value as an OLE Automation date serial; a value that cannot be converted
        // throws and yields null.
        DateTime now = DateTime.FromOADate(Convert.ToDouble(data));
        return now.ToString("MMM dd");
      }
      catch
      {
        return null;
      }
    }

    protected object GetMenu(object obj, string format)
    {
      if (obj == null) return null;
      string val = "";

      // Only cells with exactly this format are rendered as "MMM dd" before matching, so date
      // headers can match menu keys; if conversion fails, the raw text is used.
      if (format == @"mmm\ \ dd")
      {
        val = GetDate(obj) ?? obj.ToString();
      }
      else
        val = obj.ToString();

      string _m = val.Trim().ToLower();
      bool existe = false;
      Menus.ForEach(i => {
        if (!existe)
        {
          if (_m.Contains(i))
            existe = true;
        }
      });
      if (!existe)
        return null;
      return val;
    }

    protected object GetPreparacion(object obj, string format)
    {
      if (obj == null) return null;
      return obj.ToString();
    }

    protected void AgregarMenu(string menu, string semana = "")
    {
      if (menu.IsNull() ||
          string.IsNullOrWhiteSpace(menu)) return;

      CIAPlanAlimentacion plan = ProyectoImp.AgregarPlanAlimentacion(menu);
      plan.NombreSemana = semana;
    }

    protected void AgregarTiempoComida(string tc)
    {
      if (tc.IsNull() ||
          string.IsNullOrWhiteSpace(tc)) return;
      // Needs an earlier AgregarMenu, because the meal time goes under the diet of the last plan
      // in ProyectoImp.
      CIAPlanAlimentacion plan = ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as CIAPlanAlimentacion;
      CIAContenedorDieta dieta = ArbolUtil.GetContenedor(plan.Dieta);
      dieta.AgregarContenedor(tc);
    }

    private CIAContenedorDieta GetPadrePreparacion(bool sinComponentes)
    {
      CIAPlanAlimentacion plan = ProyectoImp.Planes.Nodos[ProyectoImp.Planes.Nodos.Count - 1] as CIAPlanAlimentacion;
      CIAContenedorDieta dieta = ArbolUtil.GetContenedor(plan.Dieta);
      // This is the last meal time in that diet. With sinComponentes false, the parent becomes the
      // last node under it instead, i.e. the component added most recently.
      CIAContenedorDieta tc = ArbolUtil.GetContenedor(dieta.Nodos[dieta.Nodos.Count - 1]);
      
      if (sinComponentes)
        return tc;

      CIAContenedorDieta componente = ArbolUtil.GetContenedor(tc.Nodos[tc.Nodos.Count - 1]);
      return componente;
    }

    protected void AgregarPreparacion(string preparacion, int codigo = 0, bool sinComponentes = true)
    {
      CIAItemArbol _preparacion = ObtenerPreparacion(preparacion, codigo);
      CIAContenedorDieta contenedor = GetPadrePreparacion(sinComponentes);

      // No favorite has that name, so a new container with the name is created instead of a copy.
      if (_preparacion == null)
      {
        contenedor.AgregarContenedor(preparacion);
        return;
      }
      _preparacion.CopiarPegar(contenedor);
    }

    protected CIAItemArbol ObtenerPreparacion(string preparacion, int codigo)
    {
      LItemArbol _preparaciones = Configuracion.ProyectoFavoritos.Favoritos.Cliente.Nodos;
      CIAItemArbol _preparacion = null;
      bool existe = false;
      // Only a codigo of zero or less starts the name search; any other value returns null. When
      // several favorites share the name, ignoring case, the last one wins because the loop never
      // stops early.
      if (codigo <= 0)
      {
        //Se usa el nombre de la preparacion
        if (preparacion.IsNull() || string.IsNullOrWhiteSpace(preparacion))
          return null;
        _preparaciones.ForEach(i => {
          if (i.Nombre.Equals(preparacion, StringComparison.InvariantCultureIgnoreCase))
          {
            _preparacion = i;
            existe = true;
          }
        });
      }
      return _preparacion;
    }
  }
}
