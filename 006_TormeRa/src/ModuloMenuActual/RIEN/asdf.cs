/*
 * Plain data holder pairing a ControlPersona with a list of integer-keyed decimal amounts, with no
 * behaviour of its own.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using IxveLin.Antro;


namespace TormeRa.ModuloMenuActual.RIEN
{
    public class asdf
    {
        public ControlPersona InfoControlPersona { get; set; }

        /// <summary>
        /// As a list rather than a dictionary, it keeps insertion order, allows duplicate keys, and
        /// stays null until assigned.
        /// </summary>
        public List<KeyValuePair<int, decimal>> IngestaUsual { get; set; }
    }
}
