/*
 * Lets the property grid expand the object and lists its properties in a fixed clinical order.
 * PropertyDescriptorCollection.Sort puts the properties named in the array first, in array order,
 * then the rest in default alphabetical order. Names that the object's runtime type lacks are
 * ignored.
 */
using System;
									using System.ComponentModel;

namespace IxveLin.Antro {
	internal class ControlPersonaConverter : ExpandableObjectConverter {
		public override Boolean GetPropertiesSupported(ITypeDescriptorContext context) {
			return true;
		}
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
			var Properties = TypeDescriptor.GetProperties(value.GetType(), attributes);
			String[] second = new String[] {
				"Fecha",
				"Edad",
				"MotivoConsulta",
				"Descripcion",
				"DiagnosticoNutricional",
				"SignosClinicos",
				"DiagnosticoNutricional",
				"AlimentacionBebe",
				"Peso",
				"PesoUsual",
				"PesoDeseado",
				"Talla",
				"TallaAcostado",
				"TieneEdema",
				"ActividadFisica",
				"Cefalico",
				"BraquialMedio",
				"Brazo",
				"Carpo",
				"Cintura",
				"PiernaPantorrilla",
				"Triceps",
				"Subescapular",
				"Biceps",
				"Suprailiaco",
				"Supraespinal",
				"Abdominal",
				"Muslo",
				"Pierna",
				"Humero",
				"Femur",
				"ComposicionCorporal",
				"AntropometriaBrazo"
			};
			return Properties.Sort(second);
		}
	}
}
