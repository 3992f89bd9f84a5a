/*
 * A Windows Forms container that hosts one replaceable panel, draws an optional gradient title bar
 * above it, and adds controls and components to that panel from a list. The panel is built from a
 * DLL named by PanelName in SystemDirectory. If that DLL is missing it is first compiled from a
 * matching .cs source, and it is always loaded from a temporary copy. ReplacePanel moves the event
 * hooks and the connected state from the old panel to the new one. The addable lists come from the
 * XML file named by AddListFile or, when there is none, from the GetAddList event. Between
 * BeginInit and EndInit, the setters leave file reading and panel loading to EndInit, and the
 * nested license provider decides whether Repaint overlays demo text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace CyveDex.Controls
{
	
	/// <summary>
	/// The license provider named here is the nested class below; the constructor asks
	/// LicenseManager for a license through it.
	/// </summary>
	[ DefaultProperty("PanelName"), 
	 ToolboxBitmap(typeof(Frame)),
	   LicenseProvider(typeof(Frame.LicenseProvider))
	]
	public class Frame : Control, ISupportInitialize
	{
		/// <summary>
		/// Filled by LicenseManager.IsValid in the constructor and disposed in Dispose whatever the
		/// disposing flag is.
		/// </summary>
		private License license = null;

		/// <summary>
		/// Returns a License whose key is "Run" when a valid saved key is found, or "None"
		/// otherwise. It returns null when the context is null.
		/// </summary>
		public class LicenseProvider : System.ComponentModel.LicenseProvider
		{
			public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, Type type, object instance, bool allowExceptions)
			{
				License license = null;
				if (context != null)
				{
					string key = null;
					// At design time the key is read from a registry value under a key named after
					// the type. When the value is missing or not one of the two accepted values, a
					// LicenceForm dialog is shown and the registry is read again. An accepted
					// value is swapped for the single key that the check below expects, and the
					// result is stored in the context even when it is null.
					if (context.UsageMode == LicenseUsageMode.Designtime)
					{
						// get from Registry
						Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RHS Dordano\" + type.FullName);
						if (null != rk) key = rk.GetValue("RegKey") as string;

						if (key == null || (key != "4EF4AEDFD67B" && key != "4CD0571EE68D"))
						{
							// need a valid key
							LicenceForm f = new LicenceForm(type.FullName);
							f.ShowDialog();
							Microsoft.Win32.RegistryKey rk2 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\RHS Dordano\" + type.FullName);
							if (null != rk2) key = rk2.GetValue("RegKey") as string;
						}

						if (key != null && (key == "4EF4AEDFD67B" || key == "4CD0571EE68D"))
						{
							key = "{4EF4AEDF-D67B-4749-8016-AF20E813EC6C}";
						}
						context.SetSavedLicenseKey(typeof(Frame), key);
					}
					// At run time nothing comes from the registry, so the key must be the one
					// saved into the context at design time.
					if (key == null)
					{
						key = context.GetSavedLicenseKey(typeof(Frame), null);
					}
					if (key == "{4EF4AEDF-D67B-4749-8016-AF20E813EC6C}")
					{
						license = new License("Run");
					}
					else 
					{
						// An invalid key throws only at run time and only when exceptions are
						// allowed. In every other case the caller gets a "None" license and the
						// control runs in demo mode.
						if (allowExceptions && context.UsageMode != LicenseUsageMode.Designtime)
							throw new LicenseException(type, instance,
								type.FullName + ": Invalid Licence Key - Please contact www.panelvendor.example");
						license = new License("None");
					}
				}
				return license;
			}

			/// <summary>
			/// A minimal license that carries only the "Run" or "None" marker. It holds no
			/// resources, so Dispose does nothing.
			/// </summary>
			private class License : System.ComponentModel.License
			{
				private string key;
				public License(string key)
				{
					this.key = key;
				}

				public override string LicenseKey
				{
					get{ return key;}
				}
	
				public override void Dispose()
				{
				}
			}
		}

		/// <summary>
		/// Out parameters let one subscriber supply the control list, the component list and the
		/// assembly references in a single call.
		/// </summary>
		public delegate void GetAddListEventHandler(out ArrayList AddList, out ArrayList ComponentAddList, out string[] References);
		public event GetAddListEventHandler GetAddList;

		private bool titleEnabled;
		private Color titleLeftColor;
		private Color titleRightColor;
		private Color titleUnderlineColor;
		private bool titleUnderlined;
		private string titleText;
		private Grid horizontalGrid;
		private Grid verticalGrid;
		private string addListFile;
		private string panelName;
		private string systemDirectory;

		/// <summary>
		/// True when the license check failed or the key was not "Run". Repaint then reserves space
		/// for demo text and draws it.
		/// </summary>
		private bool	demoMode;
		internal ArrayList addList;
		internal ArrayList componentAddList;
		internal string[] referenceList;
		private EditForm editForm;
		private bool editMode;
		/// <summary>
		/// Recomputed on every Repaint from the display rectangle; DrawTitle paints into it.
		/// </summary>
		private Rectangle	titleRect;
		private int titleHeight;
		private StringFormat titleFormat;
		private ContextMenu menu;
		/// <summary>
		/// Set when the font, title visibility or underline changes, so that the next Repaint
		/// recomputes titleHeight.
		/// </summary>
		protected bool needCalcTitle;
		internal PanelBase panel;
		/// <summary>
		/// The delegates are kept in fields so that ReplacePanel can unsubscribe the same instances
		/// it subscribed.
		/// </summary>
		private ObjectSearchEventHandler searchHdlr;
		private GetAddListEventHandler addListHdlr;

		private System.ComponentModel.Container components = null;

		public Frame()
		{
			// Check the License
			demoMode = !LicenseManager.IsValid(GetType(), this, out license) || license.LicenseKey != "Run";

			InitializeComponent();

			// These handlers must exist before NewPanel at the end, because ReplacePanel
			// subscribes them to the new panel.
			searchHdlr = new ObjectSearchEventHandler(OnChildObjectSearch);
			addListHdlr = new GetAddListEventHandler(OnGetAddList);
			// Setup Menu
			menu = new ContextMenu(new MenuItem[]{new MenuItem("Enter &Edit Mode", new System.EventHandler(this.OnClickEditMode),
																Shortcut.CtrlE)});
			ContextMenu = menu;
			menu.Popup += new System.EventHandler(OnMenuPopup);

			
			titleEnabled = true;
			titleUnderlined = true;
			titleUnderlineColor = Color.SteelBlue;
			titleLeftColor = Color.White;
			titleRightColor = Color.LightSteelBlue;
			ForeColor = Color.SteelBlue;
			titleText = "CyveDex.Controls.Frame";
			addListFile = "";
			panelName = "";
			systemDirectory = Application.StartupPath;
			horizontalGrid = new Grid();
			verticalGrid = new Grid();
			titleRect = Rectangle.Empty;
			titleHeight = 15;
			needCalcTitle = true;
			titleFormat = new StringFormat();
			titleFormat.LineAlignment = StringAlignment.Center;
			addList = new ArrayList();
			componentAddList = new ArrayList();
			referenceList = null;
			editMode = false;
			// Cleared before the first panel is attached, so ReplacePanel does not connect it.
			connected = false;
			NewPanel(new PanelBase(), true);
		}

		// Pass on dispose calls
		protected override void Dispose( bool disposing )
		{
			if (license != null)
			{
				license.Dispose();
				license = null;
			}
			if( disposing )
			{
				titleFormat.Dispose();
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.Name = "Frame";
			this.Size = new System.Drawing.Size(272, 168);

		}

		#region ISupportInitialize
		// Set flag when in initialisation mode
		protected bool initialising;
		/// <summary>
		/// While initialising is true, the AddListFile and PanelName setters skip reading and
		/// loading; EndInit does both once.
		/// </summary>
		public void BeginInit()
		{
			initialising = true;
		}

		// Re Load Panel dll etc
		public virtual void EndInit()
		{
			initialising = false;

			// Read Panel List
			ReadAddListFile();
			// A panel DLL is loaded only at run time; the designer keeps the serialized panel.
			if (!DesignMode)
			{
				// Read Panel DLL
				LoadPanel();
			}
			// Need an empty Panel?
			if (panel == null)
			{
				NewPanel(new PanelBase(), true);
			}
			// Reattaches the edit-mode menu if it was cleared while initialising.
			if (ContextMenu == null)
				ContextMenu = menu;
		}
		#endregion

		protected bool DemoMode
		{
			get { return demoMode;}
		}

		//---------------- Properties -----------------
		[ Category("Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public override ContextMenu ContextMenu
		{
			get{ return base.ContextMenu;}
			set { base.ContextMenu = value;} 
		}

		[ Category("Frame"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		public virtual PanelBase Panel
		{
			get{ return panel;}
		}

		// Hide Panel within Frame, unless PanelName is empty.
		private bool ShouldSerializePanel()
		{
			return (panelName == "");
		}

		[ Category("Control"),
		Browsable(false),
		DefaultValue(Shapes.Rectangle),
		Description("Frame Shape: must be a rectangle") ]
		public override Shapes Shape
		{
			// The shape is fixed: the setter discards its value and stores Rectangle.
			get{ return Shapes.Rectangle;}
			set{ shape = Shapes.Rectangle;}
		}

		[ Category("Control"),
		Browsable(false),
		DefaultValue(20),
		Description("Frame CornerRadius: Not used - must be 20") ]
		public override int CornerRadius
		{
			get{ return 20;}
			set { cornerRadius = 20;}
		}

		[
		Category("Frame"),
		DefaultValue(""),
		Description("Gets or sets the name of a file containing information about addable controls"),
		Editor(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public string AddListFile
		{
			get{ return addListFile;}
			set 
			{ 
				if (addListFile != value)
				{
					addListFile = value;
					// During initialisation the file is read by EndInit instead.
					if (!initialising)
						ReadAddListFile();
					OnPropertyChanged("AddListFile");
				}
			}
		}

		[ 
		Category("Frame"),
		Description("Gets or sets the Path to the System Directory, where Panel dlls and AddList files are sought."),
		Editor(typeof(System.Windows.Forms.Design.FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public string SystemDirectory
		{
			get{ return systemDirectory;}
			set{ 
				// Changing the directory does not reread the add list or reload the panel; the new
				// path applies to later reads, loads and saves.
				if (systemDirectory != value)
				{
					systemDirectory = value;
					OnPropertyChanged("SystemDirectory");
				}
			}
		}
		// Hide SystemDirectory, unless it is different.
		private bool ShouldSerializeSystemDirectory()
		{
			return (systemDirectory != Application.StartupPath);
		}

		[ 
		Category("Frame"),
		DefaultValue(true),
		Description("Gets or sets whether the Title bar is enabled")
		]
		public bool TitleEnabled
		{
			get{ return titleEnabled;}
			set{ 
				if (titleEnabled != value)
				{
                // Showing or hiding the title changes the panel's area, so the redraw is queued
                // with true. Text and colour changes queue with false.
                titleEnabled = value;
				needCalcTitle = true;
                    AddToQueue(true);
					OnPropertyChanged("TitleEnabled");
				}
			}
		}

		[ 
		Category("Frame"),
		DefaultValue(true),
		Description("Gets or sets whether the Title bar is underlined")
		]
		public bool TitleUnderlined
		{
			get{ return titleUnderlined;}
			set{ 
				if (titleUnderlined != value)
				{
                titleUnderlined = value;
				needCalcTitle = true;
                    // needCalcTitle is set even while the title is hidden, so the height is right
                    // once it is shown again.
                    if (titleEnabled) 
						AddToQueue(true);
					OnPropertyChanged("TitleUnderlined");
				}
			}
		}

		[ Category("Frame"),
		Description("Gets or sets the Text in the Title bar"),
		DefaultValue("CyveDex.Controls.Frame")
		]
		public string TitleText
		{
			get{ return titleText;}
			set{ 
				if (titleText != value)
				{
					titleText = value;
					if (titleEnabled) 
						AddToQueue(false);
					OnPropertyChanged("TitleText");
				}
			}
		}

		[ Category("Frame"),
		Description("Gets or sets the Color at the left hand side of the title bar")
		]
		public Color TitleLeftColor
		{
			get{ return titleLeftColor;}
			set{ 
				if (titleLeftColor != value)
				{
					titleLeftColor = value;
					if (titleEnabled) 
						AddToQueue(false);
					OnPropertyChanged("TitleLeftColor");
				}
			}
		}

		/// <summary>
		/// The ShouldSerialize and Reset pairs use the same defaults as the constructor. The Reset
		/// methods queue no redraw.
		/// </summary>
		private bool ShouldSerializeTitleLeftColor()
		{	return titleLeftColor != Color.White; }
		public void ResetTitleLeftColor()
		{	titleLeftColor = Color.White; }

		[ Category("Frame"),
		Description("Gets or sets the Color at the right hand side of the title bar")
		]
		public Color TitleRightColor
		{
			get{ return titleRightColor;}
			set{ 
				if (titleRightColor != value)
				{
					titleRightColor = value;
					if (titleEnabled) 
						AddToQueue(false);
					OnPropertyChanged("TitleRightColor");
				}
			}
		}

		private bool ShouldSerializeTitleRightColor()
		{	return titleRightColor != Color.LightSteelBlue; }
		public void ResetTitleRightColor()
		{	titleRightColor = Color.LightSteelBlue; }

		[ Category("Frame"),
		Description("Gets or sets the Color in which the title bar is underlined")
		]
		public Color TitleUnderlineColor
		{
			get{ return titleUnderlineColor;}
			set{ 
				if (titleUnderlineColor != value)
				{
					titleUnderlineColor = value;
					if (titleEnabled) 
						AddToQueue(false);
					OnPropertyChanged("TitleUnderlineColor");
				}
			}
		}

		private bool ShouldSerializeTitleUnderlineColor()
		{	return titleUnderlineColor != Color.SteelBlue; }
		public void ResetTitleUnderlineColor()
		{	titleUnderlineColor = Color.SteelBlue; }

		[ Category("Frame"),
		Description("Gets or sets the Horizontal Grid settings")
		]
		public Grid HorizontalGrid
		{
			get{ return horizontalGrid;}
			set
			{ 
				// A null grid is ignored and the current one is kept.
				if (value != null)
				{
					horizontalGrid = value;
					OnPropertyChanged("HorizontalGrid");
				}
			}
		}
		[ Category("Frame"),
		Description("Gets or sets the Vertical Grid settings")
		]
		public Grid VerticalGrid
		{
			get{ return verticalGrid;}
			set
			{ 
				if (value != null)
				{
					verticalGrid = value;
					OnPropertyChanged("VerticalGrid");
				}
			}
		}

		[ Category("Frame"),
		Description("Name of Panel DLL to load"),
		Editor(typeof(DllNameEditor), typeof(System.Drawing.Design.UITypeEditor)),
		DefaultValue("")
		]
		public virtual string PanelName
		{
			get{ return panelName;}
			set
			{
				// The extension is forced to .dll, so "Main" and "Main.cs" both become "Main.dll".
				// An empty name stays empty, and LoadPanelFromName then returns null. Because
				// there is no equality check, assigning the same name loads the panel again.
				value = Path.ChangeExtension(value, ".dll");
				panelName = value;
				if (!DesignMode && !initialising)
					LoadPanel();
				OnPropertyChanged("PanelName");
			}
		}

		//-------------- Override base Methods

		protected override void Repaint(bool FullRedraw, Graphics g)
		{
			// Base painting runs first, then the display rectangle is shrunk for the title or demo
			// strip before PerformLayout. The order matters because the panel is docked Fill and
			// takes whatever area remains.
			base.Repaint(FullRedraw, g);
			CalculateDisplayRectangle();
			if (demoMode && !titleEnabled)
			{
				Rectangle r = DisplayRectangle;
				// With demo mode on and the title off, a strip Font.Height + 4 high is reserved at
				// the top for the demo text.
				r.Y += Font.Height + 4;
				r.Height -= Font.Height + 4;
				displayRect = r;
			}
			if (titleEnabled)
			{
				Rectangle r = DisplayRectangle;
				if (needCalcTitle)
				{
					// For example, a font 13 pixels high gives a title 19 pixels high, or 21 when
					// it is underlined. The extra 2 pixels hold the underline drawn by DrawTitle.
					titleHeight = Font.Height + 6;
					if (titleUnderlined)
						titleHeight += 2;
					needCalcTitle = false;
				}
				titleRect = r;
				titleRect.Height = titleHeight;
				r.Y = titleRect.Bottom;
				r.Height -= titleRect.Height;
				displayRect = r;
			}
			PerformLayout();
			DrawTitle(g);
			if (demoMode)
			{
				Rectangle r;
				if (titleEnabled)
					r = titleRect;
				else
				{
					// The demo strip has the reserved height, and its top is taken from the
					// rectangle's left offset.
					r = displayRect;
					r.Height = Font.Height + 4;
					r.Y = r.X;
				}
				DrawDemoTextColor(g, r, Color.DarkOrchid);
			}
		}

		/// <summary>
		/// Paints a 2-pixel underline at the bottom of titleRect when enabled, then a left-to-right
		/// gradient over the remaining area, and finally the text. The text is centred vertically
		/// and follows the right-to-left flag set in OnRightToLeftChanged.
		/// </summary>
		protected virtual void DrawTitle(Graphics g)
		{
			if (!titleEnabled)
				return;
			Brush brush;
			Rectangle r = titleRect;
			if (titleUnderlined)
			{
				brush = new SolidBrush(titleUnderlineColor);
				g.FillRectangle(brush, r.X, r.Bottom - 2, r.Width, 2);
				brush.Dispose();
				r.Height -= 2;
			}
			brush = new LinearGradientBrush(r, titleLeftColor, titleRightColor, LinearGradientMode.Horizontal);
			g.FillRectangle(brush, r);
			brush.Dispose();
			brush = new SolidBrush(ForeColor);
			g.DrawString(titleText, Font, brush, r, titleFormat);
			brush.Dispose();
		}

		//---------------- Public Methods ------------
		public System.Windows.Forms.Control Add(string Name)
		{
			// Only the first entry with a matching Name is used; if no entry matches, the result
			// is null.
			System.Windows.Forms.Control c = null;
			for (int i=0; i< addList.Count; i++)
			{
				if (((Addable) addList[i]).Name == Name)
				{
					c = Add(i);
					break;
				}
			}
			return c;
		}

		/// <summary>
		/// An Index outside addList throws. The result is null when there is no panel, the entry
		/// has no Type, or the created object is not a Control.
		/// </summary>
		public System.Windows.Forms.Control Add(int Index)
		{
			System.Windows.Forms.Control c = null;
			if (panel != null)
			{
				Addable add = addList[Index] as Addable;
				Type type = add.Type;
				if (type == null) return null;
				c = Activator.CreateInstance(type) as System.Windows.Forms.Control;
				if (c != null)
				{
					// The new control gets a name the panel reports as unique, sits at the
					// top-left of the display area, and is brought in front of its siblings.
					c.Name = panel.GetUniqueName (c.Name + "1");
					c.Left = DisplayRectangle.Left;
					c.Top = DisplayRectangle.Top;
					panel.Controls.Add(c);
					c.BringToFront();
				}
			}
			return c;
		}

		public System.ComponentModel.Component AddComponent(string Name)
		{
			for (int i=0; i< componentAddList.Count; i++)
			{
				if (((Addable) componentAddList[i]).Name == Name)
				{
					return AddComponent(i);
				}
			}
			return null;
		}

		/// <summary>
		/// Delegates creation to the panel; an Index outside componentAddList throws.
		/// </summary>
		public System.ComponentModel.Component AddComponent(int Index)
		{
			if (panel != null)
			{
				Addable add = componentAddList[Index] as Addable;
				return panel.AddComponent(add.Type);
			}
			return null;
		}

		/// <summary>
		/// Writes the panel to SystemDirectory combined with PanelName; nothing is saved when no
		/// name is set.
		/// </summary>
		public virtual void SavePanel()
		{
			// Save to panel filename
			if (panelName.Length > 0)
			{
				panel.Save(Path.Combine(systemDirectory, panelName));
			}
		}

		// ------------- Internal/Protected methods -----------
		private void ReadAddListFile()
		{
			if (addListFile != "")
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities are not fetched while the file is
				// parsed.
				doc.XmlResolver = null;
				XmlElement e;
				string filename = Path.Combine(systemDirectory, addListFile);
				try
				{
					doc.Load(filename);
					e = doc.DocumentElement;
					if (e != null && e.Name == "Addables")
					{
//		<Add Type="CyveDex.Controls.Label" Name="Label" />
						ReadAddList(e, doc);
						ReadComponentList(e, doc);
						ReadReferenceList(e, doc);
					}
				}
				catch (XmlException x)
				{
					Trace.WriteLine(x.Message, "Parse AddListFile Failed");
				}
			}
		}

		/// <summary>
		/// Rebuilds addList from "Add" elements, skipping any whose Name or Type attribute is
		/// empty. ReadComponentList does the same for "Component" elements.
		/// </summary>
		private void ReadAddList(XmlElement Root, XmlDocument Doc)
		{
			addList.Clear();
			XmlNodeList l = Root.SelectNodes("Add");
			string name;
			string type;
			foreach (XmlElement e in l)
			{
				name = e.GetAttribute("Name");
				type = e.GetAttribute("Type");
				if (name != "" && type != "")
					addList.Add(new Addable(name, type));
			}
		}

		private void ReadComponentList(XmlElement Root, XmlDocument Doc)
		{
			componentAddList.Clear();
			XmlNodeList l = Root.SelectNodes("Component");
			string name;
			string type;
			foreach (XmlElement e in l)
			{
				name = e.GetAttribute("Name");
				type = e.GetAttribute("Type");
				if (name != "" && type != "")
					componentAddList.Add(new Addable(name, type));
			}
		}

		private void ReadReferenceList(XmlElement Root, XmlDocument Doc)
		{
			// Only Reference elements that have an Assembly attribute count, so the array size
			// matches exactly. With no matches, the result is an empty array rather than null.
			XmlNodeList l = Root.SelectNodes("Reference[@Assembly]");
			referenceList = new string[l.Count];
			int i = 0;
			foreach (XmlElement e in l)
			{
				referenceList[i++] = e.GetAttribute("Assembly");
			}
		}

		/// <summary>
		/// If loading fails, the current panel stays in place.
		/// </summary>
		protected virtual bool LoadPanel()
		{
			PanelBase newPanel = LoadPanelFromName(panelName);
			if (newPanel != null)
			{
				NewPanel(newPanel, true);
				return true;
			}
			return false;
		}

		protected PanelBase LoadPanelFromName(string newName)
		{
			if (newName != "")
			{
				Assembly asm;
				// The temp file is created up front as the target of the copy below.
				string tempFile = Path.GetTempFileName();
				string DllFile = Path.Combine(systemDirectory, newName);
				if (!File.Exists(DllFile))
				{
					// Create DLL from Source
					FireGetAddList();
					if (!PanelBase.CreateDllFromSource(Path.ChangeExtension(newName, ".cs"), newName, referenceList))
					{
						File.Delete(tempFile);
						return null;
					}
				}
				try
				{
					// copy to a temp file for loading
					File.Copy(DllFile, tempFile, true);
					// Load Panel DLL
					asm = Assembly.LoadFrom(tempFile);
					if (asm != null)
					{
						// The panel type comes from the file name; "Main.dll" is created as
						// CyveDex.Panel.Main.
						string typeName = Path.GetFileNameWithoutExtension(newName);
						try
						{
							// CyveDex.Panel + PanelName
							object o = asm.CreateInstance("CyveDex.Panel." + typeName);
							if (o is PanelBase)
							{
								return o as PanelBase;
							}
							else
								MessageBox.Show("Assembly does not contain a valid Panel object");
						}
						catch (Exception x)
						{
							// Constructor exceptions arrive wrapped, so the inner exception's
							// message is the one worth showing.
							if (x.InnerException != null)
								MessageBox.Show(x.InnerException.Message, "Create Panel exception");
							else
								MessageBox.Show(x.Message, "Create Panel exception");
						}
					}
				}
				catch (Exception x)
				{
					MessageBox.Show(x.Message, "PanelName exception");
				}
			}
			return null;
		}

		/// <summary>
		/// Null and the current panel are ignored. With ReplaceOld false the previous panel is
		/// neither unhooked nor disposed.
		/// </summary>
		protected void NewPanel(PanelBase newPanel, bool ReplaceOld)
		{
			if (newPanel != null)
			{
				if (!newPanel.Equals(panel))
				{
					ReplacePanel(ReplaceOld ? panel : null, newPanel);
					panel = newPanel;
					OnPropertyChanged("Panel");
				}
			}
		}

		/// <summary>
		/// The old panel is unhooked, removed, disconnected and disposed before the new one is
		/// docked, added and hooked up. The new panel is connected only if the frame itself is
		/// connected.
		/// </summary>
		protected void ReplacePanel(PanelBase oldPanel, PanelBase newPanel)
		{
			if (newPanel != null)
			{
				if (!newPanel.Equals(oldPanel))
				{
					if (oldPanel != null)
					{
						// Release events
						oldPanel.ObjectSearch -= searchHdlr;
						oldPanel.GetAddList -= addListHdlr;
						// Remove from Frame controls collection
						if (Controls.Contains(oldPanel))
							Controls.Remove(oldPanel);
						oldPanel.Disconnect();
						oldPanel.Dispose();
					}
					newPanel.Dock = DockStyle.Fill;
					Controls.Add(newPanel);
					// Add the events
					newPanel.ObjectSearch += searchHdlr;
					newPanel.GetAddList += addListHdlr;
					if (connected)
						newPanel.Connect();
				}
			}
		}

		private void FireGetAddList()
		{
			// Raises the event only when nothing has been loaded, no AddListFile is set and
			// someone is subscribed, so a file always takes precedence.
			if (addList.Count == 0 && addListFile == "" && GetAddList != null)
			{
				ArrayList AddList;
				ArrayList ComponentAddList;
				string[] References;
				GetAddList(out AddList, out ComponentAddList, out References);
				addList.Clear();
				// The event's lists replace the fields outright; a null list from a subscriber
				// becomes an empty one.
				addList = (AddList == null) ? new ArrayList() : AddList;
				componentAddList.Clear();
				componentAddList = (ComponentAddList == null) ? new ArrayList() : ComponentAddList;
				referenceList = References;
			}
		}

		/// <summary>
		/// Handles the panel's own GetAddList request. It returns shallow clones, so the panel
		/// cannot change the frame's lists, and it passes back a null reference list as null.
		/// </summary>
		private void OnGetAddList(out ArrayList AddList, out ArrayList ComponentAddList, out string[] References)
		{
			FireGetAddList();
			AddList = (addList == null) ? new ArrayList() : (ArrayList) addList.Clone();
			ComponentAddList = (componentAddList == null) ? new ArrayList() : (ArrayList) componentAddList.Clone();
			References = (referenceList == null) ? null : (string[]) referenceList.Clone();
		}

		/// <summary>
		/// Creates an instance of the provider type named by the first LicenseProviderAttribute on
		/// the type, or returns null when there is none.
		/// </summary>
		private System.ComponentModel.LicenseProvider GetLicenseProvider(Type objectType)
		{
			AttributeCollection attributes = System.ComponentModel.TypeDescriptor.GetAttributes(objectType);
			foreach (System.Attribute attribute in attributes)
				if (attribute is LicenseProviderAttribute)
				{
					Type type = ((LicenseProviderAttribute) attribute).LicenseProvider;
					System.ComponentModel.LicenseProvider provider = type.Assembly.CreateInstance(type.ToString()) as System.ComponentModel.LicenseProvider;
					return provider;
				}
			return null;
		}

		//------------ overriden methods -------------
		protected override void OnRightToLeftChanged(EventArgs e)
		{
			if (RightToLeft == RightToLeft.Yes)
				titleFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
			else
				titleFormat.FormatFlags = 0;
			base.OnRightToLeftChanged (e);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			// The title height depends on the font, so it is marked for recalculation.
			needCalcTitle = true;
			if (titleEnabled)
				AddToQueue(true);
			base.OnFontChanged (e);
		}
	
		//------------- Event Handlers ---------------

		protected override void OnEnter(EventArgs e)
		{
			// The edit form is shown only while the frame has focus; editForm exists whenever
			// editMode is true.
			if (editMode && !editForm.Visible)
				editForm.Visible = true;
			base.OnEnter (e);
		}
		protected override void OnLeave(EventArgs e)
		{
			if (editMode && editForm.Visible)
				editForm.Visible = false;
			base.OnLeave (e);
		}
		private void OnClickEditMode(object sender, System.EventArgs e)
		{
			// Loads the lists from GetAddList before the edit form opens, so the form has entries
			// to offer.
			FireGetAddList();
			if (!editMode)
			{
				// One form is created per edit session. It covers the frame on screen, and closing
				// it ends edit mode, so the next click creates a new form.
				editMode = true;
				editForm = new EditForm(this);
				editForm.Closed += new EventHandler(OnEditClosed);
				editForm.Size = this.Size;
				editForm.Location = PointToScreen(new Point(0,0));
			}
			editForm.Show();
		}

		private void OnEditClosed(object sender, System.EventArgs e)
		{
			editMode = false;
		}

		private void OnMenuPopup(object sender, System.EventArgs e)
		{
			if (sender.Equals(menu))
			{
				// The single item is both disabled and hidden while editing is already in
				// progress.
				menu.MenuItems[0].Enabled = !editMode;
				menu.MenuItems[0].Visible = !editMode;
			}
		}

		//--------------- find contained control
		public override object FindObject(string objectName)
		{
			if (panel != null)
			{
				return panel.FindControl(objectName); // may find a component
			}
			return null;
		}

		/// <summary>
		/// Handles the panel's ObjectSearch: it looks inside the frame's own panel first and falls
		/// back to OnObjectSearch only when nothing is found there.
		/// </summary>
		protected virtual object OnChildObjectSearch(string objectName)
		{
			object Value = FindObject(objectName);
			if (Value == null)
				Value = OnObjectSearch(objectName);
			return Value;
		}

		// database connect/disconnect
		private bool connected;
		public override void Connect()
		{
			connected = true;
			if (panel != null)
				panel.Connect();
		}

		public override void Disconnect()
		{
			connected = false;
			if (panel != null)
				panel.Disconnect();
		}
	}
}
