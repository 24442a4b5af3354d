/*
 * Supplies the columns and cell values for a recommendation tree whose rows are either AMDR items
 * or CNutriente items. AgregarColumnasNutrientes creates the minimum and maximum columns with Tag
 * 1 and 3. On_GetCellData uses each column's Tag to pick the value: no tag gives the name, 0 the
 * value calculated from the plan, 1 the minimum, 2 the plan's adequacy and 3 the maximum. For an
 * AMDR row with no stored range value, the cell shows that macronutrient's share of the
 * recommended calories.
 */
using System.ComponentModel;
using VelvaTix;
using IxveLin;
using IxveLin.AnalisisQuimico;
using Infralution.Controls.VirtualTree;
using TormeRa.Clases;
using EvleLia.Clases;
using AnalisisQuimico = IxveLin.AnalisisQuimico;

namespace TormeRa
{
  /// <summary>
  /// Manejador del árbol de resultados de recomendación de grupos de alimentos.
  /// </summary>
  public class ManArbolRecGrupo : ManArbolRecomendacion
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    public ManArbolRecGrupo()
    {
    }

    protected override void AgregarColumnasNutrientes(ObjectRowBinding recomendacionBinding = null)
    {
      // With no project loaded, no columns are added.
      if (AnalisisQuimico.Configuracion.Proyecto == null) return;

      int columnWidth = 100;

      Column mColMinRec = AgregarColumna("Mínimo\nrecomendado", 150, "");
      mColMinRec.CellEditor = adi;
      // Tag 1 sends this column's cells to the minimum branch of On_GetCellData.
      mColMinRec.Tag = 1;
      mColMinRec.AutoSizePolicy = ColumnAutoSizePolicy.Equal;
      mColMinRec.MinWidth = columnWidth;
      mColMinRec.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;


      Column mColMaxRec = AgregarColumna("Máximo\nrecomendado", 150, "");
      mColMaxRec.CellEditor = adi;
      // Tag 3 sends this column's cells to the maximum branch of On_GetCellData.
      mColMaxRec.Tag = 3;
      mColMaxRec.AutoSizePolicy = ColumnAutoSizePolicy.Equal;
      mColMaxRec.MinWidth = columnWidth;
      mColMaxRec.CellStyle.HorzAlignment = System.Drawing.StringAlignment.Far;

      AgregarColumnaInterpretacion();
    }

    /// <summary>
    /// Provee los datos de las columnas de recomendación y de objetivo.
    /// </summary>
    internal override void On_GetCellData(object sender, GetCellDataEventArgs e)
    {
      // Cells of the interpretation column are not filled here.
      if (EsColInterpretacion(e))
        return;

      // A column with no Tag gives null and is treated as the name column.
      int? tag = (int?)e.Column.Tag;

      AMDR amdr = e.Row.Item as AMDR;
      if (amdr != null)
      {
        if (!tag.HasValue)
        {
          e.CellData.Value = @"AMDR";
          e.CellData.Editor = null;
          return;
        }

        decimal caloriasRecomendadas = 0;
        decimal recomendacionPorcentaje = 0;

        // The nutrient Id is reused as a macronutrient enum value, so the two numberings must
        // match.
        var tipoMacronutriente = (IxveLin.Clases.RIEN.enumMacroNutriente)amdr.Nutriente.Id;

        int valorCaloriasPorGramo;
        // Fats count 9 calories per gram; any other macronutrient counts 4.
        if (tipoMacronutriente != IxveLin.Clases.RIEN.enumMacroNutriente.Grasas)
        {
          valorCaloriasPorGramo = 4;
        }
        else
        {
          valorCaloriasPorGramo = 9;
        }
        
        switch (tag.Value)
        {
          case 1:
          {
            // A stored minimum is shown as it is, with the other editor style. When nothing is
            // stored, a percentage is derived from the recommendations instead.
            decimal? valorRecomendacion = GetAmdr((int)tipoMacronutriente, (int)TipoRangoAmdr.MinimoRecomendado);

            e.CellData.Value = valorRecomendacion;
            e.CellData.TypeConverter = new IxveLin.Converter.PorcentajeDecimalConverter();
            e.CellData.FormatUsingTypeConverter = true;

            if (valorRecomendacion == null)
            {
              // Example: a fat minimum of 60 g against 2000 recommended calories gives 60*9/2000 =
              // 0.27, so the format appends "27.0%" after the cell value.
              caloriasRecomendadas = GetRecomendacionMin(LNutrientes.nut_calorias);
              // This guard avoids dividing by zero. With zero recommended calories, no percentage
              // format is set.
              if (caloriasRecomendadas != 0)
              {
                recomendacionPorcentaje = GetRecomendacionMin(amdr.Nutriente.Id)*valorCaloriasPorGramo/caloriasRecomendadas;
                e.CellData.Format = "{0}" + (recomendacionPorcentaje*100).ToString("N1") + "%";
              }
              ConEditor(e.CellData, adi);
            }
            else
            {
              ConEditorNegrita(e.CellData, adi);
            }
            break;
          }
          case 3:
          {
            // This mirrors the minimum case using the maximum recommendations. For example, 150 g
            // of protein against 2500 calories gives 150*4/2500 = 0.24, which is shown as "24.0%".
            decimal? valorRecomendacion = GetAmdr((int)tipoMacronutriente, (int)TipoRangoAmdr.MaximoRecomendado);

            e.CellData.Value = valorRecomendacion;
            e.CellData.TypeConverter = new IxveLin.Converter.PorcentajeDecimalConverter();
            e.CellData.FormatUsingTypeConverter = true;

            if (valorRecomendacion == null)
            {
              caloriasRecomendadas = GetRecomendacionMax(LNutrientes.nut_calorias);
              if (caloriasRecomendadas != 0)
              {
                recomendacionPorcentaje = GetRecomendacionMax(amdr.Nutriente.Id) * valorCaloriasPorGramo /
                  caloriasRecomendadas;
                
                e.CellData.Format = "{0}" + (recomendacionPorcentaje*100).ToString("N1") + "%";
              }
              ConEditor(e.CellData, adi);
            }
            else
            {
              ConEditorNegrita(e.CellData, adi, _estiloNegrita);
            }
            break;
          }
        }
      }
      else
      {
        var nutriente = e.Row.Item as CNutriente;
        // A row that is neither AMDR nor CNutriente gets an empty cell.
        if (nutriente == null)
        {
          e.CellData.Value = @"";
          return;
        }

        // plan is null when no project is loaded or the current root is not a CIAPlanAlimentacion.
        // Tags 0 and 2 then leave the cell unset.
        var plan = AnalisisQuimico.Configuracion.Proyecto?.RaizActual as CIAPlanAlimentacion;

        if (!tag.HasValue)
        {
          e.CellData.Value = StrUtil.RemplazarPrimerEspacio(nutriente.Nombre);
          e.CellData.Editor = null;
        }
        if (!tag.HasValue) return;

        decimal valorRecomendacion = 0;

        if (tag != null)
          switch (tag.Value)
          {
            //VALOR CALCULADO RECOMENDACION
            case 0:
              if (plan == null) return;
              // Tag 0 reads the nutrient from the plan itself, and tag 2 reads it from the plan's
              // Adecuacion.
              ProcesarNutriente(e, typeof(CIARecomendaciones), nutriente.Id, plan);
              break;
            //VALOR RECOMENDADO/OBJETIVO SEGUN EL CLIENTE
            case 1:
            {
              // Tags 1 and 3 pass the client's minimum or maximum recommendation to
              // ProcesarObjetivo.
              valorRecomendacion = GetRecomendacionMin(nutriente.Id);
              ProcesarObjetivo(e, valorRecomendacion);
              break;
            }
            case 2:
              if (plan == null) return;
              ProcesarNutriente(e, typeof(CIARecomendaciones), nutriente.Id, plan.Adecuacion);
              break;
            case 3:
            {
              valorRecomendacion = GetRecomendacionMax(nutriente.Id);
              ProcesarObjetivo(e, valorRecomendacion);
              break;
            }
          }
      }
    }
  }
}
