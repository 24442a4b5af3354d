/*
 * Represents a container node that totals the cost, nutrient amounts and net, gross and cooked
 * weights of its child nodes. Weights are kept either in one scalar per kind or, when the project
 * has groups, in per-group arrays indexed by the project's current group index. Analizar resets
 * the totals and then adds truncated values from each chemical child, including nested containers.
 * BuscarAlimentos walks nested containers recursively to collect client items. The group arrays
 * are allocated at construction and reallocated whenever groups are rebuilt, sized from the
 * project's group count, or the favorites project's count while copy-to-favorites is active.
 */
using System.Collections.Generic;
using System.ComponentModel;
using VelvaTix;
using IxveLin.ItemArbol;
using VCLClasses;

namespace IxveLin.AnalisisQuimico
{
    public class CIAContenedor : CIACQuimica, Modelos.IPesoCocido
    {
        private decimal _fPesoNeto;
        private decimal _fPesoBruto;
        private decimal _fPesoCocido;
        protected decimal[] _pesoNetoGrupos;
        protected decimal[] _pesoBrutoGrupos;
        protected decimal[] _pesoCocidoGrupos;

        /// <summary>
        /// With group arrays present, reads and writes hit only the current group's slot, while the
        /// setter also updates the scalar. For example, with three groups and IndiceGrupo 1,
        /// setting 50 fills slot 1, and switching to group 2 then reads slot 2, not 50.
        /// </summary>
        protected decimal FPesoNeto
        {
            get => _pesoNetoGrupos?[Configuracion.Proyecto.IndiceGrupo] ?? _fPesoNeto;
            set
            {
                _fPesoNeto = value;
                if (_pesoNetoGrupos != null)
                    _pesoNetoGrupos[Configuracion.Proyecto.IndiceGrupo] = value;
            }
        }

        protected decimal FPesoBruto
        {
            get => _pesoBrutoGrupos?[Configuracion.Proyecto.IndiceGrupo] ?? _fPesoBruto;
            set
            {
                _fPesoBruto = value;
                if (_pesoBrutoGrupos != null)
                    _pesoBrutoGrupos[Configuracion.Proyecto.IndiceGrupo] = value;
            }
        }

        protected decimal FPesoCocido
        {
            get => _pesoCocidoGrupos?[Configuracion.Proyecto.IndiceGrupo] ?? _fPesoCocido;
            set
            {
                _fPesoCocido = value;
                if (_pesoCocidoGrupos != null)
                    _pesoCocidoGrupos[Configuracion.Proyecto.IndiceGrupo] = value;
            }
        }

        [Category("Peso")]
        [Description("Peso cocido en gramos.")]
        [TypeConverter(typeof(ValidarPesoConverter))]
        [DisplayName("Peso cocido (g)")]
        [PropertyEditor.PropertyDecimalEditor(0.0, 1000000.0)]
        public override decimal PesoCocido
        {
            // Reads the stored cooked weight directly, while writes go through SetPesoCocido,
            // which scales the value before handing it to the base.
            get => GetPesoCocido();
            set => SetPesoCocido(value);
        }

        protected override decimal GetPesoCocido()
        {
            return FPesoCocido;
        }

        protected override void SetPesoCocido(decimal valor)
        {
            // The zero check avoids a DivideByZeroException. Otherwise, for example, 100 with a
            // factor of 2.5 reaches the base as 40.
            if (FactorCocido == 0)
                base.SetPesoCocido(valor);
            else
                base.SetPesoCocido(valor / FactorCocido);
        }

        public CIAContenedor()
        {
            FIndiceImagen = Configuracion.IMG_CONTENEDOR;
            // The group arrays must exist before any weight property is used, because the getters
            // choose between the array and the scalar by null.
            CrearPesosGrupos();
        }

        protected internal override void Analizar()
        {
            InicializarNutrientes();
            FCosto = 0;
            // These resets and the additions below go through the properties, so with groups only
            // the current group's slot is rebuilt and the other slots keep their values.
            FPesoNeto = 0;
            FPesoBruto = 0;
            FPesoCocido = 0;
            foreach (CIAItemArbol unNodo in Nodos)
            {
                switch(unNodo)
                {
                    // CIAContenedor derives from CIACQuimica, so nested containers match here and
                    // contribute their own totals.
                    case CIACQuimica alimento:
                        FCosto += MathUtil.TruncarDecimal(alimento.Costo);
                        FPesoNeto += MathUtil.TruncarDecimal(alimento.PesoNeto);
                        FPesoBruto += MathUtil.TruncarDecimal(alimento.PesoBruto);
                        FPesoCocido += MathUtil.TruncarDecimal(alimento.PesoCocido);
                        // Assumes FCantNutriente holds at least NUM_NUTRIENTES entries, having
                        // been prepared by InicializarNutrientes above.
                        for (int Contador = 0; Contador < Configuracion.NUM_NUTRIENTES(); Contador++)
                            FCantNutriente[Contador] += alimento.CantNutriente(Contador);
                        break;
                }
            }
        }

        public override void CopiarEnTexto(TStringList strCopiar)
        {
            base.CopiarEnTexto(strCopiar);
            // The container's own text comes first, followed by each chemical child's text in node
            // order.
            foreach (CIAItemArbol unNodo in Nodos)
            {
                switch(unNodo)
                {
                    case CIACQuimica alimento:
                        alimento.CopiarEnTexto(strCopiar);
                        break;
                }
            }
        }

        /// <summary>
        /// Appends to the caller's list without clearing it. Nested containers recurse into the
        /// same list, so items come out depth-first in node order.
        /// </summary>
        public void BuscarAlimentos(List<CIACustomCliente> alimentos)
        {
            foreach (CIAItemArbol unNodo in Nodos)
            {
                switch(unNodo)
                {
                    case CIACustomCliente alimento:
                        alimentos.Add(alimento);
                        break;
                    case CIAContenedor contenedor:
                        contenedor.BuscarAlimentos(alimentos);
                        break;
                }
            }
        }

        /// <summary>
        /// Only delegates. The per-group weight arrays are neither loaded nor saved here.
        /// </summary>
        public override void Cargar(CAttribParser datos, object aux = null)
        {
            base.Cargar(datos, aux);
        }

        protected override decimal GetPesoNeto()
        {
            return FPesoNeto;
        }

        [Browsable(false)]
        public string NombreFuente => base.NombreFuente;

        [Browsable(false)]
        public string Codigo => base.Codigo;

        [Browsable(false)]
        public decimal FactorCocido { get; }

        protected override decimal GetPesoBruto()
        {
            return FPesoBruto;
        }

        public override void Guardar(CAttribParser datos, object aux = null)
        {
            base.Guardar(datos, aux);
        }

        public override void ReconstruirGrupos()
        {
            CrearPesosGrupos();
        }

        protected void LimpiarPesosGrupos()
        {
            // Without a project or without groups the arrays are null, so there is nothing to
            // clear.
            if ((Configuracion.Proyecto?.GruposCount ?? 0) == 0)
                return;
            Configuracion.LimpiarArreglo(_pesoNetoGrupos);
            Configuracion.LimpiarArreglo(_pesoBrutoGrupos);
            Configuracion.LimpiarArreglo(_pesoCocidoGrupos);
        }

        private void CrearPesosGrupos()
        {
            var cgruposCount = Configuracion.Proyecto?.GruposCount ?? 0;
            // The local function captures the variable rather than its value, so the favorites
            // override below also decides the array size.
            decimal[] NuevoArreglo()
            {
                if (cgruposCount == 0)
                    return null;
                return new decimal[cgruposCount];
            }
            if (Configuracion.CopiarPegarAFavoritos)
                cgruposCount = Configuracion.ProyectoFavoritos?.GruposCount ?? 0;
            // The base rebuild runs before the arrays are replaced. Any earlier per-group weights
            // are discarded, and the new arrays start at zero.
            base.ReconstruirGrupos();
            _pesoNetoGrupos = NuevoArreglo();
            _pesoBrutoGrupos = NuevoArreglo();
            _pesoCocidoGrupos = NuevoArreglo();
        }

        public override void ReconstruirGrupos(List<CambioGrupos> cambios)
        {
            var cgruposCount = Configuracion.Proyecto?.GruposCount ?? 0;
            if (Configuracion.CopiarPegarAFavoritos)
                cgruposCount = Configuracion.ProyectoFavoritos?.GruposCount ?? 0;
            // The list of changes goes only to the base. The arrays here are reallocated at the
            // new size rather than remapped.
            base.ReconstruirGrupos(cambios);
            // These arrays get one slot per project group.
            var cambiosCount = cgruposCount;
            decimal[] NuevoArreglo()
            {
                if (cambiosCount == 0)
                    return null;
                return new decimal[cambiosCount];
            }
            _pesoNetoGrupos = NuevoArreglo();
            _pesoBrutoGrupos = NuevoArreglo();
            _pesoCocidoGrupos = NuevoArreglo();
        }

        public override decimal GetPesoNetoGrupo(int indiceGrupo)
        {
            // Requires the group arrays to exist and indiceGrupo to be within their length. A null
            // array or an out-of-range index throws.
            return MathUtil.RedondearPeso(_pesoNetoGrupos[indiceGrupo]);
        }

        public override decimal GetPesoBrutoGrupo(int indiceGrupo)
        {
            return MathUtil.RedondearPeso(_pesoBrutoGrupos[indiceGrupo]);
        }

        public virtual decimal GetPesoCocido(int indiceGrupo)
        {
            return MathUtil.RedondearPeso(_pesoCocidoGrupos[indiceGrupo]);
        }

        public override decimal GetPesoCocidoGrupo(int grupo)
        {
            // Delegates to the virtual overload, so an override of GetPesoCocido(int) also changes
            // this result.
            return GetPesoCocido(grupo);
        }
    }
}
