/*
 * A WinForms user control for choosing among three display modes. The constructor builds the
 * designer controls, selects a language resource set from the current culture, relabels the
 * controls from it, and resolves a base folder from the machine registry. Each mode button shows
 * its own preview picture, starts a helper executable under that base folder and, only when the
 * start succeeds, raises OnModeChangeUpdate. A separate routine reads the current screen
 * resolution and stores it under the user's registry hive.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using Alririo.Empowering.Windows.Forms;

namespace ePresentation
{
	public class ePresentationCTL : Alririo.Empowering.Windows.Forms.UserControl
	{
		private Container components = null;

		private ResourceManager rm = new System.Resources.ResourceManager("eAcoustics.Resources.eAcousticsCommon",System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Language-specific resource manager chosen by Init_RM; it stays null until Init_RM runs,
		/// so Init_RM must run before Init_UI.
		/// </summary>
		private System.Resources.ResourceManager gRM;
		/// <summary>
		/// Folder under which the helper executables are looked up; filled once by the constructor.
		/// </summary>
		private string BaseFolder = "";
		
		/// <summary>
		/// Public list of the control's buttons; the constructor adds imgRadio_Main as its only
		/// entry.
		/// </summary>
		public System.Collections.ArrayList eAcousticsCtlBtns=new System.Collections.ArrayList();
		private System.Windows.Forms.Label lblSelectMode;
		private Alririo.Empowering.Windows.Forms.PictureBox picBox_SPLin1;
		private Alririo.Empowering.Windows.Forms.ImageRadio imgRadio_Main;
		private Alririo.Empowering.Windows.Forms.ImageButton imbLCDOnly;
		private Alririo.Empowering.Windows.Forms.ImageButton imbXGA;
		private Alririo.Empowering.Windows.Forms.ImageButton imbNormal;
		private Alririo.Empowering.Windows.Forms.PictureBox picLCDOnly;
		private Alririo.Empowering.Windows.Forms.PictureBox picXGA;
		private Alririo.Empowering.Windows.Forms.PictureBox picNormal;
		private Alririo.Empowering.Windows.Forms.Label lblLCDOnly;
		private Alririo.Empowering.Windows.Forms.Label lblXGA;
		private Alririo.Empowering.Windows.Forms.Label lblNormal;

		[DllImport("user32.dll")]
		public static extern void SendMessage(int hWnd, int message, int wParam, int lParam);
		[DllImport("user32.dll")]
		static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
		/// <summary>
		/// Passed as the mode number so EnumDisplaySettings reports the mode in use now rather than
		/// an indexed one.
		/// </summary>
		public const int ENUM_CURRENT_SETTINGS = -1;
		[DllImport("user32.dll")]
		public static extern int EnumDisplaySettings(string deviceName,int modeNum, ref DEVMODE devMode);

		/// <summary>
		/// Managed mirror of the ANSI DEVMODE structure; the marshaller copies fields by position,
		/// so their order and widths must stay exactly as declared.
		/// </summary>
		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi)]
		public struct DEVMODE
		{      
			[MarshalAs(UnmanagedType.ByValTStr,SizeConst=32)]
			public string dmDeviceName;     
			public short dmSpecVersion;     
			public short dmDriverVersion;     
			public short dmSize;      
			public short dmDriverExtra;     
			public int dmFields;      
			public short dmOrientation;     
			public short dmPaperSize;     
			public short dmPaperLength;     
			public short dmPaperWidth;      
			public short dmScale;     
			public short dmCopies;      
			public short dmDefaultSource;     
			public short dmPrintQuality;      
			public short dmColor;      
			public short dmDuplex;      
			public short dmYResolution;      
			public short dmTTOption;      
			public short dmCollate;      
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string dmFormName;     
			public short dmLogPixels;      
			public short dmBitsPerPel;      
			public int dmPelsWidth;      
			public int dmPelsHeight;      
			public int dmDisplayFlags;      
			public int dmDisplayFrequency;      
			public int dmICMMethod;      
			public int dmICMIntent;      
			public int dmMediaType;      
			public int dmDitherType;      
			public int dmReserved1;      
			public int dmReserved2;   
			public int dmPanningWidth;
			public int dmPanningHeight;
		} 

		/// <summary>
		/// Backing delegate for OnModeChangeUpdate; it is invoked by the three mode handlers after
		/// their helper process has started.
		/// </summary>
		private EventHandler modeChangeUpdate;
		/// <summary>
		/// Mode change update.
		/// </summary>
		public event EventHandler OnModeChangeUpdate
		{
			// Subscription changes lock on the control instance, so concurrent add and remove
			// calls are serialized.
			add
			{
				lock (this)
				{
					modeChangeUpdate += value;
				}
			}
			remove
			{
				lock (this)
				{
					modeChangeUpdate -= value;
				}
			}
		}

		/// <summary>
		/// Order matters: InitializeComponent creates the labels, Init_RM sets gRM, and Init_UI
		/// then reads gRM to overwrite the designer texts.
		/// </summary>
		public ePresentationCTL()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			Init_RM();
			Init_UI();

			BaseFolder = GetBaseFolder();
			// GetBaseFolder yields an empty string when the registry key or value is missing, so a
			// fixed default path is used instead.
			if(BaseFolder == "") BaseFolder = @"C:\Alririo\Empowering Technology";

			// The designer sets TextVisiable to false; here the main radio's text is shown and the
			// radio starts checked.
			this.imgRadio_Main.TextVisiable = true;
			this.imgRadio_Main.Checked = true;
			eAcousticsCtlBtns.Add(this.imgRadio_Main);

			this.Visible = true;
		}

		/// <summary>
		/// Stores the current screen size under HKCU. If EnumDisplaySettings returns zero, both
		/// values stay 0; at 1024x768 it writes Width=1024 and Height=768.
		/// </summary>
		private void SetResolutionToReg()
		{
			DEVMODE vDevMode = new DEVMODE();
			// EnumDisplaySettings uses dmSize to know how large the structure it fills is.
			vDevMode.dmSize = (short) Marshal.SizeOf(vDevMode);

			int Width=0;
			int Height=0;

			if(EnumDisplaySettings(null, ENUM_CURRENT_SETTINGS, ref vDevMode) != 0)
			{
				Width=vDevMode.dmPelsWidth;
				Height=vDevMode.dmPelsHeight;
			}

			Microsoft.Win32.RegistryKey key1 = Microsoft.Win32.Registry.CurrentUser;
			// CreateSubKey makes the key if it is absent, so the writable OpenSubKey that follows
			// finds it.
			key1.CreateSubKey(@"SOFTWARE\Alririo\ePresentation");
			Microsoft.Win32.RegistryKey key2 = key1.OpenSubKey(@"SOFTWARE\Alririo\ePresentation", true);
			key2.SetValue("Width", Width);
			key2.SetValue("Height", Height);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor
		/// </summary>
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ePresentationCTL));
			this.lblSelectMode = new System.Windows.Forms.Label();
			this.picBox_SPLin1 = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.imgRadio_Main = new Alririo.Empowering.Windows.Forms.ImageRadio();
			this.imbLCDOnly = new Alririo.Empowering.Windows.Forms.ImageButton();
			this.imbXGA = new Alririo.Empowering.Windows.Forms.ImageButton();
			this.imbNormal = new Alririo.Empowering.Windows.Forms.ImageButton();
			this.lblLCDOnly = new Alririo.Empowering.Windows.Forms.Label();
			this.lblXGA = new Alririo.Empowering.Windows.Forms.Label();
			this.lblNormal = new Alririo.Empowering.Windows.Forms.Label();
			this.picLCDOnly = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.picXGA = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.picNormal = new Alririo.Empowering.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// lblSelectMode
			// 
			this.lblSelectMode.AccessibleDescription = resources.GetString("lblSelectMode.AccessibleDescription");
			this.lblSelectMode.AccessibleName = resources.GetString("lblSelectMode.AccessibleName");
			this.lblSelectMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSelectMode.Anchor")));
			this.lblSelectMode.AutoSize = ((bool)(resources.GetObject("lblSelectMode.AutoSize")));
			this.lblSelectMode.BackColor = System.Drawing.Color.Transparent;
			this.lblSelectMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSelectMode.Dock")));
			this.lblSelectMode.Enabled = ((bool)(resources.GetObject("lblSelectMode.Enabled")));
			this.lblSelectMode.Font = ((System.Drawing.Font)(resources.GetObject("lblSelectMode.Font")));
			this.lblSelectMode.Image = ((System.Drawing.Image)(resources.GetObject("lblSelectMode.Image")));
			this.lblSelectMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSelectMode.ImageAlign")));
			this.lblSelectMode.ImageIndex = ((int)(resources.GetObject("lblSelectMode.ImageIndex")));
			this.lblSelectMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSelectMode.ImeMode")));
			this.lblSelectMode.Location = ((System.Drawing.Point)(resources.GetObject("lblSelectMode.Location")));
			this.lblSelectMode.Name = "lblSelectMode";
			this.lblSelectMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSelectMode.RightToLeft")));
			this.lblSelectMode.Size = ((System.Drawing.Size)(resources.GetObject("lblSelectMode.Size")));
			this.lblSelectMode.TabIndex = ((int)(resources.GetObject("lblSelectMode.TabIndex")));
			this.lblSelectMode.Text = resources.GetString("lblSelectMode.Text");
			this.lblSelectMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSelectMode.TextAlign")));
			this.lblSelectMode.Visible = ((bool)(resources.GetObject("lblSelectMode.Visible")));
			// 
			// picBox_SPLin1
			// 
			this.picBox_SPLin1.AccessibleDescription = resources.GetString("picBox_SPLin1.AccessibleDescription");
			this.picBox_SPLin1.AccessibleName = resources.GetString("picBox_SPLin1.AccessibleName");
			this.picBox_SPLin1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picBox_SPLin1.Anchor")));
			this.picBox_SPLin1.BackColor = System.Drawing.Color.Transparent;
			this.picBox_SPLin1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBox_SPLin1.BackgroundImage")));
			this.picBox_SPLin1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picBox_SPLin1.Dock")));
			this.picBox_SPLin1.Enabled = ((bool)(resources.GetObject("picBox_SPLin1.Enabled")));
			this.picBox_SPLin1.Font = ((System.Drawing.Font)(resources.GetObject("picBox_SPLin1.Font")));
			this.picBox_SPLin1.Image = ((System.Drawing.Image)(resources.GetObject("picBox_SPLin1.Image")));
			this.picBox_SPLin1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picBox_SPLin1.ImeMode")));
			this.picBox_SPLin1.Location = ((System.Drawing.Point)(resources.GetObject("picBox_SPLin1.Location")));
			this.picBox_SPLin1.Name = "picBox_SPLin1";
			this.picBox_SPLin1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picBox_SPLin1.RightToLeft")));
			this.picBox_SPLin1.Size = ((System.Drawing.Size)(resources.GetObject("picBox_SPLin1.Size")));
			this.picBox_SPLin1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picBox_SPLin1.SizeMode")));
			this.picBox_SPLin1.TabIndex = ((int)(resources.GetObject("picBox_SPLin1.TabIndex")));
			this.picBox_SPLin1.TabStop = false;
			this.picBox_SPLin1.Text = resources.GetString("picBox_SPLin1.Text");
			this.picBox_SPLin1.Visible = ((bool)(resources.GetObject("picBox_SPLin1.Visible")));
			// 
			// imgRadio_Main
			// 
			this.imgRadio_Main.AccessibleDescription = resources.GetString("imgRadio_Main.AccessibleDescription");
			this.imgRadio_Main.AccessibleName = resources.GetString("imgRadio_Main.AccessibleName");
			this.imgRadio_Main.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("imgRadio_Main.Anchor")));
			this.imgRadio_Main.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("imgRadio_Main.Appearance")));
			this.imgRadio_Main.BackColor = System.Drawing.Color.Transparent;
			this.imgRadio_Main.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imgRadio_Main.BackgroundImage")));
			this.imgRadio_Main.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("imgRadio_Main.CheckAlign")));
			this.imgRadio_Main.Checked = true;
			this.imgRadio_Main.CheckedDisabledImage = null;
			this.imgRadio_Main.CheckedHoveredImage = null;
			this.imgRadio_Main.CheckedNormalImage = null;
			this.imgRadio_Main.CheckedPressedImage = null;
			this.imgRadio_Main.Cursor = System.Windows.Forms.Cursors.Hand;
			this.imgRadio_Main.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("imgRadio_Main.DisabledImage")));
			this.imgRadio_Main.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("imgRadio_Main.Dock")));
			this.imgRadio_Main.Enabled = ((bool)(resources.GetObject("imgRadio_Main.Enabled")));
			this.imgRadio_Main.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("imgRadio_Main.FlatStyle")));
			this.imgRadio_Main.Font = ((System.Drawing.Font)(resources.GetObject("imgRadio_Main.Font")));
			this.imgRadio_Main.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(63)), ((System.Byte)(104)));
			this.imgRadio_Main.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("imgRadio_Main.HoveredImage")));
			this.imgRadio_Main.Image = ((System.Drawing.Image)(resources.GetObject("imgRadio_Main.Image")));
			this.imgRadio_Main.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("imgRadio_Main.ImageAlign")));
			this.imgRadio_Main.ImageIndex = ((int)(resources.GetObject("imgRadio_Main.ImageIndex")));
			this.imgRadio_Main.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("imgRadio_Main.ImeMode")));
			this.imgRadio_Main.ImgTextDis = 0;
			this.imgRadio_Main.Location = ((System.Drawing.Point)(resources.GetObject("imgRadio_Main.Location")));
			this.imgRadio_Main.Name = "imgRadio_Main";
			this.imgRadio_Main.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("imgRadio_Main.NormalImage")));
			this.imgRadio_Main.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("imgRadio_Main.PressedImage")));
			this.imgRadio_Main.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("imgRadio_Main.RightToLeft")));
			this.imgRadio_Main.Size = ((System.Drawing.Size)(resources.GetObject("imgRadio_Main.Size")));
			this.imgRadio_Main.Strechable = false;
			this.imgRadio_Main.TabIndex = ((int)(resources.GetObject("imgRadio_Main.TabIndex")));
			this.imgRadio_Main.TabStop = true;
			this.imgRadio_Main.Text = resources.GetString("imgRadio_Main.Text");
			this.imgRadio_Main.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("imgRadio_Main.TextAlign")));
			this.imgRadio_Main.TextVisiable = false;
			this.imgRadio_Main.Visible = ((bool)(resources.GetObject("imgRadio_Main.Visible")));
			this.imgRadio_Main.Click += new System.EventHandler(this.imgRadio_Main_Click);
			// 
			// imbLCDOnly
			// 
			this.imbLCDOnly.AccessibleDescription = resources.GetString("imbLCDOnly.AccessibleDescription");
			this.imbLCDOnly.AccessibleName = resources.GetString("imbLCDOnly.AccessibleName");
			this.imbLCDOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("imbLCDOnly.Anchor")));
			this.imbLCDOnly.BackColor = System.Drawing.Color.Transparent;
			this.imbLCDOnly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imbLCDOnly.BackgroundImage")));
			this.imbLCDOnly.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("imbLCDOnly.DisabledImage")));
			this.imbLCDOnly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("imbLCDOnly.Dock")));
			this.imbLCDOnly.Enabled = ((bool)(resources.GetObject("imbLCDOnly.Enabled")));
			this.imbLCDOnly.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("imbLCDOnly.FlatStyle")));
			this.imbLCDOnly.Font = ((System.Drawing.Font)(resources.GetObject("imbLCDOnly.Font")));
			this.imbLCDOnly.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("imbLCDOnly.HoveredImage")));
			this.imbLCDOnly.Image = ((System.Drawing.Image)(resources.GetObject("imbLCDOnly.Image")));
			this.imbLCDOnly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("imbLCDOnly.ImageAlign")));
			this.imbLCDOnly.ImageIndex = ((int)(resources.GetObject("imbLCDOnly.ImageIndex")));
			this.imbLCDOnly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("imbLCDOnly.ImeMode")));
			this.imbLCDOnly.Location = ((System.Drawing.Point)(resources.GetObject("imbLCDOnly.Location")));
			this.imbLCDOnly.Name = "imbLCDOnly";
			this.imbLCDOnly.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("imbLCDOnly.NormalImage")));
			this.imbLCDOnly.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("imbLCDOnly.PressedImage")));
			this.imbLCDOnly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("imbLCDOnly.RightToLeft")));
			this.imbLCDOnly.Size = ((System.Drawing.Size)(resources.GetObject("imbLCDOnly.Size")));
			this.imbLCDOnly.Strechable = false;
			this.imbLCDOnly.TabIndex = ((int)(resources.GetObject("imbLCDOnly.TabIndex")));
			this.imbLCDOnly.Text = resources.GetString("imbLCDOnly.Text");
			this.imbLCDOnly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("imbLCDOnly.TextAlign")));
			this.imbLCDOnly.TextVisiable = false;
			this.imbLCDOnly.Visible = ((bool)(resources.GetObject("imbLCDOnly.Visible")));
			this.imbLCDOnly.Click += new System.EventHandler(this.imbLCDOnly_Click);
			// 
			// imbXGA
			// 
			this.imbXGA.AccessibleDescription = resources.GetString("imbXGA.AccessibleDescription");
			this.imbXGA.AccessibleName = resources.GetString("imbXGA.AccessibleName");
			this.imbXGA.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("imbXGA.Anchor")));
			this.imbXGA.BackColor = System.Drawing.Color.Transparent;
			this.imbXGA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imbXGA.BackgroundImage")));
			this.imbXGA.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("imbXGA.DisabledImage")));
			this.imbXGA.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("imbXGA.Dock")));
			this.imbXGA.Enabled = ((bool)(resources.GetObject("imbXGA.Enabled")));
			this.imbXGA.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("imbXGA.FlatStyle")));
			this.imbXGA.Font = ((System.Drawing.Font)(resources.GetObject("imbXGA.Font")));
			this.imbXGA.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("imbXGA.HoveredImage")));
			this.imbXGA.Image = ((System.Drawing.Image)(resources.GetObject("imbXGA.Image")));
			this.imbXGA.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("imbXGA.ImageAlign")));
			this.imbXGA.ImageIndex = ((int)(resources.GetObject("imbXGA.ImageIndex")));
			this.imbXGA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("imbXGA.ImeMode")));
			this.imbXGA.Location = ((System.Drawing.Point)(resources.GetObject("imbXGA.Location")));
			this.imbXGA.Name = "imbXGA";
			this.imbXGA.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("imbXGA.NormalImage")));
			this.imbXGA.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("imbXGA.PressedImage")));
			this.imbXGA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("imbXGA.RightToLeft")));
			this.imbXGA.Size = ((System.Drawing.Size)(resources.GetObject("imbXGA.Size")));
			this.imbXGA.Strechable = false;
			this.imbXGA.TabIndex = ((int)(resources.GetObject("imbXGA.TabIndex")));
			this.imbXGA.Text = resources.GetString("imbXGA.Text");
			this.imbXGA.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("imbXGA.TextAlign")));
			this.imbXGA.TextVisiable = false;
			this.imbXGA.Visible = ((bool)(resources.GetObject("imbXGA.Visible")));
			this.imbXGA.Click += new System.EventHandler(this.imbXGA_Click);
			// 
			// imbNormal
			// 
			this.imbNormal.AccessibleDescription = resources.GetString("imbNormal.AccessibleDescription");
			this.imbNormal.AccessibleName = resources.GetString("imbNormal.AccessibleName");
			this.imbNormal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("imbNormal.Anchor")));
			this.imbNormal.BackColor = System.Drawing.Color.Transparent;
			this.imbNormal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imbNormal.BackgroundImage")));
			this.imbNormal.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("imbNormal.DisabledImage")));
			this.imbNormal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("imbNormal.Dock")));
			this.imbNormal.Enabled = ((bool)(resources.GetObject("imbNormal.Enabled")));
			this.imbNormal.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("imbNormal.FlatStyle")));
			this.imbNormal.Font = ((System.Drawing.Font)(resources.GetObject("imbNormal.Font")));
			this.imbNormal.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("imbNormal.HoveredImage")));
			this.imbNormal.Image = ((System.Drawing.Image)(resources.GetObject("imbNormal.Image")));
			this.imbNormal.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("imbNormal.ImageAlign")));
			this.imbNormal.ImageIndex = ((int)(resources.GetObject("imbNormal.ImageIndex")));
			this.imbNormal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("imbNormal.ImeMode")));
			this.imbNormal.Location = ((System.Drawing.Point)(resources.GetObject("imbNormal.Location")));
			this.imbNormal.Name = "imbNormal";
			this.imbNormal.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("imbNormal.NormalImage")));
			this.imbNormal.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("imbNormal.PressedImage")));
			this.imbNormal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("imbNormal.RightToLeft")));
			this.imbNormal.Size = ((System.Drawing.Size)(resources.GetObject("imbNormal.Size")));
			this.imbNormal.Strechable = false;
			this.imbNormal.TabIndex = ((int)(resources.GetObject("imbNormal.TabIndex")));
			this.imbNormal.Text = resources.GetString("imbNormal.Text");
			this.imbNormal.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("imbNormal.TextAlign")));
			this.imbNormal.TextVisiable = false;
			this.imbNormal.Visible = ((bool)(resources.GetObject("imbNormal.Visible")));
			this.imbNormal.Click += new System.EventHandler(this.imbNormal_Click);
			// 
			// lblLCDOnly
			// 
			this.lblLCDOnly.AccessibleDescription = resources.GetString("lblLCDOnly.AccessibleDescription");
			this.lblLCDOnly.AccessibleName = resources.GetString("lblLCDOnly.AccessibleName");
			this.lblLCDOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLCDOnly.Anchor")));
			this.lblLCDOnly.AutoSize = ((bool)(resources.GetObject("lblLCDOnly.AutoSize")));
			this.lblLCDOnly.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblLCDOnly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLCDOnly.Dock")));
			this.lblLCDOnly.DrawLine = false;
			this.lblLCDOnly.Enabled = ((bool)(resources.GetObject("lblLCDOnly.Enabled")));
			this.lblLCDOnly.Font = ((System.Drawing.Font)(resources.GetObject("lblLCDOnly.Font")));
			this.lblLCDOnly.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblLCDOnly.Image = ((System.Drawing.Image)(resources.GetObject("lblLCDOnly.Image")));
			this.lblLCDOnly.Image2 = null;
			this.lblLCDOnly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLCDOnly.ImageAlign")));
			this.lblLCDOnly.ImageCount = 0;
			this.lblLCDOnly.ImageIndex = ((int)(resources.GetObject("lblLCDOnly.ImageIndex")));
			this.lblLCDOnly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLCDOnly.ImeMode")));
			this.lblLCDOnly.Location = ((System.Drawing.Point)(resources.GetObject("lblLCDOnly.Location")));
			this.lblLCDOnly.Name = "lblLCDOnly";
			this.lblLCDOnly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLCDOnly.RightToLeft")));
			this.lblLCDOnly.Size = ((System.Drawing.Size)(resources.GetObject("lblLCDOnly.Size")));
			this.lblLCDOnly.TabIndex = ((int)(resources.GetObject("lblLCDOnly.TabIndex")));
			this.lblLCDOnly.Text = resources.GetString("lblLCDOnly.Text");
			this.lblLCDOnly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLCDOnly.TextAlign")));
			this.lblLCDOnly.Visible = ((bool)(resources.GetObject("lblLCDOnly.Visible")));
			// 
			// lblXGA
			// 
			this.lblXGA.AccessibleDescription = resources.GetString("lblXGA.AccessibleDescription");
			this.lblXGA.AccessibleName = resources.GetString("lblXGA.AccessibleName");
			this.lblXGA.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblXGA.Anchor")));
			this.lblXGA.AutoSize = ((bool)(resources.GetObject("lblXGA.AutoSize")));
			this.lblXGA.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblXGA.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblXGA.Dock")));
			this.lblXGA.DrawLine = false;
			this.lblXGA.Enabled = ((bool)(resources.GetObject("lblXGA.Enabled")));
			this.lblXGA.Font = ((System.Drawing.Font)(resources.GetObject("lblXGA.Font")));
			this.lblXGA.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblXGA.Image = ((System.Drawing.Image)(resources.GetObject("lblXGA.Image")));
			this.lblXGA.Image2 = null;
			this.lblXGA.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblXGA.ImageAlign")));
			this.lblXGA.ImageCount = 0;
			this.lblXGA.ImageIndex = ((int)(resources.GetObject("lblXGA.ImageIndex")));
			this.lblXGA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblXGA.ImeMode")));
			this.lblXGA.Location = ((System.Drawing.Point)(resources.GetObject("lblXGA.Location")));
			this.lblXGA.Name = "lblXGA";
			this.lblXGA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblXGA.RightToLeft")));
			this.lblXGA.Size = ((System.Drawing.Size)(resources.GetObject("lblXGA.Size")));
			this.lblXGA.TabIndex = ((int)(resources.GetObject("lblXGA.TabIndex")));
			this.lblXGA.Text = resources.GetString("lblXGA.Text");
			this.lblXGA.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblXGA.TextAlign")));
			this.lblXGA.Visible = ((bool)(resources.GetObject("lblXGA.Visible")));
			// 
			// lblNormal
			// 
			this.lblNormal.AccessibleDescription = resources.GetString("lblNormal.AccessibleDescription");
			this.lblNormal.AccessibleName = resources.GetString("lblNormal.AccessibleName");
			this.lblNormal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNormal.Anchor")));
			this.lblNormal.AutoSize = ((bool)(resources.GetObject("lblNormal.AutoSize")));
			this.lblNormal.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.lblNormal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNormal.Dock")));
			this.lblNormal.DrawLine = false;
			this.lblNormal.Enabled = ((bool)(resources.GetObject("lblNormal.Enabled")));
			this.lblNormal.Font = ((System.Drawing.Font)(resources.GetObject("lblNormal.Font")));
			this.lblNormal.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.lblNormal.Image = ((System.Drawing.Image)(resources.GetObject("lblNormal.Image")));
			this.lblNormal.Image2 = null;
			this.lblNormal.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNormal.ImageAlign")));
			this.lblNormal.ImageCount = 0;
			this.lblNormal.ImageIndex = ((int)(resources.GetObject("lblNormal.ImageIndex")));
			this.lblNormal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNormal.ImeMode")));
			this.lblNormal.Location = ((System.Drawing.Point)(resources.GetObject("lblNormal.Location")));
			this.lblNormal.Name = "lblNormal";
			this.lblNormal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNormal.RightToLeft")));
			this.lblNormal.Size = ((System.Drawing.Size)(resources.GetObject("lblNormal.Size")));
			this.lblNormal.TabIndex = ((int)(resources.GetObject("lblNormal.TabIndex")));
			this.lblNormal.Text = resources.GetString("lblNormal.Text");
			this.lblNormal.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNormal.TextAlign")));
			this.lblNormal.Visible = ((bool)(resources.GetObject("lblNormal.Visible")));
			// 
			// picLCDOnly
			// 
			this.picLCDOnly.AccessibleDescription = resources.GetString("picLCDOnly.AccessibleDescription");
			this.picLCDOnly.AccessibleName = resources.GetString("picLCDOnly.AccessibleName");
			this.picLCDOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picLCDOnly.Anchor")));
			this.picLCDOnly.BackColor = System.Drawing.Color.Transparent;
			this.picLCDOnly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picLCDOnly.BackgroundImage")));
			this.picLCDOnly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picLCDOnly.Dock")));
			this.picLCDOnly.Enabled = ((bool)(resources.GetObject("picLCDOnly.Enabled")));
			this.picLCDOnly.Font = ((System.Drawing.Font)(resources.GetObject("picLCDOnly.Font")));
			this.picLCDOnly.Image = ((System.Drawing.Image)(resources.GetObject("picLCDOnly.Image")));
			this.picLCDOnly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picLCDOnly.ImeMode")));
			this.picLCDOnly.Location = ((System.Drawing.Point)(resources.GetObject("picLCDOnly.Location")));
			this.picLCDOnly.Name = "picLCDOnly";
			this.picLCDOnly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picLCDOnly.RightToLeft")));
			this.picLCDOnly.Size = ((System.Drawing.Size)(resources.GetObject("picLCDOnly.Size")));
			this.picLCDOnly.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picLCDOnly.SizeMode")));
			this.picLCDOnly.TabIndex = ((int)(resources.GetObject("picLCDOnly.TabIndex")));
			this.picLCDOnly.TabStop = false;
			this.picLCDOnly.Text = resources.GetString("picLCDOnly.Text");
			this.picLCDOnly.Visible = ((bool)(resources.GetObject("picLCDOnly.Visible")));
			// 
			// picXGA
			// 
			this.picXGA.AccessibleDescription = resources.GetString("picXGA.AccessibleDescription");
			this.picXGA.AccessibleName = resources.GetString("picXGA.AccessibleName");
			this.picXGA.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picXGA.Anchor")));
			this.picXGA.BackColor = System.Drawing.Color.Transparent;
			this.picXGA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picXGA.BackgroundImage")));
			this.picXGA.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picXGA.Dock")));
			this.picXGA.Enabled = ((bool)(resources.GetObject("picXGA.Enabled")));
			this.picXGA.Font = ((System.Drawing.Font)(resources.GetObject("picXGA.Font")));
			this.picXGA.Image = ((System.Drawing.Image)(resources.GetObject("picXGA.Image")));
			this.picXGA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picXGA.ImeMode")));
			this.picXGA.Location = ((System.Drawing.Point)(resources.GetObject("picXGA.Location")));
			this.picXGA.Name = "picXGA";
			this.picXGA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picXGA.RightToLeft")));
			this.picXGA.Size = ((System.Drawing.Size)(resources.GetObject("picXGA.Size")));
			this.picXGA.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picXGA.SizeMode")));
			this.picXGA.TabIndex = ((int)(resources.GetObject("picXGA.TabIndex")));
			this.picXGA.TabStop = false;
			this.picXGA.Text = resources.GetString("picXGA.Text");
			this.picXGA.Visible = ((bool)(resources.GetObject("picXGA.Visible")));
			// 
			// picNormal
			// 
			this.picNormal.AccessibleDescription = resources.GetString("picNormal.AccessibleDescription");
			this.picNormal.AccessibleName = resources.GetString("picNormal.AccessibleName");
			this.picNormal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picNormal.Anchor")));
			this.picNormal.BackColor = System.Drawing.Color.Transparent;
			this.picNormal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picNormal.BackgroundImage")));
			this.picNormal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picNormal.Dock")));
			this.picNormal.Enabled = ((bool)(resources.GetObject("picNormal.Enabled")));
			this.picNormal.Font = ((System.Drawing.Font)(resources.GetObject("picNormal.Font")));
			this.picNormal.Image = ((System.Drawing.Image)(resources.GetObject("picNormal.Image")));
			this.picNormal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picNormal.ImeMode")));
			this.picNormal.Location = ((System.Drawing.Point)(resources.GetObject("picNormal.Location")));
			this.picNormal.Name = "picNormal";
			this.picNormal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picNormal.RightToLeft")));
			this.picNormal.Size = ((System.Drawing.Size)(resources.GetObject("picNormal.Size")));
			this.picNormal.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picNormal.SizeMode")));
			this.picNormal.TabIndex = ((int)(resources.GetObject("picNormal.TabIndex")));
			this.picNormal.TabStop = false;
			this.picNormal.Text = resources.GetString("picNormal.Text");
			this.picNormal.Visible = ((bool)(resources.GetObject("picNormal.Visible")));
			// 
			// $this
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.picNormal);
			this.Controls.Add(this.picXGA);
			this.Controls.Add(this.picLCDOnly);
			this.Controls.Add(this.lblNormal);
			this.Controls.Add(this.lblXGA);
			this.Controls.Add(this.lblLCDOnly);
			this.Controls.Add(this.imbNormal);
			this.Controls.Add(this.imbXGA);
			this.Controls.Add(this.imbLCDOnly);
			this.Controls.Add(this.picBox_SPLin1);
			this.Controls.Add(this.lblSelectMode);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ePresentationCTL";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.VisibleChanged += new System.EventHandler(this.eAcousticsCTL_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// ***************************************************************************
		/// Routine Description:
		///     Initiation UI text routine
		///     Init_UI()
		/// ***************************************************************************
		private void Init_UI()
		{
			// Replaces the designer-loaded texts with strings from the language resource set
			// picked by Init_RM.
			this.lblLCDOnly.Text = gRM.GetString("LCDOnly");
			this.lblXGA.Text = gRM.GetString("XGA");
			this.lblNormal.Text = gRM.GetString("Normal");
			this.lblSelectMode.Text = gRM.GetString("SelectMode");
			this.imgRadio_Main.Text = gRM.GetString("Main");
		}

		/// ***************************************************************************
		/// Routine Description:
		///     Initiation resouce manager routine
		///     Init_RM()
		///     The resource manager initiation use seperated resource file, 
		///     depending on the language
		/// ***************************************************************************
		private int LanguageID;
		/// <summary>
		/// Picks the resource set from the low byte of the current LCID, which holds the primary
		/// language; any language not listed falls back to English.
		/// </summary>
		private void Init_RM()
		{
			int CurtLCID = System.Globalization.CultureInfo.CurrentCulture.LCID;
			// Example: en-GB has LCID 0x0809, the mask leaves 0x09, and the English set is used.
			int PrimaryLangCrtLCID = CurtLCID & 0xFF;
			switch (PrimaryLangCrtLCID)
			{
				case 0x09: // LANG_ENGLISH
					gRM = new System.Resources.ResourceManager("eAcoustics.Resources.EN", System.Reflection.Assembly.GetExecutingAssembly());
					LanguageID = 1033;
					break;
				case 0x04: // LANG_CHINESE
					// Neutral Chinese (0x0004) and 0x0804 use the CN set with 2052; other Chinese
					// LCIDs, such as 0x0404, use the CH set with 1028.
					if (CurtLCID==0x0004 || CurtLCID==0x0804)
					{
						gRM = new System.Resources.ResourceManager("eAcoustics.Resources.CN", System.Reflection.Assembly.GetExecutingAssembly());
						LanguageID = 2052;
					}
					else
					{
						gRM = new System.Resources.ResourceManager("eAcoustics.Resources.CH", System.Reflection.Assembly.GetExecutingAssembly());
						LanguageID = 1028;
					}
					break;
				case 0x0C: // LANG_FRENCH
					gRM = new System.Resources.ResourceManager("eAcoustics.Resources.FR", System.Reflection.Assembly.GetExecutingAssembly());
					LanguageID = 1036;
					break;
				case 0x07: // LANG_GERMAN
					gRM = new System.Resources.ResourceManager("eAcoustics.Resources.DE", System.Reflection.Assembly.GetExecutingAssembly());
					LanguageID = 1031;
					break;
				case 0x10: // LANG_ITALIAN
					gRM = new System.Resources.ResourceManager("eAcoustics.Resources.IT", System.Reflection.Assembly.GetExecutingAssembly());
					LanguageID = 1040;
					break;
				case 0x16: // LANG_PORTUGUESE
					gRM = new System.Resources.ResourceManager("eAcoustics.Resources.PT", System.Reflection.Assembly.GetExecutingAssembly());
					LanguageID = 1046;
					break;
				case 0x0A: // LANG_SPANISH
					gRM = new System.Resources.ResourceManager("eAcoustics.Resources.ES", System.Reflection.Assembly.GetExecutingAssembly());
					LanguageID = 1034;
					break;
				case 0x13: // LANG_DUTCH
					gRM = new System.Resources.ResourceManager("eAcoustics.Resources.NL", System.Reflection.Assembly.GetExecutingAssembly());
					LanguageID = 1043;
					break;
				case 0x1D: // LANG_SWEDISH
					gRM = new System.Resources.ResourceManager("eAcoustics.Resources.SV", System.Reflection.Assembly.GetExecutingAssembly());
					LanguageID = 1053;
					break;
				case 0x11: // LANG_JAPAN
					gRM = new System.Resources.ResourceManager("eAcoustics.Resources.JA", System.Reflection.Assembly.GetExecutingAssembly());
					LanguageID = 1041;
					break;
				default:
					gRM = new System.Resources.ResourceManager("eAcoustics.Resources.EN", System.Reflection.Assembly.GetExecutingAssembly());
					LanguageID = 1033;
					break;
			}
		}

		/// <summary>
		/// Clicking the main radio makes the control visible again.
		/// </summary>
		private void imgRadio_Main_Click(object sender, System.EventArgs e)
		{
			this.Visible = true;
		}

		/// <summary>
		/// Every visibility change, whether shown or hidden, re-checks the main radio.
		/// </summary>
		private void eAcousticsCTL_VisibleChanged(object sender, System.EventArgs e)
		{
			this.imgRadio_Main.Checked = true;
		}

		/// <summary>
		/// The preview swap happens before the helper starts, so the picture changes even when the
		/// start fails.
		/// </summary>
		private void imbLCDOnly_Click(object sender, System.EventArgs e)
		{
			this.picLCDOnly.Visible = true;
			this.picXGA.Visible = false;
			this.picNormal.Visible = false;

			// Every click starts a new helper process and releases its handle. When the helper is
			// not found, Start throws; the click then ends without telling the host.
			Process p = new Process();
			p.StartInfo.FileName = BaseFolder + @"\ePresentation\Restore.exe";
			try { p.Start(); } catch (Win32Exception) { return; } finally { p.Dispose(); }
			if(modeChangeUpdate != null) modeChangeUpdate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Same flow as the LCD-only handler, but it shows picXGA and starts XGA.exe.
		/// </summary>
		private void imbXGA_Click(object sender, System.EventArgs e)
		{
			this.picLCDOnly.Visible = false;
			this.picXGA.Visible = true;
			this.picNormal.Visible = false;

			Process p = new Process();
			p.StartInfo.FileName = BaseFolder + @"\ePresentation\XGA.exe";
			// The return in the catch skips the event; the finally block still disposes the
			// Process object.
			try { p.Start(); } catch (Win32Exception) { return; } finally { p.Dispose(); }
			if(modeChangeUpdate != null) modeChangeUpdate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Same flow again, showing picNormal and starting SVGA.exe.
		/// </summary>
		private void imbNormal_Click(object sender, System.EventArgs e)
		{
			this.picLCDOnly.Visible = false;
			this.picXGA.Visible = false;
			this.picNormal.Visible = true;

			Process p = new Process();
			p.StartInfo.FileName = BaseFolder + @"\ePresentation\SVGA.exe";
			try { p.Start(); } catch (Win32Exception) { return; } finally { p.Dispose(); }
			if(modeChangeUpdate != null) modeChangeUpdate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Mode 1 makes GetRegString read from HKLM; the result is an empty string when nothing
		/// usable is found.
		/// </summary>
		private string GetBaseFolder()
		{
			string ItemValue = GetRegString(1, @"SOFTWARE\Alririo\Empowering Technology 2.0\Framework", "BaseFolder");
			return ItemValue;
		}

		/// <summary>
		/// Mode 0 reads HKCU, and any other value reads HKLM. A missing key makes OpenSubKey return
		/// null, so GetValue throws. A non-string value makes the cast throw. The catch turns both
		/// cases into an empty string, and a missing value yields the default, also empty.
		/// </summary>
		private string GetRegString(int mode, string KeyName, string ItemName)
		{
			string ItemValue;
			Microsoft.Win32.RegistryKey rk;

			if (mode == 0)
			{
				rk = Microsoft.Win32.Registry.CurrentUser;
			}
			else
			{
				rk = Microsoft.Win32.Registry.LocalMachine;
			}

			try
			{
				// The key is opened read-only and closed by the using block once the value is
				// read.
				using (Microsoft.Win32.RegistryKey sk = rk.OpenSubKey(KeyName, false))
				{
					ItemValue = (string) sk.GetValue(ItemName, "");
				}
			}
			catch
			{
				ItemValue = "";
			}
            return ItemValue;
		}
	}
}
