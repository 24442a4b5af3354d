/*
 * Models a preparation built from ingredient entries, each held as a CIADummyAlimento child node.
 * Its price, unit amount, density and nutrient values come from two switches and a forced weight
 * and volume. Agregar wraps a food in a child entry and attaches it. Guardar and Cargar write and
 * read the children under numbered keys together with the switches, and Cargar ends by recomputing
 * the forced density, which is not itself stored. ActualizarNutrientes rescales the base totals
 * per 100 units and then overwrites them with any additional nutrients.
 */
using System;
using VelvaTix;
using IxveLin.ItemArbol;
using IxveLin.Modelos;

namespace IxveLin.AnalisisQuimico
{
    public class CIAPreparacion : CIAFuenteCQ
    {
        /// <summary>
        /// When set and PesoNeto is nonzero, GetCantUnidad reports PesoNeto instead of FCantUnidad.
        /// </summary>
        public bool UsarUnidadAlimentos;
        /// <summary>
        /// When set, GetPrecio reports Costo instead of FPrecio.
        /// </summary>
        public bool UsarPrecioAlimentos;
        public decimal VolumenForzado;
        public decimal PesoForzado;
        /// <summary>
        /// After construction only CalcularDensidadForzada changes this value, and GetDensidad
        /// reads it for volume measures.
        /// </summary>
        protected decimal DensidadForzada;

        public override CIAItemArbol GetItemArbol(string className)
        {
            // string.Equals on two strings is an ordinal, case-sensitive match, so any other class
            // name, including a different casing, yields null.
            if (string.Equals("CIADummyAlimento", className))
                return new CIADummyAlimento();

            return null;
        }

        protected CIADummyAlimento GetAlimento(int index)
        {
            // The cast throws InvalidCastException if the node at this index is not a
            // CIADummyAlimento.
            return (CIADummyAlimento)Nodos[index];
        }

        protected override decimal GetPrecio()
        {
            if (UsarPrecioAlimentos)
                return Costo;

            return FPrecio;
        }

        protected override decimal GetCantUnidad()
        {
            // Fallback order, for example: with the switch on and PesoNeto 350 the result is 350;
            // with the switch off and FCantUnidad 0 the result is 1000.
            if (UsarUnidadAlimentos && PesoNeto != 0m)
                return PesoNeto;
            else if (FCantUnidad != 0m)
                return FCantUnidad;

            return 1000.0m;
        }

        protected override decimal GetCantNutriente(int index)
        {
            return base.GetCantNutriente(index);
        }

        protected override decimal GetDensidad()
        {
            // Weight measures use density 1, so the forced values only matter for volume measures.
            if (Medida == TTipoMedida.tmPeso)
                return 1m;

            return DensidadForzada;
        }

        public void CalcularDensidadForzada()
        {
            // The value is reset to 1 first, so a zero weight or volume leaves density 1 rather
            // than a stale value; otherwise, for example, 480 / 240 gives 2.
            DensidadForzada = 1m;
            if (PesoForzado == 0m || VolumenForzado == 0m)
                return;

            DensidadForzada = PesoForzado / VolumenForzado;
        }

        public CIAPreparacion() : base()
        {
            FIndiceImagen = Configuracion.IMG_PREPARACION;
            UsarUnidadAlimentos = true;
            UsarPrecioAlimentos = true;
            VolumenForzado = 240;
            PesoForzado = 0;
            // The defaults 240 and 0 give the same density 1 that CalcularDensidadForzada would
            // compute from them.
            DensidadForzada = 1;
        }

        public CIADummyAlimento Alimento(int index)
        {
            return GetAlimento(index);
        }

        public void Agregar(CIAAlimento alimento, decimal cantidad, bool neto = true)
        {
            CIADummyAlimento dum = new CIADummyAlimento();
            dum.SetAlimento(alimento);
            // Net weight is taken as given, while gross weight is the amount times the food's FC.
            if (neto)
                dum.PesoNeto = cantidad;
            else
                dum.PesoBruto = cantidad * alimento.FC;

            Asociar(dum);
            FModificado = true;
            SincronizarItem();
        }

        public override void Guardar(CAttribParser datos, object aux = null)
        {
            // Base attributes go into the same parser first, then each child is saved as one comma
            // text under alimento_0, alimento_1 and so on.
            base.Guardar(datos, null);
            int count = Nodos.Count;
            datos["numAlimentos"] = count.ToString();
            var auxi = new CAttribParser();
            for(int i = 0; i < count; i++)
            {
                // The one parser is reused, so it is cleared before each child is saved.
                auxi.Clear();
                Alimento(i).Guardar(auxi);
                datos["alimento_" + i.ToString()] = auxi.CommaText;
            }

            // Booleans are stored as 0 or 1.
            datos["UsarUnidadAlimentos"] = (Convert.ToInt32(UsarUnidadAlimentos).ToString());
            datos["UsarPrecioAlimentos"] = (Convert.ToInt32(UsarPrecioAlimentos).ToString());
            datos["VolumenForzado"] = VolumenForzado.ToString();
            datos["PesoForzado"] = PesoForzado.ToString();
        }

        public override void Cargar(CAttribParser datos, object aux = null)
        {
            // Existing children are removed first so loading replaces them rather than appending
            // to them.
            BorrarTodos();
            base.Cargar(datos, null);
            // A missing count gives 0, so no children are read.
            int count = datos.GetValue("numAlimentos", 0);
            var auxi = new CAttribParser();
            for(int i = 0; i < count; i++)
            {
                StrUtil.AsignarCommaText(auxi, datos["alimento_" + i.ToString()]);
                CIADummyAlimento dum = new CIADummyAlimento();
                dum.Cargar(auxi);
                Asociar(dum);
            }
            UsarUnidadAlimentos = datos.GetValue<bool>("UsarUnidadAlimentos", true);
            UsarPrecioAlimentos = datos.GetValue<bool>("UsarPrecioAlimentos", true);
            VolumenForzado = datos.GetValue<decimal>("VolumenForzado", 240);
            PesoForzado = datos.GetValue<decimal>("PesoForzado", 0);
            // DensidadForzada is not saved, so it is derived again from the loaded weight and
            // volume.
            CalcularDensidadForzada();

            FModificado = true;
            SincronizarItem();
        }

        public override bool Borrar(CIAItemArbol item)
        {
            // The item is marked modified before the removal, whatever base.Borrar returns.
            FModificado = true;
            return base.Borrar(item);
        }

        public override void ActualizarNutrientes()
        {
            // The base update leaves totals in FCantNutriente; the branches below rescale them to
            // amounts per 100 units. (base.Analizar would re-enter this method while Modificado is
            // still set.)
            base.ActualizarNutrientes();
            // Net effect: a nonzero PesoForzado is the divisor, else a nonzero PesoNeto, else the
            // totals stay as they are. For example, 30 with PesoForzado 250 becomes 30 * 100 / 250
            // = 12 before truncation.
            if (Medida == TTipoMedida.tmVolumen && PesoForzado != 0)
            {
                if (PesoForzado != 0m)
                {
                    for (int i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
                    { 
                        FCantNutriente[i] = (FCantNutriente[i] * 100) / PesoForzado;
                        FCantNutriente[i] = MathUtil.TruncarDecimal(FCantNutriente[i]);
                    }
                }
            }
            else
            {
                if (PesoForzado != 0m)
                {
                    for (int i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
                    {
                        FCantNutriente[i] = (FCantNutriente[i] * 100) / PesoForzado;
                        FCantNutriente[i] = MathUtil.TruncarDecimal(FCantNutriente[i]);
                    }
                }
                else if (PesoNeto != 0)
                {
                    for (int i = 0; i < Configuracion.NUM_NUTRIENTES(); i++)
                    {
                        FCantNutriente[i] = (FCantNutriente[i] * 100) / PesoNeto;
                        FCantNutriente[i] = MathUtil.TruncarDecimal(FCantNutriente[i]);
                    }

                }
            }

            // When any additional nutrients exist, their values replace the computed ones at their
            // IdNutriente positions.
            var cuenta = NutrientesAdicionales.Nodos.Count;
            if (cuenta == 0)
                return;

            NutrientesAdicionales.ActualizarDatos();
            for(int i = 0; i < cuenta; i++)
            {
                FCantNutriente[NutrientesAdicionales.Nutriente(i).IdNutriente] = MathUtil.TruncarDecimal(NutrientesAdicionales.Nutriente(i).Valor);
            }
        }
    }
}
