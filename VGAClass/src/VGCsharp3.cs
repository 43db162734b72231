/*
 * Declares two display-mode enums, a fixed-size VGA struct that asks GfxDriver for the adapter
 * vendor and current raw display mode, and a Windows Forms window. Form1 builds its controls in
 * InitializeComponent, grouping display, output, power and DirectX fields, and every control
 * starts disabled. The Get and Set buttons are wired to the two click handlers. Main runs the form
 * as the application's message loop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VGAClass
{
    /// <summary>
    /// The raw display modes that the graphics driver reports.
    /// </summary>
    public enum ALRIRIO_ASD_DISPLAY
    {
        /// <summary>
        /// ASD_MODE_FIRST takes 0, so the later modes are numbered 1 to 6 in declared order, which
        /// is how the int from nv_GetMode or radeon_GetMode lines up with them.
        /// </summary>
        ASD_MODE_FIRST,
        ASD_PRIMARY_SINGLE,
        ASD_SECONDARY_SINGLE,
        ASD_CLONE_INTERNAL,
        ASD_CLONE_EXTERNAL,
        ASD_CLONE2_INTERNAL,
        ASD_CLONE2_EXTERNAL
    }

    /// <summary>
    /// The display modes that the raw modes are reduced to.
    /// </summary>
    public enum ASD_GFX_MODE
    {
        /// <summary>
        /// Numbered 0 to 3 in declared order.
        /// </summary>
        RES_INTERNAL,
        RES_EXTERNAL,
        RES2_INTERNAL,
        RES2_EXTERNAL
    }

    /// <summary>
    /// Size pins the struct at 400 bytes. The long field sets its 8-byte alignment, the two vendor
    /// flags follow it, and the rest is unnamed padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=400)]
    public struct VGA
    {
        private long qw;
        public bool m_bNVIDIA;
        public bool m_bATiRadeon;

        /// <summary>
        /// Asks the graphics driver for the adapter's vendor.
        /// </summary>
        public VGA()
        {
            // A struct constructor must assign each field, so qw is zeroed even though nothing
            // here reads it.
            qw = 0;
            string vendor = GfxDriver.Adapter.Vendor();
            // Exact, case-sensitive comparisons, so any other vendor string leaves both flags
            // false.
            m_bNVIDIA = vendor == "NVIDIA";
            m_bATiRadeon = vendor == "ATI";
        }

        /// <summary>
        /// The current raw display mode, an ALRIRIO_ASD_DISPLAY value, from the NVIDIA driver.
        /// </summary>
        public int nv_GetMode()
        {
            // The int is passed through as-is, with no check that it falls in the
            // ALRIRIO_ASD_DISPLAY range.
            return GfxDriver.Adapter.DisplayMode();
        }

        /// <summary>
        /// The current raw display mode, an ALRIRIO_ASD_DISPLAY value, from the ATI driver.
        /// </summary>
        public int radeon_GetMode()
        {
            return GfxDriver.Adapter.DisplayMode();
        }
    }

    public class Form1 : Form
    {
        /// <summary>
        /// Holding a pointer field means the project must be compiled with unsafe code enabled.
        /// </summary>
        private unsafe VGA* Gfx;
        private TextBox txtBitPerPixel;
        private Label label1;
        private Button btnGetCurrentSetting;
        private Button btnSetCurrentSetting;
        private Label label2;
        private TextBox txtWidth;
        private Label label3;
        private TextBox txtHeight;
        private Label label4;
        private TextBox txtPowerModeAc;
        private Label label5;
        private TextBox txtPowerModeDc;
        private Label label6;
        private Label lblGfxType;
        private Label label7;
        private TextBox txtPowerModeDcLow;
        private Label label8;
        private TextBox txtDirect3D;
        private Label label9;
        private TextBox txtDirectDraw;
        private Label label10;
        private TextBox txtDisplayMode;
        private TextBox txtExpand;
        private Label label11;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private TextBox txtMaxWidth;
        private Label label12;
        private TextBox txtMaxHeight;
        private Label label13;
        private System.ComponentModel.IContainer components;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Windows Forms needs a single-threaded apartment; Application.Run blocks until the form
        /// closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal, not from a
            // finalizer.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the form and each group box first and resumed at the end, so it
        /// is not recomputed per control. Coordinates are pixels, e.g. 0xb0 is 176. The form is
        /// created minimized, fully transparent and without a taskbar entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtBitPerPixel = new TextBox();
            this.label1 = new Label();
            this.btnGetCurrentSetting = new Button();
            this.btnSetCurrentSetting = new Button();
            this.label2 = new Label();
            this.txtWidth = new TextBox();
            this.label3 = new Label();
            this.txtHeight = new TextBox();
            this.label4 = new Label();
            this.txtPowerModeAc = new TextBox();
            this.label5 = new Label();
            this.txtPowerModeDc = new TextBox();
            this.label6 = new Label();
            this.lblGfxType = new Label();
            this.label7 = new Label();
            this.txtPowerModeDcLow = new TextBox();
            this.label8 = new Label();
            this.txtDirect3D = new TextBox();
            this.label9 = new Label();
            this.txtDirectDraw = new TextBox();
            this.txtDisplayMode = new TextBox();
            this.label10 = new Label();
            this.txtExpand = new TextBox();
            this.label11 = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.groupBox4 = new GroupBox();
            this.txtMaxHeight = new TextBox();
            this.label13 = new Label();
            this.txtMaxWidth = new TextBox();
            this.label12 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            base.SuspendLayout();
            this.txtBitPerPixel.Enabled = false;
            this.txtBitPerPixel.Location = new Point(0xb0, 0x18);
            this.txtBitPerPixel.Name = "txtBitPerPixel";
            this.txtBitPerPixel.TabIndex = 0;
            this.txtBitPerPixel.Text = "";
            this.label1.Enabled = false;
            this.label1.Location = new Point(0x10, 0x20);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "Bit Per Pixel";
            this.btnGetCurrentSetting.Enabled = false;
            this.btnGetCurrentSetting.Location = new Point(0x1d0, 0x138);
            this.btnGetCurrentSetting.Name = "btnGetCurrentSetting";
            this.btnGetCurrentSetting.TabIndex = 2;
            this.btnGetCurrentSetting.Text = "Get";
            this.btnGetCurrentSetting.Click += new EventHandler(this.btnGetCurrentSetting_Click);
            this.btnSetCurrentSetting.Enabled = false;
            this.btnSetCurrentSetting.Location = new Point(0x230, 0x138);
            this.btnSetCurrentSetting.Name = "btnSetCurrentSetting";
            this.btnSetCurrentSetting.TabIndex = 3;
            this.btnSetCurrentSetting.Text = "Set";
            this.btnSetCurrentSetting.Click += new EventHandler(this.btnSetCurrentSetting_Click);
            this.label2.Enabled = false;
            this.label2.Location = new Point(0x10, 0x40);
            this.label2.Name = "label2";
            this.label2.TabIndex = 5;
            this.label2.Text = "Width";
            this.txtWidth.Enabled = false;
            this.txtWidth.Location = new Point(0xb0, 0x38);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.TabIndex = 4;
            this.txtWidth.Text = "";
            this.label3.Enabled = false;
            this.label3.Location = new Point(0x10, 0x60);
            this.label3.Name = "label3";
            this.label3.TabIndex = 7;
            this.label3.Text = "Height";
            this.txtHeight.Enabled = false;
            this.txtHeight.Location = new Point(0xb0, 0x58);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.TabIndex = 6;
            this.txtHeight.Text = "";
            this.label4.Enabled = false;
            this.label4.Location = new Point(0x10, 0x18);
            this.label4.Name = "label4";
            this.label4.Size = new Size(120, 0x17);
            this.label4.TabIndex = 9;
            this.label4.Text = "Power Mode (AC)";
            this.txtPowerModeAc.Enabled = false;
            this.txtPowerModeAc.Location = new Point(0xb8, 0x18);
            this.txtPowerModeAc.Name = "txtPowerModeAc";
            this.txtPowerModeAc.TabIndex = 8;
            this.txtPowerModeAc.Text = "";
            this.label5.Enabled = false;
            this.label5.Location = new Point(0x10, 0x38);
            this.label5.Name = "label5";
            this.label5.Size = new Size(120, 0x17);
            this.label5.TabIndex = 0xb;
            this.label5.Text = "Power Mode (DC)";
            this.txtPowerModeDc.Enabled = false;
            this.txtPowerModeDc.Location = new Point(0xb8, 0x38);
            this.txtPowerModeDc.Name = "txtPowerModeDc";
            this.txtPowerModeDc.TabIndex = 10;
            this.txtPowerModeDc.Text = "";
            this.label6.Enabled = false;
            this.label6.Location = new Point(0x20, 13);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x30, 0x17);
            this.label6.TabIndex = 12;
            this.label6.Text = "GFX : ";
            this.lblGfxType.Enabled = false;
            this.lblGfxType.Location = new Point(0x58, 13);
            this.lblGfxType.Name = "lblGfxType";
            this.lblGfxType.TabIndex = 13;
            this.label7.Enabled = false;
            this.label7.Location = new Point(0x10, 0x58);
            this.label7.Name = "label7";
            this.label7.Size = new Size(160, 0x17);
            this.label7.TabIndex = 0xf;
            this.label7.Text = "Power Mode (DC Low)";
            this.txtPowerModeDcLow.Enabled = false;
            this.txtPowerModeDcLow.Location = new Point(0xb8, 0x58);
            this.txtPowerModeDcLow.Name = "txtPowerModeDcLow";
            this.txtPowerModeDcLow.TabIndex = 14;
            this.txtPowerModeDcLow.Text = "";
            this.label8.Enabled = false;
            this.label8.Location = new Point(0x10, 0x48);
            this.label8.Name = "label8";
            this.label8.Size = new Size(160, 0x17);
            this.label8.TabIndex = 0x11;
            this.label8.Text = "Direct3D";
            this.txtDirect3D.Enabled = false;
            this.txtDirect3D.Location = new Point(0xb8, 0x48);
            this.txtDirect3D.Name = "txtDirect3D";
            this.txtDirect3D.TabIndex = 0x10;
            this.txtDirect3D.Text = "";
            this.label9.Enabled = false;
            this.label9.Location = new Point(0x10, 0x20);
            this.label9.Name = "label9";
            this.label9.Size = new Size(160, 0x17);
            this.label9.TabIndex = 0x13;
            this.label9.Text = "DirectDraw";
            this.txtDirectDraw.Enabled = false;
            this.txtDirectDraw.Location = new Point(0xb8, 0x20);
            this.txtDirectDraw.Name = "txtDirectDraw";
            this.txtDirectDraw.TabIndex = 0x12;
            this.txtDirectDraw.Text = "";
            this.txtDisplayMode.Enabled = false;
            this.txtDisplayMode.Location = new Point(0xb0, 0x18);
            this.txtDisplayMode.Name = "txtDisplayMode";
            this.txtDisplayMode.TabIndex = 20;
            this.txtDisplayMode.Text = "";
            this.label10.Enabled = false;
            this.label10.Location = new Point(0x10, 0x20);
            this.label10.Name = "label10";
            this.label10.Size = new Size(0x68, 0x17);
            this.label10.TabIndex = 0x15;
            this.label10.Text = "Display Mode";
            this.txtExpand.Enabled = false;
            this.txtExpand.Location = new Point(0xb0, 120);
            this.txtExpand.Name = "txtExpand";
            this.txtExpand.TabIndex = 0x16;
            this.txtExpand.Text = "";
            this.label11.Enabled = false;
            this.label11.Location = new Point(0x10, 0x80);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x60, 0x17);
            this.label11.TabIndex = 0x17;
            this.label11.Text = "Expansion";
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtPowerModeAc);
            this.groupBox1.Controls.Add(this.txtPowerModeDc);
            this.groupBox1.Controls.Add(this.txtPowerModeDcLow);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new Point(0x150, 0x30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x130, 0x80);
            this.groupBox1.TabIndex = 0x18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Power Mode";
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtDirect3D);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtDirectDraw);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new Point(0x150, 0xb8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(0x130, 0x70);
            this.groupBox2.TabIndex = 0x19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "DirectX";
            this.groupBox3.Controls.Add(this.txtBitPerPixel);
            this.groupBox3.Controls.Add(this.txtWidth);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txtHeight);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtExpand);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Enabled = false;
            this.groupBox3.Location = new Point(0x18, 0x30);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(0x128, 160);
            this.groupBox3.TabIndex = 0x1a;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Display Setting";
            this.groupBox4.Controls.Add(this.txtMaxHeight);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.txtMaxWidth);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.txtDisplayMode);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Enabled = false;
            this.groupBox4.Location = new Point(0x18, 0xd8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(0x128, 0x80);
            this.groupBox4.TabIndex = 0x1b;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Output Setting";
            this.txtMaxHeight.Enabled = false;
            this.txtMaxHeight.Location = new Point(0xb0, 0x58);
            this.txtMaxHeight.Name = "txtMaxHeight";
            this.txtMaxHeight.TabIndex = 0x18;
            this.txtMaxHeight.Text = "";
            this.label13.Enabled = false;
            this.label13.Location = new Point(0x10, 0x60);
            this.label13.Name = "label13";
            this.label13.Size = new Size(0x68, 0x17);
            this.label13.TabIndex = 0x19;
            this.label13.Text = "Max Height";
            this.txtMaxWidth.Enabled = false;
            this.txtMaxWidth.Location = new Point(0xb0, 0x38);
            this.txtMaxWidth.Name = "txtMaxWidth";
            this.txtMaxWidth.TabIndex = 0x16;
            this.txtMaxWidth.Text = "";
            this.label12.Enabled = false;
            this.label12.Location = new Point(0x10, 0x40);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x68, 0x17);
            this.label12.TabIndex = 0x17;
            this.label12.Text = "Max Width";
            this.AutoScaleBaseSize = new Size(6, 18);
            base.ClientSize = new Size(0x290, 0x170);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.lblGfxType);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.btnSetCurrentSetting);
            base.Controls.Add(this.btnGetCurrentSetting);
            base.Name = "Form1";
            this.Opacity = 0.0;
            base.ShowInTaskbar = false;
            this.Text = "VGA Class";
            base.WindowState = FormWindowState.Minimized;
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void btnGetCurrentSetting_Click(object sender, EventArgs e)
        {
        }

        private void btnSetCurrentSetting_Click(object sender, EventArgs e)
        {
        }
    }
}
