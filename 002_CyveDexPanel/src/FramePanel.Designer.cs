namespace CyveDex.Panel
{
	public class FramePanel : global::CyveDex.Controls.PanelBase
	{
		protected override void InitializePanel()
		{
			global::CyveDex.Controls.Frame frame1 = new global::CyveDex.Controls.Frame();
			global::CyveDex.Controls.Display display7 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display8 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Indicator indicator1 = new global::CyveDex.Controls.Indicator();
			global::CyveDex.Controls.State state1 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.State state2 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.Display display2 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Indicator indicator4 = new global::CyveDex.Controls.Indicator();
			global::CyveDex.Controls.State state6 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.Indicator indicator7 = new global::CyveDex.Controls.Indicator();
			global::CyveDex.Controls.State state9 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.State state10 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.Display display11 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Indicator indicator12 = new global::CyveDex.Controls.Indicator();
			global::CyveDex.Controls.State state13 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.State state14 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.Display display14 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Indicator indicator15 = new global::CyveDex.Controls.Indicator();
			global::CyveDex.Controls.State state15 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.State state16 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.Display display15 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Indicator indicator16 = new global::CyveDex.Controls.Indicator();
			global::CyveDex.Controls.State state17 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.State state18 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.Display display16 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Indicator indicator17 = new global::CyveDex.Controls.Indicator();
			global::CyveDex.Controls.State state19 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.State state20 = new global::CyveDex.Controls.State();
			global::CyveDex.Controls.Display display17 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.PictureButton pictureButton1 = new global::CyveDex.Controls.PictureButton();
			global::CyveDex.Controls.Frame frame3 = new global::CyveDex.Controls.Frame();
			global::CyveDex.Controls.Slider slider2 = new global::CyveDex.Controls.Slider();
			global::CyveDex.Controls.SliderNeedle sliderNeedle2 = new global::CyveDex.Controls.SliderNeedle();
			global::CyveDex.Controls.Slider slider3 = new global::CyveDex.Controls.Slider();
			global::CyveDex.Controls.SliderNeedle sliderNeedle3 = new global::CyveDex.Controls.SliderNeedle();
			global::CyveDex.Controls.Display display1 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display9 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display10 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display18 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display19 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display20 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display21 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display23 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display24 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Slider slider4 = new global::CyveDex.Controls.Slider();
			global::CyveDex.Controls.SliderNeedle sliderNeedle4 = new global::CyveDex.Controls.SliderNeedle();
			global::CyveDex.Controls.Display display25 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display26 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display28 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Frame frame2 = new global::CyveDex.Controls.Frame();
			global::CyveDex.Controls.Display display12 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display13 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display22 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display29 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display30 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display31 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display32 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display34 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display35 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display36 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display37 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display38 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display39 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display40 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display41 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display42 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display43 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display44 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display45 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display46 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display47 = new global::CyveDex.Controls.Display();
			global::CyveDex.Controls.Display display48 = new global::CyveDex.Controls.Display();
			this.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(frame1)).BeginInit();
			//
			// display7
			//
			display7.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display7.Cursor = System.Windows.Forms.Cursors.Default;
			display7.Text = "Manual Mode";
			display7.Name = "Display1";
			display7.BorderColor = System.Drawing.SystemColors.Control;
			display7.Enabled = false;
			display7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display7.ForeColor = System.Drawing.SystemColors.ControlText;
			display7.Location = new System.Drawing.Point(0, 8);
			display7.Size = new System.Drawing.Size(86, 28);
			display7.TabIndex = 0;
			//
			// display8
			//
			display8.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display8.Cursor = System.Windows.Forms.Cursors.Default;
			display8.Text = "Fan On";
			display8.Name = "Display1";
			display8.BorderColor = System.Drawing.SystemColors.Control;
			display8.Enabled = false;
			display8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display8.ForeColor = System.Drawing.SystemColors.ControlText;
			display8.Location = new System.Drawing.Point(0, 104);
			display8.Size = new System.Drawing.Size(70, 28);
			display8.TabIndex = 0;
			//
			// indicator1
			//
			indicator1.Value = 8.333333333333325;
			indicator1.Source = "Fan On";
			//
			// state1
			//
			state1.RangeMaximum = 50;
			state1.SingleValueType = false;
			//
			// state2
			//
			state2.BackColor = System.Drawing.Color.Green;
			state2.BorderColor = System.Drawing.Color.Green;
			state2.RangeMinimum = 50;
			state2.RangeMaximum = 101;
			state2.SingleValueType = false;
			indicator1.States = new CyveDex.Controls.StateCollection(
				new CyveDex.Controls.State[] 
				{
					state1,
					state2
				});
			indicator1.UseSourceFormat = false;
			indicator1.Text = "";
			indicator1.Name = "Indicator1";
			indicator1.BorderStyle = CyveDex.Controls.BorderStyles.Chisel;
			indicator1.Location = new System.Drawing.Point(120, 104);
			indicator1.Size = new System.Drawing.Size(28, 28);
			indicator1.TabIndex = 1;
			//
			// display2
			//
			display2.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display2.Cursor = System.Windows.Forms.Cursors.Default;
			display2.Text = "Manual Mode";
			display2.Name = "Display1";
			display2.BorderColor = System.Drawing.SystemColors.Control;
			display2.Enabled = false;
			display2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display2.ForeColor = System.Drawing.SystemColors.ControlText;
			display2.Location = new System.Drawing.Point(0, 40);
			display2.Size = new System.Drawing.Size(86, 28);
			display2.TabIndex = 0;
			//
			// indicator4
			//
			indicator4.Value = 1;
			indicator4.Source = "Manual Mode";
			//
			// state6
			//
			state6.BackColor = System.Drawing.Color.Green;
			state6.BorderColor = System.Drawing.Color.Green;
			state6.RangeMinimum = 0.5;
			state6.RangeMaximum = 1;
			state6.SingleValue = 1;
			indicator4.States = new CyveDex.Controls.StateCollection(
				new CyveDex.Controls.State[] 
				{
					state6
				});
			indicator4.UseSourceFormat = false;
			indicator4.Text = "";
			indicator4.Name = "Indicator1";
			indicator4.BorderStyle = CyveDex.Controls.BorderStyles.Chisel;
			indicator4.Location = new System.Drawing.Point(120, 40);
			indicator4.Size = new System.Drawing.Size(28, 28);
			indicator4.TabIndex = 1;
			//
			// indicator7
			//
			indicator7.Value = 75.625;
			indicator7.Source = "Water On";
			//
			// state9
			//
			state9.RangeMaximum = 50;
			state9.SingleValueType = false;
			//
			// state10
			//
			state10.BackColor = System.Drawing.Color.Green;
			state10.BorderColor = System.Drawing.Color.Green;
			state10.RangeMinimum = 50;
			state10.RangeMaximum = 101;
			state10.SingleValueType = false;
			indicator7.States = new CyveDex.Controls.StateCollection(
				new CyveDex.Controls.State[] 
				{
					state9,
					state10
				});
			indicator7.UseSourceFormat = false;
			indicator7.Text = "";
			indicator7.Name = "Indicator1";
			indicator7.BorderStyle = CyveDex.Controls.BorderStyles.Chisel;
			indicator7.Location = new System.Drawing.Point(120, 136);
			indicator7.Size = new System.Drawing.Size(28, 28);
			indicator7.TabIndex = 1;
			//
			// display11
			//
			display11.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display11.Cursor = System.Windows.Forms.Cursors.Default;
			display11.Text = "Water On";
			display11.Name = "Display1";
			display11.BorderColor = System.Drawing.SystemColors.Control;
			display11.Enabled = false;
			display11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display11.ForeColor = System.Drawing.SystemColors.ControlText;
			display11.Location = new System.Drawing.Point(0, 136);
			display11.Size = new System.Drawing.Size(126, 28);
			display11.TabIndex = 0;
			//
			// indicator12
			//
			indicator12.Value = 69.09722222222223;
			indicator12.Source = "Door Open";
			//
			// state13
			//
			state13.RangeMaximum = 50;
			state13.SingleValueType = false;
			//
			// state14
			//
			state14.BackColor = System.Drawing.Color.Green;
			state14.BorderColor = System.Drawing.Color.Green;
			state14.RangeMinimum = 50;
			state14.RangeMaximum = 101;
			state14.SingleValueType = false;
			indicator12.States = new CyveDex.Controls.StateCollection(
				new CyveDex.Controls.State[] 
				{
					state13,
					state14
				});
			indicator12.UseSourceFormat = false;
			indicator12.Text = "";
			indicator12.Name = "Indicator1";
			indicator12.BorderStyle = CyveDex.Controls.BorderStyles.Chisel;
			indicator12.Location = new System.Drawing.Point(120, 168);
			indicator12.Size = new System.Drawing.Size(28, 28);
			indicator12.TabIndex = 1;
			//
			// display14
			//
			display14.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display14.Cursor = System.Windows.Forms.Cursors.Default;
			display14.Text = "Door Open";
			display14.Name = "Display1";
			display14.BorderColor = System.Drawing.SystemColors.Control;
			display14.Enabled = false;
			display14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display14.ForeColor = System.Drawing.SystemColors.ControlText;
			display14.Location = new System.Drawing.Point(0, 168);
			display14.Size = new System.Drawing.Size(78, 28);
			display14.TabIndex = 0;
			//
			// indicator15
			//
			indicator15.Value = 37.8125;
			indicator15.Source = "System Locked";
			//
			// state15
			//
			state15.RangeMaximum = 50;
			state15.SingleValueType = false;
			//
			// state16
			//
			state16.BackColor = System.Drawing.Color.Green;
			state16.BorderColor = System.Drawing.Color.Green;
			state16.RangeMinimum = 50;
			state16.RangeMaximum = 101;
			state16.SingleValueType = false;
			indicator15.States = new CyveDex.Controls.StateCollection(
				new CyveDex.Controls.State[] 
				{
					state15,
					state16
				});
			indicator15.UseSourceFormat = false;
			indicator15.Text = "";
			indicator15.Name = "Indicator1";
			indicator15.BorderStyle = CyveDex.Controls.BorderStyles.Chisel;
			indicator15.Location = new System.Drawing.Point(120, 200);
			indicator15.Size = new System.Drawing.Size(28, 28);
			indicator15.TabIndex = 1;
			//
			// display15
			//
			display15.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display15.Cursor = System.Windows.Forms.Cursors.Default;
			display15.Text = "System Locked";
			display15.Name = "Display1";
			display15.BorderColor = System.Drawing.SystemColors.Control;
			display15.Enabled = false;
			display15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display15.ForeColor = System.Drawing.SystemColors.ControlText;
			display15.Location = new System.Drawing.Point(0, 200);
			display15.Size = new System.Drawing.Size(102, 28);
			display15.TabIndex = 0;
			//
			// indicator16
			//
			indicator16.Value = 47.265625;
			indicator16.Source = "System Safe";
			//
			// state17
			//
			state17.RangeMaximum = 50;
			state17.SingleValueType = false;
			//
			// state18
			//
			state18.BackColor = System.Drawing.Color.Green;
			state18.BorderColor = System.Drawing.Color.Green;
			state18.RangeMinimum = 50;
			state18.RangeMaximum = 101;
			state18.SingleValueType = false;
			indicator16.States = new CyveDex.Controls.StateCollection(
				new CyveDex.Controls.State[] 
				{
					state17,
					state18
				});
			indicator16.UseSourceFormat = false;
			indicator16.Text = "";
			indicator16.Name = "Indicator1";
			indicator16.BorderStyle = CyveDex.Controls.BorderStyles.Chisel;
			indicator16.Location = new System.Drawing.Point(120, 232);
			indicator16.Size = new System.Drawing.Size(28, 28);
			indicator16.TabIndex = 1;
			//
			// display16
			//
			display16.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display16.Cursor = System.Windows.Forms.Cursors.Default;
			display16.Text = "System Safe";
			display16.Name = "Display1";
			display16.BorderColor = System.Drawing.SystemColors.Control;
			display16.Enabled = false;
			display16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display16.ForeColor = System.Drawing.SystemColors.ControlText;
			display16.Location = new System.Drawing.Point(0, 232);
			display16.Size = new System.Drawing.Size(86, 28);
			display16.TabIndex = 0;
			//
			// indicator17
			//
			indicator17.Value = 15.625;
			indicator17.Source = "Engine On";
			//
			// state19
			//
			state19.RangeMaximum = 50;
			state19.SingleValueType = false;
			//
			// state20
			//
			state20.BackColor = System.Drawing.Color.Green;
			state20.BorderColor = System.Drawing.Color.Green;
			state20.RangeMinimum = 50;
			state20.RangeMaximum = 101;
			state20.SingleValueType = false;
			indicator17.States = new CyveDex.Controls.StateCollection(
				new CyveDex.Controls.State[] 
				{
					state19,
					state20
				});
			indicator17.UseSourceFormat = false;
			indicator17.Text = "";
			indicator17.Name = "Indicator1";
			indicator17.BorderStyle = CyveDex.Controls.BorderStyles.Chisel;
			indicator17.Location = new System.Drawing.Point(120, 72);
			indicator17.Size = new System.Drawing.Size(28, 28);
			indicator17.TabIndex = 1;
			//
			// display17
			//
			display17.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display17.Cursor = System.Windows.Forms.Cursors.Default;
			display17.Text = "Engine On";
			display17.Name = "Display1";
			display17.BorderColor = System.Drawing.SystemColors.Control;
			display17.Enabled = false;
			display17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display17.ForeColor = System.Drawing.SystemColors.ControlText;
			display17.Location = new System.Drawing.Point(0, 72);
			display17.Size = new System.Drawing.Size(78, 28);
			display17.TabIndex = 0;
			//
			// pictureButton1
			//	
			pictureButton1.Picture.Name = "picture";
			pictureButton1.Picture.BorderStyle = CyveDex.Controls.BorderStyles.None;
			pictureButton1.Picture.Size = new System.Drawing.Size(2, 2);
			pictureButton1.Picture.TabIndex = 0;
			pictureButton1.Picture.Visible = false;
			pictureButton1.DownPicture.Name = "downPicture";
			pictureButton1.DownPicture.BorderStyle = CyveDex.Controls.BorderStyles.None;
			pictureButton1.DownPicture.Size = new System.Drawing.Size(2, 2);
			pictureButton1.DownPicture.TabIndex = 1;
			pictureButton1.DownPicture.Visible = false;
			pictureButton1.DisabledPicture.Name = "disabledPicture";
			pictureButton1.DisabledPicture.BorderStyle = CyveDex.Controls.BorderStyles.None;
			pictureButton1.DisabledPicture.Size = new System.Drawing.Size(2, 2);
			pictureButton1.DisabledPicture.TabIndex = 2;
			pictureButton1.DisabledPicture.Visible = false;
			pictureButton1.Style = CyveDex.Controls.ButtonStyles.System;
			pictureButton1.Text = "";
			pictureButton1.Source = "Manual Mode";
			pictureButton1.Destination = "Manual Mode";
			pictureButton1.Name = "Button1";
			pictureButton1.Location = new System.Drawing.Point(122, 8);
			pictureButton1.Size = new System.Drawing.Size(30, 24);
			pictureButton1.TabIndex = 2;
			// 
			// frame1
			//
			frame1.Panel.Controls.AddRange(
				new System.Windows.Forms.Control[] 
				{
					display7,
					display8,
					indicator1,
					display2,
					indicator4,
					indicator7,
					display11,
					indicator12,
					display14,
					indicator15,
					display15,
					indicator16,
					display16,
					indicator17,
					display17,
					pictureButton1
				});
			frame1.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			frame1.Panel.Location = new System.Drawing.Point(1, 22);
			frame1.Panel.Name = "PanelBase";
			frame1.Panel.Size = new System.Drawing.Size(160, 263);
			frame1.Panel.TabIndex = 0;
			frame1.TitleText = "Control";
			frame1.HorizontalGrid = new CyveDex.Controls.Grid(false, 20, 2);
			frame1.VerticalGrid = new CyveDex.Controls.Grid(true, 8, 2);
			frame1.Name = "Frame1";
			frame1.BorderStyle = CyveDex.Controls.BorderStyles.Win98Double;
			frame1.BorderWidth = 0.01;
			frame1.BackColor = System.Drawing.SystemColors.Control;
			frame1.CausesValidation = false;
			frame1.ForeColor = System.Drawing.Color.SteelBlue;
			frame1.Location = new System.Drawing.Point(4, 2);
			frame1.Size = new System.Drawing.Size(162, 286);
			frame1.TabIndex = 0;
			((System.ComponentModel.ISupportInitialize)(frame1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(frame3)).BeginInit();
			//
			// sliderNeedle2
			//
			sliderNeedle2.FillColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(156)))));
			sliderNeedle2.Source = "FanSpeed";
			sliderNeedle2.Visible = false;
			sliderNeedle2.Enabled = false;
			sliderNeedle2.FillEnabled = true;
			sliderNeedle2.FillStart = 0.45;
			sliderNeedle2.FillFinish = 0.9;
			//
			// slider2
			//
			slider2.Needle = sliderNeedle2;
			((System.ComponentModel.ISupportInitialize)(slider2.Scale)).BeginInit();
			slider2.Scale.Position = 0.4;
			((System.ComponentModel.ISupportInitialize)(slider2.Scale)).EndInit();
			slider2.Name = "Slider1";
			slider2.BorderStyle = CyveDex.Controls.BorderStyles.None;
			slider2.BorderColor = System.Drawing.SystemColors.Control;
			slider2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			slider2.Location = new System.Drawing.Point(4, 50);
			slider2.Size = new System.Drawing.Size(96, 160);
			slider2.TabIndex = 0;
			//
			// sliderNeedle3
			//
			sliderNeedle3.FillColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(156)))));
			sliderNeedle3.Source = "Wind Speed";
			sliderNeedle3.Visible = false;
			sliderNeedle3.Enabled = false;
			sliderNeedle3.FillEnabled = true;
			sliderNeedle3.FillStart = 0.45;
			sliderNeedle3.FillFinish = 0.9;
			//
			// slider3
			//
			slider3.Needle = sliderNeedle3;
			((System.ComponentModel.ISupportInitialize)(slider3.Scale)).BeginInit();
			slider3.Scale.Position = 0.4;
			slider3.Scale.Maximum = 60;
			((System.ComponentModel.ISupportInitialize)(slider3.Scale)).EndInit();
			slider3.Name = "Slider1";
			slider3.BorderStyle = CyveDex.Controls.BorderStyles.None;
			slider3.BorderColor = System.Drawing.SystemColors.Control;
			slider3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			slider3.Location = new System.Drawing.Point(100, 52);
			slider3.Size = new System.Drawing.Size(96, 158);
			slider3.TabIndex = 0;
			//
			// display1
			//
			display1.Cursor = System.Windows.Forms.Cursors.Default;
			display1.Text = "48.05";
			display1.Source = "Wind Speed";
			display1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display1.Minimum = 0;
			display1.Maximum = 60;
			display1.Name = "Display1";
			display1.BorderColor = System.Drawing.SystemColors.Control;
			display1.Enabled = false;
			display1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display1.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(156)))));
			display1.Location = new System.Drawing.Point(96, 236);
			display1.Size = new System.Drawing.Size(92, 24);
			display1.TabIndex = 1;
			//
			// display9
			//
			display9.Cursor = System.Windows.Forms.Cursors.Default;
			display9.Text = "47.27";
			display9.Source = "Wind Speed Setpoint";
			display9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display9.Minimum = 0;
			display9.Maximum = 60;
			display9.Name = "Display1";
			display9.BorderColor = System.Drawing.SystemColors.Control;
			display9.Enabled = false;
			display9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display9.ForeColor = System.Drawing.Color.Red;
			display9.Location = new System.Drawing.Point(96, 210);
			display9.Size = new System.Drawing.Size(94, 24);
			display9.TabIndex = 1;
			//
			// display10
			//
			display10.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display10.Cursor = System.Windows.Forms.Cursors.Default;
			display10.Text = "m/s";
			display10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			display10.Name = "Display2";
			display10.Enabled = false;
			display10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display10.ForeColor = System.Drawing.SystemColors.ControlText;
			display10.Location = new System.Drawing.Point(90, 22);
			display10.Size = new System.Drawing.Size(90, 24);
			display10.TabIndex = 2;
			//
			// display18
			//
			display18.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display18.Cursor = System.Windows.Forms.Cursors.Default;
			display18.Text = "Road Actual";
			display18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			display18.Name = "Display2";
			display18.Enabled = false;
			display18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display18.ForeColor = System.Drawing.SystemColors.ControlText;
			display18.Location = new System.Drawing.Point(182, 0);
			display18.Size = new System.Drawing.Size(90, 24);
			display18.TabIndex = 2;
			//
			// display19
			//
			display19.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display19.Cursor = System.Windows.Forms.Cursors.Default;
			display19.Text = "Fan Speed";
			display19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			display19.Name = "Display2";
			display19.Enabled = false;
			display19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display19.ForeColor = System.Drawing.SystemColors.ControlText;
			display19.Size = new System.Drawing.Size(90, 24);
			display19.TabIndex = 2;
			//
			// display20
			//
			display20.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display20.Cursor = System.Windows.Forms.Cursors.Default;
			display20.Text = "Fan Speed";
			display20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			display20.Name = "Display2";
			display20.Enabled = false;
			display20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display20.ForeColor = System.Drawing.SystemColors.ControlText;
			display20.Size = new System.Drawing.Size(90, 24);
			display20.TabIndex = 2;
			//
			// display21
			//
			display21.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display21.Cursor = System.Windows.Forms.Cursors.Default;
			display21.Text = "Wind Actual";
			display21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			display21.Name = "Display2";
			display21.Enabled = false;
			display21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display21.ForeColor = System.Drawing.SystemColors.ControlText;
			display21.Location = new System.Drawing.Point(90, 0);
			display21.Size = new System.Drawing.Size(90, 24);
			display21.TabIndex = 2;
			//
			// display23
			//
			display23.Cursor = System.Windows.Forms.Cursors.Default;
			display23.Text = "59.79";
			display23.Source = "Road Speed";
			display23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display23.Minimum = 0;
			display23.Maximum = 60;
			display23.Name = "Display1";
			display23.BorderColor = System.Drawing.SystemColors.Control;
			display23.Enabled = false;
			display23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display23.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(156)))));
			display23.Location = new System.Drawing.Point(192, 236);
			display23.Size = new System.Drawing.Size(92, 24);
			display23.TabIndex = 1;
			//
			// display24
			//
			display24.Cursor = System.Windows.Forms.Cursors.Default;
			display24.Text = "58.34";
			display24.Source = "RoadSpeedSetpoint";
			display24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display24.Minimum = 0;
			display24.Maximum = 60;
			display24.Name = "Display1";
			display24.BorderColor = System.Drawing.SystemColors.Control;
			display24.Enabled = false;
			display24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display24.ForeColor = System.Drawing.Color.Red;
			display24.Location = new System.Drawing.Point(192, 210);
			display24.Size = new System.Drawing.Size(94, 24);
			display24.TabIndex = 1;
			//
			// sliderNeedle4
			//
			sliderNeedle4.FillColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(156)))));
			sliderNeedle4.Source = "Road Speed";
			sliderNeedle4.Visible = false;
			sliderNeedle4.Enabled = false;
			sliderNeedle4.FillEnabled = true;
			sliderNeedle4.FillStart = 0.45;
			sliderNeedle4.FillFinish = 0.9;
			//
			// slider4
			//
			slider4.Needle = sliderNeedle4;
			((System.ComponentModel.ISupportInitialize)(slider4.Scale)).BeginInit();
			slider4.Scale.Position = 0.4;
			slider4.Scale.Maximum = 60;
			((System.ComponentModel.ISupportInitialize)(slider4.Scale)).EndInit();
			slider4.Name = "Slider1";
			slider4.BorderStyle = CyveDex.Controls.BorderStyles.None;
			slider4.BorderColor = System.Drawing.SystemColors.Control;
			slider4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			slider4.Location = new System.Drawing.Point(196, 52);
			slider4.Size = new System.Drawing.Size(96, 158);
			slider4.TabIndex = 0;
			//
			// display25
			//
			display25.Cursor = System.Windows.Forms.Cursors.Default;
			display25.Text = "78.99";
			display25.Source = "FanSpeed";
			display25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display25.Minimum = 0;
			display25.Maximum = 100;
			display25.Name = "Display1";
			display25.BorderColor = System.Drawing.SystemColors.Control;
			display25.Enabled = false;
			display25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display25.ForeColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(0)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(156)))));
			display25.Location = new System.Drawing.Point(0, 236);
			display25.Size = new System.Drawing.Size(92, 24);
			display25.TabIndex = 1;
			//
			// display26
			//
			display26.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display26.Cursor = System.Windows.Forms.Cursors.Default;
			display26.Text = "m/s";
			display26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			display26.Name = "Display2";
			display26.Enabled = false;
			display26.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display26.ForeColor = System.Drawing.SystemColors.ControlText;
			display26.Location = new System.Drawing.Point(180, 18);
			display26.Size = new System.Drawing.Size(90, 24);
			display26.TabIndex = 2;
			//
			// display28
			//
			display28.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display28.Cursor = System.Windows.Forms.Cursors.Default;
			display28.Text = "%";
			display28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			display28.Name = "Display2";
			display28.Enabled = false;
			display28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display28.ForeColor = System.Drawing.SystemColors.ControlText;
			display28.Location = new System.Drawing.Point(0, 22);
			display28.Size = new System.Drawing.Size(90, 24);
			display28.TabIndex = 2;
			//
			// frame3
			//
			frame3.Panel.Controls.AddRange(
				new System.Windows.Forms.Control[] 
				{
					slider2,
					slider3,
					display1,
					display9,
					display10,
					display18,
					display19,
					display20,
					display21,
					display23,
					display24,
					slider4,
					display25,
					display26,
					display28
				});
			frame3.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			frame3.Panel.Location = new System.Drawing.Point(2, 23);
			frame3.Panel.Name = "PanelBase";
			frame3.Panel.Size = new System.Drawing.Size(288, 261);
			frame3.Panel.TabIndex = 0;
			frame3.TitleText = "Speeds";
			frame3.HorizontalGrid = new CyveDex.Controls.Grid(true, 2, 2);
			frame3.VerticalGrid = new CyveDex.Controls.Grid(true, 2, 2);
			frame3.Name = "Frame2";
			frame3.BorderStyle = CyveDex.Controls.BorderStyles.Win98Double;
			frame3.BorderWidth = 0.01;
			frame3.BackColor = System.Drawing.SystemColors.Control;
			frame3.CausesValidation = false;
			frame3.ForeColor = System.Drawing.Color.SteelBlue;
			frame3.Location = new System.Drawing.Point(170, 2);
			frame3.Size = new System.Drawing.Size(292, 286);
			frame3.TabIndex = 1;
			((System.ComponentModel.ISupportInitialize)(frame3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(frame2)).BeginInit();
			//
			// display12
			//
			display12.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display12.Text = "°C";
			display12.InputEnabled = false;
			display12.Name = "Display1";
			display12.BorderColor = System.Drawing.SystemColors.Control;
			display12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display12.ForeColor = System.Drawing.SystemColors.ControlText;
			display12.Location = new System.Drawing.Point(192, 64);
			display12.Size = new System.Drawing.Size(50, 24);
			display12.TabIndex = 0;
			//
			// display13
			//
			display13.Text = "32.2023";
			display13.Source = "Room Temperature";
			display13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display13.Minimum = 0;
			display13.Maximum = 100;
			display13.InputEnabled = false;
			display13.Name = "Display1";
			display13.BorderColor = System.Drawing.SystemColors.Control;
			display13.UpdateSpeed = CyveDex.Controls.UpdateSpeeds.Fast;
			display13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display13.ForeColor = System.Drawing.SystemColors.ControlText;
			display13.Location = new System.Drawing.Point(88, 64);
			display13.Size = new System.Drawing.Size(102, 24);
			display13.TabIndex = 0;
			//
			// display22
			//
			display22.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display22.Text = "Room Temp.";
			display22.InputEnabled = false;
			display22.Name = "Display1";
			display22.BorderColor = System.Drawing.SystemColors.Control;
			display22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display22.ForeColor = System.Drawing.SystemColors.ControlText;
			display22.Location = new System.Drawing.Point(0, 64);
			display22.Size = new System.Drawing.Size(86, 24);
			display22.TabIndex = 0;
			//
			// display29
			//
			display29.Text = "780.42260652";
			display29.Source = "Engine Speed";
			display29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display29.Minimum = 0;
			display29.Maximum = 800;
			display29.InputEnabled = false;
			display29.Name = "Display1";
			display29.BorderColor = System.Drawing.SystemColors.Control;
			display29.UpdateSpeed = CyveDex.Controls.UpdateSpeeds.Fast;
			display29.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display29.ForeColor = System.Drawing.SystemColors.ControlText;
			display29.Location = new System.Drawing.Point(88, 0);
			display29.Size = new System.Drawing.Size(102, 24);
			display29.TabIndex = 0;
			//
			// display30
			//
			display30.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display30.Text = "Engine Speed";
			display30.InputEnabled = false;
			display30.Name = "Display1";
			display30.BorderColor = System.Drawing.SystemColors.Control;
			display30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display30.ForeColor = System.Drawing.SystemColors.ControlText;
			display30.Size = new System.Drawing.Size(94, 24);
			display30.TabIndex = 0;
			//
			// display31
			//
			display31.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display31.Text = "rpm";
			display31.InputEnabled = false;
			display31.Name = "Display1";
			display31.BorderColor = System.Drawing.SystemColors.Control;
			display31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display31.ForeColor = System.Drawing.SystemColors.ControlText;
			display31.Location = new System.Drawing.Point(192, 0);
			display31.Size = new System.Drawing.Size(50, 24);
			display31.TabIndex = 0;
			//
			// display32
			//
			display32.Text = "80.000";
			display32.Source = "Current";
			display32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display32.Minimum = 0;
			display32.Maximum = 100;
			display32.InputEnabled = false;
			display32.Name = "Display1";
			display32.BorderColor = System.Drawing.SystemColors.Control;
			display32.UpdateSpeed = CyveDex.Controls.UpdateSpeeds.Fast;
			display32.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display32.ForeColor = System.Drawing.SystemColors.ControlText;
			display32.Location = new System.Drawing.Point(88, 96);
			display32.Size = new System.Drawing.Size(102, 24);
			display32.TabIndex = 0;
			//
			// display34
			//
			display34.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display34.Text = "Current";
			display34.InputEnabled = false;
			display34.Name = "Display1";
			display34.BorderColor = System.Drawing.SystemColors.Control;
			display34.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display34.ForeColor = System.Drawing.SystemColors.ControlText;
			display34.Location = new System.Drawing.Point(0, 96);
			display34.Size = new System.Drawing.Size(104, 24);
			display34.TabIndex = 0;
			//
			// display35
			//
			display35.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display35.Text = "mA";
			display35.InputEnabled = false;
			display35.Name = "Display1";
			display35.BorderColor = System.Drawing.SystemColors.Control;
			display35.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display35.ForeColor = System.Drawing.SystemColors.ControlText;
			display35.Location = new System.Drawing.Point(192, 96);
			display35.Size = new System.Drawing.Size(50, 24);
			display35.TabIndex = 0;
			//
			// display36
			//
			display36.Text = "0";
			display36.Destination = "FuelFlowSetpoint";
			display36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display36.SpinButtonsEnabled = true;
			display36.Minimum = 0;
			display36.Maximum = 100;
			display36.Name = "Display1";
			display36.BorderColor = System.Drawing.SystemColors.Control;
			display36.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display36.ForeColor = System.Drawing.SystemColors.ControlText;
			display36.Location = new System.Drawing.Point(88, 128);
			display36.Size = new System.Drawing.Size(102, 24);
			display36.TabIndex = 0;
			//
			// display37
			//
			display37.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display37.Text = "Set Fuel Flow";
			display37.InputEnabled = false;
			display37.Name = "Display1";
			display37.BorderColor = System.Drawing.SystemColors.Control;
			display37.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display37.ForeColor = System.Drawing.SystemColors.ControlText;
			display37.Location = new System.Drawing.Point(0, 128);
			display37.Size = new System.Drawing.Size(94, 24);
			display37.TabIndex = 0;
			//
			// display38
			//
			display38.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display38.Text = "Kg/Hr";
			display38.InputEnabled = false;
			display38.Name = "Display1";
			display38.BorderColor = System.Drawing.SystemColors.Control;
			display38.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display38.ForeColor = System.Drawing.SystemColors.ControlText;
			display38.Location = new System.Drawing.Point(192, 128);
			display38.Size = new System.Drawing.Size(50, 24);
			display38.TabIndex = 0;
			//
			// display39
			//
			display39.Text = "2.532";
			display39.Source = "Fuel Flow";
			display39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display39.Minimum = 0;
			display39.Maximum = 100;
			display39.InputEnabled = false;
			display39.Name = "Display1";
			display39.BorderColor = System.Drawing.SystemColors.Control;
			display39.UpdateSpeed = CyveDex.Controls.UpdateSpeeds.Fast;
			display39.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display39.ForeColor = System.Drawing.SystemColors.ControlText;
			display39.Location = new System.Drawing.Point(88, 160);
			display39.Size = new System.Drawing.Size(102, 24);
			display39.TabIndex = 0;
			//
			// display40
			//
			display40.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display40.Text = "Fuel Flow";
			display40.InputEnabled = false;
			display40.Name = "Display1";
			display40.BorderColor = System.Drawing.SystemColors.Control;
			display40.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display40.ForeColor = System.Drawing.SystemColors.ControlText;
			display40.Location = new System.Drawing.Point(0, 160);
			display40.Size = new System.Drawing.Size(86, 24);
			display40.TabIndex = 0;
			//
			// display41
			//
			display41.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display41.Text = "Kg/Hr";
			display41.InputEnabled = false;
			display41.Name = "Display1";
			display41.BorderColor = System.Drawing.SystemColors.Control;
			display41.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display41.ForeColor = System.Drawing.SystemColors.ControlText;
			display41.Location = new System.Drawing.Point(192, 160);
			display41.Size = new System.Drawing.Size(50, 24);
			display41.TabIndex = 0;
			//
			// display42
			//
			display42.Text = "24/01/2003 15:32:30";
			display42.Source = "Time";
			display42.InputEnabled = false;
			display42.Name = "Display1";
			display42.BorderColor = System.Drawing.SystemColors.Control;
			display42.UpdateSpeed = CyveDex.Controls.UpdateSpeeds.Fast;
			display42.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display42.ForeColor = System.Drawing.SystemColors.ControlText;
			display42.Location = new System.Drawing.Point(88, 192);
			display42.Size = new System.Drawing.Size(142, 24);
			display42.TabIndex = 0;
			//
			// display43
			//
			display43.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display43.Text = "Time";
			display43.InputEnabled = false;
			display43.Name = "Display1";
			display43.BorderColor = System.Drawing.SystemColors.Control;
			display43.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display43.ForeColor = System.Drawing.SystemColors.ControlText;
			display43.Location = new System.Drawing.Point(0, 192);
			display43.Size = new System.Drawing.Size(86, 24);
			display43.TabIndex = 0;
			//
			// display44
			//
			display44.Text = "Jordan";
			display44.Source = "User Name";
			display44.InputEnabled = false;
			display44.Name = "Display1";
			display44.BorderColor = System.Drawing.SystemColors.Control;
			display44.UpdateSpeed = CyveDex.Controls.UpdateSpeeds.Fast;
			display44.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display44.ForeColor = System.Drawing.SystemColors.ControlText;
			display44.Location = new System.Drawing.Point(88, 224);
			display44.Size = new System.Drawing.Size(142, 24);
			display44.TabIndex = 0;
			//
			// display45
			//
			display45.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display45.Text = "User Name";
			display45.InputEnabled = false;
			display45.Name = "Display1";
			display45.BorderColor = System.Drawing.SystemColors.Control;
			display45.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display45.ForeColor = System.Drawing.SystemColors.ControlText;
			display45.Location = new System.Drawing.Point(0, 224);
			display45.Size = new System.Drawing.Size(86, 24);
			display45.TabIndex = 0;
			//
			// display46
			//
			display46.Text = "80.10";
			display46.Source = "Oil Pressure";
			display46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			display46.Minimum = 0;
			display46.Maximum = 100;
			display46.InputEnabled = false;
			display46.Name = "Display1";
			display46.BorderColor = System.Drawing.SystemColors.Control;
			display46.UpdateSpeed = CyveDex.Controls.UpdateSpeeds.Fast;
			display46.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display46.ForeColor = System.Drawing.SystemColors.ControlText;
			display46.Location = new System.Drawing.Point(88, 32);
			display46.Size = new System.Drawing.Size(102, 24);
			display46.TabIndex = 0;
			//
			// display47
			//
			display47.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display47.Text = "Oil Pressure";
			display47.InputEnabled = false;
			display47.Name = "Display1";
			display47.BorderColor = System.Drawing.SystemColors.Control;
			display47.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display47.ForeColor = System.Drawing.SystemColors.ControlText;
			display47.Location = new System.Drawing.Point(0, 32);
			display47.Size = new System.Drawing.Size(78, 24);
			display47.TabIndex = 0;
			//
			// display48
			//
			display48.BorderStyle = CyveDex.Controls.BorderStyles.None;
			display48.Text = "kPa g";
			display48.InputEnabled = false;
			display48.Name = "Display1";
			display48.BorderColor = System.Drawing.SystemColors.Control;
			display48.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			display48.ForeColor = System.Drawing.SystemColors.ControlText;
			display48.Location = new System.Drawing.Point(192, 32);
			display48.Size = new System.Drawing.Size(50, 24);
			display48.TabIndex = 0;
			//
			// frame2
			//
			frame2.Panel.Controls.AddRange(
				new System.Windows.Forms.Control[] 
				{
					display12,
					display13,
					display22,
					display29,
					display30,
					display31,
					display32,
					display34,
					display35,
					display36,
					display37,
					display38,
					display39,
					display40,
					display41,
					display42,
					display43,
					display44,
					display45,
					display46,
					display47,
					display48
				});
			frame2.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			frame2.Panel.Location = new System.Drawing.Point(2, 23);
			frame2.Panel.Name = "PanelBase";
			frame2.Panel.Size = new System.Drawing.Size(234, 261);
			frame2.Panel.TabIndex = 0;
			frame2.TitleText = "Displays";
			frame2.HorizontalGrid = new CyveDex.Controls.Grid(true, 8, 2);
			frame2.VerticalGrid = new CyveDex.Controls.Grid(true, 8, 2);
			frame2.Name = "Frame3";
			frame2.BorderStyle = CyveDex.Controls.BorderStyles.Win98Double;
			frame2.BorderWidth = 0.01;
			frame2.BackColor = System.Drawing.SystemColors.Control;
			frame2.CausesValidation = false;
			frame2.ForeColor = System.Drawing.Color.SteelBlue;
			frame2.Location = new System.Drawing.Point(466, 2);
			frame2.Size = new System.Drawing.Size(238, 286);
			frame2.TabIndex = 2;
			((System.ComponentModel.ISupportInitialize)(frame2)).EndInit();
			//
			// FramePanel
			// 
			this.Controls.AddRange(
				new System.Windows.Forms.Control[] 
				{
					frame1,
					frame3,
					frame2
				});
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Location = new System.Drawing.Point(2, 23);
			this.Name = "PanelBase";
			this.Size = new System.Drawing.Size(708, 287);
			this.TabIndex = 0;
			this.ResumeLayout();
		}
	}
}
