using IxveLin.Basicas;
using IxveLin.Modelos;
using System.Drawing;

namespace IxveLin.AnalisisQuimico
{
    /// <summary>
    /// Lista virtual de nutrientes, accede y gestiona los datos que entrega la lista
    /// cuando estos son utilizados por el control de tabla de grilla VList.
    /// </summary>
    public class CListaNutrientes : CListaVirtual
    {
        protected CIACQuimica FCQuimica;

        protected override string GetNombres(int index)
        {
            return Configuracion.ConexionAQ.Nutrientes[index].Nombre;
        }

        protected override int GetCount()
        {
            return Configuracion.NUM_NUTRIENTES();
        }

        protected override string GetValores(int index)
        {
            // Without chemistry data every value cell is blank.
            if (CQuimica == null)
                return "";
            // Zero amounts show as blank so only nutrients with content are displayed.
            if (CQuimica.CantNutriente(index) != 0)
                return MathUtil.RedondearEnCadena(CQuimica.CantNutriente(index));
            else
                return "";
        }

        protected override Color GetColores(int index)
        {
            // Falls back to black when no chemistry data is set.
            return CQuimica?.ColorNutriente(index) ?? Color.Black;
        }

        public CListaNutrientes() : base()
        {
            FCQuimica = null;
        }

        public CIACQuimica CQuimica
        {
            get { return FCQuimica; }
            set { FCQuimica = value; }
        }
    }
}
