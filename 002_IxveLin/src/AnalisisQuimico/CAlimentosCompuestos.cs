/*
 * Three tree containers. The first is a food-group node: it reads its id, parent id and name from
 * the database table of food groups, searches nested groups by id, and wraps server food items in
 * dummy child nodes that are linked back through Socio. The second holds menu nodes (feeding
 * plans, Persona, Semana) and loads and saves them to INI sections named after Tipo. The third is
 * a list of nutrient nodes that are stored as comma-text entries keyed n_0, n_1 and so on.
 */
using VelvaTix;
using IxveLin.ItemArbol;
using System;
using System.Collections.Specialized;
using System.Drawing.Design;
using System.Windows.Forms;
using IxveLin.Modelos;
using IxveLin.Antro;
using IxveLin.PropertyEditor;
using IxveLin.Ciclo;
using IxveLin.Extensiones;
using IxveLin.TypeEditor;
using IxveLin.Converter;
using System.ComponentModel;
using IniFiles.Net;

namespace IxveLin.AnalisisQuimico {
  /// <summary>
  /// Arbol para clasificar los alimetos simples y compuestos.
  /// </summary>
  public class CIAGrupoAlimentos : CIAContenedor {
    /// <summary>
    /// Id 0 with parent -1 marks an undefined group; CargarDesdeDB restores these values when the
    /// id is not found.
    /// </summary>
    protected int FId = 0;
    protected int FIdPadre = -1;

    public int Id => FId;
    public int IdPadre => FIdPadre;

    public CIAGrupoAlimentos() {
      FId = 0;
      FIdPadre = -1;
      FIndiceImagen = Configuracion.IMG_GRUPO_ALIMENTOS;
      FNombre = "Grupos de Alimentos";
    }

    /// <summary>
    /// Compares exact runtime types, so subclasses of CIAAlimentoDummy don't count; a group with no
    /// children is terminal.
    /// </summary>
    protected bool GetEsTerminal() {
      foreach (CIAItemArbol item in Nodos) {
        if (item.GetType().Equals(typeof(CIAAlimentoDummy))) {
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Busca un puntero al servidor en el grupo de alimentos del arbol
    /// </summary>
    public bool BuscarAlimento(CIACustomServidor almServidor) {
      // Reference comparison against the server's Socio over direct children only, so a food
      // sitting in a nested subgroup gives false.
      foreach (CIAItemArbol item in Nodos) {
        if (almServidor.Socio == item) {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Busca un objeto de CIAAlimenoCQ
    /// </summary>
    public CIAGrupoAlimentos BuscarPorId(int id) => null;

    /// <summary>
    /// Carga de la base de datos
    /// </summary>
    public void CargarDesdeDB(int idGrupo) {
      // Locate positions the table on the matching row, and the FieldByName reads below depend on
      // that position; on a miss the group falls back to the undefined defaults.
      if (!Configuracion.ConexionAQ.tbGruposAlimentos.Locate("ID_GRUPO", idGrupo)) {
        FId = 0;
        FIdPadre = -1;
        FIndiceImagen = Configuracion.IMG_GRUPO_ALIMENTOS;
        FNombre = "-- Sin definir--";
        return;
      }

      FId = idGrupo;
      FIdPadre = Configuracion.ConexionAQ.tbGruposAlimentos.FieldByName("ID_GRUPO_P").AsInteger;
      Nombre = Configuracion.ConexionAQ.tbGruposAlimentos.FieldByName("NOMBRE").AsString;
    }

    public override bool Modificar() {
      return true;
    }

    /// <summary>
    /// Depth-first: checks this group, then recurses into each child group and returns the first
    /// match, or null if none exists in the subtree.
    /// </summary>
    public CIAGrupoAlimentos Pertenece(int id) {
      if (Id == id) {
        return this;
      }

      foreach (var item in Nodos) {
        if (item is CIAGrupoAlimentos grp) {
          var aux = grp.Pertenece(id);
          if (aux != null) {
            return aux;
          }
        }
      }

      return null;
    }

    /// <summary>
    /// The dummy points at the server item and the server's Socio points back at the dummy, which
    /// is how BuscarAlimento and Borrar reach the dummy from the server; SincronizarItem runs only
    /// once the node is attached.
    /// </summary>
    public void AsociarAlimentoServidor(CIACustomServidor almServidor) {
      var alimento = new CIAAlimentoDummy {Alimento = almServidor};
      almServidor.Socio = alimento;

      Asociar(alimento);

      alimento.SincronizarItem();
    }

    /// <summary>
    /// Borra en el index especificado
    /// </summary>
    public override bool Borrar(CIAItemArbol item) {
      CIAItemArbol itemABorrar = item;
      // Only an item whose exact type is CIACustomServidor is redirected to its Socio; the cast
      // throws if that Socio is not a CIAAlimentoDummy.
      if (item.GetType() == typeof(CIACustomServidor)) {
        itemABorrar = (CIAAlimentoDummy)((CIACustomServidor)item).Socio;
      }

      base.Borrar(itemABorrar);
      return true;
    }

    public override void Guardar(CAttribParser datos, object aux = null) {
      base.Guardar(datos, aux);
      datos["className"] = nameof(CIAContenedorDieta);
    }
  }

  [Serializable]
  public class CIAMenus : CIAContenedor {
    protected string FTipo = "PLAN_ALIMENTACION";

    [Browsable(false)]
    public CProyectoMenus Proyecto { get; set; }

    protected override int GetIndiceImagen() => Configuracion.CONTENIDO;

    protected override int GetIndiceExpandido() => Configuracion.CONTENIDO_EXPANDIDO;

    protected CIACustomMenu GetMenu(int index) {
      return (CIACustomMenu)Nodos[index];
    }

    [Browsable(false)]
    public string Tipo {
      get => FTipo;
      set => FTipo = value;
    }

    public CIAMenus() {
      Nombre = "Proyecto";
    }

    public override string ToString() => Nombre;

    public CIACustomMenu Menu(int index) => GetMenu(index);

    /// <summary>
    /// Factory for the className read in CargarMenus; an unknown name returns null, so that section
    /// is skipped.
    /// </summary>
    public override CIAItemArbol GetItemArbol(string className) {
      CIAItemArbol nuevoNodo;
      switch (className) {
      case nameof(CIAPlanAlimentacion): {
        nuevoNodo = new CIAPlanAlimentacion();
        break;
      }
      case nameof(Persona): {
        nuevoNodo = new Persona();
        break;
      }
      case nameof(Semana): {
        nuevoNodo = new Semana();
        break;
      }
      default:
        return null;
      }
      return nuevoNodo;
    }

    public override void Cargar(CAttribParser datos, object aux = null) {

    } // nothing to load

    public override void Guardar(CAttribParser datos, object aux = null) {

    } // nothing to save

    public void CargarMenus(CMemIni mem) {
      // With the default Tipo the key is "NumPLAN_ALIMENTACION" in section GENERAL; a missing key
      // gives 0 and the loop loads nothing.
      var numMenus = mem.ReadInteger("GENERAL", "Num" + Tipo, 0);
      Configuracion.EstaCargando = true;
      // The loading flag is also reset if loading is cancelled, before the early return.
      for (var i = 0; i < numMenus; i++) {
        var parser = new CAttribParser();
        // Section names are Tipo_i, e.g. PLAN_ALIMENTACION_0, matching what GuardarMenus writes.
        var seccion = Tipo + "_" + i;
        NameValueCollection lista = mem.ReadSectionNamesAndValues(seccion);
        StrUtil.LeerSeccion(parser, lista);
        var nuevoMenu = GetItemArbol(parser["className"]);
        if (nuevoMenu == null) {
          continue;
        }
        // The node is attached before its data is read, so Persona and Semana load their child
        // nodes while already inside this container.
        Asociar(nuevoMenu);
        switch (nuevoMenu) {
        case CIAPlanAlimentacion _:
          nuevoMenu.Cargar(parser);
          break;
        case Persona persona:
          persona.CargarPersona(parser);
          persona.CargarNodos(seccion, mem);
          break;
        case Semana semana:
          semana.CargarSemana(parser);
          semana.CargarNodos(seccion, mem);
          break;
        }

        // Checked after each menu, so on cancel the menus attached so far, including the current
        // one, stay in the tree.
        if (Configuracion.CancelarAbrirProyecto) {
          Configuracion.EstaCargando = false;
          return;
        }

        parser = null;
        if (nuevoMenu is CIAPlanAlimentacion menu) {
          menu.Recomendaciones.Notificar();
        }

        // Lets the window process pending messages between menus during a long load.
        Application.DoEvents();
      }
      Configuracion.EstaCargando = false;
    }

    /// <summary>
    /// Evento que notifica que cambió algún menú y los controles de la 
    /// interfaz de adecuación se deben actualizar.
    /// </summary>
    [Browsable(false)]
    public EventHandler OnActualizarInterfaz { get; set; }

    /// <summary>
    /// Writes the count first, then one section per node with the same Tipo_i naming; the parser is
    /// cleared per node, so a node of any other type gets an empty section.
    /// </summary>
    public void GuardarMenus(CMemIni mem) {
      var c = Nodos.Count;
      mem.WriteInteger("GENERAL", "Num" + Tipo, c);
      var lista = new CAttribParser();
      for (var i = 0; i < c; i++) {
        lista.Clear();
        var seccion = $"{Tipo}_{i}";
        var nodo = Nodos[i];
        switch (nodo) {
        case CIAPlanAlimentacion _:
          nodo.Guardar(lista);
          break;
        case Persona persona:
          persona.GuardarPersona(lista);
          persona.GuardarNodos(seccion, mem);
          break;
        case Semana semana:
          semana.GuardarSemana(lista);
          semana.GuardarNodos(seccion, mem);
          break;
        }
        mem.WriteSectionValues(seccion, lista);
      }

      lista = null;
    }

    public override void AnalizarContenedor() {
      // Nada que analizar
    }

    protected internal override void Analizar() {
      // Nada que analizar
    }
  }
  public class CIANutrientes : CIACustomContenedor {

    protected CIANutriente GetNutriente(int index) => (CIANutriente)Nodos[index];

    public CIANutrientes() {
      FNombre = "Listado de nutrientes";
    }

    public CIANutriente Nutriente(int index) => GetNutriente(index);

    /// <summary>
    /// Busca el nutriente por el id del nutriente
    /// </summary>
    public CIANutriente BuscarPorIdNutriente(int id) {
      // Linear scan that returns the first nutrient with a matching IdNutriente, or null.
      var n = Nodos.Count;
      for (var i = 0; i < n; i++) {
        if (Nutriente(i).IdNutriente == id) {
          return Nutriente(i);
        }
      }
      return null;
    }

    /// <summary>
    /// Guarda los nutrientes con la clave n_X, en donde X es el índice del nutriente.
    /// </summary>
    public override void Guardar(CAttribParser datos, object aux = null) {
      // Each nutrient is written into its own parser and stored as one comma-text value, e.g. the
      // third nutrient under "n_2".
      var lista = new CAttribParser();
      var c = Nodos.Count;
      for (var i = 0; i < c; i++) {
        lista.Clear();
        Nutriente(i).Guardar(lista);
        datos["n_" + i] = lista.CommaText;
      }
    }

    /// <summary>
    /// Reads keys n_0 up to NUM_NUTRIENTES()-1; indices whose entry yields an empty list are
    /// skipped, so gaps are tolerated, but keys past that count are never read.
    /// </summary>
    public override void Cargar(CAttribParser datos, object aux = null) {
      IniciarNodos();
      var lista = new CAttribParser();
      for (var i = 0; i < Configuracion.NUM_NUTRIENTES(); i++) {
        StrUtil.AsignarCommaText(lista, datos["n_" + i]);
        if (lista.Count == 0) {
          continue;
        }
        var nutriente = new CIANutriente();
        nutriente.Cargar(lista);
        Asociar(nutriente);
      }

    }

    /// <summary>
    /// Calls Actualizar on each nutrient in list order.
    /// </summary>
    public void ActualizarDatos() {
      var n = Nodos.Count;
      for (var i = 0; i < n; i++) {
        Nutriente(i).Actualizar();
      }
    }
  }
}
