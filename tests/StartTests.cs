/*
 * Starts the form and checks its title, the four tab titles in order, the panel class each of the
 * four frames loads, and the 16 controls of the Properties panel, then closes it with the Close
 * button.
 */
using System.Windows.Forms;
using CyveDex.Controls;
using Xunit;

namespace FrameDemonstration.Tests
{
	public class StartTests : ProgramTest
	{
		[Fact]
		public void MainFormHasItsFourTabsAndEachFrameItsPanel()
		{
			using (FrameDemo demo = Ui.Start())
			{
				Assert.Equal("CyveDex Frame Component Demonstration", demo.Text);
				TabControl tabs = Ui.Get<TabControl>(demo, "tabControl");
				Assert.Equal(new[] { "Properties", "Panel", "Drag and Drop", "User Tab" },
					new[] { tabs.TabPages[0].Text, tabs.TabPages[1].Text, tabs.TabPages[2].Text, tabs.TabPages[3].Text });
				Assert.Equal("CyveDex.Panel.FrameProperties", Ui.Get<Frame>(demo, "frameStandard").Panel.GetType().FullName);
				Assert.Equal("CyveDex.Panel.FramePanel", Ui.Get<Frame>(demo, "framePanel").Panel.GetType().FullName);
				Assert.Equal("CyveDex.Panel.FrameDragDrop", Ui.Get<Frame>(demo, "frameDragDrop").Panel.GetType().FullName);
				Assert.Equal("CyveDex.Panel.FrameUser", Ui.Get<Frame>(demo, "frameUser").Panel.GetType().FullName);
				Assert.Equal(16, Ui.Get<Frame>(demo, "frameStandard").Panel.Controls.Count);

				Ui.Get<Button>(demo, "cmdClose").PerformClick();
				// Closing may either dispose the form or only hide it, and both are accepted.
				Assert.True(demo.IsDisposed || !demo.Visible);
			}
		}
	}
}
