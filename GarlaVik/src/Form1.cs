/*
 * A hidden form that keeps a VGA struct in unmanaged memory and, when its five-second timer ticks,
 * asks that struct for the current display mode and stores the result in DisplayMode. The query is
 * chosen by the struct's vendor flags, either NVIDIA or Radeon. The constructor must fill Gfx
 * before any tick reads through it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Timers;
using VGAClass;

namespace GarlaVik
{
	public unsafe partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Points at unmanaged memory from AllocHGlobal in the constructor and is dereferenced by
        /// GetDisplayMode.
        /// </summary>
        VGA* Gfx;
        /// <summary>
        /// Holds an ASD_GFX_MODE value cast to int and is written only by the timer tick.
        /// </summary>
        int DisplayMode;

        private System.Windows.Forms.Timer nVidiaCheckTimer;
        private System.ComponentModel.IContainer components;
        
        // Constructor
        public Form1()
        {
            IsAlririoPlatform();
            InitializeComponent();

            Init_WMI();

            Gfx = (VGA*)Marshal.AllocHGlobal(sizeof(VGA));
            *Gfx = new VGA();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the timer, because the timer was created
            // inside it.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        protected override CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // Together these two bits keep the window out of the taskbar and the Alt+Tab list.
                cp.ExStyle &= (~0x40000);  // Turn off WS_EX_APPWINDOW bit
                cp.ExStyle |= 0x80;  // Turn on the WS_EX_TOOLWINDOW bit    
                
                return cp;
            }
        }

        
        /// <summary>
        /// Zero opacity, the minimized state and no taskbar entry make the form invisible, and the
        /// timer fires every 5000 ms.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();            
            nVidiaCheckTimer = new System.Windows.Forms.Timer(this.components);
            //
            // nVidiaCheckTimer
            //
            nVidiaCheckTimer.Interval = 5000;
            nVidiaCheckTimer.Tick += new System.EventHandler(this.nVidiaCheckTimer_Tick);
            //
            // Form1
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 18);
            this.ClientSize = new System.Drawing.Size(140, 0);
            this.Name = "Form1";
            this.Opacity = 0;
            this.ShowInTaskbar = false;
            this.Text = "Alririo ePresentation HPD";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;

        }

        int GetDisplayMode()
        {
            int i;

            // If neither vendor flag is set, the NVIDIA query is used anyway.
            if (Gfx->m_bNVIDIA)
            {
                i = Gfx->nv_GetMode();
            }
            else if (Gfx->m_bATiRadeon)
            {
                i = Gfx->radeon_GetMode();
            }
            else
            {
                i = Gfx->nv_GetMode();
                System.Diagnostics.Debug.WriteLine("GetDisplayMode: Vendor can't be identified, assuming NVidia.");
            }

            // Several raw modes map to one result; for example, ASD_CLONE_EXTERNAL and
            // ASD_SECONDARY_SINGLE both give RES_EXTERNAL.
            switch ((ALRIRIO_ASD_DISPLAY)i)
            {
                case ALRIRIO_ASD_DISPLAY.ASD_PRIMARY_SINGLE:
                    return (int)ASD_GFX_MODE.RES_INTERNAL;
                case ALRIRIO_ASD_DISPLAY.ASD_MODE_FIRST:
                    return (int)ASD_GFX_MODE.RES_INTERNAL;
                case ALRIRIO_ASD_DISPLAY.ASD_CLONE_INTERNAL:
                    return (int)ASD_GFX_MODE.RES_INTERNAL;

                case ALRIRIO_ASD_DISPLAY.ASD_CLONE_EXTERNAL:
                    return (int)ASD_GFX_MODE.RES_EXTERNAL;
                case ALRIRIO_ASD_DISPLAY.ASD_SECONDARY_SINGLE:
                    return (int)ASD_GFX_MODE.RES_EXTERNAL;

                case ALRIRIO_ASD_DISPLAY.ASD_CLONE2_INTERNAL:
                    return (int)ASD_GFX_MODE.RES2_INTERNAL;
                case ALRIRIO_ASD_DISPLAY.ASD_CLONE2_EXTERNAL:
                    return (int)ASD_GFX_MODE.RES2_EXTERNAL;
            }

            // Any raw value not matched above falls back to RES_INTERNAL.
            return (int)ASD_GFX_MODE.RES_INTERNAL;
        }


        private void nVidiaCheckTimer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first means each enable produces a single reading rather than
            // one every five seconds.
            nVidiaCheckTimer.Enabled = false;
            DisplayMode = GetDisplayMode();
        }

	}
}
