// Stand-in for the OxyPlot.WindowsForms library, written from this program's callers (drawing through OxyPlot.Core).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OxyPlot.WindowsForms
{
    /// <summary>
    /// A control that shows a PlotModel. Mouse input goes to the default plot controller (pan,
    /// zoom, tracker); the view draws the zoom rectangle and the tracker text it is given.
    /// </summary>
    public class PlotView : Control, IPlotView
    {
        private PlotModel model;
        private IPlotController controlador;
        private OxyRect? rectanguloZoom;
        private TrackerHitResult rastreo;

        public PlotView()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            PanCursor = Cursors.Hand;
            ZoomRectangleCursor = Cursors.SizeNWSE;
            ZoomHorizontalCursor = Cursors.SizeWE;
            ZoomVerticalCursor = Cursors.SizeNS;
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public PlotModel Model
        {
            get => model;
            set
            {
                if (model == value)
                {
                    return;
                }
                if (model != null)
                {
                    ((IPlotModel)model).AttachPlotView(null);
                }
                model = value;
                if (model != null)
                {
                    ((IPlotModel)model).AttachPlotView(this);
                }
                InvalidatePlot(true);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IPlotController Controller
        {
            get => controlador ?? (controlador = new PlotController());
            set => controlador = value;
        }

        public Cursor PanCursor { get; set; }

        public Cursor ZoomRectangleCursor { get; set; }

        public Cursor ZoomHorizontalCursor { get; set; }

        public Cursor ZoomVerticalCursor { get; set; }

        public PlotModel ActualModel => model;

        Model IView.ActualModel => model;

        public IController ActualController => Controller;

        public OxyRect ClientArea => new OxyRect(0, 0, ClientSize.Width, ClientSize.Height);

        public void InvalidatePlot(bool updateData)
        {
            PlotModel m = model;
            if (m != null)
            {
                lock (m.SyncRoot)
                {
                    ((IPlotModel)m).Update(updateData);
                }
            }
            Invalidate();
        }

        public void SetCursorType(CursorType cursorType)
        {
            switch (cursorType)
            {
                case CursorType.Pan:
                    Cursor = PanCursor;
                    break;
                case CursorType.ZoomRectangle:
                    Cursor = ZoomRectangleCursor;
                    break;
                case CursorType.ZoomHorizontal:
                    Cursor = ZoomHorizontalCursor;
                    break;
                case CursorType.ZoomVertical:
                    Cursor = ZoomVerticalCursor;
                    break;
                default:
                    Cursor = Cursors.Arrow;
                    break;
            }
        }

        public void ShowZoomRectangle(OxyRect rectangle)
        {
            rectanguloZoom = rectangle;
            Invalidate();
        }

        public void HideZoomRectangle()
        {
            rectanguloZoom = null;
            Invalidate();
        }

        public void ShowTracker(TrackerHitResult trackerHitResult)
        {
            rastreo = trackerHitResult;
            Invalidate();
        }

        public void HideTracker()
        {
            rastreo = null;
            Invalidate();
        }

        public void SetClipboardText(string text)
        {
            Clipboard.SetText(text ?? "");
        }

        /// <summary>
        /// OxyPlot's PlotView draws the zoom rectangle with a dashed black outline and shows the
        /// tracker text in a child label control, while this stub paints both itself, with a solid
        /// outline and a box beside the tracked point.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(BackColor);
            PlotModel m = model;
            if (m != null)
            {
                using (var rc = new GraphicsRenderContext(e.Graphics))
                {
                    lock (m.SyncRoot)
                    {
                        ((IPlotModel)m).Render(rc, ClientSize.Width, ClientSize.Height);
                    }
                }
            }
            if (rectanguloZoom.HasValue)
            {
                OxyRect r = rectanguloZoom.Value;
                var rect = new Rectangle((int)r.Left, (int)r.Top, (int)r.Width, (int)r.Height);
                using (var brocha = new SolidBrush(Color.FromArgb(64, Color.Yellow)))
                {
                    e.Graphics.FillRectangle(brocha, rect);
                }
                e.Graphics.DrawRectangle(Pens.Black, rect);
            }
            if (rastreo != null && !string.IsNullOrEmpty(rastreo.Text))
            {
                DibujarRastreo(e.Graphics, rastreo);
            }
        }

        private void DibujarRastreo(Graphics g, TrackerHitResult t)
        {
            SizeF tam = g.MeasureString(t.Text, Font);
            float x = (float)t.Position.X + 8;
            float y = (float)t.Position.Y - tam.Height - 8;
            x = Math.Max(0, Math.Min(x, ClientSize.Width - tam.Width - 4));
            y = Math.Max(0, y);
            var caja = new RectangleF(x, y, tam.Width + 4, tam.Height + 4);
            g.FillRectangle(SystemBrushes.Info, caja);
            g.DrawRectangle(SystemPens.InfoText, caja.X, caja.Y, caja.Width, caja.Height);
            g.DrawString(t.Text, Font, SystemBrushes.InfoText, x + 2, y + 2);
            g.FillEllipse(SystemBrushes.InfoText, (float)t.Position.X - 3, (float)t.Position.Y - 3, 6, 6);
        }

        /// <summary>
        /// Only mouse input reaches the controller in this stub, while OxyPlot's PlotView also
        /// passes key-down events to it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            Capture = true;
            ActualController.HandleMouseDown(this, new OxyMouseDownEventArgs
            {
                ChangedButton = Boton(e.Button),
                ClickCount = e.Clicks,
                Position = new ScreenPoint(e.X, e.Y),
                ModifierKeys = Modificadores()
            });
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ActualController.HandleMouseMove(this, Args(e));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            ActualController.HandleMouseUp(this, Args(e));
            Capture = false;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            ActualController.HandleMouseEnter(this, new OxyMouseEventArgs { ModifierKeys = Modificadores() });
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            ActualController.HandleMouseLeave(this, new OxyMouseEventArgs { ModifierKeys = Modificadores() });
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ActualController.HandleMouseWheel(this, new OxyMouseWheelEventArgs
            {
                Delta = e.Delta,
                Position = new ScreenPoint(e.X, e.Y),
                ModifierKeys = Modificadores()
            });
        }

        private static OxyMouseEventArgs Args(MouseEventArgs e)
        {
            return new OxyMouseEventArgs { Position = new ScreenPoint(e.X, e.Y), ModifierKeys = Modificadores() };
        }

        private static OxyMouseButton Boton(MouseButtons b)
        {
            switch (b)
            {
                case MouseButtons.Left: return OxyMouseButton.Left;
                case MouseButtons.Right: return OxyMouseButton.Right;
                case MouseButtons.Middle: return OxyMouseButton.Middle;
                case MouseButtons.XButton1: return OxyMouseButton.XButton1;
                case MouseButtons.XButton2: return OxyMouseButton.XButton2;
                default: return OxyMouseButton.None;
            }
        }

        private static OxyModifierKeys Modificadores()
        {
            OxyModifierKeys m = OxyModifierKeys.None;
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift) m |= OxyModifierKeys.Shift;
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control) m |= OxyModifierKeys.Control;
            if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt) m |= OxyModifierKeys.Alt;
            return m;
        }
    }
}
