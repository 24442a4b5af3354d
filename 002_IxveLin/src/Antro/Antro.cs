/*
 * Declares the anthropometric data contract and the enums its properties use. The attributes on
 * IAntropometria group and label its properties for a property grid, and set how the grid
 * refreshes and which converter Edad uses. Each enum is bound to EnumConverter2 and carries
 * Description texts. Five of the seven enums reserve 0 for NoAplica, so an unset field of those
 * types reads as not applicable.
 */
using System;
using IxveLin.Antro;
using IxveLin.Converter;
using System.ComponentModel;

namespace IxveLin.Antro
{
    public interface IAntropometria
    {
        /// <summary>
        /// RefreshProperties.Repaint only asks a property grid to repaint after Fecha changes.
        /// </summary>
        [Category("Medidas")]
        [DisplayName("Fecha")]
        [RefreshPropertiesAttribute(RefreshProperties.Repaint)]
        DateTime Fecha { get; set; }

        /// <summary>
        /// RefreshProperties.All makes a property grid re-query every property after Edad changes.
        /// The value is converted through EdadConverter, and the Description asks for years, months
        /// and days.
        /// </summary>
        [Category("Medidas")]
        [DisplayName("Edad (años-meses-dias)")]
        [RefreshPropertiesAttribute(RefreshProperties.All)]
        [Description("Digite la edad por los años-meses-días")]
        [TypeConverter(typeof(EdadConverter))]
        Edad Edad { get; set; }

        [Category("Medidas")]
        [DisplayName("Peso (kg)")]
        decimal Peso { get; set; }

        [Category("Medidas")]
        [DisplayName("Talla (m)")]
        decimal Talla { get; set; }

        [Category("Medidas")]
        [DisplayName("Actividad física")]
        ActividadFisica ActividadFisica { get; set; }

        [Category("Mujer - en gestación")]
        [DisplayName("Trimestre")]

        Gestacion Gestacion { get; set; }

        [Category("Mujer - en lactancia")]
        [DisplayName("Periodo")]

        PeriodoLactancia PeriodoLactancia { get; set; }

        [Category("Mujer - en lactancia")]
        [DisplayName("Estado nutricional")]

        EstadoNutricionalLactancia EstadoNutricionalLactancia { get; set; }

        /// <summary>
        /// The Description ties this choice to an average gain of 12 kg. The split across
        /// trimesters is picked with the AdicionEnergiaGestante members Tres or Dos.
        /// </summary>
        [Category("Mujer - en gestación")]
        [DisplayName("Adición de energía")]
        [Description("Trimestres de cantidad adcional de energía requerida para una ganacia promedio de 12 Kg")]
        AdicionEnergiaGestante AdicionEnergiaGestante { get; set; }

        [Category("Niño - lactante")]
        [DisplayName("Forma de alimentación")]
        Alimentacion AlimentacionBebe { get; set; }
    }

    [TypeConverter(typeof(EnumConverter2))]
    public enum Alimentacion
    {
        [Description("-- No aplica --")]
        NoAplica = 0,
        [Description("Con leche materna")]
        ConLecheMaterna = 1,
        [Description("Con fórmula")]
        ConFormular = 2,
        [Description("Con leche materna y fórmula")]
        ConLecheFormula = 3
    }

    [TypeConverter(typeof(EnumConverter2))]
    public enum EstadoNutricionalLactancia
    {
        [Description("-- No aplica --")]
        NoAplica = 0,
        [Description("Con adecuada reserva de grasa")]
        Opcion1 = 1,
        [Description("Madre lactante desnutrida")]
        Opcion2 = 2
    }

    /// <summary>
    /// Values run from the highest index down: IMC_24_9 is 0 and IMC_18_5 is 2. That is the reverse
    /// of EnumIMCObjetivo, so an integer cast between the two swaps 18,5 and 24,9.
    /// </summary>
    [TypeConverter(typeof(EnumConverter2))]
    public enum IMC
    {
        [Description("24,9")]
        IMC_24_9 = 0,

        [Description("21,0")]
        IMC_21_0 = 1,

        [Description("18,5")]
        IMC_18_5 = 2
    }

    /// <summary>
    /// Mujer is 0, so default(Genero) is Mujer rather than NoAplica. The values -1, 0 and 1 match
    /// Gender in Antro.Indices, so an integer cast between them keeps the meaning.
    /// </summary>
    [TypeConverter(typeof(EnumConverter2))]
    public enum Genero
    {
        [Description("-- Indefinido --")]
        NoAplica = -1,
        Mujer = 0,
        Hombre = 1
    }

    /// <summary>
    /// The enum values 1 to 6 are ordinals, not activity factors. The factor appears only in each
    /// Description, for example Ligera_1_4 shows 1,45.
    /// </summary>
    [TypeConverter(typeof(EnumConverter2))]
    public enum ActividadFisica
    {
        [Description("-- No aplica --")]

        NoAplica = 0,

        [Description("Ligera - 1,45")]

        Ligera_1_4 = 1,

        [Description("Ligera - 1,60")]

        Ligera_1_6 = 2,

        [Description("Moderada - 1,75")]

        Moderada_1_75 = 3,

        [Description("Moderada - 1,90")]

        Moderada_1_9 = 4,

        [Description("Vigorosa - 2,05")]

        Vigorosa_2_05 = 5,

        [Description("Vigorosa - 2,20")]

        Vigorosa_2_2 = 6,
    }

    [TypeConverter(typeof(EnumConverter2))]
    public enum Gestacion
    {
        [Description("-- No aplica --")]
        NoAplica = 0,

        [Description("1 trimestre")]
        T1 = 1,

        [Description("2 trimestre")]
        T2 = 2,

        [Description("3 trimestre")]
        T3 = 3,
    }

    [TypeConverter(typeof(EnumConverter2))]
    public enum AdicionEnergiaGestante
    {
        [Description("-- No aplica --")]
        NoAplica = 0,
        [Description("Distribución en 3 trimestres")]
        Tres = 1,
        [Description("Distribución en 2 trimestres")]
        Dos = 2,
    }
}
