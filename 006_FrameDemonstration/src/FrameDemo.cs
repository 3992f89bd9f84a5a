/*
 * Builds a simulated channel set (wave generators, variables, noise and expressions that combine
 * them by name) and shows it through four Frame controls, one per tab, each of which loads a panel
 * from a dll next to the executable. Main shows a splash form and runs an ApplicationContext. On
 * the first idle pass, AppIdle builds this form and keeps the splash up for at least two seconds.
 * The constructor backs up the panel files first, then registers and connects the channels, then
 * loads the frames' panels. Reset buttons carry their Frame in Tag, and resetFrame copies the
 * backed-up "Original" files back over the live ones. The user-name timer, the sliders and the
 * drag-and-drop list then drive the channels while the form runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CyveDex.Demonstrations;
using CyveDex.Controls;
using CyveDex.Channels;
using CyveDex.Values;
using CyveDex.Logic.Channels;
using CyveDex.Servers.Simulate;
using System.IO;

namespace FrameDemonstration
{
	/// <summary>
	/// Demonstration form for the frame control.
	/// </summary>
	public class FrameDemo : DemoForm
	{
		// Properties Page
		private System.Windows.Forms.TabPage tabProperties;
		private System.Windows.Forms.Button cmdShowProperties;
		private System.Windows.Forms.GroupBox groupStdFrameInfo;
		/// <summary>
		/// ActiveX browser that shows the Properties tab's help page; the constructor points it at
		/// StandardFrameInfo.htm.
		/// </summary>
		private AxSHDocVw.AxWebBrowser browsePropertiesInfo;
		private System.Windows.Forms.GroupBox groupTabProperties;
		private System.Windows.Forms.PropertyGrid propertiesGridFrame;
		private System.Windows.Forms.Button cmdShowStdFrameInfo;
		/// <summary>
		/// Frame edited on the Properties tab: the border options, the title check boxes and the
		/// property grid all write to it, and its PropertyChanged handler writes its values back to
		/// those controls.
		/// </summary>
		private Frame frameStandard;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton optBorderStyleRaised;
		private System.Windows.Forms.RadioButton optBorderStyleRoundedwithInset;
		private System.Windows.Forms.RadioButton optBorderStyleRounded;
		private System.Windows.Forms.RadioButton optBorderStyleShadedwithInset;
		private System.Windows.Forms.RadioButton optBorderStyleShaded;
		private System.Windows.Forms.RadioButton optBorderStyleFlat;
		private System.Windows.Forms.RadioButton optBorderStyleEditBox;
		private System.Windows.Forms.RadioButton optBorderStyleIndented;
		private System.Windows.Forms.RadioButton optBorderStyleNone;
		private System.Windows.Forms.CheckBox chkEnableTitle;
		private System.Windows.Forms.CheckBox chkEnableTitleUnderlined;
		private System.Windows.Forms.Label label1;

		private System.ComponentModel.IContainer components;
        private Label label2;
		private TabPage tabPanel;

		/// <summary>
		/// Static so that Main can create it and AppIdle can close it; it is set to null once
		/// closed.
		/// </summary>
		private static SplashForm splashForm;
		/// <summary>
		/// Its MainForm stays null until AppIdle runs for the first time, and AppIdle uses that
		/// null as its "not yet built" test.
		/// </summary>
		private static ApplicationContext context;
		private Frame framePanel;
		/// <summary>
		/// Ticks every 500 ms once the constructor enables it, and each tick writes a random name
		/// into the "User Name" channel.
		/// </summary>
		private Timer timerUserName;
		private TabPage tabDragDrop;
		private Label label3;
        /// <summary>
        /// Filled only by the ConfigureChannelDetails calls that are passed it; its items are the
        /// sources for dragging channels onto frameDragDrop.
        /// </summary>
        private ListView listViewChannels;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader Min;
        private ColumnHeader Max;
        private ColumnHeader columnHeader4;
		private Frame frameDragDrop;
		private Button cmdShowDragDropInfo;
		private AxSHDocVw.AxWebBrowser browseDragDropInfo;
		private GroupBox groupDragDropInfo;
		private Button cmdResetPropertiesFrame;
		private Button cmdResetDragDropFrame;
		private Button cmdResetPanelFrame;
		private Label label4;
		private TabPage tabUser;
		private Frame frameUser;
		private GroupBox groupUserInfo;
		private AxSHDocVw.AxWebBrowser browseUserFrame;
		private Button cmdShowUserInfo;
        private Label label5;
        private Label label6;
        private Label label7;
        private CheckBox chkManualUserSliders;
        /// <summary>
        /// Its three needles write to Channel1, Channel2 and Channel3; chkManualUserSliders decides
        /// whether they follow Sinewave1–3 or are moved by hand.
        /// </summary>
        private SliderMultiNeedle sliderUserFrameInputs;
        private Button cmdResetUserFrame;
        private Label label9;
        private Slider sliderDragDrop;
        /// <summary>
        /// Shared with timerUserName_Tick for picking user names.
        /// </summary>
        private Random random;

		public FrameDemo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs before any frame loads its panel. The backup copies are then taken from the
			// files as they are at start-up, and a backup left by an earlier run is kept.
			backupFrameFiles();

			// Set frame associated with reset button
			cmdResetPropertiesFrame.Tag = frameStandard;
			// resetFrame casts the clicked button's Tag back to Frame, so every reset button needs
			// its frame stored here before it can be clicked.
			cmdResetDragDropFrame.Tag = frameDragDrop;
			cmdResetPanelFrame.Tag = framePanel;
			cmdResetUserFrame.Tag = frameUser;
			// Setup configuration objects for demonstration
            configuration.Children.Add("Speed", new SineWave());
            // Each channel is added to Children under a name and then fetched again through
            // Channels.GetChannel with the same string. A mismatch in the string makes the "as"
            // cast yield null.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Speed") as NumericChannel, "Speed", 0, 100, "Speed", "km/h", 3);
            (configuration.Channels.GetChannel("Speed") as SineWave).Maximum = 100;
            (configuration.Channels.GetChannel("Speed") as SineWave).Period = 20;
            // Force is set up like Speed but has a unit of N and two digits instead of three.
            configuration.Children.Add("Force", new SineWave());
            (configuration.Channels.GetChannel("Force") as SineWave).Maximum = 100;
            (configuration.Channels.GetChannel("Force") as SineWave).Period = 20;
            ConfigureChannelDetails(configuration.Channels.GetChannel("Force") as NumericChannel, "Force", 0, 100, "Force", "N", 2);
            // SawToothWave with a 5-unit period, the shortest of the wave channels above.
            configuration.Children.Add("Power", new SawToothWave());
            (configuration.Channels.GetChannel("Power") as SawToothWave).Maximum = 100;
            (configuration.Channels.GetChannel("Power") as SawToothWave).DecimalDigits = 2;
            (configuration.Channels.GetChannel("Power") as SawToothWave).Period = 5;
            ConfigureChannelDetails(configuration.Channels.GetChannel("Power") as NumericChannel, "Force", 0, 100, "Force", "kW", 2);
            // TriangleWave with a 10-unit period; its DecimalDigits is set on the wave itself as
            // well as passed to ConfigureChannelDetails.
            configuration.Children.Add("Distance", new TriangleWave());
            (configuration.Channels.GetChannel("Distance") as TriangleWave).Maximum = 100;
            (configuration.Channels.GetChannel("Distance") as TriangleWave).DecimalDigits = 3;
            (configuration.Channels.GetChannel("Distance") as TriangleWave).Period = 10;
            ConfigureChannelDetails(configuration.Channels.GetChannel("Distance") as NumericChannel, "Distance", 0, 100, "Distance", "km", 3);
            configuration.Children.Add("Fan", new SineWave());
            (configuration.Channels.GetChannel("Fan") as SineWave).Maximum = 100;
            (configuration.Channels.GetChannel("Fan") as SineWave).DecimalDigits = 3;
            (configuration.Channels.GetChannel("Fan") as SineWave).Period = 15;
            // Fan uses the same km/h unit as Speed but a 15-unit period.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Fan") as NumericChannel, "Fan", 0, 100, "Fan", "km/h", 3);
            configuration.Children.Add("TestTime", new TriangleWave());
            (configuration.Channels.GetChannel("TestTime") as TriangleWave).Maximum = 100;
            (configuration.Channels.GetChannel("TestTime") as TriangleWave).DecimalDigits = 3;
            (configuration.Channels.GetChannel("TestTime") as TriangleWave).Period = 60;
            // TestTime has the longest period here, 60.
            ConfigureChannelDetails(configuration.Channels.GetChannel("TestTime") as NumericChannel, "TestTime", 0, 100, "Test Time", "s", 3);

            configuration.Children.Add("Engine Speed", new SineWave());
            (configuration.Channels.GetChannel("Engine Speed") as SineWave).Maximum = 800;
            (configuration.Channels.GetChannel("Engine Speed") as SineWave).Period = 10;
            (configuration.Channels.GetChannel("Engine Speed") as SineWave).Phase = 5;
            // From here on, calls that pass listViewChannels add the channel to the drag-and-drop
            // list. The channels registered above are not passed the list.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Engine Speed") as NumericChannel, "Engine Speed", 0, 800, "Engine Speed", "rpm", 8, listViewChannels);

            configuration.Children.Add("Oil Pressure", new SawToothWave());
            (configuration.Channels.GetChannel("Oil Pressure") as SawToothWave).Maximum = 100;
            (configuration.Channels.GetChannel("Oil Pressure") as SawToothWave).Period = 15;
            (configuration.Channels.GetChannel("Oil Pressure") as SawToothWave).Phase = 10;
            // Phase 10 shifts Oil Pressure against the other waves; Engine Speed above uses Phase
            // 5.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Oil Pressure") as NumericChannel, "Oil Pressure", 0, 100, "Oil Pressure", "kPa g", 2, listViewChannels);

            configuration.Children.Add("Room Temperature", new SineWave());
            (configuration.Channels.GetChannel("Room Temperature") as SineWave).Maximum = 35.5;
            (configuration.Channels.GetChannel("Room Temperature") as SineWave).Minimum = 19.5;
            (configuration.Channels.GetChannel("Room Temperature") as SineWave).Period = 30;
            (configuration.Channels.GetChannel("Room Temperature") as SineWave).Phase = 7;
            // The wave's own Minimum and Maximum (19.5 to 35.5) are set on the generator,
            // separately from the 0 and 100 passed to ConfigureChannelDetails.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Room Temperature") as NumericChannel, "Room Temperature", 0, 100, "Room Temperature", "°C", 4, listViewChannels);

            configuration.Children.Add("Current", new TriangleWave());
            (configuration.Channels.GetChannel("Current") as TriangleWave).Maximum = 100;
            (configuration.Channels.GetChannel("Current") as TriangleWave).Period = 30;
            // TriangleWave with no Phase set, unlike the three channels just above.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Current") as NumericChannel, "Current", 0, 100, "Current", "mA", 3, listViewChannels);

            // A NumericVariable holds whatever is written to it. The drag-and-drop slider's
            // needle, wired just below, writes into this one.
            configuration.Children.Add("UserChannel", new NumericVariable());
            (configuration.Channels.GetChannel("UserChannel") as NumericVariable).Maximum = 100;
            ConfigureChannelDetails(configuration.Channels.GetChannel("UserChannel") as NumericChannel, "UserChannel", 0, 100, "User Channel", "m", 3, listViewChannels);

            // Drag and Drop Setup
            sliderDragDrop.Needle.DestinationChannel = configuration.Channels.GetChannel("UserChannel");

            // Not passed to ConfigureChannelDetails, so it stays out of the list. It must exist
            // before the Fuel Flow expression below refers to it by name.
            configuration.Children.Add("FuelFlowSetpoint", new NumericVariable());
            (configuration.Channels.GetChannel("FuelFlowSetpoint") as NumericVariable).Maximum = 100;

            // Fetched back through Children.GetObject rather than Channels.GetChannel; its Maximum
            // of 3 bounds the noise added in the expressions below.
            configuration.Children.Add("Noise", new Noise());
            Noise noise = (Noise)configuration.Children.GetObject("Noise");
            noise.Maximum = 3;

            // The expression's Text refers to FuelFlowSetpoint and Noise by their registered
            // names, so both are added before it. The setpoint is then given Values.Zero.
            configuration.Children.Add("Fuel Flow", new NumericExpression());
            NumericExpression expression = (NumericExpression)configuration.Children.GetObject("Fuel Flow");
            ConfigureChannelDetails(expression, "Fuel Flow", 0, 100, "Fuel Flow", "Kg / Hr", 3, listViewChannels);
            expression.Text = "FuelFlowSetpoint + Noise";

            (configuration.Channels.GetChannel("FuelFlowSetpoint") as NumericVariable).Value = Values.Zero;

			// Panel Setup
            configuration.Children.Add("User Name", new TextVariable());
            // A text channel, so it uses the InfoChannel overload, which takes no range or units;
            // timerUserName_Tick fills it.
            ConfigureChannelDetails(configuration.Channels.GetChannel("User Name") as InfoChannel, "User Name", "User Name", listViewChannels);

			// Expression example (Uses noise)
            configuration.Children.Add("FanSpeed", new SineWave());
            (configuration.Channels.GetChannel("FanSpeed") as SineWave).Maximum = 100;
            (configuration.Channels.GetChannel("FanSpeed") as SineWave).Period = 20;
            // FanSpeed feeds the two Wind Speed expressions and is not added to the list itself.
            ConfigureChannelDetails(configuration.Channels.GetChannel("FanSpeed") as NumericChannel, "Fan Speed", 0, 100, "Fan Speed", "m/s", 2);

            // Scales FanSpeed from 0–100 to 0–60 and adds Noise. For example, FanSpeed 50 gives 50
            // / 100 * 60 = 30, plus the current Noise value.
            configuration.Children.Add("Wind Speed", new NumericExpression());
            (configuration.Channels.GetChannel("Wind Speed") as NumericExpression).Text = "(FanSpeed / 100 * 60) + Noise";
            ConfigureChannelDetails(configuration.Channels.GetChannel("Wind Speed") as NumericChannel, "Wind Speed", 0, 60, "Wind Speed", "m/s", 2, listViewChannels);

			// Second Expression example (no Noise)
            configuration.Children.Add("Wind Speed Setpoint", new NumericExpression());
            (configuration.Channels.GetChannel("Wind Speed Setpoint") as NumericExpression).Text = "(FanSpeed / 100 * 60)";
            // Same scaling as Wind Speed without Noise. FanSpeed 50 gives exactly 30.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Wind Speed Setpoint") as NumericChannel, "Wind Speed Setpoint", 0, 60, "Wind Speed Setpoint", "m/s", 2, listViewChannels);
            
			// Third Expression example (Uses noise)
            configuration.Children.Add("RoadSpeedSetpoint", new SineWave());
            (configuration.Channels.GetChannel("RoadSpeedSetpoint") as SineWave).Maximum = 60;
            (configuration.Channels.GetChannel("RoadSpeedSetpoint") as SineWave).Period = 10;
            // Source wave for Road Speed, ranging up to 60 to match the 0–60 range given to the
            // expression.
            ConfigureChannelDetails(configuration.Channels.GetChannel("RoadSpeedSetpoint") as NumericChannel, "Road Speed Setpoint", 0, 60, "Road Speed Setpoint", "m/s", 2);

            configuration.Children.Add("Road Speed", new NumericExpression());
            (configuration.Channels.GetChannel("Road Speed") as NumericExpression).Text = "RoadSpeedSetpoint + Noise";
            // Road Speed is RoadSpeedSetpoint plus Noise; with a setpoint of 40 and a noise value
            // of 2 it reads 42.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Road Speed") as NumericChannel, "Road Speed", 0, 60, "Road Speed", "m/s", 2, listViewChannels);

			// Status Channels
            configuration.Children.Add("Engine On", new TriangleWave());
            (configuration.Channels.GetChannel("Engine On") as TriangleWave).Period = 1;
            (configuration.Channels.GetChannel("Engine On") as TriangleWave).Maximum = 100;
            // The status channels pass a trailing false to ConfigureChannelDetails and no units.
            // Their triangle periods differ (1, 3, 5, 9, 10, 8, 4), so each one cycles at its own
            // rate.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Engine On") as NumericChannel, "Engine On", 0, 100, "Engine On", "", 3, listViewChannels, false);

			// Panel Setup
			// Status Channels
            configuration.Children.Add("Fan On", new TriangleWave());
            (configuration.Channels.GetChannel("Fan On") as TriangleWave).Period = 3;
            (configuration.Channels.GetChannel("Fan On") as TriangleWave).Maximum = 100;
            // Period 3, so Fan On cycles three times slower than Engine On.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Fan On") as NumericChannel, "Fan On", 0, 100, "Fan On", "", 3, listViewChannels, false);

            configuration.Children.Add("Water On", new TriangleWave());
            (configuration.Channels.GetChannel("Water On") as TriangleWave).Period = 5;
            (configuration.Channels.GetChannel("Water On") as TriangleWave).Maximum = 100;
            // Period 5.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Water On") as NumericChannel, "Water On", 0, 100, "Water On", "", 3, listViewChannels, false);
            configuration.Children.Add("Door Open", new TriangleWave());
            (configuration.Channels.GetChannel("Door Open") as TriangleWave).Period = 9;
            (configuration.Channels.GetChannel("Door Open") as TriangleWave).Maximum = 100;
            // Period 9.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Door Open") as NumericChannel, "Door Open", 0, 100, "Door Open", "", 3, listViewChannels, false);
            configuration.Children.Add("System Locked", new TriangleWave());
            (configuration.Channels.GetChannel("System Locked") as TriangleWave).Period = 10;
            (configuration.Channels.GetChannel("System Locked") as TriangleWave).Maximum = 100;
            // Period 10, the slowest of the status channels.
            ConfigureChannelDetails(configuration.Channels.GetChannel("System Locked") as NumericChannel, "System Locked", 0, 100, "System Locked", "", 3, listViewChannels, false);
            configuration.Children.Add("System Safe", new TriangleWave());
            (configuration.Channels.GetChannel("System Safe") as TriangleWave).Period = 8;
            (configuration.Channels.GetChannel("System Safe") as TriangleWave).Maximum = 100; 
            // Period 8.
            ConfigureChannelDetails(configuration.Channels.GetChannel("System Safe") as NumericChannel, "System Safe", 0, 100, "System Safe", "", 3, listViewChannels, false);

            configuration.Children.Add("Logging In Progress", new TriangleWave());
            (configuration.Channels.GetChannel("Logging In Progress") as TriangleWave).Period = 4;
            (configuration.Channels.GetChannel("Logging In Progress") as TriangleWave).Maximum = 100;
            // Period 4.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Logging In Progress") as NumericChannel, "Logging In Progress", 0, 100, "Logging In Progress", "", 3, listViewChannels, false);
			
			// Logic for random User Names
            configuration.Children.Add("Manual Mode", new NumericVariable());
			// The timer is started only after "User Name" exists. Tick events come through the
			// message loop, so random on the next line is set before the first tick runs.
			timerUserName.Enabled = true;
			random = new Random();

            // Now supplies the current time as an info channel with no range.
            configuration.Children.Add("Time", new Now());
            ConfigureChannelDetails(configuration.Channels.GetChannel("Time") as InfoChannel, "Current Time", "Current Time");

			// UserFrame Setup
            configuration.Children.Add("Channel1", new NumericVariable());
            // Channel1–4 are plain variables for the User tab; the multi-needle slider writes the
            // first three.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Channel1") as NumericChannel, "Channel 1", 0, 100, "Channel 1", "m/s", 3);

            configuration.Children.Add("Channel2", new NumericVariable());
            // Channel2 uses rpm as its unit.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Channel2") as NumericChannel, "Channel 2", 0, 100, "Channel 2", "rpm", 3);

            configuration.Children.Add("Channel3", new NumericVariable());
            // Channel3 uses deg as its unit.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Channel3") as NumericChannel, "Channel 3", 0, 100, "Channel 3", "deg", 3);

            configuration.Children.Add("Channel4", new NumericVariable());
            // Channel4 has no needle assigned below, so nothing on this form writes to it.
            ConfigureChannelDetails(configuration.Channels.GetChannel("Channel4") as NumericChannel, "Channel 4", 0, 100, "Channel 4", "m", 3);

            // The needle indexes match the three needles built in InitializeComponent; an index
            // beyond the collection would fail here.
            sliderUserFrameInputs.Needles[0].Destination = "Channel1";
            sliderUserFrameInputs.Needles[1].Destination = "Channel2";
            // The third needle is the one built as sliderNeedle6, coloured green.
            sliderUserFrameInputs.Needles[2].Destination = "Channel3";

            // Sinewave1–3, with periods 5, 10 and 15, become the needle sources when manual input
            // is off.
            configuration.Children.Add("Sinewave1", new SineWave());
            (configuration.Channels.GetChannel("Sinewave1") as SineWave).Period = 5;
            (configuration.Channels.GetChannel("Sinewave1") as SineWave).Maximum = 100;
            // Period 10, twice that of Sinewave1.
            configuration.Children.Add("Sinewave2", new SineWave());
            (configuration.Channels.GetChannel("Sinewave2") as SineWave).Period = 10;
            (configuration.Channels.GetChannel("Sinewave2") as SineWave).Maximum = 100;
            // Period 15.
            configuration.Children.Add("Sinewave3", new SineWave());
            (configuration.Channels.GetChannel("Sinewave3") as SineWave).Period = 15;
            (configuration.Channels.GetChannel("Sinewave3") as SineWave).Maximum = 100;
            // Applies the check box's initial state (unchecked in the designer, so the needles
            // follow the sine waves); the handler ignores its arguments.
            chkManualUserSliders_CheckedChanged(null, null);

			// Connect all
			configuration.Connect();
            // Connected again after configuration.Connect, so the needles can find their source
            // and destination channels through configuration_ObjectSearch.
            sliderUserFrameInputs.Connect();

			// Lays the controls out once before the form is shown; Demo_Resize does not use its
			// arguments.
			Demo_Resize(null, null);

			// Set initial control setting
			setBorderStyle(optBorderStyleNone, frameStandard);
			// setBorderStyle is invoked with each option button in turn against frameStandard;
			// Raised is the option checked in the designer.
			setBorderStyle(optBorderStyleFlat, frameStandard);
			setBorderStyle(optBorderStyleRaised, frameStandard);
			setBorderStyle(optBorderStyleIndented, frameStandard);
			setBorderStyle(optBorderStyleEditBox, frameStandard);
			setBorderStyle(optBorderStyleRaised, frameStandard);
			setBorderStyle(optBorderStyleShaded, frameStandard);
			setBorderStyle(optBorderStyleShadedwithInset, frameStandard);
			setBorderStyle(optBorderStyleRounded, frameStandard);
			setBorderStyle(optBorderStyleRoundedwithInset, frameStandard);
			// Both title check boxes are checked in the designer, so these calls turn the title
			// and its underline on.
			chkEnableTitle_CheckedChanged(chkEnableTitle, null);
			chkEnableTitleUnderlined_CheckedChanged(chkEnableTitleUnderlined, null);

			// Load the frames
			frameStandard.AddListFile = Application.StartupPath + "\\AddList.xml";
			// AddListFile is set before PanelName, and Panel.Connect follows; every frame below
			// repeats this order.
			frameStandard.PanelName = "FrameProperties.dll";
			frameStandard.Panel.Connect();

			framePanel.AddListFile = Application.StartupPath + "\\AddList.xml";
			framePanel.PanelName = "FramePanel.dll";
			// framePanel is connected here and again each time its tab is selected, and it is
			// disconnected when another tab is chosen.
			framePanel.Panel.Connect();

            frameDragDrop.AddListFile = Application.StartupPath + "\\AddList.xml";
            frameDragDrop.PanelName = "FrameDragDrop.dll";
            // The drag-and-drop frame loads its panel from FrameDragDrop.dll.
            frameDragDrop.Panel.Connect();

            frameUser.AddListFile = Application.StartupPath + "\\AddList.xml";
            frameUser.PanelName = "FrameUser.dll";
            // The user frame loads its panel from FrameUser.dll.
            frameUser.Panel.Connect();
			
            // Set the start-up Information page contents
			object o = 0, s = "";
            // The browser's Navigate takes its optional arguments by ref as objects: o (0) is
            // passed as the flags, and s ("") as the target frame, post data and headers.
            browsePropertiesInfo.Navigate(Application.StartupPath + "\\StandardFrameInfo.htm", ref o, ref s, ref s, ref s);
            browseDragDropInfo.Navigate(Application.StartupPath + "\\FrameDragDropInfo.htm", ref o, ref s, ref s, ref s);
            browseUserFrame.Navigate(Application.StartupPath + "\\FrameUserInfo.htm", ref o, ref s, ref s, ref s);
            
			// Setup the property grid
			configurePropertyGrid(propertiesGridFrame);
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit Dispose; base.Dispose runs
			// in both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrameDemo));
            CyveDex.Controls.SliderNeedle sliderNeedle5 = new CyveDex.Controls.SliderNeedle();
            CyveDex.Controls.SliderNeedle sliderNeedle6 = new CyveDex.Controls.SliderNeedle();
            this.tabProperties = new System.Windows.Forms.TabPage();
            this.cmdResetPropertiesFrame = new System.Windows.Forms.Button();
            this.groupStdFrameInfo = new System.Windows.Forms.GroupBox();
            this.browsePropertiesInfo = new AxSHDocVw.AxWebBrowser();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optBorderStyleShadedwithInset = new System.Windows.Forms.RadioButton();
            this.optBorderStyleRaised = new System.Windows.Forms.RadioButton();
            this.optBorderStyleRoundedwithInset = new System.Windows.Forms.RadioButton();
            this.optBorderStyleRounded = new System.Windows.Forms.RadioButton();
            this.optBorderStyleShaded = new System.Windows.Forms.RadioButton();
            this.optBorderStyleFlat = new System.Windows.Forms.RadioButton();
            this.optBorderStyleEditBox = new System.Windows.Forms.RadioButton();
            this.optBorderStyleIndented = new System.Windows.Forms.RadioButton();
            this.optBorderStyleNone = new System.Windows.Forms.RadioButton();
            this.chkEnableTitleUnderlined = new System.Windows.Forms.CheckBox();
            this.chkEnableTitle = new System.Windows.Forms.CheckBox();
            this.groupTabProperties = new System.Windows.Forms.GroupBox();
            this.propertiesGridFrame = new System.Windows.Forms.PropertyGrid();
            this.frameStandard = new CyveDex.Controls.Frame();
            this.cmdShowStdFrameInfo = new System.Windows.Forms.Button();
            this.cmdShowProperties = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cmdShowDragDropInfo = new System.Windows.Forms.Button();
            this.listViewChannels = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.Min = new System.Windows.Forms.ColumnHeader();
            this.Max = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cmdResetDragDropFrame = new System.Windows.Forms.Button();
            this.cmdResetPanelFrame = new System.Windows.Forms.Button();
            this.cmdShowUserInfo = new System.Windows.Forms.Button();
            this.cmdResetUserFrame = new System.Windows.Forms.Button();
            this.tabPanel = new System.Windows.Forms.TabPage();
            this.framePanel = new CyveDex.Controls.Frame();
            this.label2 = new System.Windows.Forms.Label();
            this.timerUserName = new System.Windows.Forms.Timer(this.components);
            this.tabDragDrop = new System.Windows.Forms.TabPage();
            this.sliderDragDrop = new CyveDex.Controls.Slider();
            this.label9 = new System.Windows.Forms.Label();
            this.frameDragDrop = new CyveDex.Controls.Frame();
            this.label3 = new System.Windows.Forms.Label();
            this.groupDragDropInfo = new System.Windows.Forms.GroupBox();
            this.browseDragDropInfo = new AxSHDocVw.AxWebBrowser();
            this.tabUser = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.chkManualUserSliders = new System.Windows.Forms.CheckBox();
            this.sliderUserFrameInputs = new CyveDex.Controls.SliderMultiNeedle();
            this.frameUser = new CyveDex.Controls.Frame();
            this.label4 = new System.Windows.Forms.Label();
            this.groupUserInfo = new System.Windows.Forms.GroupBox();
            this.browseUserFrame = new AxSHDocVw.AxWebBrowser();
            this.tabControl.SuspendLayout();
            this.tabProperties.SuspendLayout();
            this.groupStdFrameInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browsePropertiesInfo)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupTabProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameStandard)).BeginInit();
            this.tabPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.framePanel)).BeginInit();
            this.tabDragDrop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameDragDrop)).BeginInit();
            this.groupDragDropInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browseDragDropInfo)).BeginInit();
            this.tabUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameUser)).BeginInit();
            this.groupUserInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browseUserFrame)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdClose
            // 
            this.cmdClose.Visible = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabProperties,
            this.tabPanel,
            this.tabDragDrop,
            this.tabUser});
            this.tabControl.ItemSize = new System.Drawing.Size(59, 18);
            this.tabControl.Visible = true;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabProperties
            // 
            this.tabProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cmdResetPropertiesFrame,
            this.groupStdFrameInfo,
            this.label1,
            this.groupBox2,
            this.chkEnableTitleUnderlined,
            this.chkEnableTitle,
            this.groupTabProperties,
            this.cmdShowStdFrameInfo,
            this.cmdShowProperties,
            this.frameStandard});
            this.tabProperties.Location = new System.Drawing.Point(4, 22);
            this.tabProperties.Name = "tabProperties";
            this.tabProperties.Size = new System.Drawing.Size(728, 374);
            this.tabProperties.TabIndex = 0;
            this.tabProperties.Text = "Properties";
            // 
            // cmdResetPropertiesFrame
            // 
            this.cmdResetPropertiesFrame.Location = new System.Drawing.Point(272, 264);
            this.cmdResetPropertiesFrame.Name = "cmdResetPropertiesFrame";
            this.cmdResetPropertiesFrame.Size = new System.Drawing.Size(88, 24);
            this.cmdResetPropertiesFrame.TabIndex = 50;
            this.cmdResetPropertiesFrame.Text = "Reset Frame";
            this.toolTip.SetToolTip(this.cmdResetPropertiesFrame, "Reset the frame to its original state");
            this.cmdResetPropertiesFrame.Click += new System.EventHandler(this.resetFrame);
            // 
            // groupStdFrameInfo
            // 
            this.groupStdFrameInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.browsePropertiesInfo});
            this.groupStdFrameInfo.Location = new System.Drawing.Point(432, 56);
            this.groupStdFrameInfo.Name = "groupStdFrameInfo";
            this.groupStdFrameInfo.Size = new System.Drawing.Size(272, 280);
            this.groupStdFrameInfo.TabIndex = 38;
            this.groupStdFrameInfo.TabStop = false;
            this.groupStdFrameInfo.Tag = " Hidden";
            this.groupStdFrameInfo.Text = "Information";
            // 
            // browsePropertiesInfo
            // 
            this.browsePropertiesInfo.ContainingControl = this;
            this.browsePropertiesInfo.Enabled = true;
            this.browsePropertiesInfo.Location = new System.Drawing.Point(8, 16);
            this.browsePropertiesInfo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browsePropertiesInfo.OcxState")));
            this.browsePropertiesInfo.Size = new System.Drawing.Size(300, 150);
            this.browsePropertiesInfo.TabIndex = 0;
            this.browsePropertiesInfo.Tag = "";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(352, 32);
            this.label1.TabIndex = 49;
            this.label1.Text = "A frame has many properties, and can be used as a container for other CyveDex controls and logic components.";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.optBorderStyleShadedwithInset,
            this.optBorderStyleRaised,
            this.optBorderStyleRoundedwithInset,
            this.optBorderStyleRounded,
            this.optBorderStyleShaded,
            this.optBorderStyleFlat,
            this.optBorderStyleEditBox,
            this.optBorderStyleIndented,
            this.optBorderStyleNone});
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(8, 280);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 88);
            this.groupBox2.TabIndex = 48;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Border Style";
            this.toolTip.SetToolTip(this.groupBox2, "Set the frame's border style");
            // 
            // optBorderStyleShadedwithInset
            // 
            this.optBorderStyleShadedwithInset.Location = new System.Drawing.Point(152, 8);
            this.optBorderStyleShadedwithInset.Name = "optBorderStyleShadedwithInset";
            this.optBorderStyleShadedwithInset.Size = new System.Drawing.Size(72, 32);
            this.optBorderStyleShadedwithInset.TabIndex = 6;
            this.optBorderStyleShadedwithInset.Tag = "2";
            this.optBorderStyleShadedwithInset.Text = "Shaded with Inset";
            this.toolTip.SetToolTip(this.optBorderStyleShadedwithInset, "Set the frame's border style to shaded with an inset");
            this.optBorderStyleShadedwithInset.CheckedChanged += new System.EventHandler(this.setBorderStyle);
            // 
            // optBorderStyleRaised
            // 
            this.optBorderStyleRaised.Checked = true;
            this.optBorderStyleRaised.Location = new System.Drawing.Point(80, 40);
            this.optBorderStyleRaised.Name = "optBorderStyleRaised";
            this.optBorderStyleRaised.Size = new System.Drawing.Size(64, 16);
            this.optBorderStyleRaised.TabIndex = 4;
            this.optBorderStyleRaised.TabStop = true;
            this.optBorderStyleRaised.Tag = "1";
            this.optBorderStyleRaised.Text = "Raised";
            this.toolTip.SetToolTip(this.optBorderStyleRaised, "Set the frame's border style to raised");
            this.optBorderStyleRaised.CheckedChanged += new System.EventHandler(this.setBorderStyle);
            // 
            // optBorderStyleRoundedwithInset
            // 
            this.optBorderStyleRoundedwithInset.Location = new System.Drawing.Point(152, 56);
            this.optBorderStyleRoundedwithInset.Name = "optBorderStyleRoundedwithInset";
            this.optBorderStyleRoundedwithInset.Size = new System.Drawing.Size(72, 32);
            this.optBorderStyleRoundedwithInset.TabIndex = 8;
            this.optBorderStyleRoundedwithInset.Tag = "2";
            this.optBorderStyleRoundedwithInset.Text = "Rounded with Inset";
            this.toolTip.SetToolTip(this.optBorderStyleRoundedwithInset, "Set the frame's border style to rounded with an inset");
            this.optBorderStyleRoundedwithInset.CheckedChanged += new System.EventHandler(this.setBorderStyle);
            // 
            // optBorderStyleRounded
            // 
            this.optBorderStyleRounded.Location = new System.Drawing.Point(152, 40);
            this.optBorderStyleRounded.Name = "optBorderStyleRounded";
            this.optBorderStyleRounded.Size = new System.Drawing.Size(72, 16);
            this.optBorderStyleRounded.TabIndex = 7;
            this.optBorderStyleRounded.Tag = "2";
            this.optBorderStyleRounded.Text = "Rounded";
            this.toolTip.SetToolTip(this.optBorderStyleRounded, "Set the frame's border style to rounded");
            this.optBorderStyleRounded.CheckedChanged += new System.EventHandler(this.setBorderStyle);
            // 
            // optBorderStyleShaded
            // 
            this.optBorderStyleShaded.Location = new System.Drawing.Point(80, 16);
            this.optBorderStyleShaded.Name = "optBorderStyleShaded";
            this.optBorderStyleShaded.Size = new System.Drawing.Size(72, 24);
            this.optBorderStyleShaded.TabIndex = 5;
            this.optBorderStyleShaded.Tag = "2";
            this.optBorderStyleShaded.Text = "Shaded";
            this.toolTip.SetToolTip(this.optBorderStyleShaded, "Set the frame's border style to shaded");
            this.optBorderStyleShaded.CheckedChanged += new System.EventHandler(this.setBorderStyle);
            // 
            // optBorderStyleFlat
            // 
            this.optBorderStyleFlat.Location = new System.Drawing.Point(8, 40);
            this.optBorderStyleFlat.Name = "optBorderStyleFlat";
            this.optBorderStyleFlat.Size = new System.Drawing.Size(56, 16);
            this.optBorderStyleFlat.TabIndex = 1;
            this.optBorderStyleFlat.Tag = "2";
            this.optBorderStyleFlat.Text = "Flat";
            this.toolTip.SetToolTip(this.optBorderStyleFlat, "Set the frame's border style to flat");
            this.optBorderStyleFlat.CheckedChanged += new System.EventHandler(this.setBorderStyle);
            // 
            // optBorderStyleEditBox
            // 
            this.optBorderStyleEditBox.Location = new System.Drawing.Point(80, 64);
            this.optBorderStyleEditBox.Name = "optBorderStyleEditBox";
            this.optBorderStyleEditBox.Size = new System.Drawing.Size(72, 16);
            this.optBorderStyleEditBox.TabIndex = 3;
            this.optBorderStyleEditBox.Tag = "2";
            this.optBorderStyleEditBox.Text = "Edit Box";
            this.toolTip.SetToolTip(this.optBorderStyleEditBox, "Set the frame's border style to EditBox");
            this.optBorderStyleEditBox.CheckedChanged += new System.EventHandler(this.setBorderStyle);
            // 
            // optBorderStyleIndented
            // 
            this.optBorderStyleIndented.Location = new System.Drawing.Point(8, 64);
            this.optBorderStyleIndented.Name = "optBorderStyleIndented";
            this.optBorderStyleIndented.Size = new System.Drawing.Size(72, 16);
            this.optBorderStyleIndented.TabIndex = 2;
            this.optBorderStyleIndented.Tag = "2";
            this.optBorderStyleIndented.Text = "Indented";
            this.toolTip.SetToolTip(this.optBorderStyleIndented, "Set the frame's border style to indented");
            this.optBorderStyleIndented.CheckedChanged += new System.EventHandler(this.setBorderStyle);
            // 
            // optBorderStyleNone
            // 
            this.optBorderStyleNone.Location = new System.Drawing.Point(8, 16);
            this.optBorderStyleNone.Name = "optBorderStyleNone";
            this.optBorderStyleNone.Size = new System.Drawing.Size(56, 16);
            this.optBorderStyleNone.TabIndex = 0;
            this.optBorderStyleNone.Tag = "0";
            this.optBorderStyleNone.Text = "None";
            this.toolTip.SetToolTip(this.optBorderStyleNone, "Set the frame's border style to none");
            this.optBorderStyleNone.CheckedChanged += new System.EventHandler(this.setBorderStyle);
            // 
            // chkEnableTitleUnderlined
            // 
            this.chkEnableTitleUnderlined.Checked = true;
            this.chkEnableTitleUnderlined.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableTitleUnderlined.Location = new System.Drawing.Point(8, 256);
            this.chkEnableTitleUnderlined.Name = "chkEnableTitleUnderlined";
            this.chkEnableTitleUnderlined.TabIndex = 46;
            this.chkEnableTitleUnderlined.Text = "Title Underlined";
            this.toolTip.SetToolTip(this.chkEnableTitleUnderlined, "Enable / disable if frame's title is underlined");
            this.chkEnableTitleUnderlined.CheckedChanged += new System.EventHandler(this.chkEnableTitleUnderlined_CheckedChanged);
            // 
            // chkEnableTitle
            // 
            this.chkEnableTitle.Checked = true;
            this.chkEnableTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableTitle.Location = new System.Drawing.Point(112, 256);
            this.chkEnableTitle.Name = "chkEnableTitle";
            this.chkEnableTitle.Size = new System.Drawing.Size(96, 24);
            this.chkEnableTitle.TabIndex = 45;
            this.chkEnableTitle.Text = "Title Enabled";
            this.toolTip.SetToolTip(this.chkEnableTitle, "Enable / disable frame's title");
            this.chkEnableTitle.CheckedChanged += new System.EventHandler(this.chkEnableTitle_CheckedChanged);
            // 
            // groupTabProperties
            // 
            this.groupTabProperties.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.propertiesGridFrame});
            this.groupTabProperties.Location = new System.Drawing.Point(392, 16);
            this.groupTabProperties.Name = "groupTabProperties";
            this.groupTabProperties.Size = new System.Drawing.Size(280, 272);
            this.groupTabProperties.TabIndex = 42;
            this.groupTabProperties.TabStop = false;
            this.groupTabProperties.Tag = "Hidden";
            this.groupTabProperties.Text = "Control Properties";
            this.groupTabProperties.Visible = false;
            // 
            // propertiesGridFrame
            // 
            this.propertiesGridFrame.CommandsVisibleIfAvailable = true;
            this.propertiesGridFrame.HelpVisible = false;
            this.propertiesGridFrame.LargeButtons = false;
            this.propertiesGridFrame.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertiesGridFrame.Location = new System.Drawing.Point(8, 16);
            this.propertiesGridFrame.Name = "propertiesGridFrame";
            this.propertiesGridFrame.SelectedObject = this.frameStandard;
            this.propertiesGridFrame.Size = new System.Drawing.Size(248, 248);
            this.propertiesGridFrame.TabIndex = 0;
            this.propertiesGridFrame.Tag = "";
            this.propertiesGridFrame.Text = "StdDialPropertyGrid";
            this.propertiesGridFrame.ToolbarVisible = false;
            this.propertiesGridFrame.ViewBackColor = System.Drawing.SystemColors.Window;
            this.propertiesGridFrame.ViewForeColor = System.Drawing.SystemColors.WindowText;
            // 
            // frameStandard
            // 
            this.frameStandard.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.frameStandard.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.frameStandard.Panel});
            this.frameStandard.Cursor = System.Windows.Forms.Cursors.Default;
            this.frameStandard.ForeColor = System.Drawing.Color.SteelBlue;
            this.frameStandard.HorizontalGrid = new CyveDex.Controls.Grid(true, 8, 2);
            this.frameStandard.Location = new System.Drawing.Point(8, 40);
            this.frameStandard.Name = "frameStandard";
            this.frameStandard.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameStandard.Panel.Location = new System.Drawing.Point(2, 23);
            this.frameStandard.Panel.Name = "PanelBase";
            this.frameStandard.Panel.Size = new System.Drawing.Size(348, 191);
            this.frameStandard.Panel.TabIndex = 0;
            this.frameStandard.Size = new System.Drawing.Size(352, 216);
            this.frameStandard.TabIndex = 10;
            this.frameStandard.TitleText = "Properties Frame";
            this.frameStandard.VerticalGrid = new CyveDex.Controls.Grid(true, 8, 2);

            this.frameStandard.ObjectSearch += new CyveDex.ObjectSearchEventHandler(this.configuration_ObjectSearch);
            this.frameStandard.PropertyChanged += this.frameStandard_PropertyChanged;
            // 
            // cmdShowStdFrameInfo
            // 
            this.cmdShowStdFrameInfo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdShowStdFrameInfo.Location = new System.Drawing.Point(272, 340);
            this.cmdShowStdFrameInfo.Name = "cmdShowStdFrameInfo";
            this.cmdShowStdFrameInfo.Size = new System.Drawing.Size(88, 24);
            this.cmdShowStdFrameInfo.TabIndex = 41;
            this.cmdShowStdFrameInfo.Text = "Information <<";
            this.toolTip.SetToolTip(this.cmdShowStdFrameInfo, "View information about the Frame Properties Demostration");
            this.cmdShowStdFrameInfo.Click += new System.EventHandler(this.cmdShowStdFrameInfo_Click);
            // 
            // cmdShowProperties
            // 
            this.cmdShowProperties.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdShowProperties.Location = new System.Drawing.Point(272, 310);
            this.cmdShowProperties.Name = "cmdShowProperties";
            this.cmdShowProperties.Size = new System.Drawing.Size(88, 24);
            this.cmdShowProperties.TabIndex = 40;
            this.cmdShowProperties.Text = "Properties >>";
            this.toolTip.SetToolTip(this.cmdShowProperties, "View and modify the frame's properties");
            this.cmdShowProperties.Click += new System.EventHandler(this.cmdShowProperties_Click);
            // 
            // cmdShowDragDropInfo
            // 
            this.cmdShowDragDropInfo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdShowDragDropInfo.Location = new System.Drawing.Point(272, 340);
            this.cmdShowDragDropInfo.Name = "cmdShowDragDropInfo";
            this.cmdShowDragDropInfo.Size = new System.Drawing.Size(88, 24);
            this.cmdShowDragDropInfo.TabIndex = 52;
            this.cmdShowDragDropInfo.Text = "Information <<";
            this.toolTip.SetToolTip(this.cmdShowDragDropInfo, "View information about the Drag & Drop Demostration");
            this.cmdShowDragDropInfo.Click += new System.EventHandler(this.CmdShowDragDropInfo_Click);
            // 
            // listViewChannels
            // 
            this.listViewChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.Min,
            this.Max,
            this.columnHeader4});
            this.listViewChannels.FullRowSelect = true;
            this.listViewChannels.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewChannels.Location = new System.Drawing.Point(8, 48);
            this.listViewChannels.MultiSelect = false;
            this.listViewChannels.Name = "listViewChannels";
            this.listViewChannels.Size = new System.Drawing.Size(352, 72);
            this.listViewChannels.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listViewChannels.TabIndex = 55;
            this.toolTip.SetToolTip(this.listViewChannels, "Select a channel to drag onto a control on the frame");
            this.listViewChannels.View = System.Windows.Forms.View.Details;
            this.listViewChannels.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listViewChannels_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Units";
            this.columnHeader3.Width = 50;
            // 
            // Min
            // 
            this.Min.Text = "Min";
            this.Min.Width = 40;
            // 
            // Max
            // 
            this.Max.Text = "Max";
            this.Max.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 0;
            // 
            // cmdResetDragDropFrame
            // 
            this.cmdResetDragDropFrame.Location = new System.Drawing.Point(176, 340);
            this.cmdResetDragDropFrame.Name = "cmdResetDragDropFrame";
            this.cmdResetDragDropFrame.Size = new System.Drawing.Size(88, 24);
            this.cmdResetDragDropFrame.TabIndex = 56;
            this.cmdResetDragDropFrame.Text = "Reset Frame";
            this.toolTip.SetToolTip(this.cmdResetDragDropFrame, "Reset the frame to its original state");
            this.cmdResetDragDropFrame.Click += new System.EventHandler(this.resetFrame);
            // 
            // cmdResetPanelFrame
            // 
            this.cmdResetPanelFrame.Location = new System.Drawing.Point(632, 340);
            this.cmdResetPanelFrame.Name = "cmdResetPanelFrame";
            this.cmdResetPanelFrame.Size = new System.Drawing.Size(88, 24);
            this.cmdResetPanelFrame.TabIndex = 52;
            this.cmdResetPanelFrame.Text = "Reset Frame";
            this.toolTip.SetToolTip(this.cmdResetPanelFrame, "Reset the frame to its original state");
            this.cmdResetPanelFrame.Click += new System.EventHandler(this.resetFrame);
            // 
            // cmdShowUserInfo
            // 
            this.cmdShowUserInfo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdShowUserInfo.Location = new System.Drawing.Point(272, 340);
            this.cmdShowUserInfo.Name = "cmdShowUserInfo";
            this.cmdShowUserInfo.Size = new System.Drawing.Size(88, 24);
            this.cmdShowUserInfo.TabIndex = 54;
            this.cmdShowUserInfo.Text = "Information <<";
            this.toolTip.SetToolTip(this.cmdShowUserInfo, "View information about the User Frame Demostration");
            this.cmdShowUserInfo.Click += new System.EventHandler(this.cmdShowUserInfo_Click);
            // 
            // cmdResetUserFrame
            // 
            this.cmdResetUserFrame.Location = new System.Drawing.Point(8, 340);
            this.cmdResetUserFrame.Name = "cmdResetUserFrame";
            this.cmdResetUserFrame.Size = new System.Drawing.Size(88, 24);
            this.cmdResetUserFrame.TabIndex = 58;
            this.cmdResetUserFrame.Text = "Reset Frame";
            this.toolTip.SetToolTip(this.cmdResetUserFrame, "Reset the frame to its original state");
            this.cmdResetUserFrame.Click += new System.EventHandler(this.resetFrame);
            // 
            // tabPanel
            // 
            this.tabPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cmdResetPanelFrame,
            this.framePanel,
            this.label2});
            this.tabPanel.Location = new System.Drawing.Point(4, 22);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.Size = new System.Drawing.Size(728, 374);
            this.tabPanel.TabIndex = 1;
            this.tabPanel.Text = "Panel";
            // 
            // framePanel
            // 
            this.framePanel.BorderColor = System.Drawing.SystemColors.Control;
            this.framePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.framePanel.Panel});
            this.framePanel.Cursor = System.Windows.Forms.Cursors.Default;
            this.framePanel.ForeColor = System.Drawing.Color.SteelBlue;
            this.framePanel.HorizontalGrid = new CyveDex.Controls.Grid(true, 8, 2);
            this.framePanel.Location = new System.Drawing.Point(8, 24);
            this.framePanel.Name = "framePanel";
            this.framePanel.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.framePanel.Panel.Location = new System.Drawing.Point(2, 23);
            this.framePanel.Panel.Name = "PanelBase";
            this.framePanel.Panel.Size = new System.Drawing.Size(708, 287);
            this.framePanel.Panel.TabIndex = 0;
            this.framePanel.Size = new System.Drawing.Size(712, 312);
            this.framePanel.TabIndex = 51;
            this.framePanel.TitleText = "Panel";
            this.framePanel.VerticalGrid = new CyveDex.Controls.Grid(true, 8, 2);

            this.framePanel.ObjectSearch += new CyveDex.ObjectSearchEventHandler(this.configuration_ObjectSearch);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(8, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(712, 16);
            this.label2.TabIndex = 50;
            this.label2.Text = "This frame shows an example page which can be edited and saved. To enter edit mode right click on the frame and select the edit option.";
            // 
            // timerUserName
            // 
            this.timerUserName.Interval = 500;
            this.timerUserName.Tick += new System.EventHandler(this.timerUserName_Tick);
            // 
            // tabDragDrop
            // 
            this.tabDragDrop.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label9,
            this.sliderDragDrop,
            this.cmdResetDragDropFrame,
            this.listViewChannels,
            this.label3,
            this.frameDragDrop,
            this.cmdShowDragDropInfo,
            this.groupDragDropInfo});
            this.tabDragDrop.Location = new System.Drawing.Point(4, 22);
            this.tabDragDrop.Name = "tabDragDrop";
            this.tabDragDrop.Size = new System.Drawing.Size(728, 374);
            this.tabDragDrop.TabIndex = 2;
            this.tabDragDrop.Text = "Drag and Drop";
            // 
            // sliderDragDrop
            // 
            this.sliderDragDrop.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.sliderDragDrop.Location = new System.Drawing.Point(8, 336);
            this.sliderDragDrop.Name = "sliderDragDrop";
            this.sliderDragDrop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sliderDragDrop.Size = new System.Drawing.Size(160, 32);
            this.sliderDragDrop.TabIndex = 57;
            // 
            // label9
            // 
            this.label9.ForeColor = System.Drawing.Color.DarkBlue;
            this.label9.Location = new System.Drawing.Point(8, 320);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 16);
            this.label9.TabIndex = 58;
            this.label9.Text = "UserChannel:";
            // 
            // frameDragDrop
            // 
            this.frameDragDrop.BorderColor = System.Drawing.SystemColors.Control;
            this.frameDragDrop.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.frameDragDrop.Panel});
            this.frameDragDrop.Cursor = System.Windows.Forms.Cursors.Default;
            this.frameDragDrop.ForeColor = System.Drawing.Color.SteelBlue;
            this.frameDragDrop.HorizontalGrid = new CyveDex.Controls.Grid(true, 8, 2);
            this.frameDragDrop.Location = new System.Drawing.Point(8, 128);
            this.frameDragDrop.Name = "frameDragDrop";
            this.frameDragDrop.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameDragDrop.Panel.Location = new System.Drawing.Point(2, 23);
            this.frameDragDrop.Panel.Name = "PanelBase";
            this.frameDragDrop.Panel.Size = new System.Drawing.Size(348, 167);
            this.frameDragDrop.Panel.TabIndex = 0;
            this.frameDragDrop.Size = new System.Drawing.Size(352, 192);
            this.frameDragDrop.TabIndex = 53;
            this.frameDragDrop.TitleText = "Drag and Drop Frame";
            this.frameDragDrop.VerticalGrid = new CyveDex.Controls.Grid(true, 8, 2);

            this.frameDragDrop.ObjectSearch += new CyveDex.ObjectSearchEventHandler(this.configuration_ObjectSearch);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(352, 40);
            this.label3.TabIndex = 54;
            this.label3.Text = "Controls on a frame can support drag and drop. This demo shows how a channel can be dropped onto configured controls which then connect automatically to that channel.";
            // 
            // groupDragDropInfo
            // 
            this.groupDragDropInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.browseDragDropInfo});
            this.groupDragDropInfo.Location = new System.Drawing.Point(440, 24);
            this.groupDragDropInfo.Name = "groupDragDropInfo";
            this.groupDragDropInfo.Size = new System.Drawing.Size(272, 280);
            this.groupDragDropInfo.TabIndex = 39;
            this.groupDragDropInfo.TabStop = false;
            this.groupDragDropInfo.Tag = " Hidden";
            this.groupDragDropInfo.Text = "Information";
            // 
            // browseDragDropInfo
            // 
            this.browseDragDropInfo.ContainingControl = this;
            this.browseDragDropInfo.Enabled = true;
            this.browseDragDropInfo.Location = new System.Drawing.Point(8, 16);
            this.browseDragDropInfo.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browseDragDropInfo.OcxState")));
            this.browseDragDropInfo.Size = new System.Drawing.Size(300, 150);
            this.browseDragDropInfo.TabIndex = 0;
            this.browseDragDropInfo.Tag = "";
            // 
            // tabUser
            // 
            this.tabUser.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label7,
            this.label6,
            this.label5,
            this.chkManualUserSliders,
            this.cmdResetUserFrame,
            this.sliderUserFrameInputs,
            this.label4,
            this.frameUser,
            this.cmdShowUserInfo,
            this.groupUserInfo});
            this.tabUser.Location = new System.Drawing.Point(4, 22);
            this.tabUser.Name = "tabUser";
            this.tabUser.Size = new System.Drawing.Size(728, 374);
            this.tabUser.TabIndex = 3;
            this.tabUser.Text = "User Tab";
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.DarkGreen;
            this.label7.Location = new System.Drawing.Point(128, 280);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 16);
            this.label7.TabIndex = 62;
            this.label7.Text = "Channel3";
            // 
            // label6
            // 
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(72, 280);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 16);
            this.label6.TabIndex = 61;
            this.label6.Text = "Channel2";
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(16, 280);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 60;
            this.label5.Text = "Channel1";
            // 
            // chkManualUserSliders
            // 
            this.chkManualUserSliders.Location = new System.Drawing.Point(272, 280);
            this.chkManualUserSliders.Name = "chkManualUserSliders";
            this.chkManualUserSliders.Size = new System.Drawing.Size(96, 16);
            this.chkManualUserSliders.TabIndex = 59;
            this.chkManualUserSliders.Text = "Manual Input";
            this.chkManualUserSliders.CheckedChanged += new System.EventHandler(this.chkManualUserSliders_CheckedChanged);
            // 
            // sliderUserFrameInputs
            // 
            this.sliderUserFrameInputs.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.sliderUserFrameInputs.Location = new System.Drawing.Point(8, 296);
            this.sliderUserFrameInputs.Name = "sliderUserFrameInputs";
            sliderNeedle5.Color = System.Drawing.Color.Tomato;
            sliderNeedle5.FillColor = System.Drawing.Color.Tomato;
            sliderNeedle6.Color = System.Drawing.Color.Green;
            sliderNeedle6.FillColor = System.Drawing.Color.Green;
            this.sliderUserFrameInputs.Needles = new CyveDex.Controls.SliderNeedleCollection(new CyveDex.Controls.SliderNeedle[] {
            new CyveDex.Controls.SliderNeedle(),
            sliderNeedle5,
            sliderNeedle6});
            this.sliderUserFrameInputs.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sliderUserFrameInputs.Size = new System.Drawing.Size(352, 40);
            this.sliderUserFrameInputs.TabIndex = 57;

            this.sliderUserFrameInputs.ObjectSearch += new CyveDex.ObjectSearchEventHandler(this.configuration_ObjectSearch);
            // 
            // frameUser
            // 
            this.frameUser.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.frameUser.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.frameUser.Panel});
            this.frameUser.Cursor = System.Windows.Forms.Cursors.Default;
            this.frameUser.ForeColor = System.Drawing.Color.SteelBlue;
            this.frameUser.HorizontalGrid = new CyveDex.Controls.Grid(true, 8, 2);
            this.frameUser.Location = new System.Drawing.Point(8, 48);
            this.frameUser.Name = "frameUser";
            this.frameUser.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frameUser.Panel.Location = new System.Drawing.Point(2, 23);
            this.frameUser.Panel.Name = "PanelBase";
            this.frameUser.Panel.Size = new System.Drawing.Size(348, 199);
            this.frameUser.Panel.TabIndex = 0;
            this.frameUser.Size = new System.Drawing.Size(352, 224);
            this.frameUser.TabIndex = 55;
            this.frameUser.TitleText = "User Frame";
            this.frameUser.VerticalGrid = new CyveDex.Controls.Grid(true, 8, 2);

            this.frameUser.ObjectSearch += new CyveDex.ObjectSearchEventHandler(this.configuration_ObjectSearch);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(352, 40);
            this.label4.TabIndex = 56;
            this.label4.Text = "This frame can be used to create a simple configuration screen. Controls on the frame can be driven by channels controlled by the sliders underneath the frame.";
            // 
            // groupUserInfo
            // 
            this.groupUserInfo.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.browseUserFrame});
            this.groupUserInfo.Location = new System.Drawing.Point(448, 8);
            this.groupUserInfo.Name = "groupUserInfo";
            this.groupUserInfo.Size = new System.Drawing.Size(272, 280);
            this.groupUserInfo.TabIndex = 53;
            this.groupUserInfo.TabStop = false;
            this.groupUserInfo.Tag = " Hidden";
            this.groupUserInfo.Text = "Information";
            // 
            // browseUserFrame
            // 
            this.browseUserFrame.ContainingControl = this;
            this.browseUserFrame.Enabled = true;
            this.browseUserFrame.Location = new System.Drawing.Point(8, 16);
            this.browseUserFrame.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browseUserFrame.OcxState")));
            this.browseUserFrame.Size = new System.Drawing.Size(300, 150);
            this.browseUserFrame.TabIndex = 0;
            this.browseUserFrame.Tag = "";
            // 
            // FrameDemo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(752, 451);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabControl,
            this.cmdClose});
            this.MinimumSize = new System.Drawing.Size(402, 480);
            this.Name = "FrameDemo";
            this.Text = "CyveDex Frame Component Demonstration";
            this.Resize += new System.EventHandler(this.Demo_Resize);
            this.tabControl.ResumeLayout(false);
            this.tabProperties.ResumeLayout(false);
            this.groupStdFrameInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.browsePropertiesInfo)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupTabProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frameStandard)).EndInit();
            this.tabPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.framePanel)).EndInit();
            this.tabDragDrop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frameDragDrop)).EndInit();
            this.groupDragDropInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.browseDragDropInfo)).EndInit();
            this.tabUser.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.frameUser)).EndInit();
            this.groupUserInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.browseUserFrame)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region Splash Screen

		/// <summary>
		/// Windows Forms and the hosted ActiveX browser controls need a single-threaded apartment.
		/// </summary>
		[STAThread]
		static void Main(string[] cmd) 
		{
			// Create Splash Screen Form
			context = new ApplicationContext();
			// Hooked before Application.Run, so the main form is built on the first idle pass of
			// the message loop, after the splash has been shown.
			Application.Idle += new EventHandler(AppIdle);
			splashForm = new SplashForm();
			splashForm.Size = new System.Drawing.Size(1, 1);
			splashForm.Show();
			// The splash takes the size of its first child control, so that control must exist.
			splashForm.Size = splashForm.Controls[0].Size;

			// Center Splash
			Screen screen = Screen.FromControl(splashForm);
			// Centres within the working area; with a width of 1280 and a 400-wide splash, Left =
			// 640 - 200 = 440.
			splashForm.Left = (screen.WorkingArea.Width / 2) - (splashForm.Width / 2);
			splashForm.Top = (screen.WorkingArea.Height / 2) - (splashForm.Height / 2);

			// Run Application
			Application.Run(context);
		}

		private static void AppIdle(object sender, EventArgs e)
		{
			// Idle fires repeatedly, so the null MainForm together with the unsubscribe below
			// makes the form get built only once.
			if (context.MainForm == null)
			{
				// To prevent recursion
				Application.Idle -= new EventHandler(AppIdle);

				// Timing starts before the form is constructed, so construction time counts toward
				// the two seconds.
				int tickStart = Environment.TickCount;
				// Create main form
				context.MainForm = new FrameDemo();
				context.MainForm.Show();

				// We show the Splash Screen at least for 2 seconds
				int remaining = 2000 - (Environment.TickCount - tickStart);
                // A form that took 1500 ms leaves 500 ms to sleep; one that took 2500 ms gives
                // -500, and the sleep is skipped.
                if (remaining > 0)
                {
                    // Sleeps on the UI thread, so the new form does not respond until the sleep
                    // ends.
                    System.Threading.Thread.Sleep(remaining);
                }
                splashForm.Close();
				splashForm = null;
			}
		}
		#endregion

        /// <summary>
        /// Re-sizes the display adjusting the tab control, close button and information panels as necessary
        /// </summary>
        /// <param name="sender">unused</param>
        /// <param name="e">unused</param>
        protected override void Demo_Resize(object sender, System.EventArgs e)
		{
			// With the information area hidden, the height is held at the form's minimum of 480.
			if (!bDisplayInfo)
				Height = MinimumSize.Height;

			// A form 752 wide gives a tab control 727 wide.
			tabControl.Width = Width - 25;
			tabControl.Height = Height - 55 - cmdClose.Height;

			cmdClose.Left = tabControl.Left + tabControl.Width - cmdClose.Width;
			cmdClose.Top = tabControl.Top + tabControl.Height + 10;

			// The groups are laid out only when the tab control reaches past groupStdFrameInfo's
			// left edge. After the first layout that edge is 368, while the designer value is 432.
			if (tabControl.Width > groupStdFrameInfo.Left)
			{
				groupStdFrameInfo.Top = 8;
				groupStdFrameInfo.Left = 368;
				// With a tab width of 727 the group is 727 - 368 - 15 = 344 wide, and the browser
				// 344 - 15 = 329.
				groupStdFrameInfo.Width = tabControl.Width - groupStdFrameInfo.Left - 15;
				groupStdFrameInfo.Height = tabControl.Height - groupStdFrameInfo.Top - 35;
				browsePropertiesInfo.Width = groupStdFrameInfo.Width - 15;
				browsePropertiesInfo.Height = groupStdFrameInfo.Height - 25;

				// The properties group, the grid and the other tabs' information groups and
				// browsers are matched to groupStdFrameInfo and its browser through
				// MatchControlAspect.
				MatchControlAspect(groupTabProperties, groupStdFrameInfo);
				MatchControlAspect(propertiesGridFrame, browsePropertiesInfo);
				MatchControlAspect(groupDragDropInfo, groupStdFrameInfo);
				MatchControlAspect(browseDragDropInfo, browsePropertiesInfo);
                MatchControlAspect(groupUserInfo, groupStdFrameInfo);
                MatchControlAspect(browseUserFrame, browsePropertiesInfo);
            }
        }

        /// <summary>
        /// The button's caption serves as its state: "Properties &gt;&gt;" means the grid is closed
        /// and this click opens it.
        /// </summary>
        private  void cmdShowProperties_Click(object sender, System.EventArgs e)
		{
			// Update panel 2 buttons
			if (cmdShowProperties.Text == "Properties >>")
			{
				// Hide panel 1
				groupStdFrameInfo.Visible = false;

				// Show panel 2
				groupTabProperties.Visible = true;
				// UpdateInformationButtonLabels reads this Tag to tell whether the grid was the
				// panel on show.
				groupTabProperties.Tag = "Visible";
				cmdShowProperties.Text = "Properties <<";
				cmdShowStdFrameInfo.Text = "Information >>";

				// The button is passed along so that UpdateInformationButtonLabels can restore the
				// captions.
				HideShowInforArea(true, cmdShowProperties);
			}
			else // Hide
			{
				// Clearing the Tag makes UpdateInformationButtonLabels treat the grid as closed.
				groupTabProperties.Tag = "";
				HideShowInforArea(false, cmdShowProperties);
			}
		}

		/// <summary>
		/// Toggle the standard frame information panel visibility when button pressed
		/// </summary>
		/// <param name="sender">unused</param>
		/// <param name="e">unused</param>
		private void cmdShowStdFrameInfo_Click(object sender, System.EventArgs e)
		{
			// As with the properties button, the caption tells which action this click performs.
			if (cmdShowStdFrameInfo.Text == "Information >>")
			{
				groupStdFrameInfo.Visible = true;
				groupTabProperties.Visible = false;
				groupTabProperties.Tag = "";
				cmdShowProperties.Text = "Properties >>";
				cmdShowStdFrameInfo.Text = "Information <<";
				// This call passes no button, unlike the properties toggle.
				HideShowInforArea(true);
			}
			else
			{
				HideShowInforArea(false);
			}
		}

		/// <summary>
		/// Updates local labels for specific instances when button pressed
		/// </summary>
		/// <param name="label">label to be updated</param>
		/// <param name="button"></param>
		protected override void UpdateInformationButtonLabels(string label, Button button)
		{
			// "Information <<" is the caption used when the information area is being opened; any
			// other label resets the properties button to closed.
			if (label == "Information <<")
			{
				// Change properties button
				if (button != null && button.Text.StartsWith("Properties") && label == "Information <<")
					if (button.Text == "Properties <<")
						if (button == cmdShowProperties)
							cmdShowStdFrameInfo.Text = "Information >>";

				// ToString on Tag throws if Tag is null; the designer sets this group's Tag to
				// "Hidden", and cmdShowProperties_Click records "Visible" in it.
				if (groupTabProperties.Tag.ToString() == "Visible")
					cmdShowProperties.Text = "Properties <<";
				else
					cmdShowStdFrameInfo.Text = label;
			}
			else
			{
				// When the information area closes, the properties button returns to "Properties
				// >>" whichever panel was open.
				cmdShowProperties.Text = "Properties >>";
				cmdShowStdFrameInfo.Text = label;
			}
            // Update other information buttons
            cmdShowDragDropInfo.Text = label;
            // The other tabs' information buttons always take the same caption, so they stay in
            // step across tabs.
            cmdShowUserInfo.Text = label;
		}

		#region Option/Property Setup on Frames

		/// <summary>
		/// Adapts the event signature to the overload that targets frameStandard. CheckedChanged
		/// fires for the option losing its check as well as the one gaining it, so each change
		/// calls this twice.
		/// </summary>
		private void setBorderStyle(object sender, System.EventArgs e)
		{
			setBorderStyle(sender, frameStandard);
		}

		private void setShape(object sender, System.EventArgs e)
		{
			setShape(sender, frameStandard);
		}

		private void chkEnableTitle_CheckedChanged(object sender, System.EventArgs e)
		{
			// Setting Checked back from frameStandard_PropertyChanged raises no event when the
			// value is unchanged, so the two handlers do not loop.
			frameStandard.TitleEnabled = chkEnableTitle.Checked;
		}

		private void chkEnableTitleUnderlined_CheckedChanged(object sender, System.EventArgs e)
		{
			frameStandard.TitleUnderlined = chkEnableTitleUnderlined.Checked;
		}
		#endregion

		/// <summary>
		/// Leaving the Panel tab restores the window size and disconnects framePanel; entering it
		/// fixes the window at 760 by 480 and connects the panel.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Disconnect framePanel when another tab's selected
			if (tabControl.SelectedTab != tabPanel)
			{
				MaximizeBox = true;
				if (bDisplayInfo == true)
				{
					// A saved width above 1 marks a size stored on entering the Panel tab. Zeroing
					// it afterwards means that size is restored only once.
					if (iBeforePanelWidth > 1)
					{
						Width = iBeforePanelWidth;
						Height = iBeforePanelHeight;
						iBeforePanelWidth = 0;
					}
					FormBorderStyle = FormBorderStyle.Sizable;
				}
				else
				{
					// With the information area hidden, the form drops to its minimum size, 402 by
					// 480.
					Width = MinimumSize.Width;
					Height = MinimumSize.Height;
				}

				// Runs on every change to a tab other than Panel, even if framePanel was not
				// connected.
				framePanel.Disconnect();
			}

			// Increase screen size if panel tab selected
			if (tabControl.SelectedTab == tabPanel)
			{
				WindowState = FormWindowState.Normal;
				// If the window is already 760 by 480, the saved size is left alone so that a
				// later restore keeps the earlier size.
				if (Height != 480 || Width != 760)
				{
					iBeforePanelHeight = Height;
					iBeforePanelWidth = Width;

					Height = 480;
					Width = 760;
				}
				// The fixed border and the disabled maximize box keep the Panel tab at the size
				// its panel was laid out for.
				FormBorderStyle = FormBorderStyle.FixedSingle;
				MaximizeBox = false;
				framePanel.Connect();
			}
		}

		#region Control Event handling

		private void timerUserName_Tick(object sender, System.EventArgs e)
		{
			// The "as" cast gives null if "User Name" is missing or not a TextVariable, and that
			// null is what getRandomUser receives.
			if (configuration != null)
                getRandomUser(random, configuration.Channels.GetChannel("User Name") as TextVariable);
		}

		#endregion

		#region ListView Drag and Drop

		private void listViewChannels_MouseDown(object sender, MouseEventArgs e)
		{
			// Builds the drag data from the list item under the mouse. DoDragDrop then runs the
			// drag until the drop or cancel.
			DataObject dataObject = getSelectedListViewItem(listViewChannels, e);

			// Start the drag and drop operation
			listViewChannels.DoDragDrop(dataObject, DragDropEffects.All);
		}

		#endregion

		private void CmdShowDragDropInfo_Click(object sender, System.EventArgs e)
		{
			// Flips the information area from its current state and passes this tab's button
			// along.
			HideShowInforArea(!bDisplayInfo, cmdShowDragDropInfo);
		}

        private void resetFrame(object sender, System.EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter leaves the frame untouched.
            if (DialogResult.Yes != MessageBox.Show("Are you sure you wish to delete the frame's configuration and reset it to its original state", "Reset Frame", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                return;

            Button button = (Button)sender;
            Frame tagFrame = (Frame)button.Tag;

            // PanelName may be a bare "FramePanel.dll" (set in the constructor) or a full path
            // from an earlier reset; both reduce to "FramePanel".
            string panelName = Path.GetFileNameWithoutExtension(tagFrame.PanelName);
            // Copies FramePanelOriginal.cs and FramePanelOriginal.dll over the live files before
            // the panel is reconnected.
            backupResetFrameFile(panelName, true);
            // The reset sets the full start-up path, unlike the bare name used in the constructor.
            tagFrame.PanelName = Application.StartupPath + "\\" + panelName + ".dll";
            tagFrame.Panel.Connect();

            // Ask for re-draw
            tagFrame.Panel.Update();
            // Update paints any invalidated area at once, and Refresh then repaints the whole
            // panel.
            tagFrame.Panel.Refresh();
        }

		private void backupFrameFiles()
		{
			// FramePanel
			backupResetFrameFile("FramePanel", false);

			// FrameProperties
			backupResetFrameFile("FrameProperties", false);

			// FrameDragDrop
			backupResetFrameFile("FrameDragDrop", false);

			// FrameUser
			backupResetFrameFile("FrameUser", false);
        }

		/// <summary>
		/// For fileName "FrameUser", backup copies FrameUser.cs to FrameUserOriginal.cs, and reset
		/// copies it back with overwrite; the .dll pair is handled the same way. A backup copy made
		/// without overwrite fails once the Original exists, so the first backup is kept. Each copy
		/// has its own catch, so a failure on the .cs file does not stop the .dll copy.
		/// </summary>
		private void backupResetFrameFile(string fileName, bool resetFile)
		{
			try
			{
				// Copy original file
				if (resetFile)
					File.Copy(Application.StartupPath + "\\" + fileName + "Original.cs", Application.StartupPath + "\\" + fileName + ".cs", true);
				else
					File.Copy(Application.StartupPath + "\\" + fileName + ".cs", Application.StartupPath + "\\" + fileName + "Original.cs");
			}
			catch
			{
				// Do nothing
			}

			// The catch is separate from the .cs copy above, so this copy runs whether or not that
			// one succeeded.
			try
			{
				// Copy original file
				if (resetFile)
					File.Copy(Application.StartupPath + "\\" + fileName + "Original.dll", Application.StartupPath + "\\" + fileName + ".dll", true);
				else
					File.Copy(Application.StartupPath + "\\" + fileName + ".dll", Application.StartupPath + "\\" + fileName + "Original.dll");
			}
			catch
			{
				// Do nothing
			}
		}

		/// <summary>
		/// Behaves like the drag-and-drop information button, using this tab's button.
		/// </summary>
		private void cmdShowUserInfo_Click(object sender, EventArgs e)
		{
			HideShowInforArea(!bDisplayInfo, cmdShowUserInfo);
		}

		private void chkManualUserSliders_CheckedChanged(object sender, EventArgs e)
		{
			// Manual mode clears each needle's Source, so the user moves the needles and writes
			// Channel1–3 directly. Otherwise the needles follow Sinewave1–3 and pass those values
			// on.
			if (chkManualUserSliders.Checked)
			{
				sliderUserFrameInputs.Needles[0].Source = "";
				sliderUserFrameInputs.Needles[1].Source = "";
				sliderUserFrameInputs.Needles[2].Source = "";

				sliderUserFrameInputs.Needles[0].Style = SliderNeedleStyles.Manual;
				sliderUserFrameInputs.Needles[1].Style = SliderNeedleStyles.Manual;
				sliderUserFrameInputs.Needles[2].Style = SliderNeedleStyles.Manual;
			}
			else
			{
				sliderUserFrameInputs.Needles[0].Source = "Sinewave1";
				sliderUserFrameInputs.Needles[1].Source = "Sinewave2";
				sliderUserFrameInputs.Needles[2].Source = "Sinewave3";

				sliderUserFrameInputs.Needles[0].Style = SliderNeedleStyles.Needle;
				sliderUserFrameInputs.Needles[1].Style = SliderNeedleStyles.Needle;
				sliderUserFrameInputs.Needles[2].Style = SliderNeedleStyles.Needle;
			}

			// Reconnects so that the slider picks up the new sources and styles.
			sliderUserFrameInputs.Connect();
		}

		/// <summary>
		/// Mirrors changes made to frameStandard, for example from the property grid, back onto the
		/// option controls. Checking a radio button unchecks its siblings in groupBox2 and fires
		/// setBorderStyle again. A BorderStyle value with no matching option leaves the buttons as
		/// they are.
		/// </summary>
		private void frameStandard_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Update the form components
			switch (e.PropertyName)
			{
				case "BorderStyle":
					switch (frameStandard.BorderStyle)
					{
						case BorderStyles.EditBox:
							optBorderStyleEditBox.Checked = true;
							break;
						case BorderStyles.Flat:
							optBorderStyleFlat.Checked = true;
							break;
						case BorderStyles.Indented:
							optBorderStyleIndented.Checked = true;
							break;
						case BorderStyles.None:
							optBorderStyleNone.Checked = true;
							break;
						case BorderStyles.Raised:
							optBorderStyleRaised.Checked = true;
							break;
						case BorderStyles.Rounded:
							optBorderStyleRounded.Checked = true;
							break;
						case BorderStyles.Roundedwithinset:
							optBorderStyleRoundedwithInset.Checked = true;
							break;
						case BorderStyles.Shaded:
							optBorderStyleShaded.Checked = true;
							break;
						case BorderStyles.Shadedwithinset:
							optBorderStyleShadedwithInset.Checked = true;
							break;
						default:
							break;
					}
					break;
				// The check box raises CheckedChanged only when this changes its value.
				case "TitleEnabled":
					chkEnableTitle.Checked = frameStandard.TitleEnabled;
					break;
				case "TitleUnderlined":
					chkEnableTitleUnderlined.Checked = frameStandard.TitleUnderlined;
					break;
			}
		}
    }
}
