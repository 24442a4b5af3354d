/*
 * Describes an age group with a name, a minimum and a maximum Edad, counts of men and women, and a
 * participation share. It is edited through a property grid that shows each Edad with
 * EdadConverter. Copiar clones another group field by field, and Guardar and Cargar persist the
 * data under property-name keys. Id is neither written nor read, so every load gets a new Guid.
 */
using VelvaTix;
using IxveLin.Converter;
using IxveLin.ItemArbol;
using System;
using System.ComponentModel;
using System.Linq;

namespace IxveLin.Antro
{
    [Serializable]
    public class GrupoEtario : CIACustomContenedor
    {
        /// <summary>
        /// Starts at 1, the same default Cargar uses when the key is missing.
        /// </summary>
        private int _beneficiarios = 1;
        /// <summary>
        /// A new Guid for each instance; Copiar overwrites it with the source's Id unless copiarId
        /// is false.
        /// </summary>
        public Guid Id = Guid.NewGuid();
        public int Beneficiarios { get => _beneficiarios; set => _beneficiarios = value; }
        [DisplayName("Edad Mínima(años-meses-dias)")]
        [Description("Digite la edad por los años-meses-días")]
        [TypeConverter(typeof(EdadConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public Edad EdadMinima { get; set; } = new Edad();
        [DisplayName("Edad Máxima(años-meses-dias)")]
        [Description("Digite la edad por los años-meses-días")]
        [TypeConverter(typeof(EdadConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public Edad EdadMaxima { get; set; } = new Edad();

        public GrupoEtario Original { get; set; }

        [RefreshProperties(RefreshProperties.All)]
        public int CantidadHombres { get; set; }
        public int CantidadMujeres { get; set; }
        [TypeConverter(typeof(PorcentajeConverter))]

        public double ParticipacionGrupo { get; set; }
        /// <summary>
        /// Derived on each read and never written by Guardar.
        /// </summary>
        public int Total { get => CantidadHombres + CantidadMujeres; }
        [Browsable(false)]

        public bool EstaRecargado { get; set; } = false;

        public GrupoEtario()
        {
        }

        /// <summary>
        /// The Edad objects are assigned by reference, so both groups share them and editing one
        /// group's age limits edits the other's. ParticipacionGrupo, Original and EstaRecargado
        /// keep their own values. Returns this so it can follow new directly.
        /// </summary>
        public GrupoEtario Copiar(GrupoEtario origen, bool copiarId = true)
        {
            Nombre = origen.Nombre;
            EdadMinima = origen.EdadMinima;
            EdadMaxima = origen.EdadMaxima;
            CantidadHombres = origen.CantidadHombres;
            CantidadMujeres = origen.CantidadMujeres;
            Beneficiarios = origen.Beneficiarios;
            if (copiarId)
                Id = origen.Id;
            return this;
        }
        public void Guardar(CAttribParser parser)
        {


            parser.GuardarProp(Nombre, nameof(Nombre));
            EdadMinima.Guardar(parser, nameof(EdadMinima));
            EdadMaxima.Guardar(parser, nameof(EdadMaxima));
   
            parser.GuardarProp(CantidadHombres, nameof(CantidadHombres), 0);
            parser.GuardarProp(CantidadMujeres, nameof(CantidadMujeres), 0);
            parser.GuardarProp(ParticipacionGrupo, nameof(ParticipacionGrupo));
            parser.GuardarProp(Beneficiarios, "Beneficiarios", 0);

        }
        public void Cargar(CAttribParser parser)
        {

            // Defaults when keys are missing: name "General", counts 0, participation 100,
            // beneficiaries 1.
            Nombre = parser.ReadString(nameof(Nombre), "General");
            EdadMinima.Cargar(parser, nameof(EdadMinima));
            EdadMaxima.Cargar(parser, nameof(EdadMaxima));

            CantidadHombres = parser.ReadInt(nameof(CantidadHombres), 0);
            CantidadMujeres = parser.ReadInt(nameof(CantidadMujeres), 0);
            ParticipacionGrupo = (double)parser.ReadDouble(nameof(ParticipacionGrupo), 100);
            Beneficiarios = parser.ReadInt("Beneficiarios", 1);

        }
        public override string ToString()
        {
            return Nombre;
        }
    }
}
