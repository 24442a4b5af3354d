/*
 * Header widget for a panel whose background and full paint calls log any exception from the base
 * drawing to the console and carry on. A failure leaves the header partly drawn instead of
 * stopping the repaint.
 */
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using System;
using System.Drawing;

namespace EvleLia
{
    public class HeaderWidgetCw : HeaderWidget
    {
        public HeaderWidgetCw(PanelWidget panelWidget) : base(panelWidget)
        {
        }
        protected override void PaintBackground(Graphics graphics)
        {
            try
            {
                base.PaintBackground(graphics);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public override void OnPaint(Graphics graphics)
        {
            try
            {
               base.OnPaint(graphics);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

    }
}
