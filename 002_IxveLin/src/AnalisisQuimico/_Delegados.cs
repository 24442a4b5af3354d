/*
 * Declares delegate types that pass a save-option flag, report data changes, and build a food
 * source.
 */
using System;
using IxveLin.Clases;

namespace IxveLin.AnalisisQuimico
{
    #region Delegados

    /// <summary>
    /// The bool is passed on as the new state of the save option.
    /// </summary>
    public delegate void ActOpcGuardarDelegate(bool value);

    public delegate void RegistrarCambiosDatosDelegate();

    /// <summary>
    /// The nombre, importarCiclos and id arguments are handed to the target, which returns the
    /// resulting CIAFuenteCQ.
    /// </summary>
    public delegate CIAFuenteCQ AsistenteAlimentosDelegate(string nombre, bool importarCiclos, Guid id);

    #endregion Delegados
}
