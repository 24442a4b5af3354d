// Stand-in for the FlexCel library, written from this program's callers.
using System;
using FlexCel.Pdf;

namespace FlexCel.Render
{
    /// <summary>Raised around a generated PDF page; File draws on it.</summary>
    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(PdfWriter file) { File = file; }
        public PdfWriter File { get; }
    }
}
