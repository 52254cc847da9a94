using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace FormAnim
{
    /// <summary>
    /// Shakes a form, or shows and hides it in one of the Constantes styles. Every animation runs
    /// on the calling (UI) thread and keeps the form responsive with Application.DoEvents.
    /// </summary>
    public class FormAnimations
    {
        private Form form;
        private static Random rnd = new Random();

        public FormAnimations(Form form)
        {
            this.form = form;
        }

        /// <summary>
        /// Moves the form back and forth around its place for about that many milliseconds, then
        /// puts it back where it was.
        /// </summary>
        public void ShakeIt(int milliseconds)
        {
            Point start = form.Location;
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            for (int i = 0; DateTime.Now < end; i++)
            {
                form.Location = new Point(start.X + (i % 2 == 0 ? 10 : -10), start.Y + (i % 4 < 2 ? 5 : -5));
                Application.DoEvents();
                Thread.Sleep(20);
            }
            form.Location = start;
        }

        /// <summary>
        /// show true brings the form in from the style's side, corner or point to its own place;
        /// show false takes it from there out to that point and hides it, leaving its place as it
        /// was. GrowMoveXY also grows (or shrinks) it from nothing to its own size. FadeIn shows
        /// and FadeOut hides by changing Opacity, whatever show says.
        /// </summary>
        public void Animate(Constantes style, bool show, int milliseconds)
        {
            Rectangle place = form.Bounds;
            bool fade = style == Constantes.FadeIn || style == Constantes.FadeOut;
            if (fade)
            {
                show = style == Constantes.FadeIn;
            }
            Rectangle away = new Rectangle(StylePoint(style, place.Size, show), style == Constantes.GrowMoveXY ? Size.Empty : place.Size);
            Rectangle from = show ? away : place, to = show ? place : away;
            form.Bounds = from;
            form.Opacity = style == Constantes.FadeIn ? 0 : 1;
            form.Show();
            DateTime start = DateTime.Now;
            double t = 0;
            while (t < 1)
            {
                t = Math.Min(1, (DateTime.Now - start).TotalMilliseconds / milliseconds);
                if (fade)
                {
                    form.Opacity = show ? t : 1 - t;
                }
                else
                {
                    form.Bounds = new Rectangle(
                        (int)(from.X + (to.X - from.X) * t), (int)(from.Y + (to.Y - from.Y) * t),
                        (int)(from.Width + (to.Width - from.Width) * t), (int)(from.Height + (to.Height - from.Height) * t));
                }
                Application.DoEvents();
                Thread.Sleep(15);
            }
            if (!show)
            {
                form.Hide();
                form.Bounds = place;
                form.Opacity = 1;
            }
        }

        /// <summary>
        /// Where a style starts a showing form or ends a hiding one. The four sweeps come in from
        /// the first side named and go out past the second.
        /// </summary>
        private Point StylePoint(Constantes style, Size size, bool show)
        {
            Rectangle screen = Screen.FromControl(form).WorkingArea;
            Point at = form.Location;
            int left = screen.Left - size.Width, right = screen.Right, top = screen.Top - size.Height, bottom = screen.Bottom;
            int centerX = screen.Left + (screen.Width - size.Width) / 2, centerY = screen.Top + (screen.Height - size.Height) / 2;
            switch (style)
            {
                case Constantes.Left2Right: return new Point(show ? left : right, at.Y);
                case Constantes.Right2Left: return new Point(show ? right : left, at.Y);
                case Constantes.Top2Bottom: return new Point(at.X, show ? top : bottom);
                case Constantes.Bottom2Top: return new Point(at.X, show ? bottom : top);
                case Constantes.BottomLeft: return new Point(left, bottom);
                case Constantes.BottomRight: return new Point(right, bottom);
                case Constantes.BottomCenter: return new Point(centerX, bottom);
                case Constantes.TopLeft: return new Point(left, top);
                case Constantes.TopRight: return new Point(right, top);
                case Constantes.TopCenter: return new Point(centerX, top);
                case Constantes.LeftCenter: return new Point(left, centerY);
                case Constantes.RightCenter: return new Point(right, centerY);
                case Constantes.RndPoint: return new Point(rnd.Next(screen.Left, screen.Right), rnd.Next(screen.Top, screen.Bottom));
                case Constantes.CenterScreen: return new Point(centerX, centerY);
                case Constantes.GrowMoveXY: return screen.Location;
                default: return at;
            }
        }
    }
}
