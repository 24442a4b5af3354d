/*
 * Defines a food item whose nutrient values can be derived and which can be saved and loaded. When
 * its percentage flags are on, the animal/vegetable split of protein and fat is computed from
 * total protein and fat. CIAAlimento reads and writes its fields as keyed entries in a
 * CAttribParser, with cooking methods and household measures stored under indexed keys "Metodo0",
 * "Medida0" and so on. The client classes find their server through the `aux` argument passed to
 * Cargar, link to it, and persist net weights. The dummy class saves itself as a client record so
 * it can be reloaded as one. The container and the table list create items tied to a source/code
 * pair.
 */
using System;
using System.Linq;
using IxveLin.ItemArbol;
using IxveLin.Basicas;
using VelvaTix;
using IxveLin.Clases;
using IxveLin.Modelos;
using IxveLin.Extensiones;
using System.ComponentModel;
using IxveLin.AnalisisQuimico;

namespace IxveLin.AnalisisQuimico
{
    // CIAAlimento
    [TypeConverter(typeof(AlimentoConverter))]
    public class CIAAlimento : CIACustomAlimento, IMedidasCaseras, IMetodosCoccion, IPrecioFuente
    {
        /// <summary>
        /// Only the four split indices are special-cased; every other index comes straight from the
        /// base. With the protein flag on and PorProteinaAnimal 0.25, total protein 20 gives animal
        /// 5 and vegetable 15, each passed through MathUtil.TruncarDecimal.
        /// </summary>
        protected override decimal GetCantNutriente(int index)
        {
            if (index == LNutrientes.nut_p_animal)
            {
                if (this.UsarPorProteinaAnimal)
                    return MathUtil.TruncarDecimal(this.PorProteinaAnimal * (base.GetCantNutriente(LNutrientes.nut_proteinas)));
                else
                    return base.GetCantNutriente(index);
            }
            else if (index == LNutrientes.nut_p_vegetal)
            {
                // Uses the same flag as animal protein, so both protein halves switch between
                // derived and stored values together.
                if (this.UsarPorProteinaAnimal)
                    return MathUtil.TruncarDecimal((1 - this.PorProteinaAnimal) * (base.GetCantNutriente(LNutrientes.nut_proteinas)));
                else
                    return base.GetCantNutriente(index);
            }
            else if (index == LNutrientes.nut_g_animal)
            {
                // For fat the stored fraction is the vegetable share, so animal fat is the
                // complement. This is the reverse of protein, where the stored fraction is the
                // animal share.
                if (this.UsarPorGrasaVegetal)
                    return MathUtil.TruncarDecimal((1 - this.PorGrasaVegetal) * (base.GetCantNutriente(LNutrientes.nut_grasas)));
                else
                    return base.GetCantNutriente(index);
            }
            else if (index == LNutrientes.nut_g_vegetal)
            {
                if (this.UsarPorGrasaVegetal)
                    return MathUtil.TruncarDecimal(this.PorGrasaVegetal * (base.GetCantNutriente(LNutrientes.nut_grasas)));
                else
                    return base.GetCantNutriente(index);
            }
            else
                return base.GetCantNutriente(index);
        }


        protected bool FActualizar = false;
        /// <summary>
        /// When a split flag is false, GetCantNutriente returns the base's own value for that index
        /// and the matching fraction is ignored.
        /// </summary>
        protected bool FUsarPorProteinaAnimal = false;
        protected bool FUsarPorGrasaVegetal = false;
        /// <summary>
        /// The property setters pass fractions through MathUtil.Truncar with 3 decimals, but Cargar
        /// assigns these fields directly from the stored values.
        /// </summary>
        protected decimal FPorProteinaAnimal = 0;
        protected decimal FPorGrasaVegetal = 0;

        [Category("General")]
        [Description("Nombre del alimento")]
        [DisplayName("Nombre")]
        public string NombreGui
        {
            get
            {
                return FNombre;
            }
            set
            {
                // A null name is stored as a formatted empty string, and the GUI refresh runs
                // after every assignment.
                FNombre = MPUtil.FormatString(value ?? "");
                this.ActualizarGUI();
            }
        }

        [Category("General")]
        [Description("Identificador único que permite identificar un alimento personalizado.")]
        [DisplayName("Código referencia")]
        public string CodigoContratista
        {
            get
            {
                return _codigoContratista;
            }
            set
            {
                _codigoContratista = value;
            }
        }

        protected string _contratista = "";
        protected string _codigoContratista = "";

        public IPrecioFuente PrecioAlimento { get; set; }

        [Category("Precio unidad de compra")]
        [Description("Peso de la Unidad de Compra en gramos")]
        [DisplayName("Peso unidad (g)")]
        public decimal CantUnidad
        {
            get
            {
                // The getter goes through GetCantUnidad while the setter writes FCantUnidad
                // directly, so the value read back is whatever that method returns. The same
                // pattern applies to Precio and FechaPrecio.
                return GetCantUnidad();
            }
            set
            {
                this.FCantUnidad = value;
            }
        }

        [Category("Precio unidad de compra")]
        [Description("Precio establecido para la unidad de compra.")]
        [DisplayName("Precio unidad")]
        public decimal Precio
        {
            get
            {
                return GetPrecio();
            }
            set
            {
                this.FPrecio= value;
            }
        }

        [Category("Precio unidad de compra")]
        [Description("Fecha en la que se registro el precio.")]
        [DisplayName("Fecha precio")]
        public DateTime FechaPrecio
        {
            get
            {
                return GetFechaPrecio();
            }
            set
            {
                this.FFechaPrecio = value;
            }
        }



        [Category("Unidad de compra")]
        [Description("Nombre de la unidad de compra")]
        [DisplayName("Nombre unidad")]
        public string NombreUnidadCompra { get; set; }

        [Category("Unidad de compra")]
        [Description("Indica como esta empacado el alimento")]
        [DisplayName("Embalaje")]
        public string Embalaje { get; set; }

        [Category("Unidad de compra")]
        [Description("Marca del alimento")]
        [DisplayName("Marca")]
        public string Marca { get; set; }

        [Category("Unidad de compra")]
        [Description("Presentación del Alimento")]
        [DisplayName("Presentación")]
        public string Presentacion { get; set; }

        [Category("Unidad de compra")]
        [Description("Nombre del proveedor del alimento.")]
        [DisplayName("Proveedor")]
        public string Contratista
        {
            get
            {
                return _contratista;
            }
            set
            {
                _contratista = value;
            }
        }


        [Category("Características")]
        [Description("Medidas caseras asociadas al alimento")]
        [DisplayName("Medidas caseras")]
        [RefreshProperties(RefreshProperties.All)]
        public ListaMedidaCasera MedidasCaseras { get; set; } = new ListaMedidaCasera();

        // MetodosCoccion
        [Category("Características")]
        [Description("Metodos de cocción asociadas al alimento")]
        [DisplayName("Métodos de cocción")]
        [RefreshProperties(RefreshProperties.All)]
        public ListaMetodoCoccion MetodosCoccion { get; set; } = new ListaMetodoCoccion();

        [Browsable(false)]
        public decimal FactorCocido { get; set; } =0;
        [Browsable(false)]
        public bool UsarPorProteinaAnimal
        {
            get
            {
                return this.FUsarPorProteinaAnimal;
            }
            set
            {
                this.FUsarPorProteinaAnimal = value;
            }
        }

        [Browsable(false)]
        public decimal PorProteinaAnimal
        {
            get
            {
                return this.FPorProteinaAnimal;
            }
            set
            {
                // Setting this does not touch UsarPorProteinaAnimal; only the nullable
                // ProteinaAnimal property switches the flag.
                this.FPorProteinaAnimal = MathUtil.Truncar(value, 3);
            }
        }

        [Category("Características")]
        [Description("Valor enter 0 y 1 que utiliza el sistema para calcular automáticamente la proteína animal.")]
        [DisplayName("% Proteína animal")]
        [TypeConverter(typeof(IxveLin.Converter.PorcentajeDecimalConverter))]
        public decimal? ProteinaAnimal
        {
            // Null means the derived split is off, which lets the grid show an empty cell instead
            // of the stored fraction.
            get
            {
                if (!this.UsarPorProteinaAnimal)
                    return null;
                else
                    return this.FPorProteinaAnimal;
            }
            set
            {
                if (!value.HasValue)
                {
                    this.UsarPorProteinaAnimal = false;
                    // Zeroing the fraction keeps a disabled split from carrying an old value into
                    // Guardar.
                    this.FPorProteinaAnimal = 0;
                    return;
                }
                else
                {
                    this.UsarPorProteinaAnimal = true;
                    // Any value turns the split on, including 0, which makes all protein vegetable
                    // in GetCantNutriente.
                    this.FPorProteinaAnimal = MathUtil.Truncar((decimal)value,3);
                }
            }
        }

        [Browsable(false)]
        public bool UsarPorGrasaVegetal
        {
            get
            {
                return this.FUsarPorGrasaVegetal;
            }
            set
            {
                this.FUsarPorGrasaVegetal = value;
            }
        }

        [Browsable(false)]
        public decimal PorGrasaVegetal
        {
            get
            {
                return this.FPorGrasaVegetal;
            }
            set
            {
                this.FPorGrasaVegetal = MathUtil.Truncar(value,3);
            }
        }

        [Category("Características")]
        [Description("Valor entre 0 y 1 que utiliza el sistema para calcular automáticamente la grasa vegetal.")]
        [DisplayName("% Grasa vegetal")]
        [TypeConverter(typeof(IxveLin.Converter.PorcentajeDecimalConverter))]
        public decimal? GrasaVegetal
        {
            get
            {
                // Null means the fat split is off; otherwise the vegetable-fat fraction is shown.
                if (!this.UsarPorGrasaVegetal)
                    return null;
                else
                    return this.FPorGrasaVegetal;
            }
            set
            {
                if (!value.HasValue)
                {
                    this.UsarPorGrasaVegetal = false;
                    // Clearing resets the fraction to 0, so Guardar writes a disabled flag with a
                    // zero fraction.
                    this.FPorGrasaVegetal = 0;
                    return;
                }
                else
                {
                    this.UsarPorGrasaVegetal = true;
                    this.FPorGrasaVegetal = MathUtil.Truncar((decimal)value, 3);
                }
            }
        }

        /// <summary>
        /// Volume measures always give a factor of 1. Otherwise the factor is (PC/100)/(1+POP/100);
        /// for example, PC 80 and POP 10 give 0.8/1.1 ≈ 0.727. PC 0 returns 1.0 rather than a zero
        /// factor, and POP 0 returns just PC/100.
        /// </summary>
        protected override decimal GetFC()
        {
            if (Medida == TTipoMedida.tmVolumen)
                return 1;

            if (PC == 0)
                return 1.0M;
            decimal _pc = PC / 100;
            decimal _op = this.PorOperatividad;
            if (_op == 0) 
                return _pc;
            _op = _op / 100;
            return (_pc / (_op + 1));
        }

        [Browsable(false)]
        public override decimal Frecuencia { get; set; } = 0;

        public override string Porcion { get; set; }

        public CIAAlimento()
        {
            this.FIndiceImagen = Configuracion.IMG_ALIMENTO;
        }
        /// <summary>
        /// Missing keys fall back to defaults: pc 100, POP 0, idFuenteBD -1, idGrupoAlimento 100,
        /// Densidad 1. Every entry read here has a matching key in Guardar.
        /// </summary>
        public override void Cargar(CAttribParser datos, object aux = null)
        {
            base.Cargar(datos);

            this.FPC = datos.GetValue("pc", 100.0M);
            this._PorOperatividad = datos.GetValue(_attribPorOperatividad, (decimal)0);
            this.FIdFuenteBD = datos.GetValue("idFuenteBD", -1);
            this.FIdCodigoBD = datos.GetValue("idCodigoBD", (string)null);
            this.FIdGrupo = datos.GetValue("idGrupoAlimento", 100);
            this.FDensidad = datos.GetValue("Densidad", 1.0M);
            this.FUsarPorProteinaAnimal = datos.GetValue("UsarPorProteinaAnimal", false);
            this.FUsarPorGrasaVegetal = datos.GetValue("UsarPorGrasaVegetal", false);
            this.FPorProteinaAnimal = datos.GetValue("PorProteinaAnimal", 0.0M);
            this.FPorGrasaVegetal = datos.GetValue("PorGrasaVegetal", 0.0M);
            this._contratista = datos.GetValue("Contratista", "");
            this._codigoContratista = datos.GetValue("CodigoContratista", "");
            // Datos customizados del empaquetamiento
            this.Marca = datos["Marca"];
            this.Presentacion = datos["Presentacion"];
            this.Embalaje = datos["Embalaje"];
            this.NombreUnidadCompra = datos["NombreUnidadCompra"];

            // Marking the item modified makes the next Analizar recompute nutrients from the
            // freshly loaded values.
            this.FModificado = true;

            // Metodos asociados al alimeno
            int I = 0;
            CAttribParser aux1 = new CAttribParser();
            // Clearing first prevents a second Cargar from appending duplicates.
            this.MetodosCoccion.Clear();
            // Reads Metodo0, Metodo1 and so on until the first missing index, so a gap in the
            // numbering stops loading there. One parser is reused for every entry.
            while (datos.IndexOfName("Metodo" + I) > -1)
            {
                VelvaTix.StrUtil.AsignarCommaText(aux1, datos["Metodo" + I]);
                MetodoCoccion M = new MetodoCoccion();
                M.Cargar(aux1);
                this.MetodosCoccion.Add(M);
                I++;
            }
            this.MedidasCaseras.Clear();
            I = 0;
            // Household measures follow the same indexed scheme with the "Medida" prefix.
            while (datos.IndexOfName("Medida" + I) > -1)
            {
                VelvaTix.StrUtil.AsignarCommaText(aux1, datos["Medida" + I]);
                MedidaCasera M = new MedidaCasera();
                M.Cargar(aux1);
                this.MedidasCaseras.Add(M);
                I++;
            }
        }

        public override void FormatProp(ref string propName, ref bool CanShow, ref System.Drawing.Color Color)
        {
            base.FormatProp(ref propName, ref CanShow, ref Color);
        }

        [Category("Características")]
        [Description("Alimento que sirve de base del ánalisis nutricional.")]
        [DisplayName("Alimento Fuente")]
        public string NombreDetallado
        {
            get
            {
                // -1 is the "no source" value that Cargar defaults to. Otherwise the result is
                // source name, code and table food name joined by " - ".
                if (this.IdFuenteBD > -1)
                {
                    string S = this.NombreFuente;
                    string codigo = this.IdCodigoBD.ToString();
                    return S + " - " + codigo + " - " + this.NombreAlimentoTb;
                }
                else
                    return "NINGUNO";
            }
        }

        /// <summary>
        /// The key "POP" is shared by Cargar and Guardar for the extra operational percentage.
        /// </summary>
        private static string _attribPorOperatividad = "POP";
        protected decimal _PorOperatividad;

        [Category("Características")]
        [Description("Porcentaje para ajustar la parte comestible con un porcentaje adicional por operatividad.")]
        [DisplayName("% Adicional por operatividad")]
        public decimal PorOperatividad
        {
            get
            {
                return this._PorOperatividad;
            }
            set
            {
                this._PorOperatividad = MathUtil.Truncar(value, 3);
            }
        }

        protected override decimal GetDensidad() { return this.FDensidad; }

        /// <summary>
        /// Appends "-Marca" and "-Presentacion" only when they are not blank; for example, "Arroz"
        /// with Marca "X" and Presentacion "1kg" gives "Arroz-X-1kg".
        /// </summary>
        protected override string GetNombre()
        {
            return FNombre + (String.IsNullOrWhiteSpace(Marca) ? "" : "-" + this.Marca) + (String.IsNullOrWhiteSpace(Presentacion) ? "" : "-" + this.Presentacion);
        }

        /// <summary>
        /// Writes the same keys that Cargar reads, so a save followed by a load restores every
        /// field listed here.
        /// </summary>
        public override void Guardar(CAttribParser datos, object aux = null)
        {
            base.Guardar(datos);

            datos.SetValue("pc", this.PC);
            datos.SetValue(_attribPorOperatividad, this._PorOperatividad);
            datos["idFuenteBD"] = this.IdFuenteBD.ToString();
            // Written only when not blank; otherwise Cargar's null default applies on reload.
            if (!String.IsNullOrWhiteSpace(this.IdCodigoBD))
                datos["idCodigoBD"] = this.IdCodigoBD;
            datos["idGrupoAlimento"] = this.IdGrupo.ToString();
            datos.SetValue("Densidad", this.Densidad);
            datos["UsarPorProteinaAnimal"] = this.FUsarPorProteinaAnimal.ToString();
            datos["UsarPorGrasaVegetal"] = this.FUsarPorGrasaVegetal.ToString();
            datos.SetValue("PorProteinaAnimal", this.FPorProteinaAnimal);
            datos.SetValue("PorGrasaVegetal", this.FPorGrasaVegetal);
            datos["Contratista"] = this._contratista;
            datos["CodigoContratista"] = this._codigoContratista;

            // Datos customizados del empaquetamiento
            datos["Marca"] = this.Marca;
            datos["Presentacion"] = this.Presentacion;
            datos["Embalaje"] = this.Embalaje;
            datos["NombreUnidadCompra"] = this.NombreUnidadCompra;

            // Guardar Métodos coccion
            CAttribParser aux1 = new CAttribParser();
            int C = this.MetodosCoccion.Count;
            // Indices start at 0 and run without gaps, which matches the stop-at-first-missing
            // loop in Cargar.
            for (int I = 0; I < C; I++)
            {
                this.MetodosCoccion[I].Guardar(aux1);
                datos["Metodo" + I] = aux1.CommaText;
                // The parser is cleared after each item so its entries don't leak into the next
                // method's comma text.
                aux1.Clear();
            }

            // Guardar Medidas caseras
            C = this.MedidasCaseras.Count;
            for (int I = 0; I < C; I++)
            {
                this.MedidasCaseras[I].Guardar(aux1);
                datos["Medida" + I] = aux1.CommaText;
                aux1.Clear();
            }
        }

        /// <summary>
        /// Nutrients are recomputed only when the item is marked modified, and the flag is then
        /// reset so repeated calls do no work.
        /// </summary>
        protected internal override void Analizar()
        {
            if (this.Modificado)
            {
                this.ActualizarNutrientes();
                FModificado = false;
            }
        }
    }

    /// <summary>
    /// Unlike AnotacionConverter, this converter does not filter: it returns all CIAAlimento
    /// properties, with the listed names placed first in the given order by
    /// PropertyDescriptorCollection.Sort.
    /// </summary>
    public class AlimentoConverter : ExpandableObjectConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var pdc = TypeDescriptor.GetProperties(typeof(CIAAlimento), attributes);

            var properties = new string[]
            {
        "NombreGui",
        "Descripcion",
        "CodigoContratista",
        "NombreDetallado",
        "PC",
        "MetodosCoccion",
        "MedidasCaseras",
        "GrasaVegetal",
        "ProteinaAnimal",
            };

            return pdc.Sort(properties);
        }
    }



    // CIAAlimentoCliente
    public class CIAAlimentoCliente : CIACustomCliente
    {
        /// <summary>
        /// This default is used both when reading and when writing "Opcional", so loading and
        /// saving agree on it.
        /// </summary>
        private readonly bool _defaultOpcional = false;
        [Browsable(false)]
        public CIAAlimento Alimento
        {
            get
            {
                // Returns null when there is no server or when its source is not a CIAAlimento.
                return this.Servidor?.Fuente as CIAAlimento;
            }
        }

        public CIAAlimentoCliente()
        {
            this.FServidor = null;
            this.FIndiceImagen = Configuracion.IMG_ALIMENTO_CLIENTE;
        }
        /// <summary>
        /// The server is resolved from "id" and "nombreFuenteCQ" through `aux`. A null `aux` yields
        /// no server and throws, and an `aux` of another type fails the cast.
        /// </summary>
        public override void Cargar(CAttribParser datos, object aux = null)
        {
            base.Cargar(datos, aux);
            var auxID = new System.Guid(datos["id"]);
            var nombreFuenteCQ = StrUtil.ConEnter(datos["nombreFuenteCQ"]);

            if (this.Servidor == null)
                this.Servidor = ((CIAServidorAlimentos)aux)?.BuscarServidorPorID(auxID, nombreFuenteCQ);
            if (this.Servidor == null)
                throw new Exception("No se pudo cargar el alimento cliente");
            this.Servidor.AsociarCliente(this);

            // -1 marks "cantidad" as absent. In that case, per-group weights are used if their key
            // exists; otherwise the plain "PesoNeto" value is used.
            decimal _auxPesoNeto = datos.GetValue("cantidad", -1.0M);

            if (_auxPesoNeto == -1)
            {
                if (datos.IndexOfName(ParametroPesoNetoGrupos) > -1)
                    CargarPesosGrupo(datos[ParametroPesoNetoGrupos]);
                else
                    PesoNeto = datos.GetValue("PesoNeto", 0.0M);
            }
            else
            {
                // When "cantidad" is present and FC is not 1, the amount is scaled by FC and
                // rounded to a whole number through the "{0:0}" format; for example, 100 × 0.727 =
                // 72.7 gives 73.
                if (this.FuenteCQ.FC == 1)
                    PesoNeto = _auxPesoNeto;
                else
                    PesoNeto = Convert.ToDecimal(String.Format("{0:0}", _auxPesoNeto * this.FuenteCQ.FC));
            }

            _Opcional = datos.ReadBool("Opcional", this._defaultOpcional); 
        }
        /// <summary>
        /// Configuracion chooses between three ways of writing the weight. Pasting to favourites
        /// writes only the current group's weight and no group string. Copying from favourites
        /// writes group 0 plus the favourites group string. Otherwise group 0 and the full group
        /// string are written.
        /// </summary>
        public override void Guardar(CAttribParser datos, object aux = null)
        {
            base.Guardar(datos, aux);
            datos["id"] = "{" + this.ID.ToString() + "}";
            if (Configuracion.CopiarPegarAFavoritos)
            {
                datos.SetValue("PesoNeto", this.PesoNetoGrupos[Configuracion.Proyecto.IndiceGrupo]);
            }
            else if (Configuracion.CopiarDesdeFavoritos)
            {
                datos.SetValue("PesoNeto", this.PesoNetoGrupos[0]);
                datos[ParametroPesoNetoGrupos] = CadenaPesosGrupoFavoritos();
            }
            else
            {
                datos.SetValue("PesoNeto", this.PesoNetoGrupos[0]);
                datos[ParametroPesoNetoGrupos] = this.CadenaPesosGrupo();
            }
            datos.WriteBool("Opcional", _Opcional, _defaultOpcional);

        }

        protected override string GetCodigo()
        {
            // The source food's contractor code, when not blank, overrides the base code. Servidor
            // must be set here because it is dereferenced without a null check.
            var _codigoContratista = (this.Servidor.Fuente as CIAAlimento)?.CodigoContratista?.Trim();
            if (!string.IsNullOrEmpty(_codigoContratista))
                return _codigoContratista;
            else
                return base.GetCodigo();
        }

        protected override string GetNombreFuente()
        {
            // Uses the same non-blank contractor-code test as GetCodigo to label the source as
            // custom.
            if (!string.IsNullOrEmpty((this.Servidor.Fuente as CIAAlimento)?.CodigoContratista?.Trim()))
                return "Personalizado";
            return base.GetNombreFuente();
        }

        protected override string GetAlimentoFuente()
        {
            return Alimento?.NombreAlimentoTb;
        }

        /// <summary>
        /// Copies the first cooking method and its factor from the source food. With no methods,
        /// the current values stay unchanged. Alimento must not be null.
        /// </summary>
        public void PrimerMetodoCocción()
        {
            if (Alimento.MetodosCoccion.Count == 0)
                return;

            this.MetodoCoccion = Alimento.MetodosCoccion[0].Metodo;
            this.FactorCocido = Alimento.MetodosCoccion[0].Factor;
        }
    }

    // CIAAlimentoDummy
    public class CIAAlimentoDummy : CIACustomDummyCQ
    {
        protected CIACustomServidor FAlimento;

        protected override string GetNombre()
        {
            return this.Alimento?.Nombre ?? "";
        }
        protected override string GetDescripcion()
        {
            return this.Alimento?.Descripcion ?? "";
        }
        protected override CIACQuimica GetCQ()
        {
            return this.Alimento;
        }
        public CIAAlimentoDummy()
        {
            this.FAlimento = null;
            this.FIndiceImagen = Configuracion.IMG_ALIMENTO_DUMMY;
        }
        public CIACustomServidor Alimento
        {
            get
            {
                return this.FAlimento;
            }
            set
            {
                this.FAlimento = value;
            }
        }

        protected internal override void Analizar()
        {

        }

        /// <summary>
        /// Saves under a client class name so the record reloads as a client: "CIAAlimentoCliente"
        /// for foods and preparations, "CIAAlimentoTablaCliente" for table foods. Any other source
        /// type writes nothing. In each branch, "id" is the source's ID.
        /// </summary>
        public override void Guardar(CAttribParser datos, object aux = null)
        {

            if ((this.Alimento.Fuente is CIAAlimento alima))
            {
                base.Guardar(datos, aux);
                datos["id"] = "{" + this.Alimento.Fuente.ID.ToString() + "}";
                datos.SetValue("PesoNeto", this.PesoNeto);
                datos["className"] = "CIAAlimentoCliente";
            }
            else if (this.Alimento.Fuente is CIAPreparacion pre)
            {
                base.Guardar(datos, aux);
                datos["id"] = "{" + this.Alimento.Fuente.ID.ToString() + "}";
                datos.SetValue("PesoNeto", this.PesoNeto);
                datos["className"] = "CIAAlimentoCliente";
            }
            else if (this.Alimento.Fuente is CIAAlimentoTabla fuenteTabla)
            {
                // The cast to CIACustomAlimento exposes IdFuenteBD and IdCodigoBD, which
                // CIAAlimentoTablaCliente.Cargar uses to look the table food up again.
                var fuente = (CIACustomAlimento)this.Alimento.Fuente;

                base.Guardar(datos, aux);
                datos["id"] = "{" + this.Alimento.Fuente.ID.ToString() + "}";
                datos["idFuenteBD"] = fuente.IdFuenteBD.ToString();
                datos["idCodigoBD"] = fuente.IdCodigoBD.ToString();
                datos.SetValue("PesoNeto", this.PesoNeto);
                datos["className"] = "CIAAlimentoTablaCliente";
            }
        }

    }


    // CIAAlimentos
    public class CIAAlimentos : CIAContenedorGUID
    {
        /// <summary>
        /// This is a hard cast, so a node that is not a CIAAlimento throws InvalidCastException.
        /// </summary>
        protected CIAAlimento GetAlimento(int index)
        {
            return (CIAAlimento)this.Nodos[index];
        }

        public CIAAlimentos()
        {
            this.FNombre = "Lista de Alimentos";
        }

        public CIAAlimento Alimento(int index)
        {
            return this.GetAlimento(index);
        }

        /// <summary>
        /// Each new food gets a fresh GUID and its source/code pair before it is attached to the
        /// container.
        /// </summary>
        public void Agregar(int idFuente, string idCodigo)
        {
            var nuevoAlimento = new CIAAlimento();
            nuevoAlimento.SetID(Guid.NewGuid());
            nuevoAlimento.SetFuenteAlimentos(idFuente, idCodigo);
            this.Asociar(nuevoAlimento);
        }

        public override void AnalizarContenedor()
        {

        }

        protected internal override void Analizar()
        {
        }
    }

    public class CIAAlimentoTabla : CIACustomAlimento
    {
        public CIAAlimentoTabla()
        {
            this.FIndiceImagen = Configuracion.IMG_ALIMENTO_TABLA;
        }
    }

    public class LIAAlimentoTabla : TListTemplate<CIAAlimentoTabla>
    {
        /// <summary>
        /// Unlike CIAAlimentos.Agregar, no ID is assigned here. The new item is returned so the
        /// caller can keep configuring it.
        /// </summary>
        public CIAAlimentoTabla Agregar(int idFuente, string idCodigo)
        {
            var alimento = new CIAAlimentoTabla();
            alimento.SetFuenteAlimentos(idFuente, idCodigo);
            this.Add(alimento);
            return alimento;
        }
    }

    public class CIAAlimentoTablaCliente : CIACustomCliente
    {
        private readonly bool _defaultOpcional = false;
        public CIAAlimentoTablaCliente()
        {
            this.FIndiceImagen = Configuracion.IMG_ALIMENTO_TABLA;
        }
        public override void Guardar(CAttribParser datos, object aux = null)
        {
            // The source is cast before base.Guardar runs, so a missing server or a source of
            // another type fails before anything is written.
            CIACustomAlimento fuente = (CIACustomAlimento)this.Servidor.Fuente;
            base.Guardar(datos, aux);
            datos["id"] = "{" + this.ID.ToString() + "}";
            // These two keys are the lookup pair that Cargar passes to BuscarAlimentoTabla.
            datos["idFuenteBD"] = fuente.IdFuenteBD.ToString();
            datos["idCodigoBD"] = fuente.IdCodigoBD.ToString();
            if (Configuracion.CopiarPegarAFavoritos)
            {
                datos.SetValue("PesoNeto", this.PesoNetoGrupos[Configuracion.Proyecto.IndiceGrupo]);
            }
            else if (Configuracion.CopiarDesdeFavoritos)
            {
                datos.SetValue("PesoNeto", this.PesoNetoGrupos[0]);
                datos[ParametroPesoNetoGrupos] = CadenaPesosGrupoFavoritos();
            }
            else
            {
                datos.SetValue("PesoNeto", this.PesoNetoGrupos[0]);
                datos[ParametroPesoNetoGrupos] = this.CadenaPesosGrupo();
            }

            datos.WriteBool("Opcional", _Opcional, _defaultOpcional); 
        }
        public override void Cargar(CAttribParser datos, object aux = null)
        {
            base.Cargar(datos, aux);
            var auxIdFuenteBD = datos.GetValue("idFuenteBD", -1);
            var auxIdCodigoBD = datos.GetValue("idCodigoBD", (string)null);
            var nombreFuenteCQ = StrUtil.ConEnter(datos["nombreFuenteCQ"]);
            if (this.Servidor == null)
                this.FServidor = ((CIAServidorAlimentos)aux)?.BuscarAlimentoTabla(auxIdFuenteBD, auxIdCodigoBD);
            if (this.Servidor == null)
                throw new Exception("No se pudo cargar el alimento cliente");
            this.Servidor.AsociarCliente(this);
            // Unlike CIAAlimentoCliente, there is no "cantidad" conversion here: only group
            // weights or the plain PesoNeto are read.
            if (datos.IndexOfName(ParametroPesoNetoGrupos) > -1)
                CargarPesosGrupo(datos[ParametroPesoNetoGrupos]);
            else
                PesoNeto = datos.GetValue("PesoNeto", 0.0M);
            _Opcional = datos.ReadBool("Opcional", this._defaultOpcional); 
        }

    }
}
