/*
 * Defines an abstract item that mirrors another item returned by GetCQ. Name, nutrients, weights,
 * measure, cost, image, description, colours and CS are all read from it. When GetCQ returns null,
 * neutral defaults are used: empty text, zero, tmPeso, -1, black or false. Modificar forwards
 * edits to the mirrored item only when Modificable is set.
 */
using System.Drawing;
using IxveLin.Modelos;

namespace IxveLin.AnalisisQuimico
{
    public abstract class CIACustomDummyCQ : CIACQuimica

    {
        protected bool FModificable;

        /// <summary>
        /// Called on every read, so the mirrored item can change between calls.
        /// </summary>
        protected abstract CIACQuimica GetCQ();


        [System.ComponentModel.Browsable(false)]
        public bool Modificable
        {
            get
            {
                return FModificable;
            }
            set
            {
                FModificable = value;
            }
        }

        #region OVERRIDE
        protected override string GetNombre()
        {
            return GetCQ()?.Nombre ?? "";
        }
        protected override decimal GetCantNutriente(int index)
        {
            return GetCQ()?.CantNutriente(index) ?? 0M;
        }
        protected override decimal GetPesoBruto()
        {
            return GetCQ()?.PesoBruto ?? 0M;
        }
        protected override decimal GetPesoNeto()
        {
            return GetCQ()?.PesoNeto ?? 0M;
        }

        protected override TTipoMedida GetMedida()
        {
            return GetCQ()?.Medida ?? TTipoMedida.tmPeso;
        }
        protected override decimal GetCosto()
        {
            return GetCQ()?.Costo ?? 0M;
        }
        protected override int GetIndiceImagen()
        {
            return GetCQ()?.IndiceImagen ?? -1;
        }
        protected override string GetDescripcion()
        {
            return GetCQ()?.Descripcion ?? "";
        }

        protected override Color GetColorNutriente(int index)
        {
            return GetCQ()?.ColorNutriente(index) ?? Color.Black;
        }
        protected override Color GetColorCosto()
        {
            return GetCQ()?.ColorCosto ?? Color.Black;
        }
        protected override bool GetCS()
        {
            // Calls GetCQ twice, once for the null check and once for CS.
            return GetCQ() is null ? false : GetCQ().CS;
        }
        #endregion OVERRIDE

        public CIACustomDummyCQ()
        {
            // Mirrors are read-only until Modificable is set.
            FModificable = false;
        }

        public override bool Modificar()
        {
            // Edits go through only when modification is allowed and there is a target. If the
            // target accepts them, this tree item is resynchronized and the method returns true;
            // otherwise it returns false.
            if (Modificable && GetCQ() != null)
            {
                if (GetCQ().Modificar())
                {
                    SincronizarItem();
                    return true;
                }
            }
            return false;
        }

    }
}
