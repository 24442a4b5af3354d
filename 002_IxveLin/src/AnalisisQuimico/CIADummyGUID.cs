using IxveLin.ItemArbol;
using VelvaTix;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;

namespace IxveLin.AnalisisQuimico
{
    /// <summary>
    /// Base for items identified by the GUID of their related CQ source.
    /// </summary>
    public abstract class CIADummyGUID: CIACustomDummyCQ
    {
        protected abstract Guid GetID();

        public CIADummyGUID() : base()
        {
        }

        /*!
        \brief Returns the ID from the related CQ.
        Must be redefined.
        */

        [Browsable(false)]
        public Guid ID => GetID();
    }
}
