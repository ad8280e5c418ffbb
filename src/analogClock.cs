/*
 * Draws a round clock face sized to the smaller side of the client area, with twelve tick marks
 * and hour, minute and second hands set from the current local time. The one-second timer only
 * invalidates the form, so each tick brings a fresh Paint that reads DateTime.Now again, and
 * double buffering keeps that redraw from flickering. The timer is created inside the components
 * container, so Dispose releases it along with the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace accounting
{
    /// <summary>
    /// A small clock face for the main window; its hands are painted from DateTime.Now and a timer
    /// repaints it every second.
    /// </summary>
    public class analogClock : Form
    {
        private Timer timer1;

        private IContainer components = null;

        public analogClock()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void analogClock_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // The 10-pixel margin keeps the 3-pixel rim inside the client area; at the default
            // 130×130 the face is 120 across, with a radius of 60.
            int size = Math.Min(ClientSize.Width, ClientSize.Height) - 10;
            PointF center = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            float r = size / 2f;
            g.FillEllipse(Brushes.White, center.X - r, center.Y - r, size, size);
            g.DrawEllipse(new Pen(Color.Navy, 3), center.X - r, center.Y - r, size, size);
            for (int i = 0; i < 12; i++)
            {
                // Tick i sits at i * 30 degrees and runs from 85% to 95% of the radius, so it
                // stays just inside the rim.
                g.DrawLine(new Pen(Color.Navy, 2), point(center, r * 0.85f, i * 30), point(center, r * 0.95f, i * 30));
            }
            DateTime now = DateTime.Now;
            // Angles in degrees clockwise from twelve o'clock.
            g.DrawLine(new Pen(Color.Navy, 5) { EndCap = LineCap.Round }, center, point(center, r * 0.5f, (now.Hour % 12 + now.Minute / 60f) * 30));
            // Each minute is 6 degrees, and the seconds add a fraction of that; at 10:15:30 the
            // minute hand points to (15 + 30/60) * 6 = 93 degrees.
            g.DrawLine(new Pen(Color.Navy, 3) { EndCap = LineCap.Round }, center, point(center, r * 0.75f, (now.Minute + now.Second / 60f) * 6));
            // The second hand moves in whole 6-degree steps, one for each timer repaint.
            g.DrawLine(new Pen(Color.Red, 1), center, point(center, r * 0.85f, now.Second * 6));
            g.FillEllipse(Brushes.Navy, center.X - 4, center.Y - 4, 8, 8);
        }

        private static PointF point(PointF center, float length, float degrees)
        {
            double a = degrees * Math.PI / 180;
            // Sine gives x and minus cosine gives y, because screen y grows downward; 90 degrees
            // yields (center.X + length, center.Y), the three o'clock position.
            return new PointF(center.X + (float)(length * Math.Sin(a)), center.Y - (float)(length * Math.Cos(a)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            timer1 = new Timer(components);
            SuspendLayout();
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += timer1_Tick;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.AppWorkspace;
            ClientSize = new Size(130, 130);
            ControlBox = false;
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "analogClock";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "analogClock";
            Paint += analogClock_Paint;
            ResumeLayout(false);
        }
    }
}
