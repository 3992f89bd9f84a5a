// Stand-in for the maker's CyveDex.Demonstrations.dll, which can't be had: the base form of the
// demonstrations (tab control, Close button, the configuration of channels, the channel list,
// the information area and the helpers the demonstration calls), the splash form, and a plain
// stand-in for the Internet Explorer browser control that shows a page's text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CyveDex.Channels;
using CyveDex.Controls;
using CyveDex.Logic.Channels;

namespace CyveDex.Demonstrations
{
	public class DemoForm : Form
	{
		private static readonly string[] users = { "Jordan", "Alex", "Sam", "Morgan", "Taylor", "Casey", "Robin", "Jamie" };
		protected Configuration configuration = new Configuration();
		protected TabControl tabControl = new TabControl();
		protected Button cmdClose = new Button();
		protected bool bDisplayInfo = true;
		protected int iBeforePanelWidth, iBeforePanelHeight;
		private int infoWidth;

		public DemoForm()
		{
			// The layout is fixed in pixels: Mono's fonts are wider than the 5 x 13 base size the
			// demonstrations were laid out with, and scaling them would undo Demo_Resize.
			AutoScale = false;
			Font = new Font("Arial", 8.25F);
			tabControl.Location = new Point(8, 8);
			cmdClose.Text = "Close";
			cmdClose.Click += new EventHandler(OnClickClose);
		}

		private void OnClickClose(object sender, EventArgs e)
		{
			Close();
		}

		protected virtual void Demo_Resize(object sender, EventArgs e)
		{
		}

		//---------------- information area
		protected virtual void UpdateInformationButtonLabels(string label, Button button)
		{
			if (button != null)
				button.Text = label;
		}

		// The information area lies at the right of the window: hiding it narrows the window to
		// its minimum width, showing it gives back the width it had.
		protected void HideShowInforArea(bool show)
		{
			HideShowInforArea(show, null);
		}

		protected void HideShowInforArea(bool show, Button button)
		{
			if (show != bDisplayInfo)
			{
				bDisplayInfo = show;
				if (show)
					Width = infoWidth;
				else
				{
					infoWidth = Width;
					Width = MinimumSize.Width;
				}
			}
			UpdateInformationButtonLabels(show ? "Information <<" : "Information >>", button);
		}

		protected void MatchControlAspect(System.Windows.Forms.Control target, System.Windows.Forms.Control source)
		{
			target.Location = source.Location;
			target.Size = source.Size;
		}

		protected void configurePropertyGrid(PropertyGrid grid)
		{
			grid.PropertySort = PropertySort.Categorized;
		}

		//---------------- option buttons
		// Sets the style the checked option names in its text.
		protected void setBorderStyle(object sender, CyveDex.Controls.Control control)
		{
			RadioButton option = sender as RadioButton;
			if (option != null && option.Checked)
				control.BorderStyle = (BorderStyles) Enum.Parse(typeof(BorderStyles), option.Text.Replace(" ", ""), true);
		}

		// Sets the shape whose number the checked option holds in its tag.
		protected void setShape(object sender, CyveDex.Controls.Control control)
		{
			RadioButton option = sender as RadioButton;
			if (option != null && option.Checked)
				control.Shape = (Shapes) int.Parse((string) option.Tag);
		}

		//---------------- channels
		protected object configuration_ObjectSearch(string objectName)
		{
			return configuration.Channels.GetObject(objectName);
		}

		protected void ConfigureChannelDetails(NumericChannel channel, string name, double minimum, double maximum,
			string description, string units, int decimals)
		{
			ConfigureChannelDetails(channel, name, minimum, maximum, description, units, decimals, null, true);
		}

		protected void ConfigureChannelDetails(NumericChannel channel, string name, double minimum, double maximum,
			string description, string units, int decimals, ListView list)
		{
			ConfigureChannelDetails(channel, name, minimum, maximum, description, units, decimals, list, true);
		}

		// A status channel (showRange false) is listed without its limits.
		protected void ConfigureChannelDetails(NumericChannel channel, string name, double minimum, double maximum,
			string description, string units, int decimals, ListView list, bool showRange)
		{
			channel.Description = description;
			channel.LowerLimit = minimum;
			channel.UpperLimit = maximum;
			channel.Units = units;
			channel.DecimalDigits = decimals;
			if (list != null)
				list.Items.Add(new ListViewItem(new string[] { name, description, units,
					showRange ? minimum.ToString() : "", showRange ? maximum.ToString() : "", channel.ChannelName }));
		}

		protected void ConfigureChannelDetails(InfoChannel channel, string name, string description)
		{
			ConfigureChannelDetails(channel, name, description, null);
		}

		protected void ConfigureChannelDetails(InfoChannel channel, string name, string description, ListView list)
		{
			channel.Description = description;
			if (list != null)
				list.Items.Add(new ListViewItem(new string[] { name, description, "", "", "", channel.ChannelName }));
		}

		protected void getRandomUser(Random random, TextVariable channel)
		{
			channel.Value = users[random.Next(users.Length)];
		}

		// The configuration name of the channel in the row under the pointer, ready to be dragged.
		protected DataObject getSelectedListViewItem(ListView lv, MouseEventArgs e)
		{
			ListViewItem item = lv.GetItemAt(e.X, e.Y);
			if (item == null)
				return new DataObject();
			item.Selected = true;
			return new DataObject(DataFormats.Text, item.SubItems[item.SubItems.Count - 1].Text);
		}
	}

	public class SplashForm : Form
	{
		public SplashForm()
		{
			Label title = new Label();
			title.Size = new Size(360, 120);
			title.Font = new Font(Font.FontFamily, 14, FontStyle.Bold);
			title.ForeColor = Color.SteelBlue;
			title.BackColor = Color.White;
			title.TextAlign = ContentAlignment.MiddleCenter;
			title.Text = "CyveDex Frame Component Demonstration\n\nLoading...";
			Controls.Add(title);
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
		}

		// Mono raises Application.Idle before it paints, and the first idle pass builds the main
		// form without painting, so the splash paints itself wherever it is placed.
		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
			Invalidate(true);
			Update();
			foreach (System.Windows.Forms.Control ctrl in Controls)
				ctrl.Update();
		}
	}
}

namespace AxSHDocVw
{
	/// <summary>
	/// Stands in for the Internet Explorer browser control, which needs Windows COM: Navigate
	/// shows the text of the page at the given path.
	/// </summary>
	public class AxWebBrowser : System.Windows.Forms.Control, ISupportInitialize
	{
		private Label page = new Label();
		private ContainerControl containingControl;
		private AxHost.State ocxState;

		public AxWebBrowser()
		{
			page.BackColor = SystemColors.Window;
			page.Dock = DockStyle.Fill;
			Controls.Add(page);
		}

		public ContainerControl ContainingControl
		{
			get{ return containingControl;}
			set{ containingControl = value;}
		}

		public AxHost.State OcxState
		{
			get{ return ocxState;}
			set{ ocxState = value;}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			string html = File.ReadAllText(URL);
			string text = Regex.Replace(html, @"<(head|script|style)[^>]*>.*?</\1>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"</(p|h\d|li|div)>|<br\s*/?>", "\r\n\r\n", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, @"<[^>]*>", "");
			text = Regex.Replace(text, @"[ \t]*\r?\n[ \t]*(\r?\n[ \t]*)+", "\r\n\r\n");
			page.Text = WebUtility.HtmlDecode(text).Trim();
		}
	}
}
