/*
 * Plain data holders for one imported week. They keep the raw matched cells and the menu tree
 * built from them, nested as week, menu, meal time, then either preparations or components with
 * their own preparations.
 */
using FlexCel.Core;
using System.Collections.Generic;

namespace TormeRa.Clases.Importar
{
  public class ImportarSemana
  {
    public string Nombre { get; set; }
    /// <summary>
    /// Raw menu and meal-time cells; these stay null until ProcesarArchivo assigns them.
    /// </summary>
    public List<CeldaE> lstMenus { get; set; }
    public List<CeldaE> lstTC { get; set; }

    /// <summary>
    /// Filled by ObtenerPreparaciones with one entry per menu cell of the week.
    /// </summary>
    public List<Menu_ICM> Menus { get; set; } = new List<Menu_ICM>();

    public ImportarSemana(string nombre)
    {
      Nombre = nombre;
    }
  }

  public class Menu_ICM
  {
    public string Nombre { get; set; }
    public string Semana { get; set; }
    public List<TiempoComida_ICM> TiempoComida { get; set; } = new List<TiempoComida_ICM>();

    public Menu_ICM(string nombre, string semana)
    {
      Nombre = nombre;
      Semana = semana;
    }
  }

  public class TiempoComida_ICM
  {
    public string Nombre { get; set; }
    public List<Preparacion_ICM> Preparaciones { get; set; } = new List<Preparacion_ICM>();
    /// <summary>
    /// Filled by ImportarCicloComponentes; ImportarCiclo fills Preparaciones instead.
    /// </summary>
    public List<Componente_ICM> Componentes { get; set; } = new List<Componente_ICM>();
    public TiempoComida_ICM(string nombre)
    {
      Nombre = nombre;
    }
  }

  public class Componente_ICM
  {
    public string Nombre { get; set; }
    public List<Preparacion_ICM> Preparaciones { get;set; } = new List<Preparacion_ICM>();

    public Componente_ICM(string nombre)
    {
      Nombre = nombre;
    }
  }

  public class Preparacion_ICM
  {
    public string Nombre { get; set; }
    public Preparacion_ICM(string nombre)
    {
      Nombre = nombre;
    }
  }
}
