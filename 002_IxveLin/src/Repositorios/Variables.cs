/*
 * Turns a report variable name, such as a nutrient description, a weight, a calorie or percentage
 * code or a text field, into its value for a given diet-tree object. VariableAsVariant is the
 * entry point: it handles weight, quantity and source cases by casting the sender to several
 * types. It then tries interpretation and sensory quality. Anything left goes to VariableAsString
 * or VariableAsCurrency, as VariableIsString decides. CrearListaVariables and
 * CrearListaVariablesTodos fill the two static name lists, and the second copies the first, so it
 * needs the first to have run. Results also depend on the global flags Configuracion.CSPesoNeto
 * and CSAnotacion.
 */
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using System;
using System.Collections.Generic;
using VCLClasses;
using IxveLin.Modelos;
using System.Linq;
using IxveLin.Antro;
using IxveLin.Extensiones;
using System.Reflection;
using System.IO;

namespace IxveLin.Repositorios
{
  public static class Variables
  {
    #region Nutrientes

    /// <summary>
    /// Sorted list set by CrearListaVariables: the calorie, percentage and AMDR codes plus every
    /// nutrient description.
    /// </summary>
    public static TStringList ListaVariables;

    /// <summary>
    /// Sorted superset set by CrearListaVariablesTodos: ListaVariables plus the text, weight,
    /// sensory and cost names.
    /// </summary>
    public static TStringList ListaVariablesTodas;

    /// <summary>
    /// Gives the nutrient's Nombre when the variable matches a nutrient description. Otherwise it
    /// reads Config/Descripcion.txt beside the assembly holding Configuracion and returns the entry
    /// keyed by the variable name.
    /// </summary>
    public static string VariableDescription(string variable)
    {
      CNutriente nutriente = Configuracion.ConexionAQ.Nutrientes.BuscarPorDesc(variable);
      if (nutriente != null)
        return nutriente.Nombre;
      TStringList Descripcion = new TStringList();
      // The file is loaded again on every call that misses the nutrient lookup; nothing is cached.
      string path = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Configuracion)).Location);
      Descripcion.LoadFromFile(Path.Combine(path, "Config", "Descripcion.txt"));
      return Descripcion.Values(variable);
    }

    /// <summary>
    /// Copies ListaVariables at call time, so names added to it later do not show up here until
    /// this runs again.
    /// </summary>
    public static void CrearListaVariablesTodos()
    {
      TStringList lista = new TStringList();

      lista.AddStrings(ListaVariables);
      lista.AddRange(new string[] { "CODIGO"
                                  , "DESCRIPCION"
                                  , "PORCENTAJE_RECOMENDACION"
                                  , "PC"
                                  , "FUENTE"
                                  , "FUENTE_CODIGO"
                                  , "NOMBRE"
                                  , "NOMBRE_PREPARACION"
                                  , "NOMBRE_ALIMENTO"
                                  , "CANTIDAD"
                                  , "PESO_BRUTO"
                                  , "PESO_NETO"
                                  , "PESO_COCIDO"
                                  , "PORCION"
                                  , "FRECUENCIA"
                                  , "FRECUENCIA_DETALLE"
                                  , "FACTOR_COCIDO"
                                  , "METODO_COCCION"
                                  });
      lista.AddRange(new string[] { "PROMEDIO_CALIDAD_SENSORIAL"
                                  , "APARIENCIA"
                                  , "COLOR"
                                  , "OLOR"
                                  , "SABOR"
                                  , "TEXTURA" });
      lista.AddRange(new string[] { "BENEFICIARIOS" });
      TStringList ListaOtrasVariables = new TStringList()
      {
        "COSTO",
        "INDICE",
        "UC_PESO_NETO",
        "UC_PRECIO",
        "UC_FECHA_PRECIO",
        "FACTOR_CONVERSION",
        "GRUPO_ALIMENTOS",
      };

      lista.AddStrings(ListaOtrasVariables);
      // The list is sorted, and the static field is replaced only once the new list is complete.
      lista.Sort();
      ListaVariablesTodas = lista;
    }

    /// <summary>
    /// Returns "" for a null sender. Each of the three casts below may be null, so each case checks
    /// the one it uses. A case that breaks, such as PC for a non-client, moves on to the source
    /// switch and then to the generic string or number lookup.
    /// </summary>
    public static object VariableAsVariant(this string variable, object sender, bool esRecomendacionMax = false, string variableDetalle = "")
    {
      if (sender == null)
      {
        return "";
      }

      CIAItemArbol item = sender as CIAItemArbol;
      CIACQuimica cq = sender as CIACQuimica;
      CIACustomCliente customCliente = sender as CIACustomCliente;

      switch (variable)
      {
        case "PC":
          if (customCliente.IsNotNull()) return customCliente.FuenteCQ.PC;
          break;

        // A CS item shows "C.S." when CSPesoNeto is on and 0 otherwise. For a container, a forced
        // net weight wins when it is above 0. For example, PesoNetoForzado 0 falls back to the
        // computed PesoNeto, truncated.
        case "PESO_NETO":
          if (cq.IsNotNull())
          {
            if (cq.CS)
            {
              if (Configuracion.CSPesoNeto)
              {
                return "C.S.";
              }
              else
              {
                return 0M;
              }
            }

            if (cq is CIAContenedorDieta contenedor)
            {
              decimal PesoNeto = contenedor.PesoNetoForzado;
              return (PesoNeto > 0M ? PesoNeto : cq.PesoNeto).TruncarDecimal();
            }
            return cq.PesoNeto.TruncarDecimal();
          }
          else if (Configuracion.CSAnotacion)
          {
            return "C.S.";
          }
          else return null;

        // Same CS rule as the net weight. A forced gross weight is used only when positive;
        // otherwise ValorPesoBruto is returned as it is, without truncation here.
        case "PESO_BRUTO":
          if (cq != null)
          {
            if (cq.CS)
            {
              if (Configuracion.CSPesoNeto)
              {
                return "C.S.";
              }
              else
              {
                return 0M;
              }
            }

            if (cq is CIAContenedorDieta contenedor && contenedor.PesoBrutoForzado > 0M)
            {
              return contenedor.PesoBrutoForzado.TruncarDecimal();
            }
            else
              return cq.ValorPesoBruto();
          }
          else if (Configuracion.CSAnotacion)
          {
            return "C.S.";
          }
          else return null;

        case "PESO_COCIDO":
          // Only objects implementing IPesoCocido get a cooked weight. Non-container results are
          // returned untruncated, unlike the container branch.
          IPesoCocido pesoCocido = cq as IPesoCocido;
          if (pesoCocido != null)
          {
            if (cq.CS)
            {
              if (Configuracion.CSPesoNeto)
              {
                return "C.S.";
              }
              else
              {
                return 0M;
              }
            }

            if (cq is CIAContenedorDieta contenedor)
            {
              return contenedor.PesoCocidoForzado > 0 ? contenedor.PesoCocidoForzado.TruncarDecimal() :
                                                        pesoCocido.PesoCocido.TruncarDecimal();
            }
            else
            {
              return pesoCocido.PesoCocido;
            }
          }
          else if (Configuracion.CSAnotacion)
          {
            return "C.S.";
          }
          else return null;

        case "FACTOR_COCIDO":
          if (customCliente != null)
          {
            return customCliente.FactorCocido;
          }
          else return "";

        // CANTIDAD and MEDIDA give null, not "", when the sender is not a client.
        case "CANTIDAD":
          return customCliente?.Cantidad.TruncarDecimal();

        case "MEDIDA":
          return customCliente?.MedidaCasera.ToString();

        // A CQ object that is not a container gives int 0. A container's own nonzero PorcentajeRec
        // wins. At or above preparation level (Nivel <= NivelPreparacion), the value comes from
        // the meal found by BuscarComida(true), or 0 if none. For example, Nivel 2 with
        // NivelPreparacion 3 and own value 0 reads the meal's percentage.
        case "PORCENTAJE_RECOMENDACION":
          if (cq.IsNotNull())
          {
            if (!(cq is CIAContenedorDieta cont))
              return 0;

            if (cont.PorcentajeRec != 0)
              return cont.PorcentajeRec;

            if (cont.Nivel <= Configuracion.Proyecto.NivelPreparacion)
            {
              return ((CIAContenedorDieta)cq).BuscarComida(true)?.PorcentajeRec ?? 0;
            }

            return ((CIAContenedorDieta)cq)?.PorcentajeRec;
          }
          else
            return null;

        // Clients never report a food group; only containers do.
        case "GRUPO_ALIMENTOS":
          if (customCliente != null)
            return "";
          else
            return (cq is CIAContenedorDieta cont2) ? cont2.GrupoAlimentos : "";

        case "INDICE":
          return (decimal)item.Indice;

        case "BENEFICIARIOS":
          GrupoEtario grupo = sender as GrupoEtario;
          // Casting to object lets the "" fallback apply when the sender is not a GrupoEtario.
          return (object)grupo?.Beneficiarios ?? "";
      }

      // Finds the source: the sender itself if it is one, else the server's Fuente, else the
      // client's server's Fuente.
      CIACustomServidor customServidor = sender as CIACustomServidor;
      CIAFuenteCQ fuente = sender as CIAFuenteCQ;

      if (fuente == null)
      {
        if (customServidor != null)
        {
          fuente = customServidor.Fuente;
        }
        else
        {
          if (customCliente.IsNotNull())
          {
            fuente = customCliente.Servidor.Fuente;
          }
        }
      }

      switch (variable)
      {
        // The unit-cost values default to 0M or "" when no source was found.
        case "UC_PESO_NETO":
          if (fuente.IsNotNull()) return fuente.CantUnidad;
          else return 0M;

        case "UC_PRECIO":
          if (fuente.IsNotNull()) return fuente.Precio;
          else return 0M;

        case "UC_FECHA_PRECIO":
          if (fuente.IsNotNull()) return fuente.FechaPrecio;
          else return "";

        case "PC":
          return (object)fuente?.PC ?? "";

        // METODO_COCCION needs both a source and a client; otherwise it falls to the generic
        // lookup below.
        case "METODO_COCCION":
          if (fuente.IsNotNull() && customCliente.IsNotNull()) return customCliente.MetodoCoccion;
          else break;
      }

      // An "Interpretacion" detail skips the sensory and numeric lookups entirely.
      if (variableDetalle.Equals("Interpretacion"))
      {
        return Configuracion.GetInterpretacion(variable, sender);
      }

      if (EsCalidadSensorial(sender, variable, out object valor))
        return valor;

      // The split must match VariableIsString, or a text name would be read as a number, giving 0.
      if (VariableIsString(variable))
      {
        return variable.VariableAsString(sender);
      }
      else
      {
        return variable.VariableAsCurrency(sender, esRecomendacionMax);
      }
    }

    /// <summary>
    /// Reports sensory quality values for containers only. It returns false with valor null for
    /// other senders and other names. The local Verdadero lets each case assign the out value and
    /// return true in a single expression.
    /// </summary>
    private static bool EsCalidadSensorial(object sender, string variable, out object valor)
    {
      bool Verdadero(object o)
      {
        return true;
      }

      var dieta = sender as CIAContenedorDieta;

      if (dieta == null)
      {
        valor = null;
        return false;
      }

      switch (variable)
      {
        case "PROMEDIO_CALIDAD_SENSORIAL":
          return Verdadero(valor = dieta.CalidadSensorial.Promedio);

        case "APARIENCIA":
          return Verdadero(valor = dieta.CalidadSensorial.Apariencia);

        case "COLOR":
          return Verdadero(valor = dieta.CalidadSensorial.Color);

        case "OLOR":
          return Verdadero(valor = dieta.CalidadSensorial.Olor);

        case "SABOR":
          return Verdadero(valor = dieta.CalidadSensorial.Sabor);

        case "TEXTURA":
          return Verdadero(valor = dieta.CalidadSensorial.Textura);

        default:
          {
            valor = null;
            return false;
          }
      }
    }

    /// <summary>
    /// Returns 0 for text names and for senders that are not CQ objects.
    /// </summary>
    public static decimal VariableAsCurrency(this string variable, object sender, bool esRecomendacionMax = false)
    {
      if (VariableIsString(variable))
      {
        return 0M;
      }

      CIACQuimica cq = sender as CIACQuimica;
      if (cq == null)
      {
        return 0M;
      }

      CNutriente nutriente = Configuracion.ConexionAQ.Nutrientes.BuscarPorDesc(variable);

      // A nutrient amount is returned rounded, as the maximum when esRecomendacionMax is set. The
      // exception is a CS item under CSPesoNeto, which falls through to the switches below.
      if (nutriente != null)
      {
        if (!cq.CS || !Configuracion.CSPesoNeto)
        {
          return esRecomendacionMax ? cq.CantNutrienteMax(nutriente.Id).RedondearDecimal() :
                                      cq.CantNutriente(nutriente.Id).RedondearDecimal();
        }
      }

      switch (variable)
      {
        // CalNutriente indices follow the case labels: 0 proteins, 1 fats, 2 CHO, 3 and 4 animal
        // and vegetable protein, 5 and 6 animal and vegetable fat.
        case "CAL_CHO":
          return cq.ValorCalorico.CalNutriente(2);

        case "CAL_GRASA_ANIMAL":
          return cq.ValorCalorico.CalNutriente(5);

        case "CAL_GRASA_VEGETAL":
          return cq.ValorCalorico.CalNutriente(6);

        case "CAL_GRASAS":
          return cq.ValorCalorico.CalNutriente(1);

        case "CAL_PROTEINA_ANIMAL":
          return cq.ValorCalorico.CalNutriente(3);

        case "CAL_PROTEINA_VEGETAL":
          return cq.ValorCalorico.CalNutriente(4);

        case "CAL_PROTEINAS":
          return cq.ValorCalorico.CalNutriente(0);

        // The total sums indices 0, 1 and 2 only, because the animal and vegetable split is
        // already part of those. For example, 40 + 90 + 200 gives 330, truncated.
        case "CAL_TOTAL":
          return (cq.ValorCalorico.CalNutriente(0)
                  + cq.ValorCalorico.CalNutriente(1)
                  + cq.ValorCalorico.CalNutriente(2)).TruncarDecimal();

        case "POR_GRASA_ANIMAL":
          return cq.DGrasas.Animal;

        case "POR_GRASA_VEGETAL":
          return cq.DGrasas.Vegetal;

        case "POR_PROTEINA_ANIMAL":
          return cq.DProteinas.Animal;

        case "POR_PROTEINA_VEGETAL":
          return cq.DProteinas.Vegetal;

        case "VCS_CHO":
          return cq.PorVctSumatoria.CHO;

        case "VCS_GRASA_ANIMAL":
          return cq.PorVctSumatoria.GrasaAnimal;

        case "VCS_GRASA_VEGETAL":
          return cq.PorVctSumatoria.GrasaVegetal;

        case "VCS_GRASAS":
          return cq.PorVctSumatoria.Grasas;

        case "VCS_PROTEINA_ANIMAL":
          return cq.PorVctSumatoria.ProteinaAnimal;

        case "VCS_PROTEINA_VEGETAL":
          return cq.PorVctSumatoria.ProteinaVegetal;

        case "VCS_PROTEINAS":
          return cq.PorVctSumatoria.Proteinas;

        case "VCT_CHO":
          return cq.PorVctTotal.CHO;

        case "VCT_GRASA_ANIMAL":
          return cq.PorVctTotal.GrasaAnimal;

        case "VCT_GRASA_VEGETAL":
          return cq.PorVctTotal.GrasaVegetal;

        case "VCT_GRASAS":
          return cq.PorVctTotal.Grasas;

        case "VCT_PROTEINA_ANIMAL":
          return cq.PorVctTotal.ProteinaAnimal;

        case "VCT_PROTEINA_VEGETAL":
          return cq.PorVctTotal.ProteinaVegetal;

        case "VCT_PROTEINAS":
          return cq.PorVctTotal.Proteinas;

        case "COSTO":
          return cq.Costo;

        case "FACTOR_CONVERSION":
          return cq.FC;

        case "FRECUENCIA":
          return cq.Frecuencia;
      }
      // Recommendations come from the sender when it is itself a recommendations object, and
      // otherwise from its plan.
      CIARecomendaciones rec = cq as CIARecomendaciones;
      if (rec == null)
      {
        rec = (cq.GetPlanAlimentacion()).Recomendaciones;
      }
      if (rec != null)
      {
        // false maps to 0 (minimum) and true maps to 1 (maximum). The plain AMDR names follow the
        // flag, while the _MIN and _MAX names fix the index. A null result becomes 0M.
        int index = Convert.ToInt32(esRecomendacionMax);

        switch (variable)
        {
          case "AMDR_PROTEINAS":
            return rec.GetAmdr(NUT.PRO, index) ?? 0M;

          case "AMDR_GRASAS":
            return rec.GetAmdr(NUT.GRAS, index) ?? 0M;

          case "AMDR_CHO":
            return rec.GetAmdr(NUT.CHO, index) ?? 0M;

          case "AMDR_PROTEINAS_MIN":
            return rec.GetAmdr(NUT.PRO, 0) ?? 0M;

          case "AMDR_GRASAS_MIN":
            return rec.GetAmdr(NUT.GRAS, 0) ?? 0M;

          case "AMDR_CHO_MIN":
            return rec.GetAmdr(NUT.CHO, 0) ?? 0M;

          case "AMDR_PROTEINAS_MAX":
            return rec.GetAmdr(NUT.PRO, 1) ?? 0M;

          case "AMDR_GRASAS_MAX":
            return rec.GetAmdr(NUT.GRAS, 1) ?? 0M;

          case "AMDR_CHO_MAX":
            return rec.GetAmdr(NUT.CHO, 1) ?? 0M;
        }
      }
      return 0M;
    }

    /// <summary>
    /// Returns "" for senders that are not tree items. Name fields are resolved from the item
    /// first, then CQ fields, then nutrient amounts, and finally any numeric variable formatted as
    /// text.
    /// </summary>
    public static string VariableAsString(this string variable, object sender)
    {
      CIAItemArbol item = sender as CIAItemArbol;

      if (item == null)
      {
        return "";
      }

      var COB = item as CIAContenedorDieta;

      // Gives the name with an "(opcional) " prefix for optional items. Otherwise it gives null,
      // so callers fall back to the plain Nombre.
      string GetName(CIAItemArbol _CIA)
      {
        var _var = _CIA as IOpcional;
        if (_var != null && _var.Opcional)
        {
          return "(opcional) " + _CIA.Nombre;
        }
        return null;
      }

      string nomb;

      switch (variable)
      {
        case "DESCRIPCION":
          return item.Descripcion;

        case "NOMBRE":
          nomb = GetName(item);
          if (nomb != null) return nomb;
          else return item.Nombre;

        case "NOMBRE_PREPARACION":
          // Preparation names exist only for containers and food names only for non-containers;
          // the other kind gets "".
          if (item is CIAContenedorDieta)
          {
            nomb = GetName(item);
            return nomb != null ? nomb : item.Nombre;
          }
          else return "";

        case "NOMBRE_ALIMENTO":
          if (item is CIAContenedorDieta)
          {
            return "";
          }
          else
          {
            nomb = GetName(item);
            return nomb != null ? nomb : item.Nombre;
          }

        case "SEMANA":
          return (item is CIAPlanAlimentacion plan) ? plan.NombreSemana : "";

        case "FRECUENCIA_DETALLE":
          return (COB?.FrecuenciaDesc) ?? "";
      }

      CIACQuimica cq = sender as CIACQuimica;
      if (cq == null)
      {
        return "";
      }

      CNutriente nutriente = Configuracion.ConexionAQ.Nutrientes.BuscarPorDesc(variable);
      if (nutriente != null)
      {
        // Under CSPesoNeto a CS item skips the nutrient text and ends in the formatted currency
        // value below.
        if (!cq.CS || !Configuracion.CSPesoNeto)
        {
          return cq.CantNutriente(nutriente.Id).RedondearEnCadena();
        }
      }

      switch (variable)
      {
        // For a server, code and source name come from its first client when it has one.
        case "CODIGO":
          return (sender is CIACustomServidor) ? GetNodoInfo(sender).Codigo : cq.Codigo;

        case "FUENTE":
          return (sender is CIACustomServidor) ? GetNodoInfo(sender).NombreFuente : cq.NombreFuente;

        case "FUENTE_CODIGO":
          return cq.FuenteCodigo;

        case "PORCION":
          return cq.ValorPorcion();
      }
      // The recommendation flag is not passed on here, so AMDR names use the minimum index.
      return VariableAsCurrency(variable, cq).RedondearEnCadena();
    }

    /// <summary>
    /// Lists the names that VariableAsVariant sends to VariableAsString. A new text name in
    /// VariableAsString needs an entry here as well.
    /// </summary>
    public static bool VariableIsString(string variable)
    {
      switch (variable)
      {
        case "NOMBRE":
        case "NOMBRE_ALIMENTO":
        case "NOMBRE_PREPARACION":
        case "DESCRIPCION":
        case "FUENTE":
        case "FUENTE_CODIGO":
        case "PORCION":
        case "CODIGO":
        case "SEMANA":
        case "FRECUENCIA_DETALLE":
          return true;
      }
      return false;
    }

    /// <summary>
    /// Adds each nutrient's Descripcion, the form BuscarPorDesc matches elsewhere in this class, to
    /// the fixed computed codes, then sorts them.
    /// </summary>
    public static void CrearListaVariables()
    {
      TStringList Lista = new TStringList()
      {
        "CAL_CHO",
        "CAL_GRASA_ANIMAL",
        "CAL_GRASA_VEGETAL",
        "CAL_GRASAS",
        "CAL_PROTEINA_ANIMAL",
        "CAL_PROTEINA_VEGETAL",
        "CAL_PROTEINAS",
        "CAL_TOTAL",

        "POR_GRASA_ANIMAL",
        "POR_GRASA_VEGETAL",
        "POR_PROTEINA_ANIMAL",
        "POR_PROTEINA_VEGETAL",

        "VCS_CHO",
        "VCS_GRASA_ANIMAL",
        "VCS_GRASA_VEGETAL",
        "VCS_GRASAS",
        "VCS_PROTEINA_ANIMAL",
        "VCS_PROTEINA_VEGETAL",
        "VCS_PROTEINAS",

        "VCT_CHO",
        "VCT_GRASA_ANIMAL",
        "VCT_GRASA_VEGETAL",
        "VCT_GRASAS",
        "VCT_PROTEINA_ANIMAL",
        "VCT_PROTEINA_VEGETAL",
        "VCT_PROTEINAS",

        "AMDR_PROTEINAS",
        "AMDR_GRASAS",
        "AMDR_CHO",
        "AMDR_PROTEINAS_MIN",
        "AMDR_GRASAS_MIN",
        "AMDR_CHO_MIN",
        "AMDR_PROTEINAS_MAX",
        "AMDR_GRASAS_MAX",
        "AMDR_CHO_MAX",
      };

      for (int i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
      {
        Lista.Add(Configuracion.ConexionAQ.Nutrientes[i].Descripcion);
      }
      Lista.Sort();
      ListaVariables = Lista;
    }

    /// <summary>
    /// The direct cast throws InvalidCastException for any other sender, which is why the callers
    /// test for CIACustomServidor first. It returns the first client when there is one, and
    /// otherwise the server itself.
    /// </summary>
    public static CIACQuimica GetNodoInfo(object sender)
    {
      var servidor = (CIACustomServidor)sender;
      return servidor.Clientes.Count() > 0 ? servidor.Clientes[0] : servidor;
    }

    #endregion Nutrientes
  }
}
