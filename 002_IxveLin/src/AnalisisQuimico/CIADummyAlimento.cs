/*
 * Wraps a food record (CIAAlimento) as a chemical source and saves it as its ID, its name and its
 * net weight. When loading, it looks the ID up in the server's food list. If the ID is not there,
 * it creates the food from the saved name through AgregarAlimento. The net weight comes from the
 * "cantidad" key scaled by the source's FC when that key exists, and otherwise from "PesoNeto".
 */
using IxveLin.ItemArbol;

using VelvaTix;
using System;

namespace IxveLin.AnalisisQuimico
{
    public partial class CIADummyAlimento: CIADummyFuenteCQ
    {
        protected CIAAlimento FAlimento;

        protected override CIAFuenteCQ GetFuenteCQ()
        {
            return Alimento;
        }

        public CIADummyAlimento():base()
        {
            FAlimento = null;
        }
        public CIAAlimento Alimento { get => FAlimento; }

        public override void Guardar(VelvaTix.CAttribParser datos, object aux = null)
        {
            base.Guardar(datos, aux);
            datos["idAlimento"] = "{" + ID.ToString() + "}";

            datos.SetValue("PesoNeto", PesoNeto);
        }
        public override void Cargar(VelvaTix.CAttribParser datos, object aux = null)
        {
            base.Cargar(datos, aux);
            Guid id = new Guid(datos["idAlimento"]);
            string nombre = StrUtil.ConEnter(datos["nombreFuenteCQ"]);
            CIAAlimento a = (CIAAlimento)Configuracion.ServidorFuentesCQ.Alimentos.BuscarPorID(id);
            if (a == null)
            {
                FAlimento = AgregarAlimento(nombre);
            }
            else
            {
                FAlimento = a;
            }

            // -1 marks a missing "cantidad" key. FuenteCQ here resolves to the FAlimento just
            // assigned, so the food must be set first. For example, cantidad 50 and FC 1.2 give a
            // PesoNeto of 60.
            decimal cant = datos.GetValue("cantidad", -1.0M);
            if (cant == -1)
            {
                PesoNeto = datos.GetValue("PesoNeto", 0.0M);
            }
            else
            {
                if (FuenteCQ.FC == 1) PesoNeto = cant;
                    else PesoNeto = cant * FuenteCQ.FC;
            }
        }

        /// <summary>
        /// Replaces the food and then resynchronizes the tree item.
        /// </summary>
        public virtual void SetAlimento(CIAAlimento alimento)
        {
            FAlimento = alimento;
            SincronizarItem();
        }
    }
}
