/*
 * Keeps nutrient recommendations for one or more groups, where each DatosGrupo holds Objetivo
 * entries with Minimo and Maximo per nutrient plus AMDR ranges. The DatosGrupos property uses the
 * container chain and project settings to decide whether reads and writes go to this object's own
 * array, the project's array or another adequacy's. Four delegates bound by AsignarDelegados route
 * the indexer and nutrient overrides either to group 0 or to the project's current group.
 * ReconstruirGrupos resizes the array and binds those delegates, and the constructor calls it
 * first. Cargar and Guardar persist the quality factor and the own array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using VelvaTix;
using IxveLin.Clases;
using IxveLin.Extensiones;
using IxveLin.ItemArbol;
using IxveLin.Modelos;

namespace IxveLin.AnalisisQuimico
{
    public class CIARecomendaciones : CIACQuimica
    {
        protected bool FUsarFactorCalidad;
        protected decimal FFactorCalidad;
        /// <summary>
        /// This is the object's own group data. DatosGrupos may return another array instead, but
        /// Cargar and Guardar always use this one.
        /// </summary>
        internal DatosGrupo[] _DatosGrupos;

        /// <summary>
        /// These stay unassigned until AsignarDelegados runs; the indexer and the nutrient
        /// overrides call through them.
        /// </summary>
        private Action<int, decimal> SetRecomendacionGrupo;
        private Func<int, decimal> GetRecomendacionGrupo;
        private Action<int, decimal> SetRecomendacionGrupoMax;
        private Func<int, decimal> GetRecomendacionGrupoMax;

        [Browsable(false)]
        public CIACustomMenu Menu => Contenedor as CIACustomMenu;

        [Browsable(false)]
        public DatosGrupo[] DatosGrupos
        {
            // The checks run in a fixed order: a pattern plan first, then a Semana or other
            // adequacy above the container, then a Semana reached through Socio, then the project
            // flag. For example, with UsarObjetivosProyecto on and a CIACustomMenu container the
            // project's groups are returned, while inside an Antro.EtapaControl the own array is
            // kept.
            get 
            {
                var ia = Contenedor?.Contenedor as IAdecuacion;
                var plan = Contenedor as CIAPlanAlimentacion;
                var semana = (Socio as CIAAdecuacion)?.Cliente as Ciclo.Semana;
                if (plan != null && plan.EsMinutaPatron)
                    return _DatosGrupos;

                if (ia != null)
                {
                    if (ia is Ciclo.Semana)
                    {
                        if (Proyecto.UsarObjetivosProyecto)
                            return Proyecto.DatosGrupos;

                        return _DatosGrupos;
                    }
                    // Any other adequacy shares the groups of its own recommendations.
                    return ia.Recomendaciones.DatosGrupos;
                }

                if (semana != null)
                {
                    if (Proyecto != null && Proyecto.UsarObjetivosProyecto)
                        return Proyecto.DatosGrupos;

                    return _DatosGrupos;
                }

                if (Proyecto == null)
                    return _DatosGrupos;

                if (Proyecto.UsarObjetivosProyecto)
                {
                    if (Contenedor is Antro.EtapaControl)
                        return _DatosGrupos;
                    if (Menu != null)
                        return Proyecto.DatosGrupos;
                }
                else
                    return _DatosGrupos;
                    

                return _DatosGrupos; 
            }
            // The setter always stores into the own array, so the getter may still return a
            // different array afterwards.
            set => _DatosGrupos = value;
        }

        [Browsable(false)]
        public int IndiceGrupo => Configuracion.Proyecto.IndiceGrupo;
        protected decimal this[int index]
        {
            get => GetRecomendacionGrupo(index);
            set => SetRecomendacionGrupo(index, value);
        }

        [Browsable(false)]
        public bool UsarFactorCalidad { get => FUsarFactorCalidad; }
        [Browsable(false)]
        public decimal FactorCalidad { get => FFactorCalidad; }
        /// <summary>
        /// When resolving the project, a Semana reached through Socio takes precedence over
        /// Contenedor.
        /// </summary>
        [Browsable(false)]
        public CProyectoMenus Proyecto => MPUtil.GetProyectoMenus((Socio as CIAAdecuacion)?.Cliente as Ciclo.Semana ?? Contenedor);

        /// <summary>
        /// Gives null when the current group's entry is null.
        /// </summary>
        public Antro.Control.InfoAntroRIEN ConsultaRIEN => DatosGrupos[IndiceGrupo]?.ConsultaRIEN;

        public CIARecomendaciones() : base()
        {
            // This binds the delegates, and so also runs SincronizarItem and Analizar, before the
            // image, name and quality factor below are set.
            ReconstruirGrupos();
            FIndiceImagen = Configuracion.IMG_RECOMENDACION;
            FNombre = "Recomendación";
            FUsarFactorCalidad = true;
            FFactorCalidad = 10m;
        }

        public void SetCantNutriente(int index, decimal val)
        {
            SetRecomendacionGrupo(index, val);
        }

        protected override decimal GetCantNutriente(int index)
        {
            return GetRecomendacionGrupo(index);
        }

        protected override decimal GetCantNutrienteMax(int index)
        {
            return GetRecomendacionGrupoMax(index);
        }
        protected override bool GetCS()
        {
            return false;
        }

        /// <summary>
        /// pos 0 sets Minimo and 1 sets Maximo; other positions, and nutrients with no AMDR, are
        /// ignored. The write goes through DatosGrupos, so it can land in an array owned by the
        /// project or another adequacy.
        /// </summary>
        public void SetAmdr(int grupo, int nut, int pos, decimal? valor)
        {
            var amdr = DatosGrupos[grupo].GetAmdr(nut);
            if (amdr == null)
                return;

            switch (pos)
            {
                case 0:
                    amdr.Minimo = valor;
                    break;
                case 1:
                    amdr.Maximo = valor;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns null for an unknown position or for a nutrient without an AMDR.
        /// </summary>
        public decimal? GetAmdr(int grupo, int nut, int pos)
        {
            var amdr = DatosGrupos[grupo].GetAmdr(nut);
            if (amdr == null)
                return null;

            switch (pos)
            {
                case 0:
                    return amdr.Minimo;
                case 1:
                    return amdr.Maximo;
                default:
                    return null;
            }
        }

        public void SetAmdr(int nut, int pos, decimal? valor)
        {
            SetAmdr(IndiceGrupo, nut, pos, valor);
        }

        public decimal? GetAmdr(int nut, int pos)
        {
            return GetAmdr(IndiceGrupo, nut, pos);
        }

        public string RangoAmdr(int nut)
        {
            return RangoAmdr(IndiceGrupo, nut);
        }

        public string RangoAmdr(int grupo, int nut)
        {
            return DatosGrupos[grupo].GetAmdr(nut).Rango();
        }

        public DatosGrupo.Amdr Amdr(int grupo, int nut)
        {
            return DatosGrupos[grupo].GetAmdr(nut);
        }

        public DatosGrupo.Amdr Amdr(int nut)
        {
            return Amdr(IndiceGrupo, nut);
        }

        /// <summary>
        /// The override is empty, so calls to SetNombre leave the name set in the constructor
        /// unchanged.
        /// </summary>
        protected override void SetNombre(string val)
        {

        }

        public override void Cargar(CAttribParser datos, object aux = null)
        {
            // Nutrients are reinitialized before reading. Missing keys give true and 10, which
            // match the constructor's defaults.
            InicializarNutrientes();
            FUsarFactorCalidad = datos.GetValue("UsarFactorCalidad", true);
            FFactorCalidad = datos.GetValue("FactorCalidad", 10m);

            // Groups load into the own array with an empty key prefix, whichever array DatosGrupos
            // would return.
            _DatosGrupos.Cargar(datos, "");
        }

        public override void Guardar(CAttribParser datos, object aux = null)
        {
            // Stored as 0 or 1 to match what Cargar reads.
            datos["UsarFactorCalidad"] = (Convert.ToInt32(UsarFactorCalidad).ToString());
            datos.SetValue("FactorCalidad", FactorCalidad);

            _DatosGrupos.Guardar(datos, "");
        }

        public override void FormatProp(ref string propName, ref bool CanShow, ref Color Color)
        {
        }

        private void AsignarDelegados()
        {
            // With several groups, values follow the project's current IndiceGrupo; with a single
            // group they always use group 0.
            if (Configuracion.Proyecto.GruposCount > 1)
            {
                GetRecomendacionGrupo = GetRecomendacionActual;
                SetRecomendacionGrupo = SetRecomendacionActual;
                GetRecomendacionGrupoMax = GetRecomendacionActualMax;
                SetRecomendacionGrupoMax = SetRecomendacionActualMax;
            }
            else
            {
                GetRecomendacionGrupo = GetRecomendacionGeneral; 
                SetRecomendacionGrupo = SetRecomendacionGeneral;
                GetRecomendacionGrupoMax = GetRecomendacionGeneralMax;
                SetRecomendacionGrupoMax = SetRecomendacionGeneralMax;
            }

            // A refresh and reanalysis follow every rebinding.
            SincronizarItem();
            Analizar();
        }

        public void ReconstruirGrupos()
        {
            int grupos = Configuracion.Proyecto.GruposCount;
            var r = new DatosGrupo[grupos];
            // This is null when no array exists yet. In C#, i < null is false, so every slot then
            // gets a new DatosGrupo.
            var countRecom = _DatosGrupos?.Length;
            // Existing groups up to the new count are carried over through DatosGrupo's
            // constructor, extra slots start empty and surplus groups are dropped. For example,
            // resizing 2 groups to 3 keeps two and adds one empty group.
            for (int i = 0; i < grupos; i++)
            {
                if (i < countRecom && _DatosGrupos?[i] != null)
                    r[i] = new DatosGrupo(_DatosGrupos[i]);
                else
                    r[i] = new DatosGrupo();
            }
            // The new groups are stored before the delegates are bound, so the Analizar in
            // AsignarDelegados works on them.
            _DatosGrupos = r;
            AsignarDelegados();
        }

        public void ReconstruirGrupos(List<CambioGrupos> cambios)
        {
            DatosGrupo ValidarRecomendacion(int indiceGrupo)
            {
                // An old index of -1, or one past the end of the old array, gives an empty group.
                if (indiceGrupo == -1 || _DatosGrupos == null || _DatosGrupos.Length < indiceGrupo + 1)
                    return new DatosGrupo();
                else
                    return new DatosGrupo(_DatosGrupos[indiceGrupo]);
            }

            // One new group is built per change, in list order. For example, IndiceAnterior values
            // 1 and -1 give old group 1 first, then an empty group.
            int grupos = cambios.Count;
            var r = new DatosGrupo[grupos];
            for (int i = 0; i < grupos; i++)
            {
                r[i] = ValidarRecomendacion(cambios[i].IndiceAnterior);
            }
            _DatosGrupos = r;
            AsignarDelegados();
        }

        void SetRecomendacionGeneral(int index, decimal valor)
        {
            // TryGetValue yields the type's default when the nutrient is missing. That value gets
            // the new Minimo and is stored back under the same key, so the Maximo already held for
            // that key is preserved.
            DatosGrupos[0].Objetivos.TryGetValue(index, out var objetivo);
            objetivo.Minimo = valor;
            DatosGrupos[0].Objetivos[index] = objetivo;
            SincronizarItem();
        }

        void SetRecomendacionActual(int index, decimal valor)
        {
            // This is the same value that IndiceGrupo returns.
            int indice = Configuracion.Proyecto.IndiceGrupo;
            DatosGrupos[indice].Objetivos.TryGetValue(index, out var objetivo);
            objetivo.Minimo = valor;

            SetObjetivo(index, indice, objetivo);
        }

        public void SetObjetivo(int nut, int indiceGrupo, Objetivo actual)
        {
            // Replaces the whole entry for the nutrient, both Minimo and Maximo.
            DatosGrupos[indiceGrupo].Objetivos[nut] = actual;
            SincronizarItem();
        }

        public void SetObjetivo(int nut, Objetivo actual)
        {
            DatosGrupos[IndiceGrupo].Objetivos[nut] = actual;
            SincronizarItem();
        }

        void SetRecomendacionGeneralMax(int index, decimal valor)
        {
            DatosGrupos[0].Objetivos.TryGetValue(index, out var objetivo);
            objetivo.Maximo = valor;

            SetObjetivo(index, 0, objetivo);
        }

        void SetRecomendacionActualMax(int index, decimal valor)
        {
            DatosGrupos[IndiceGrupo].Objetivos.TryGetValue(index, out var objetivo);
            objetivo.Maximo = valor;

            SetObjetivo(index, objetivo);
        }

        decimal GetRecomendacionGeneral(int index)
        {
            // These group-0 getters are the ones bound when only one group exists.
            return GetObjetivo(0, index).Minimo;
        }

        decimal GetRecomendacionActual(int index)
        {
            return GetObjetivo(IndiceGrupo, index).Minimo;
        }

        decimal GetRecomendacionGeneralMax(int index)
        {
            return GetObjetivo(0, index).Maximo;
        }

        decimal GetRecomendacionActualMax(int index)
        {
            return GetObjetivo(IndiceGrupo, index).Maximo;
        }

        Objetivo GetObjetivo(int grupo, int nut)
        {
            return DatosGrupos[grupo].GetObjetivo(nut);
        }

        public Objetivo Objetivo(int grupo, int nut)
        {
            return DatosGrupos[grupo].Objetivo(nut);
        }

        public Objetivo Objetivo(int nut)
        {
            return DatosGrupos[IndiceGrupo].Objetivo(nut);
        }

        public decimal CantNutriente(int grupo, int index)
        {
            var amdr = DatosGrupos[grupo];
            // Unlike the indexer, this names any group directly without the delegates and returns
            // 0 for a missing nutrient.
            if (amdr.Objetivos.TryGetValue(index, out var v))
            {
                return v.Minimo;
            }
            return 0m;
        }

        public void SetCantidadNutriente(int grupo, int index, decimal valor)
        {
            // Uses the same read-modify-store step as the delegate setters, but on an explicit
            // group.
            DatosGrupos[grupo].Objetivos.TryGetValue(index, out var objetivo);
            objetivo.Minimo = valor;
            DatosGrupos[grupo].Objetivos[index] = objetivo;
            SincronizarItem();
        }

        public void SeleccionGrupo()
        {
            // The current-group delegates read IndiceGrupo on every call, so a refresh and
            // Analizar are enough to pick up another group's values.
            SincronizarItem();
            Analizar();
        }

        /// <summary>
        /// Copia estas recomendaciones al portapapeles; CopiarPegarUtil.PegarRecomendaciones2 las lee.
        /// </summary>
        public void CopiarRecomendaciones()
        {
            CopiarPegarUtil.CopiarRecomendaciones(this);
        }

        public void SetFactorCalidad(bool usarFC, decimal FC)
        {
            // Only the fields change; no refresh or analysis is triggered.
            FUsarFactorCalidad = usarFC;
            FFactorCalidad = FC;
        }

        public decimal CantNutrienteMax(int index)
        {
            // Always reads the current group, even when the delegates are bound to group 0.
            return GetRecomendacionActualMax(index);
        }
        public void SetCantNutrienteMax(int indice, decimal valor)
        {
            SetRecomendacionActualMax(indice, valor);
        }
    }

    /// <summary>
    /// Serializable holder for a quality factor and group data, kept apart from any tree item.
    /// </summary>
    [Serializable]
    public class RecomendacionesTemp
    {
        public bool UsarFactorCalidad { get; set; }
        public decimal FactorCalidad { get; set; }
        public DatosGrupo[] DatosGrupos;
        

        public RecomendacionesTemp(int countGrupos)
        {
            // DatosGrupos is still null here, so every slot gets a new DatosGrupo.
            ConstruirRecomedacionesGrupo(countGrupos);
        }

        public void ConstruirRecomedacionesGrupo(int countGrupos)
        {
            var r = new DatosGrupo[countGrupos];
            var countRecom = DatosGrupos?.Length;
            for (int i = 0; i < countGrupos; i++)
            {
                // Existing entries are kept as the same objects, unlike
                // CIARecomendaciones.ReconstruirGrupos, which builds new DatosGrupo instances from
                // them.
                if (i < countRecom && DatosGrupos?[i] != null)
                    r[i] = DatosGrupos[i];
                else
                    r[i] = new DatosGrupo();
            }
            DatosGrupos = r;
        }

    }
}
