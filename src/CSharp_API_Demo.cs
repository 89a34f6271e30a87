/*
 * Polls a native exchange library from a form timer and shows what it returns. On each tick it
 * fetches six channel strings, six switch values and two sensor strings through P/Invoke and
 * writes them into text boxes. It then frees the channel and sensor buffers unless they hold the
 * no-server text. ON and OFF buttons pass 1 or 0 to the matching SetPort import. The static
 * pointer fields carry values from the fetch method to the tick handler, so the fetch has to run
 * before each display pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;


namespace CSharp_API_Demo
{
	public class CSharp_API_Demo : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every import names this library, so it is loaded at the first native call, which is the
		/// first timer tick. If it cannot be found, that call throws DllNotFoundException on the UI
		/// thread.
		/// </summary>
		private const string MyDLL = "Exchange.dll";
		
		internal System.Windows.Forms.Button cmdOK;
		internal System.Windows.Forms.TextBox tbxSensor2;
		internal System.Windows.Forms.Label lblSensor2;
		internal System.Windows.Forms.TextBox tbxSensor1;
		internal System.Windows.Forms.Label lblSensor1;
		internal System.Windows.Forms.TextBox tbxTasterP6;
		internal System.Windows.Forms.TextBox tbxTasterP5;
		internal System.Windows.Forms.TextBox tbxTasterP4;
		internal System.Windows.Forms.TextBox tbxTasterP3;
		internal System.Windows.Forms.Label lblTasterP6;
		internal System.Windows.Forms.Label lblTasterP5;
		internal System.Windows.Forms.Label lblTasterP4;
		internal System.Windows.Forms.Label lblTasterP3;
		internal System.Windows.Forms.TextBox tbxP6;
		internal System.Windows.Forms.TextBox tbxP5;
		internal System.Windows.Forms.TextBox tbxP4;
		internal System.Windows.Forms.TextBox tbxP3;
		internal System.Windows.Forms.Label lblP6;
		internal System.Windows.Forms.Label lblP5;
		internal System.Windows.Forms.Label lblP4;
		internal System.Windows.Forms.Label lblP3;
		internal System.Windows.Forms.TextBox tbxTasterP2;
		internal System.Windows.Forms.Label lblTasterP2;
		internal System.Windows.Forms.TextBox tbxP2;
		internal System.Windows.Forms.Label lblP2;
		internal System.Windows.Forms.TextBox tbxTasterP1;
		internal System.Windows.Forms.Label lblTasterP1;
		internal System.Windows.Forms.Label lblP1;
		internal System.Windows.Forms.TextBox tbxP1;
		/// <summary>
		/// InitializeComponent creates this timer in the components container with a 10 ms interval
		/// and enables it, so ticking starts once the message loop runs. Windows Forms timers fire
		/// on the UI thread, which lets the tick handler write to controls directly.
		/// </summary>
		private System.Windows.Forms.Timer tmrRefresh;
		internal System.Windows.Forms.Button cmdOn1;
		internal System.Windows.Forms.Button cmdOff1;
		internal System.Windows.Forms.Button cmdOff2;
		internal System.Windows.Forms.Button cmdOff3;
		internal System.Windows.Forms.Button cmdOff4;
		internal System.Windows.Forms.Button cmdOff5;
		internal System.Windows.Forms.Button cmdOff6;
		internal System.Windows.Forms.Button cmdOn2;
		internal System.Windows.Forms.Button cmdOn3;
		internal System.Windows.Forms.Button cmdOn4;
		internal System.Windows.Forms.Button cmdOn5;
		internal System.Windows.Forms.Button cmdOn6;
	
		/// <summary>
		/// These hold the pointers from the last fetch, in the order the fetch method assigns them:
		/// channels, switch ports, then sensors. Because they are static, every instance of the form
		/// shares them.
		/// </summary>
		static IntPtr channel1;
		static IntPtr channel2;
		static IntPtr channel3;
		static IntPtr channel4;
		static IntPtr channel5;
		static IntPtr channel6;
		static IntPtr port1;
		static IntPtr port2;
		static IntPtr port3;
		static IntPtr port4;
		static IntPtr port5;
		static IntPtr port6;
		static IntPtr sensor1;
		static IntPtr sensor2;
		//Declaration der Channel-Funktionen
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetChannel1")]
		private static extern IntPtr GetChannel1();
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetChannel2")]
		private static extern IntPtr GetChannel2();
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetChannel3")]
		private static extern IntPtr GetChannel3();
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetChannel4")]
		private static extern IntPtr GetChannel4();
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetChannel5")]
		private static extern IntPtr GetChannel5();
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetChannel6")]
		private static extern IntPtr GetChannel6();
		//Declaration der Tasterfunktionen
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetPort1")]
		private static extern IntPtr GetPort1();
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetPort2")]
		private static extern IntPtr GetPort2();
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetPort3")]
		private static extern IntPtr GetPort3();
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetPort4")]
		private static extern IntPtr GetPort4();
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetPort5")]
		private static extern IntPtr GetPort5();
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetPort6")]
		private static extern IntPtr GetPort6();
		//Declaration der Sensorfunktionen
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetSensor1")]
		private static extern IntPtr GetSensor1();
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="GetSensor2")]
		private static extern IntPtr GetSensor2();
		//Declaration der SetPort Funktion
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="SetPort1")]
		private static extern IntPtr SetPort1(byte status);
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="SetPort2")]
		private static extern IntPtr SetPort2(byte status);
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="SetPort3")]
		private static extern IntPtr SetPort3(byte status);
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="SetPort4")]
		private static extern IntPtr SetPort4(byte status);
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="SetPort5")]
		private static extern IntPtr SetPort5(byte status);
		[System.Runtime.InteropServices.DllImport(MyDLL, EntryPoint="SetPort6")]
		private static extern IntPtr SetPort6(byte status);

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only when this is reached through Dispose, not from the finalizer,
			// and only then are managed components released.
			if( disposing )
			{
				if(components != null)
				{
					// The container owns tmrRefresh, so disposing it stops and releases the timer
					// along with the form.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cmdOK = new System.Windows.Forms.Button();
			this.tbxSensor2 = new System.Windows.Forms.TextBox();
			this.lblSensor2 = new System.Windows.Forms.Label();
			this.tbxSensor1 = new System.Windows.Forms.TextBox();
			this.lblSensor1 = new System.Windows.Forms.Label();
			this.tbxTasterP6 = new System.Windows.Forms.TextBox();
			this.tbxTasterP5 = new System.Windows.Forms.TextBox();
			this.tbxTasterP4 = new System.Windows.Forms.TextBox();
			this.tbxTasterP3 = new System.Windows.Forms.TextBox();
			this.lblTasterP6 = new System.Windows.Forms.Label();
			this.lblTasterP5 = new System.Windows.Forms.Label();
			this.lblTasterP4 = new System.Windows.Forms.Label();
			this.lblTasterP3 = new System.Windows.Forms.Label();
			this.tbxP6 = new System.Windows.Forms.TextBox();
			this.tbxP5 = new System.Windows.Forms.TextBox();
			this.tbxP4 = new System.Windows.Forms.TextBox();
			this.tbxP3 = new System.Windows.Forms.TextBox();
			this.lblP6 = new System.Windows.Forms.Label();
			this.lblP5 = new System.Windows.Forms.Label();
			this.lblP4 = new System.Windows.Forms.Label();
			this.lblP3 = new System.Windows.Forms.Label();
			this.tbxTasterP2 = new System.Windows.Forms.TextBox();
			this.lblTasterP2 = new System.Windows.Forms.Label();
			this.tbxP2 = new System.Windows.Forms.TextBox();
			this.lblP2 = new System.Windows.Forms.Label();
			this.tbxTasterP1 = new System.Windows.Forms.TextBox();
			this.lblTasterP1 = new System.Windows.Forms.Label();
			this.lblP1 = new System.Windows.Forms.Label();
			this.tbxP1 = new System.Windows.Forms.TextBox();
			this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
			this.cmdOn1 = new System.Windows.Forms.Button();
			this.cmdOff1 = new System.Windows.Forms.Button();
			this.cmdOff2 = new System.Windows.Forms.Button();
			this.cmdOff3 = new System.Windows.Forms.Button();
			this.cmdOff4 = new System.Windows.Forms.Button();
			this.cmdOff5 = new System.Windows.Forms.Button();
			this.cmdOff6 = new System.Windows.Forms.Button();
			this.cmdOn2 = new System.Windows.Forms.Button();
			this.cmdOn3 = new System.Windows.Forms.Button();
			this.cmdOn4 = new System.Windows.Forms.Button();
			this.cmdOn5 = new System.Windows.Forms.Button();
			this.cmdOn6 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(308, 188);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(72, 23);
			this.cmdOK.TabIndex = 57;
			this.cmdOK.Text = "OK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			//
			// tbxSensor2
			//
			this.tbxSensor2.Location = new System.Drawing.Point(76, 190);
			this.tbxSensor2.Name = "tbxSensor2";
			this.tbxSensor2.Size = new System.Drawing.Size(141, 20);
			this.tbxSensor2.TabIndex = 56;
			this.tbxSensor2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSensor2
			//
			this.lblSensor2.AutoSize = true;
			this.lblSensor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSensor2.Location = new System.Drawing.Point(13, 193);
			this.lblSensor2.Name = "lblSensor2";
			this.lblSensor2.Size = new System.Drawing.Size(57, 13);
			this.lblSensor2.TabIndex = 55;
			this.lblSensor2.Text = "Sensor2:";
			//
			// tbxSensor1
			//
			this.tbxSensor1.Location = new System.Drawing.Point(76, 164);
			this.tbxSensor1.Name = "tbxSensor1";
			this.tbxSensor1.Size = new System.Drawing.Size(141, 20);
			this.tbxSensor1.TabIndex = 54;
			this.tbxSensor1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblSensor1
			//
			this.lblSensor1.AutoSize = true;
			this.lblSensor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSensor1.Location = new System.Drawing.Point(13, 167);
			this.lblSensor1.Name = "lblSensor1";
			this.lblSensor1.Size = new System.Drawing.Size(57, 13);
			this.lblSensor1.TabIndex = 53;
			this.lblSensor1.Text = "Sensor1:";
			//
			// tbxTasterP6
			//
			this.tbxTasterP6.Location = new System.Drawing.Point(252, 138);
			this.tbxTasterP6.Name = "tbxTasterP6";
			this.tbxTasterP6.Size = new System.Drawing.Size(40, 20);
			this.tbxTasterP6.TabIndex = 52;
			this.tbxTasterP6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbxTasterP5
			// 
			this.tbxTasterP5.Location = new System.Drawing.Point(252, 111);
			this.tbxTasterP5.Name = "tbxTasterP5";
			this.tbxTasterP5.Size = new System.Drawing.Size(40, 20);
			this.tbxTasterP5.TabIndex = 51;
			this.tbxTasterP5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// tbxTasterP4
			//
			this.tbxTasterP4.Location = new System.Drawing.Point(252, 86);
			this.tbxTasterP4.Name = "tbxTasterP4";
			this.tbxTasterP4.Size = new System.Drawing.Size(40, 20);
			this.tbxTasterP4.TabIndex = 50;
			this.tbxTasterP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// tbxTasterP3
			//
			this.tbxTasterP3.Location = new System.Drawing.Point(252, 60);
			this.tbxTasterP3.Name = "tbxTasterP3";
			this.tbxTasterP3.Size = new System.Drawing.Size(40, 20);
			this.tbxTasterP3.TabIndex = 49;
			this.tbxTasterP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblTasterP6
			//
			this.lblTasterP6.AutoSize = true;
			this.lblTasterP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTasterP6.Location = new System.Drawing.Point(192, 141);
			this.lblTasterP6.Name = "lblTasterP6";
			this.lblTasterP6.Size = new System.Drawing.Size(60, 13);
			this.lblTasterP6.TabIndex = 48;
			this.lblTasterP6.Text = "Switch 6:";
			//
			// lblTasterP5
			//
			this.lblTasterP5.AutoSize = true;
			this.lblTasterP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTasterP5.Location = new System.Drawing.Point(192, 115);
			this.lblTasterP5.Name = "lblTasterP5";
			this.lblTasterP5.Size = new System.Drawing.Size(60, 13);
			this.lblTasterP5.TabIndex = 47;
			this.lblTasterP5.Text = "Switch 5:";
			//
			// lblTasterP4
			//
			this.lblTasterP4.AutoSize = true;
			this.lblTasterP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTasterP4.Location = new System.Drawing.Point(192, 89);
			this.lblTasterP4.Name = "lblTasterP4";
			this.lblTasterP4.Size = new System.Drawing.Size(60, 13);
			this.lblTasterP4.TabIndex = 46;
			this.lblTasterP4.Text = "Switch 4:";
			//
			// lblTasterP3
			//
			this.lblTasterP3.AutoSize = true;
			this.lblTasterP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTasterP3.Location = new System.Drawing.Point(192, 63);
			this.lblTasterP3.Name = "lblTasterP3";
			this.lblTasterP3.Size = new System.Drawing.Size(60, 13);
			this.lblTasterP3.TabIndex = 45;
			this.lblTasterP3.Text = "Switch 3:";
			// 
			// tbxP6
			// 
			this.tbxP6.Location = new System.Drawing.Point(45, 138);
			this.tbxP6.Name = "tbxP6";
			this.tbxP6.Size = new System.Drawing.Size(141, 20);
			this.tbxP6.TabIndex = 44;
			this.tbxP6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbxP5
			// 
			this.tbxP5.Location = new System.Drawing.Point(45, 112);
			this.tbxP5.Name = "tbxP5";
			this.tbxP5.Size = new System.Drawing.Size(141, 20);
			this.tbxP5.TabIndex = 43;
			this.tbxP5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbxP4
			// 
			this.tbxP4.Location = new System.Drawing.Point(45, 86);
			this.tbxP4.Name = "tbxP4";
			this.tbxP4.Size = new System.Drawing.Size(141, 20);
			this.tbxP4.TabIndex = 42;
			this.tbxP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tbxP3
			// 
			this.tbxP3.Location = new System.Drawing.Point(45, 60);
			this.tbxP3.Name = "tbxP3";
			this.tbxP3.Size = new System.Drawing.Size(141, 20);
			this.tbxP3.TabIndex = 41;
			this.tbxP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// lblP6
			//
			this.lblP6.AutoSize = true;
			this.lblP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP6.Location = new System.Drawing.Point(13, 141);
			this.lblP6.Name = "lblP6";
			this.lblP6.Size = new System.Drawing.Size(26, 13);
			this.lblP6.TabIndex = 40;
			this.lblP6.Text = "P6:";
			// 
			// lblP5
			// 
			this.lblP5.AutoSize = true;
			this.lblP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP5.Location = new System.Drawing.Point(13, 115);
			this.lblP5.Name = "lblP5";
			this.lblP5.Size = new System.Drawing.Size(26, 13);
			this.lblP5.TabIndex = 39;
			this.lblP5.Text = "P5:";
			//
			// lblP4
			// 
			this.lblP4.AutoSize = true;
			this.lblP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP4.Location = new System.Drawing.Point(13, 89);
			this.lblP4.Name = "lblP4";
			this.lblP4.Size = new System.Drawing.Size(26, 13);
			this.lblP4.TabIndex = 38;
			this.lblP4.Text = "P4:";
			//
			// lblP3
			//
			this.lblP3.AutoSize = true;
			this.lblP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP3.Location = new System.Drawing.Point(13, 63);
			this.lblP3.Name = "lblP3";
			this.lblP3.Size = new System.Drawing.Size(26, 13);
			this.lblP3.TabIndex = 37;
			this.lblP3.Text = "P3:";
			//
			// tbxTasterP2
			//
			this.tbxTasterP2.Location = new System.Drawing.Point(252, 34);
			this.tbxTasterP2.Name = "tbxTasterP2";
			this.tbxTasterP2.Size = new System.Drawing.Size(40, 20);
			this.tbxTasterP2.TabIndex = 36;
			this.tbxTasterP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// lblTasterP2
			//
			this.lblTasterP2.AutoSize = true;
			this.lblTasterP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTasterP2.Location = new System.Drawing.Point(192, 37);
			this.lblTasterP2.Name = "lblTasterP2";
			this.lblTasterP2.Size = new System.Drawing.Size(60, 13);
			this.lblTasterP2.TabIndex = 35;
			this.lblTasterP2.Text = "Switch 2:";
			//
			// tbxP2
			//
			this.tbxP2.Location = new System.Drawing.Point(45, 34);
			this.tbxP2.Name = "tbxP2";
			this.tbxP2.Size = new System.Drawing.Size(141, 20);
			this.tbxP2.TabIndex = 34;
			this.tbxP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// lblP2
			//
			this.lblP2.AutoSize = true;
			this.lblP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP2.Location = new System.Drawing.Point(13, 37);
			this.lblP2.Name = "lblP2";
			this.lblP2.Size = new System.Drawing.Size(26, 13);
			this.lblP2.TabIndex = 33;
			this.lblP2.Text = "P2:";
			//
			// tbxTasterP1
			//
			this.tbxTasterP1.Location = new System.Drawing.Point(252, 8);
			this.tbxTasterP1.Name = "tbxTasterP1";
			this.tbxTasterP1.Size = new System.Drawing.Size(40, 20);
			this.tbxTasterP1.TabIndex = 32;
			this.tbxTasterP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// lblTasterP1
			//
			this.lblTasterP1.AutoSize = true;
			this.lblTasterP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTasterP1.Location = new System.Drawing.Point(192, 11);
			this.lblTasterP1.Name = "lblTasterP1";
			this.lblTasterP1.Size = new System.Drawing.Size(60, 13);
			this.lblTasterP1.TabIndex = 31;
			this.lblTasterP1.Text = "Switch 1:";
			//
			// lblP1
			//
			this.lblP1.AutoSize = true;
			this.lblP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP1.Location = new System.Drawing.Point(13, 11);
			this.lblP1.Name = "lblP1";
			this.lblP1.Size = new System.Drawing.Size(26, 13);
			this.lblP1.TabIndex = 30;
			this.lblP1.Text = "P1:";
			//
			// tbxP1
			//
			this.tbxP1.Location = new System.Drawing.Point(45, 8);
			this.tbxP1.Name = "tbxP1";
			this.tbxP1.Size = new System.Drawing.Size(141, 20);
			this.tbxP1.TabIndex = 29;
			this.tbxP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			//
			// tmrRefresh
			//
			this.tmrRefresh.Enabled = true;
			this.tmrRefresh.Interval = 10;
			this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
			//
			// cmdOn1
			//
			this.cmdOn1.Location = new System.Drawing.Point(298, 8);
			this.cmdOn1.Name = "cmdOn1";
			this.cmdOn1.Size = new System.Drawing.Size(38, 20);
			this.cmdOn1.TabIndex = 62;
			this.cmdOn1.Text = "ON";
			this.cmdOn1.UseVisualStyleBackColor = true;
			this.cmdOn1.Click += new System.EventHandler(this.cmdOn1_Click);
			//
			// cmdOff1
			//
			this.cmdOff1.Location = new System.Drawing.Point(342, 8);
			this.cmdOff1.Name = "cmdOff1";
			this.cmdOff1.Size = new System.Drawing.Size(38, 20);
			this.cmdOff1.TabIndex = 63;
			this.cmdOff1.Text = "OFF 1";
			this.cmdOff1.UseVisualStyleBackColor = true;
			this.cmdOff1.Click += new System.EventHandler(this.cmdOff1_Click);
			//
			// cmdOff2
			//
			this.cmdOff2.Location = new System.Drawing.Point(342, 34);
			this.cmdOff2.Name = "cmdOff2";
			this.cmdOff2.Size = new System.Drawing.Size(38, 20);
			this.cmdOff2.TabIndex = 64;
			this.cmdOff2.Text = "OFF 1";
			this.cmdOff2.UseVisualStyleBackColor = true;
			this.cmdOff2.Click += new System.EventHandler(this.cmdOff2_Click);
			//
			// cmdOff3
			//
			this.cmdOff3.Location = new System.Drawing.Point(342, 60);
			this.cmdOff3.Name = "cmdOff3";
			this.cmdOff3.Size = new System.Drawing.Size(38, 20);
			this.cmdOff3.TabIndex = 65;
			this.cmdOff3.Text = "OFF 1";
			this.cmdOff3.UseVisualStyleBackColor = true;
			this.cmdOff3.Click += new System.EventHandler(this.cmdOff3_Click);
			//
			// cmdOff4
			//
			this.cmdOff4.Location = new System.Drawing.Point(342, 86);
			this.cmdOff4.Name = "cmdOff4";
			this.cmdOff4.Size = new System.Drawing.Size(38, 20);
			this.cmdOff4.TabIndex = 66;
			this.cmdOff4.Text = "OFF 1";
			this.cmdOff4.UseVisualStyleBackColor = true;
			this.cmdOff4.Click += new System.EventHandler(this.cmdOff4_Click);
			//
			// cmdOff5
			//
			this.cmdOff5.Location = new System.Drawing.Point(342, 112);
			this.cmdOff5.Name = "cmdOff5";
			this.cmdOff5.Size = new System.Drawing.Size(38, 20);
			this.cmdOff5.TabIndex = 67;
			this.cmdOff5.Text = "OFF 1";
			this.cmdOff5.UseVisualStyleBackColor = true;
			this.cmdOff5.Click += new System.EventHandler(this.cmdOff5_Click);
			//
			// cmdOff6
			//
			this.cmdOff6.Location = new System.Drawing.Point(342, 138);
			this.cmdOff6.Name = "cmdOff6";
			this.cmdOff6.Size = new System.Drawing.Size(38, 20);
			this.cmdOff6.TabIndex = 68;
			this.cmdOff6.Text = "OFF 1";
			this.cmdOff6.UseVisualStyleBackColor = true;
			this.cmdOff6.Click += new System.EventHandler(this.cmdOff6_Click);
			//
			// cmdOn2
			//
			this.cmdOn2.Location = new System.Drawing.Point(298, 34);
			this.cmdOn2.Name = "cmdOn2";
			this.cmdOn2.Size = new System.Drawing.Size(38, 20);
			this.cmdOn2.TabIndex = 69;
			this.cmdOn2.Text = "ON";
			this.cmdOn2.UseVisualStyleBackColor = true;
			this.cmdOn2.Click += new System.EventHandler(this.cmdOn2_Click);
			//
			// cmdOn3
			//
			this.cmdOn3.Location = new System.Drawing.Point(298, 60);
			this.cmdOn3.Name = "cmdOn3";
			this.cmdOn3.Size = new System.Drawing.Size(38, 20);
			this.cmdOn3.TabIndex = 70;
			this.cmdOn3.Text = "ON";
			this.cmdOn3.UseVisualStyleBackColor = true;
			this.cmdOn3.Click += new System.EventHandler(this.cmdOn3_Click);
			//
			// cmdOn4
			//
			this.cmdOn4.Location = new System.Drawing.Point(298, 86);
			this.cmdOn4.Name = "cmdOn4";
			this.cmdOn4.Size = new System.Drawing.Size(38, 20);
			this.cmdOn4.TabIndex = 71;
			this.cmdOn4.Text = "ON";
			this.cmdOn4.UseVisualStyleBackColor = true;
			this.cmdOn4.Click += new System.EventHandler(this.cmdOn4_Click);
			//
			// cmdOn5
			//
			this.cmdOn5.Location = new System.Drawing.Point(298, 112);
			this.cmdOn5.Name = "cmdOn5";
			this.cmdOn5.Size = new System.Drawing.Size(38, 20);
			this.cmdOn5.TabIndex = 72;
			this.cmdOn5.Text = "ON";
			this.cmdOn5.UseVisualStyleBackColor = true;
			this.cmdOn5.Click += new System.EventHandler(this.cmdOn5_Click);
			//
			// cmdOn6
			//
			this.cmdOn6.Location = new System.Drawing.Point(298, 138);
			this.cmdOn6.Name = "cmdOn6";
			this.cmdOn6.Size = new System.Drawing.Size(38, 20);
			this.cmdOn6.TabIndex = 73;
			this.cmdOn6.Text = "ON";
			this.cmdOn6.UseVisualStyleBackColor = true;
			this.cmdOn6.Click += new System.EventHandler(this.cmdOn6_Click);
			//
			// CSharp_API_Demo
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 218);
			this.Controls.Add(this.cmdOn6);
			this.Controls.Add(this.cmdOn5);
			this.Controls.Add(this.cmdOn4);
			this.Controls.Add(this.cmdOn3);
			this.Controls.Add(this.cmdOn2);
			this.Controls.Add(this.cmdOff6);
			this.Controls.Add(this.cmdOff5);
			this.Controls.Add(this.cmdOff4);
			this.Controls.Add(this.cmdOff3);
			this.Controls.Add(this.cmdOff2);
			this.Controls.Add(this.cmdOff1);
			this.Controls.Add(this.cmdOn1);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.tbxSensor2);
			this.Controls.Add(this.lblSensor2);
			this.Controls.Add(this.tbxSensor1);
			this.Controls.Add(this.lblSensor1);
			this.Controls.Add(this.tbxTasterP6);
			this.Controls.Add(this.tbxTasterP5);
			this.Controls.Add(this.tbxTasterP4);
			this.Controls.Add(this.tbxTasterP3);
			this.Controls.Add(this.lblTasterP6);
			this.Controls.Add(this.lblTasterP5);
			this.Controls.Add(this.lblTasterP4);
			this.Controls.Add(this.lblTasterP3);
			this.Controls.Add(this.tbxP6);
			this.Controls.Add(this.tbxP5);
			this.Controls.Add(this.tbxP4);
			this.Controls.Add(this.tbxP3);
			this.Controls.Add(this.lblP6);
			this.Controls.Add(this.lblP5);
			this.Controls.Add(this.lblP4);
			this.Controls.Add(this.lblP3);
			this.Controls.Add(this.tbxTasterP2);
			this.Controls.Add(this.lblTasterP2);
			this.Controls.Add(this.tbxP2);
			this.Controls.Add(this.lblP2);
			this.Controls.Add(this.tbxTasterP1);
			this.Controls.Add(this.lblTasterP1);
			this.Controls.Add(this.lblP1);
			this.Controls.Add(this.tbxP1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "CSharp_API_Demo";
			this.Text = "CSharp_API_Demo for Caliper2PC";
			this.Load += new System.EventHandler(this.CSharp_API_Demo_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Calls all fourteen getters in a fixed order and stores each result in its static field.
		/// The tick handler then reads the channel and sensor fields, so this call has to come first
		/// in every tick.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1060:MovePinvokesToNativeMethodsClass", Justification = "The original code was created using Visual Studio 2002")]
		private static void FetchValues()
		{
			channel1 = GetChannel1();
			channel2 = GetChannel2();
			channel3 = GetChannel3();
			channel4 = GetChannel4();
			channel5 = GetChannel5();
			channel6 = GetChannel6();
			port1 = GetPort1();
			port2 = GetPort2();
			port3 = GetPort3();
			port4 = GetPort4();
			port5 = GetPort5();
			port6 = GetPort6();
			sensor1 = GetSensor1();
			sensor2 = GetSensor2();
		}

		private void tmrRefresh_Tick(object sender, System.EventArgs e)
		{
			FetchValues();
			// Each string is read before FreeHGlobal releases its buffer; reversing that order
			// would read from released memory. A null pointer yields null text, which leaves the
			// box empty, and FreeHGlobal does nothing for IntPtr.Zero.
			tbxP1.Text = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (channel1);
			// The buffer is freed only when its text differs from "No Server!". For example, a
			// channel text of "12.34" is shown and then freed, while "No Server!" is shown and
			// never passed to FreeHGlobal.
			if(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(channel1) != "No Server!")
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal(channel1);
			}
			tbxP2.Text = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (channel2);
			if(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(channel2) != "No Server!")
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal(channel2);
			}
			tbxP3.Text = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (channel3);
			if(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(channel3) != "No Server!")
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal(channel3);
			}
			tbxP4.Text = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (channel4);
			if(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(channel4) != "No Server!")
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal(channel4);
			}
			tbxP5.Text = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (channel5);
			if(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(channel5) != "No Server!")
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal(channel5);
			}
			tbxP6.Text = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (channel6);
			if(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(channel6) != "No Server!")
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal(channel6);
			}
			// These are fresh GetPortN calls made after the fetch. IntPtr.ToString formats the
			// returned value as a decimal integer, so each switch box shows that number itself,
			// not text read through a pointer.
			tbxTasterP1.Text = GetPort1().ToString();
			tbxTasterP2.Text = GetPort2().ToString();
			tbxTasterP3.Text = GetPort3().ToString();
			tbxTasterP4.Text = GetPort4().ToString();
			tbxTasterP5.Text = GetPort5().ToString();
			tbxTasterP6.Text = GetPort6().ToString();

			// Sensor buffers follow the same read, compare and free sequence as the channels, with
			// the same no-server exception.
			tbxSensor1.Text = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (sensor1);
			if(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(sensor1) != "No Server!")
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal(sensor1);
			}
			tbxSensor2.Text = System.Runtime.InteropServices.Marshal.PtrToStringAnsi (sensor2);
			if(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(sensor2) != "No Server!")
			{
				System.Runtime.InteropServices.Marshal.FreeHGlobal(sensor2);
			}
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// ON handlers send 1 and OFF handlers send 0 to the SetPort import with the same number.
		/// Each handler discards the returned pointer, so a failed write produces no visible
		/// feedback here.
		/// </summary>
		private void cmdOn1_Click(object sender, System.EventArgs e)
		{
			SetPort1(1);
		}

		private void cmdOff1_Click(object sender, System.EventArgs e)
		{
			SetPort1(0);
		}

		private void cmdOn2_Click(object sender, System.EventArgs e)
		{
			SetPort2(1);
		}

		private void cmdOff2_Click(object sender, System.EventArgs e)
		{
			SetPort2(0);
		}

		private void cmdOn3_Click(object sender, System.EventArgs e)
		{
			SetPort3(1);
		}

		private void cmdOff3_Click(object sender, System.EventArgs e)
		{
			SetPort3(0);
		}

		private void cmdOn4_Click(object sender, System.EventArgs e)
		{
			SetPort4(1);
		}

		private void cmdOff4_Click(object sender, System.EventArgs e)
		{
			SetPort4(0);
		}

		private void cmdOn5_Click(object sender, System.EventArgs e)
		{
			SetPort5(1);
		}

		private void cmdOff5_Click(object sender, System.EventArgs e)
		{
			SetPort5(0);
		}

		private void cmdOn6_Click(object sender, System.EventArgs e)
		{
			SetPort6(1);
		}

		private void cmdOff6_Click(object sender, System.EventArgs e)
		{
			SetPort6(0);
		}

		private void CSharp_API_Demo_Load(object sender, System.EventArgs e)
		{
		}

		private System.ComponentModel.IContainer components = null;

		public CSharp_API_Demo()
		{
			// This must run before the form is shown, because it creates every control and enables
			// the timer, and the tick handler expects the text boxes to exist.
			InitializeComponent();
		}

		[System.STAThread]
		static void Main()
		{
			System.Windows.Forms.Application.Run(new CSharp_API_Demo());
		}
	}
}
