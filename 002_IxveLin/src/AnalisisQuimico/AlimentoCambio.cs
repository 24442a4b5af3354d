/*
 * Holds two public fields: a Guid, IdAlimentoAnterior, and a CIAFuenteCQ, AlimentoNuevo.
 */
using IxveLin.AnalisisQuimico;
using System;

namespace IxveLin.AnalisisQuimico
{
    public class AlimentoCambio
    {
        public Guid IdAlimentoAnterior;

        public CIAFuenteCQ AlimentoNuevo;
    }
}
