														/*
														 * Adds a notes list to a container and persists it
														 * under the "Observaciones" key, loading and saving
														 * it after the base container's own data. Cargar
														 * reads into the existing FNotas list rather than
														 * replacing it.
														 */
														using System.ComponentModel;
														using VelvaTix;
														using IxveLin.Modelos;
														using IxveLin.ItemArbol;
														using VCLClasses;

namespace IxveLin.Antro {
	public class BaseAntropometria : CIACustomContenedor, INotas {
		protected TStrings FNotas = new TStringList();

		[Browsable( false )]
		public TStrings Notas {
			get {
				return FNotas;
			}
		}

		public override void Cargar( CAttribParser datos, object aux = null ) {
			base.Cargar( datos, aux );
			datos.ReadStrings( "Observaciones", FNotas );
		}

		public override void Guardar( CAttribParser datos, object aux = null ) {
			base.Guardar( datos, aux );
			datos.WriteStrings( "Observaciones", Notas );
		}
	}
}
