/*
 * Base for dummy nodes backed by a chemical source (FuenteCQ), which keeps one net weight per
 * group in PesoNetoGrupos. Gross weight, cooked weight, cost and nutrient amounts are derived from
 * those weights and from the source's FC, density, cooking factor and price. Reads and writes of
 * the current weight go through two delegates chosen by ReconstruirGrupos. With more than one
 * group they use the project's current group index, otherwise slot 0. Until ReconstruirGrupos
 * runs, those delegates and the array are unset. Nutrient amounts are cached per index and cleared
 * by Analizar.
 */
using IxveLin.ItemArbol;
using VelvaTix;
using System;
using System.Collections.Generic;
using System.Linq;
using IxveLin.Clases;
using IxveLin.Modelos;
using VCLClasses;
using System.ComponentModel;
using System.Globalization;

namespace IxveLin.AnalisisQuimico
{
    public abstract class CIADummyFuenteCQ : CIADummyGUID, IOpcional
    {
        /// <summary>
        /// Per-nutrient cache where null means "not yet computed". It is sized to NUM_NUTRIENTES in
        /// the constructor.
        /// </summary>
        protected decimal?[] FCantNutriente2;
        protected bool _Opcional;
        /// <summary>
        /// Accessor pair bound by ReconstruirGrupos to either the current-group or the slot-0
        /// variant.
        /// </summary>
        private Func<decimal> GetPesoNetoGrupoCache;
        private Action<decimal> SetPesoNetoGrupoCache;

        protected abstract CIAFuenteCQ GetFuenteCQ();

        [Browsable(false)]
        public CIAFuenteCQ FuenteCQ => GetFuenteCQ();

        [DisplayName("Opcional")]
        [Category("Minuta patrón")]
        [Description("Indica si es un elemento opcional. Los elementos opcionales se promedian en el contenedor")]
        [TypeConverter(typeof(SiNoConverter))]
        public bool Opcional
        {
            get => _Opcional;
            set
            {
                _Opcional = value;
                Configuracion.ValidarNotificar(this, Notificar);
            }
        }

        [Browsable(false)]
        public decimal[] PesoNetoGrupos
        {
            get => _pesoNetoGrupos;
            protected set => _pesoNetoGrupos = value;
        }

        public CIADummyFuenteCQ():base()
        {
            FCantNutriente2 = new decimal?[Configuracion.NUM_NUTRIENTES()];
        }

        protected internal override void Analizar()
        {
            if(FCantNutriente2 != null)
            {
                // Clearing a nullable decimal array resets every entry to null, so the next
                // GetCantNutriente call recomputes it from the current weight.
                Array.Clear(FCantNutriente2, 0, FCantNutriente2.Length);
            }
        }

        public override void Cargar(CAttribParser datos, object aux = null)
        {
            base.Cargar(datos, aux);
        }

        public decimal PesoNeto
        {
            get => GetPesoNeto();
            set => SetPesoNeto(value);
        }

        protected override Guid GetID()
        {
            return FuenteCQ == null ? Guid.Empty : FuenteCQ.ID;
        }

        protected override CIACQuimica GetCQ()
        {
            return FuenteCQ;
        }

        protected override decimal GetFC()
        {
            return FuenteCQ == null ? 1 : FuenteCQ.FC;
        }

        protected override decimal GetPesoNeto()
        {
            if (FuenteCQ == null)
                return decimal.Zero;

            // Volume measures turn the stored amount into weight through density. For example, 200
            // with a density of 1.03 gives 206.
            if (Medida == TTipoMedida.tmVolumen)
                return FuenteCQ.Densidad * PesoNetoGrupo;

      
            return PesoNetoGrupo;
        }

        protected override decimal GetPesoBruto()
        {
            if (FuenteCQ == null)
            {
                return decimal.Zero;
            }
            // Gross weight comes from the measure type, the net weight and FC, truncated to weight
            // precision.
            return MathUtil.TruncarPeso(Configuracion.CalcularPesoBruto(Medida, PesoNeto, FuenteCQ.FC));
        }

        protected override decimal GetCosto()
        {
            if (FuenteCQ == null)
                return decimal.Zero;

            // Un modelo que todavía no esté asignado no puede calcular costo
            if (FuenteCQ.FC == decimal.Zero)
            {
                return decimal.Zero;
            }
            // Cost is the price per unit times the gross weight, truncated. For example, 0.01 ×
            // 250 gives 2.5.
            return MathUtil.TruncarDecimal(FuenteCQ.PrecioMedida * PesoBruto);
        }

        public override void Guardar(CAttribParser datos, object aux = null)
        {
            base.Guardar(datos, aux);
            // The name is stored without line breaks. CIADummyAlimento.Cargar restores them with
            // ConEnter and uses the name when the ID is not found.
            if (FuenteCQ != null)
                datos["nombreFuenteCQ"] = StrUtil.SinEnter(FuenteCQ.Nombre);
        }

        //Asigna el Peso Neto del modelo dummy. No actualiza la cantidad de la minuta asociada
        //al modelo dummy.
        protected override void SetPesoNeto(decimal val)
        {
            // The write goes through the group delegate, whose setter also calls SincronizarItem.
            // The nutrient cache is not cleared here, so cached amounts stay stale until Analizar
            // runs.
            PesoNetoGrupo = MathUtil.TruncarPeso(val);
            Configuracion.ValidarNotificar(this, () =>SincronizarItem());
        }

        protected override void SetPesoBruto(decimal val)
        {
            // Gross is turned into net by multiplying by FC. For example, 100 × 0.9 gives 90.
            PesoNetoGrupo = MathUtil.TruncarPeso(val * FuenteCQ.FC);
            SincronizarItem();
        }

        protected override void SetPesoCocido(decimal val)
        {
            var valor = MathUtil.TruncarPeso(val);

            // A zero cooking factor stores the cooked value directly as net. Otherwise net =
            // cooked / factor, so 150 with a factor of 1.5 stores 100.
            if (FuenteCQ.FactorCocido == decimal.Zero)
            {
                PesoNetoGrupo = valor;
            }
            else
            {
                PesoNetoGrupo = valor / FuenteCQ.FactorCocido;
            }

            Configuracion.ValidarNotificar(this, () => SincronizarItem());
        }
        

        /// <summary>
        /// Computes the amount as the source's value per 100 units scaled by PesoNeto, truncates it
        /// and caches it. For example, 12 per 100 with a PesoNeto of 250 gives 30. Later reads
        /// return the cached value until Analizar clears it.
        /// </summary>
        protected override decimal GetCantNutriente(int index) {
            if (FuenteCQ == null)
                return decimal.Zero;

            var n = FCantNutriente2[index];
            if (!n.HasValue) {
                return (FCantNutriente2[index] = MathUtil.TruncarDecimal(FuenteCQ.CantNutriente(index) * PesoNeto / 100M)).GetValueOrDefault();
            } else {
                return n.GetValueOrDefault();
            }
        }
        

        protected override string GetDescripcion()
        {
            return FDescripcion;
        }

        protected override bool GetCS()
        {
            // The flag is true exactly when the net weight is zero.
            return PesoNeto == decimal.Zero;
        }


        protected const string ParametroPesoNetoGrupos = "PesoNetoGrupos";
        private decimal[] _pesoNetoGrupos;

        public override void ReconstruirGrupos()
        {
            // The group count comes from the favorites project while copying into favorites, and
            // from the main project otherwise.
            var NG = Configuracion.Proyecto.GruposCount;
            if (Configuracion.CopiarPegarAFavoritos)
            {
                NG = Configuracion.ProyectoFavoritos.GruposCount;
            }

            // Recrear estas collecciones
            base.ReconstruirGrupos();

            // Resizes while keeping the leading weights. New slots start at 0 and extra old slots
            // are dropped. For example, [10,20,30] resized to 2 becomes [10,20].
            var arregloNG = new decimal[NG];
            if (PesoNetoGrupos != null)
            {
                Array.Copy(PesoNetoGrupos, arregloNG, Math.Min(PesoNetoGrupos.Length, arregloNG.Length));
            }
            PesoNetoGrupos = arregloNG;


            // The accessor choice uses the count from the main or favorites project, but the
            // current index always comes from the main project.
            if (NG > 1)
            {
                GetPesoNetoGrupoCache = GetPesoNetoGrupoActual;
                SetPesoNetoGrupoCache = SetPesoNetoGrupoActual;
            }
            else
            {
                GetPesoNetoGrupoCache = GetPesoNetoGrupoGeneral;
                SetPesoNetoGrupoCache = SetPesoNetoGrupoGeneral;
            }

            // Analizar runs after synchronizing so that nutrient amounts are recomputed from the
            // rebuilt weights.
            SincronizarItem();
            Analizar();
        }

        /// <summary>
        /// Rebuilds the weights from a change list instead of by position.
        /// </summary>
        public override void ReconstruirGrupos(List<CambioGrupos> cambios)
        {
            var NG = Configuracion.Proyecto.GruposCount;
            if (Configuracion.CopiarPegarAFavoritos)
            {
                NG = Configuracion.ProyectoFavoritos.GruposCount;
            }
            base.ReconstruirGrupos(cambios);
            var NGC = cambios.Count;

            {
                // The new length is the number of changes, not NG. Each slot takes the old weight
                // at IndiceAnterior. For example, old [10,20] with indices [1,-1] gives [20,0].
                var arregloNG = new decimal[NGC];
                for (int i = 0; i < NGC; i++)
                {
                    arregloNG[i] = ValidarPesoNeto(cambios[i].IndiceAnterior);
                }
                PesoNetoGrupos = arregloNG;
            }


            if (NG > 1)
            {
                GetPesoNetoGrupoCache = GetPesoNetoGrupoActual;
                SetPesoNetoGrupoCache = SetPesoNetoGrupoActual;
            }
            else
            {
                GetPesoNetoGrupoCache = GetPesoNetoGrupoGeneral;
                SetPesoNetoGrupoCache = SetPesoNetoGrupoGeneral;
            }

            // Durante el cambio de grupos los contenedores se analizan al final, ya ajustados todos.
            Configuracion.ValidarNotificar(this, SincronizarItem);
            Analizar();
        }


        /// <summary>
        /// Toma un índice de grupo.
        /// Si el índice es -1 o no existe en el intercambio, devuelve 0.
        /// </summary>
        public decimal ValidarPesoNeto(int indiceGrupo)
        {
            // Returns 0 for -1, for a missing array, or for an index past the end. Other negative
            // indices still reach the array access.
            if (indiceGrupo == -1 || PesoNetoGrupos == null || PesoNetoGrupos.Length < indiceGrupo + 1)
            {
                return 0M;
            }
            else
            {
                return PesoNetoGrupos[indiceGrupo];
            }
        }

        /// <summary>
        /// Se asigna el peso neto en el grupo actual.
        /// </summary>
        protected decimal PesoNetoGrupo
        {
            // Throws if called before ReconstruirGrupos has bound the delegates.
            get => GetPesoNetoGrupoCache();
            set => SetPesoNetoGrupoCache(value);
        }


        private void SetPesoNetoGrupoGeneral(decimal valor)
        {
            PesoNetoGrupos[0] = valor;
            SincronizarItem();
        }

        private void SetPesoNetoGrupoActual(decimal valor)
        {
            // Writes at the main project's current group index, so that index must be inside the
            // array.
            PesoNetoGrupos[Configuracion.Proyecto.IndiceGrupo] = valor;
            SincronizarItem();
        }


        /// <summary>
        /// The batch setters assign every pair first and synchronize only once at the end.
        /// </summary>
        public void SetPesoNeto(List<KeyValuePair<int, decimal>> val)
        {
            foreach (var kv in val)
            {
                AsignarPesoNetoGrupo(kv.Key, kv.Value);
            }
            SincronizarItem();
        }

        public void SetPesoNetoGrupo(int indice, decimal valor)
        {
            AsignarPesoNetoGrupo(indice, valor);
            SincronizarItem();
        }

        public void SetPesoBruto(List<KeyValuePair<int, decimal>> val)
        {
            foreach (var kv in val)
            {
                AsignarPesoBrutoGrupo(kv.Key, kv.Value);
            }
            SincronizarItem();
        }

        public void SetPesoBruto(int indice, decimal valor)
        {
            AsignarPesoBrutoGrupo(indice, valor);
            SincronizarItem();
        }

        private decimal GetPesoNetoGrupoGeneral()
        {
            return PesoNetoGrupos[0];
        }

        private decimal GetPesoNetoGrupoActual()
        {
            var GA = Configuracion.Proyecto.IndiceGrupo;
            return PesoNetoGrupos[GA];
        }

        protected string CadenaPesosGrupo()
        {
            var sl = new TStringList();

            var PNL = PesoNetoGrupos.Length;
            // Writes at most GruposCount entries and never more than the array holds. It uses the
            // invariant culture, so the decimal separator is a period, and the values are
            // comma-joined.
            for (int i = 0; i < Configuracion.Proyecto.GruposCount && i < PNL; i++)
            {
                sl.Add(PesoNetoGrupos[i].ToString(CultureInfo.InvariantCulture));
            }

            return sl.Count > 0 ? sl.CommaText : "";
        }

        protected string CadenaPesosGrupoFavoritos()
        {
            var sl = new TStringList();

            for (int i = 0; i < Configuracion.Proyecto.GruposCount; i++)
            {
                // Repeats the slot-0 weight once per project group. For example, 2 groups with a
                // weight of 80 give "80,80".
                sl.Add(PesoNetoGrupos[0].ToString(CultureInfo.InvariantCulture));
            }

            return sl.Count > 0 ? sl.CommaText : "";
        }

        protected void CargarPesosGrupo(string cadena)
        {
            var sl = new CAttribParser();
            StrUtil.AsignarCommaText(sl, cadena);

            var C = sl.Count;
            var CP = Configuracion.Proyecto.GruposCount;
            // Parsing stops at the first empty entry and ignores entries past GruposCount. It
            // writes into the existing array, so PesoNetoGrupos must already be sized.
            for (int i = 0; i < C && i < CP; i++)
            {
                var s = sl[i];
                if (string.IsNullOrEmpty(s))
                {
                    break;
                }
                PesoNetoGrupos[i] = Convert.ToDecimal(s, CultureInfo.InvariantCulture);
            }
        }

        public override decimal GetPesoNetoGrupo(int indiceGrupo)
        {
            // Storage truncates weights, while this getter rounds them for output.
            return MathUtil.RedondearPeso(PesoNetoGrupos[indiceGrupo]);
        }

        public void AsignarPesoBrutoGrupo(int indice, decimal valor)
        {
            // Does not synchronize; the public SetPesoBruto overloads do that after calling it.
            PesoNetoGrupos[indice] = MathUtil.TruncarPeso(valor * FuenteCQ.FC);
        }

        protected void AsignarPesoNetoGrupo(int indice, decimal valor)
        {
            PesoNetoGrupos[indice] = MathUtil.TruncarPeso(valor);
        }

        public void SeleccionGrupo()
        {
            SincronizarItem();
            Analizar();
        }

        /// <summary>
        /// In this base, a cooked weight is stored as the net weight (truncated) without applying
        /// FactorCocido. Subclasses can override this.
        /// </summary>
        protected virtual void AsignarPesoCocidoGrupo(int grupo, decimal valor)
        {
            PesoNetoGrupos[grupo] = MathUtil.TruncarPeso(valor);
        }

        public override void SetPesoCocidoGrupo(int grupo, decimal valor)
        {
            // Unlike SetPesoCocido, this does not resynchronize the item.
            AsignarPesoCocidoGrupo(grupo, valor);
        }

        public override decimal GetPesoBrutoGrupo(int indiceGrupo)
        {
            if (FuenteCQ == null)
                return decimal.Zero;

            return MathUtil.TruncarPeso(
                Configuracion.CalcularPesoBruto(Medida, PesoNetoGrupos[indiceGrupo], FuenteCQ.FC));
        }

        public override decimal GetPesoCocidoGrupo(int grupo)
        {
            // Returns the raw stored value, whereas GetPesoCocido rounds it.
            return PesoNetoGrupos[grupo];
        }

        public void SetPesoCocido(int indice, decimal valor)
        {
            AsignarPesoCocidoGrupo(indice, valor);
            SincronizarItem();
        }

        public void SetPesoCocido(List<KeyValuePair<int, decimal>> val)
        {
            foreach (var item in val)
            {
                AsignarPesoCocidoGrupo(item.Key, item.Value);
            }

            SincronizarItem();
        }

        public virtual decimal GetPesoCocido(int indiceGrupo)
        {
            return MathUtil.RedondearPeso(PesoNetoGrupos[indiceGrupo]);
        }
    }

}
