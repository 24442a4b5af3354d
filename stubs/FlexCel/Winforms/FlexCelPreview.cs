// Stand-in for the FlexCel library, written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;
using FlexCel.Core;
using FlexCel.Render;

namespace FlexCel.Winforms
{
    /// <summary>Shows the pages of Document one under the other, at Zoom or fitted as AutofitPreview says.</summary>
    public class FlexCelPreview : ScrollableControl
    {
        private double _zoom = 1;
        private int _startPage = 1;
        private TAutofitPreview _autofit;
        private const int Separacion = 10;

        public FlexCelPreview()
        {
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = Color.DarkGray;
        }

        public FlexCelImgExport Document { get; set; }
        /// <summary>
        /// The thumbnail previews are only stored here and are never drawn or kept in step, whereas
        /// FlexCel shows linked thumbnail controls in sync with the main preview.
        /// </summary>
        public FlexCelPreview ThumbnailLarge { get; set; }
        public FlexCelPreview ThumbnailSmall { get; set; }

        public event EventHandler StartPageChanged;
        public event EventHandler ZoomChanged;

        public int TotalPages => Document?.Workbook == null ? 0 : Document.TotalPages;

        public int StartPage
        {
            get => _startPage;
            // Setting StartPage here only raises StartPageChanged and does not scroll, whereas
            // setting it on FlexCel's preview moves the view to that page.
            set
            {
                if (_startPage == value) return;
                _startPage = value;
                StartPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public double Zoom
        {
            get => _zoom;
            set
            {
                var z = Math.Max(0.1, Math.Min(4, value));
                if (Math.Abs(z - _zoom) < 1e-9) return;
                _zoom = z;
                InvalidatePreview();
                ZoomChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public TAutofitPreview AutofitPreview
        {
            get => _autofit;
            set
            {
                _autofit = value;
                Ajustar();
            }
        }

        private void Ajustar()
        {
            if (Document == null || _autofit == TAutofitPreview.atpNoAutofit) return;
            var pagina = Document.TamañoEnPixeles(1);
            double zw = (ClientSize.Width - 2.0 * Separacion) / Math.Max(1, pagina.Width);
            double zh = (ClientSize.Height - 2.0 * Separacion) / Math.Max(1, pagina.Height);
            Zoom = _autofit == TAutofitPreview.atpFitToWidth ? zw
                : _autofit == TAutofitPreview.atpFitToHeight ? zh : Math.Min(zw, zh);
        }

        public void InvalidatePreview()
        {
            if (Document != null)
            {
                var pagina = Document.TamañoEnPixeles(_zoom);
                AutoScrollMinSize = new Size(pagina.Width + 2 * Separacion, TotalPages * (pagina.Height + Separacion) + Separacion);
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Ajustar();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            if (Document == null) return;
            int alto = Document.TamañoEnPixeles(_zoom).Height + Separacion;
            StartPage = Math.Min(Math.Max(1, TotalPages), -AutoScrollPosition.Y / Math.Max(1, alto) + 1);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Document?.Workbook == null) return;
            var pagina = Document.TamañoEnPixeles(_zoom);
            for (int p = 1; p <= TotalPages; p++)
            {
                var origen = new Point(Separacion + AutoScrollPosition.X, Separacion + (p - 1) * (pagina.Height + Separacion) + AutoScrollPosition.Y);
                if (origen.Y > ClientSize.Height || origen.Y + pagina.Height < 0) continue;
                Document.DibujarPagina(e.Graphics, p, origen, _zoom);
            }
        }
    }
}
