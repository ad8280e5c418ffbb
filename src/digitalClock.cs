/*
 * Shows the current time in a small borderless, always-on-top window with no taskbar entry. On
 * Load it builds a label that fills the window, chooses the Stencil font if it is installed and
 * Tahoma otherwise, and starts a one-second timer whose ticks rewrite the label.
 */
using System;

using System.Windows.Forms;

namespace accounting
{
    public class digitalClock : Form
    {
        private Label lblTime;
        private Timer timer;
        private System.ComponentModel.IContainer components = null;

        public digitalClock()
        {
            InitializeComponent();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            UpdateTime();
        }

        private void UpdateTime()
        {
            // HH gives a 24-hour clock, so five past two in the afternoon shows as 14:05:09.
            lblTime.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        private void digitalClock_Load(object sender, EventArgs e)
        {

            lblTime = new System.Windows.Forms.Label();
            if (checkingFont.IsFontInstalled("Stencil"))
                lblTime.Font = new System.Drawing.Font("Stencil", 15F, System.Drawing.FontStyle.Bold);
            else
                lblTime.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);

            lblTime.ForeColor = System.Drawing.Color.Navy;
            lblTime.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Controls.Add(lblTime);

            // A Windows Forms timer raises Tick on the UI thread, so the handler can set the label
            // text directly.
            timer = new Timer();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(Timer_Tick);
            timer.Start();

            // Setting the text now keeps the label from being blank for the first second.
            UpdateTime();




        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The timer is created in Load and not added to components, so it is disposed here on
            // its own.
            if (disposing && (timer != null))
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // digitalClock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(130, 40);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "digitalClock";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "digitalClock";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.digitalClock_Load);
            this.ResumeLayout(false);

        }
        #endregion



    }

}
