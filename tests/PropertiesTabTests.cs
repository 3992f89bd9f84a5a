/*
 * Checks the Properties tab and the form around its frames. Option buttons and check boxes set the
 * frame's border and title, and changes made on the frame itself move those controls back. The
 * Information and Properties buttons on each tab share one area and the bDisplayInfo flag; hiding
 * the area shrinks the form and relabels every button in step. The Panel tab fixes the window size
 * and keeps its frame updating only while it is shown.
 */
using System.Drawing;
using System.Windows.Forms;
using CyveDex.Controls;
using Xunit;

namespace FrameDemonstration.Tests
{
	public class PropertiesTabTests : ProgramTest
	{
		[Fact]
		public void ABorderOptionSetsTheFrameStyleAndAStyleSetOnTheFrameMovesTheOption()
		{
			using (FrameDemo demo = Ui.Start())
			{
				Frame frame = Ui.Get<Frame>(demo, "frameStandard");
				Assert.Equal(BorderStyles.Raised, frame.BorderStyle);
				Ui.Get<RadioButton>(demo, "optBorderStyleShadedwithInset").Checked = true;
				Assert.Equal(BorderStyles.Shadedwithinset, frame.BorderStyle);
				Ui.Get<RadioButton>(demo, "optBorderStyleEditBox").Checked = true;
				Assert.Equal(BorderStyles.EditBox, frame.BorderStyle);

				// As the property grid does it.
				frame.BorderStyle = BorderStyles.Rounded;
				// Setting the frame's style checks the matching option, and clearing its title
				// flags unchecks both boxes.
				Assert.True(Ui.Get<RadioButton>(demo, "optBorderStyleRounded").Checked);
				frame.TitleEnabled = false;
				frame.TitleUnderlined = false;
				Assert.False(Ui.Get<CheckBox>(demo, "chkEnableTitle").Checked);
				Assert.False(Ui.Get<CheckBox>(demo, "chkEnableTitleUnderlined").Checked);
				Ui.Get<CheckBox>(demo, "chkEnableTitle").Checked = true;
				Assert.True(frame.TitleEnabled);
			}
		}

		[Fact]
		public void InformationButtonsHideAndShowTheAreaWithTheirLabelsInStep()
		{
			using (FrameDemo demo = Ui.Start())
			{
				int width = demo.Width;
				Button info = Ui.Get<Button>(demo, "cmdShowStdFrameInfo");
				Button user = Ui.Get<Button>(demo, "cmdShowUserInfo");
				// Hiding the area shrinks the form to its minimum width, and every tab's button
				// then reads Information >>.
				info.PerformClick();
				Assert.False(Ui.Get<bool>(demo, "bDisplayInfo"));
				Assert.Equal(demo.MinimumSize.Width, demo.Width);
				Assert.Equal("Information >>", info.Text);
				Assert.Equal("Information >>", Ui.Get<Button>(demo, "cmdShowDragDropInfo").Text);
				Assert.Equal("Information >>", user.Text);

				// The button on the fourth tab brings the area back at the old width and relabels
				// the other buttons too.
				Ui.Get<TabControl>(demo, "tabControl").SelectedIndex = 3;
				user.PerformClick();
				Assert.True(Ui.Get<bool>(demo, "bDisplayInfo"));
				Assert.Equal(width, demo.Width);
				Assert.Equal("Information <<", info.Text);
				Assert.Equal("Information <<", user.Text);
			}
		}

		[Fact]
		public void ThePropertyGridShownInPlaceOfTheInformationKeepsItsLabelsWhenTheAreaComesBack()
		{
			using (FrameDemo demo = Ui.Start())
			{
				Button properties = Ui.Get<Button>(demo, "cmdShowProperties");
				Button info = Ui.Get<Button>(demo, "cmdShowStdFrameInfo");
				Button dragDropInfo = Ui.Get<Button>(demo, "cmdShowDragDropInfo");
				properties.PerformClick();
				Assert.True(Ui.Get<GroupBox>(demo, "groupTabProperties").Visible);
				Assert.False(Ui.Get<GroupBox>(demo, "groupStdFrameInfo").Visible);
				Assert.Equal("Properties <<", properties.Text);
				Assert.Equal("Information >>", info.Text);

				// Hidden and shown again from another tab, the grid is still the one shown.
				TabControl tabs = Ui.Get<TabControl>(demo, "tabControl");
				tabs.SelectedIndex = 2;
				// Hiding and showing the area from the Drag and Drop tab keeps the property grid
				// as what the area shows.
				dragDropInfo.PerformClick();
				Assert.Equal("Properties >>", properties.Text);
				dragDropInfo.PerformClick();
				tabs.SelectedIndex = 0;
				Assert.Equal("Properties <<", properties.Text);
				Assert.Equal("Information >>", info.Text);

				// A second Properties click hides the area.
				properties.PerformClick();
				Assert.False(Ui.Get<bool>(demo, "bDisplayInfo"));
				Assert.Equal("Properties >>", properties.Text);
			}
		}

		[Fact]
		public void ThePanelTabFixesTheWindowSizeAndConnectsItsFrameWhileItIsShown()
		{
			using (FrameDemo demo = Ui.Start())
			{
				TabControl tabs = Ui.Get<TabControl>(demo, "tabControl");
				Display engine = Ui.Find<Display>(Ui.Get<Frame>(demo, "framePanel"), d => d.Source == "Engine Speed");
				// Choosing the Panel tab sets a fixed 760 by 480 window. Going back restores the
				// 900 by 480 size and the sizable border.
				demo.Size = new Size(900, 480);
				tabs.SelectedIndex = 1;
				Assert.Equal(new Size(760, 480), demo.Size);
				Assert.Equal(FormBorderStyle.FixedSingle, demo.FormBorderStyle);
				string seen = engine.Text;
				// While the Panel tab is shown, Engine Speed updates. After leaving it, the text
				// stays the same over an equal wait.
				Ui.Pump(500);
				Assert.NotEqual(seen, engine.Text);

				tabs.SelectedIndex = 0;
				Assert.Equal(new Size(900, 480), demo.Size);
				Assert.Equal(FormBorderStyle.Sizable, demo.FormBorderStyle);
				seen = engine.Text;
				Ui.Pump(500);
				Assert.Equal(seen, engine.Text);
			}
		}

		[Fact]
		public void EveryFrameRunsInDemoModeWithoutALicenceKey()
		{
			using (FrameDemo demo = Ui.Start())
			{
				foreach (string name in new[] { "frameStandard", "framePanel", "frameDragDrop", "frameUser" })
					Assert.True(Ui.Get<bool>(Ui.Get<Frame>(demo, name), "DemoMode"));
				// The first control in the panel frame's panel, also a frame, runs in demo mode as
				// well.
				Assert.True(Ui.Get<bool>(Ui.Get<Frame>(demo, "framePanel").Panel.Controls[0], "DemoMode"));
			}
		}
	}
}
