/*
 * Extends AntroGrupoRIEN with four settable properties, each tagged with a category and display
 * name so a property grid can group them under two headings, plus a description for one. The type
 * converter attribute routes conversions through ControlPersonaConverter, and the constructor
 * gives Edad a fresh instance.
 */
using System;

namespace IxveLin.Antro
{
    [System.ComponentModel.TypeConverter(typeof(ControlPersonaConverter))]
    public class AntroGrupoRIEN_Mujer : AntroGrupoRIEN, System.IDisposable, ICloneable, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The base constructor runs first, so this assignment replaces any Edad it set.
        /// </summary>
        public AntroGrupoRIEN_Mujer() : base() {
            Edad = new Edad();
        }


        [System.ComponentModel.Category("Mujer - en gestación")]
        [System.ComponentModel.DisplayName("Trimestre")]
        public Gestacion Gestacion { get; set; }
        [System.ComponentModel.Category("Mujer - en gestación")]
        [System.ComponentModel.DisplayName("Adición de energía")]
        [System.ComponentModel.Description("Trimestres de cantidad adcional de energía requerida para una ganacia promedio de 12 kg")]

        public AdicionEnergiaGestante AdicionEnergiaGestante { get; set; }


        [System.ComponentModel.Category("Mujer - en lactancia")]
        [System.ComponentModel.DisplayName("Periodo")]
        public PeriodoLactancia PeriodoLactancia { get; set; }

        [System.ComponentModel.Category("Mujer - en lactancia")]
        [System.ComponentModel.DisplayName("Estado nutricional")]
        public EstadoNutricionalLactancia EstadoNutricionalLactancia { get; set; }

    }
}
