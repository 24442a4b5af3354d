/*
 * Reuses the plan editor tree for favorites and changes only the row icons. Items at levels 0 and
 * 1 get the favorites icon, and deeper items use their EnlaceNodoGUI image index, or 0.
 */
using System.Windows.Forms;
using IxveLin.AnalisisQuimico;
using IxveLin.ItemArbol;
using Infralution.Controls.VirtualTree;
using EvleLia.Clases;
using TormeRa.Clases;

namespace TormeRa
{
  public class ManejadorFavoritos : ManejadorEditorPlan
  {
    protected override void AsignarImangenNodo(GetRowDataEventArgs e)
    {
      ImageList list = Form.ilSmall;
      var item = e.Row.Item as CIAItemArbol;
      if (item == null) return;
      var enlace = item as EnlaceNodoGUI;
      int indice = (enlace?.IndiceImagen ?? 0);

      if (item.Nivel < 2) indice = Iconos.IndiceFavoritos;
      e.RowData.Image = list.Images[indice];
    }
  }
}
