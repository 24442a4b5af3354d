using System;

namespace IxveLin.AnalisisQuimico
{
    public partial class CIADummyAlimento
    {
        /// <summary>
        /// Agrega a los alimentos personalizados un alimento nuevo, con un ID nuevo y el nombre
        /// dado, y lo devuelve.
        /// </summary>
        protected CIAAlimento AgregarAlimento(string nombre)
        {
            var alimento = new CIAAlimento();
            alimento.SetID(Guid.NewGuid());
            alimento.Nombre = nombre;
            Configuracion.ServidorFuentesCQ.Alimentos.Asociar(alimento);
            return alimento;
        }
    }
}
