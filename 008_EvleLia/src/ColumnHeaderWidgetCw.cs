/*
 * Wraps the tree control's column header so exceptions thrown by the base background, foreground
 * and full paint routines are written to the console and swallowed, instead of escaping the paint
 * cycle. OnPaint and OnMouseLeave also return early when the widget has no Tree. Unlike the paint
 * overrides, OnMouseLeave logs and then rethrows its exception.
 */
using Infralution.Controls;
using Infralution.Controls.VirtualTree;
using System;
using System.Drawing;

namespace EvleLia
{
    public class ColumnHeaderWidgetCw : ColumnHeaderWidget
    {
        public ColumnHeaderWidgetCw(Widget parentWidget, Column column) : base(parentWidget, column)
        {

        }

        protected override void PaintBackground(Graphics graphics, Style style, bool printing)
        {
            try
            {
                base.PaintBackground(graphics, style, printing);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        protected override void PaintForeground(Graphics graphics, Style style, bool printing)
        {
            try
            {
                base.PaintForeground(graphics, style, printing);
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
                // With no Tree attached, nothing is drawn and the base painting is never called.
                if (Tree == null) 
                    return;
                base.OnPaint(graphics);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }

        public override void OnMouseLeave(EventArgs e)
        {
            try
            {
                if (Tree == null)
                {
                    return;
                }
                base.OnMouseLeave(e);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // A bare throw keeps the original stack trace, so mouse-leave failures still reach
                // the caller after being logged.
                throw;
            }
        }

  
    }
}
