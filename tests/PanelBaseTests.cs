/*
 * Loads panels into a bare Frame from a folder of its own. Each instance makes a fresh temporary
 * folder, copies shipped panel files into it from Application.StartupPath, and deletes the folder
 * with its contents on Dispose. Setting PanelName is what loads a panel, either from its DLL or by
 * compiling its source, so Load sets SystemDirectory first. The tests check that a saved panel
 * reloads as it was, that a bad or missing file leaves the current panel in place, and how unique
 * names are picked.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CyveDex.Controls;
using CyveDex.Logic.Channels;
using Xunit;

namespace FrameDemonstration.Tests
{
	public class PanelBaseTests : ProgramTest, IDisposable
	{
		/// <summary>
		/// A new GUID per instance, together with xUnit making one instance per test, gives every
		/// test a separate folder.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), "panels-" + Guid.NewGuid().ToString("N"));

		public PanelBaseTests()
		{
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		Frame Load(string panelName)
		{
			Frame frame = new Frame();
			frame.SystemDirectory = folder;
			frame.PanelName = panelName;
			return frame;
		}

		static string Shipped(string file)
		{
			return Path.Combine(Application.StartupPath, file);
		}

		[Fact]
		public void ASavedPanelReloadsWithItsControlsPlacesAndSourcesNestedFramesIncluded()
		{
			File.Copy(Shipped("FramePanel.dll"), Path.Combine(folder, "FramePanel.dll"));
			Frame frame = Load("FramePanel.dll");
			Frame displays = (Frame) frame.Panel.Controls[2];
			Display engine = Ui.Find<Display>(displays, d => d.Source == "Engine Speed");
			engine.Location = new Point(96, 8);
			frame.SavePanel();

			Frame reloaded = Load("FramePanel.dll");
			// The reloaded panel comes from a different assembly, so the values checked below came
			// back through the save.
			Assert.NotSame(frame.Panel.GetType().Assembly, reloaded.Panel.GetType().Assembly);
			Assert.Equal(3, reloaded.Panel.Controls.Count);
			Frame nested = (Frame) reloaded.Panel.Controls[2];
			Assert.Equal("Displays", nested.TitleText);
			Assert.Equal(displays.Panel.Controls.Count, nested.Panel.Controls.Count);
			Display moved = Ui.Find<Display>(nested, d => d.Source == "Engine Speed");
			Assert.Equal(new Point(96, 8), moved.Location);
			Assert.Equal(UpdateSpeeds.Fast, moved.UpdateSpeed);
			Assert.True(moved.Font.Bold);
			Assert.Equal(0.45, Ui.Find<Slider>(reloaded, s => s.Needle.Source == "Wind Speed").Needle.FillStart);
			Indicator fanOn = Ui.Find<Indicator>(reloaded, i => i.Source == "Fan On");
			Assert.Equal(2, fanOn.States.Count);
			Assert.Equal(Color.Green, fanOn.States[1].BackColor);
			Grid grid = ((Frame) reloaded.Panel.Controls[0]).HorizontalGrid;
			Assert.False(grid.Snap);
			Assert.Equal(20, grid.Size);

			// Still bound: the control finds its channel up through both frames.
			NumericVariable speed = new NumericVariable();
			speed.Value = 512;
			// ObjectSearch answers only for Engine Speed. Connect then binds the moved display
			// through both frames, and 512 shows with two decimals.
			reloaded.ObjectSearch += delegate(string name) { return name == "Engine Speed" ? speed : null; };
			reloaded.Connect();
			Assert.Equal("512.00", moved.Text);
		}

		[Fact]
		public void APanelWhoseDllIsMissingIsCompiledFromItsSource()
		{
			File.Copy(Shipped("FrameUser.cs"), Path.Combine(folder, "FrameUser.cs"));
			// Only the source is in the folder, so asking for the DLL compiles FrameUser.cs, loads
			// the panel and leaves FrameUser.dll behind.
			Frame frame = Load(Path.Combine(folder, "FrameUser.dll"));
			Assert.Equal("CyveDex.Panel.FrameUser", frame.Panel.GetType().FullName);
			Assert.IsType<Dial>(frame.Panel.Controls[0]);
			Assert.True(File.Exists(Path.Combine(folder, "FrameUser.dll")));
		}

		[Fact]
		public void ASourceThatDoesNotCompileLoadsNothingAndLeavesTheCurrentPanel()
		{
			File.Copy(Shipped("FrameUser.dll"), Path.Combine(folder, "FrameUser.dll"));
			// The class body is never closed, so this source fails to compile.
			File.WriteAllText(Path.Combine(folder, "Broken.cs"), "namespace CyveDex.Panel { public class Broken : PanelBase {");
			Frame frame = Load("FrameUser.dll");
			PanelBase panel = frame.Panel;
			frame.PanelName = Path.Combine(folder, "Broken.dll");
			Assert.Same(panel, frame.Panel);
			Assert.False(File.Exists(Path.Combine(folder, "Broken.dll")));

			// Neither a library nor a source: nothing is built and the panel stays. A subscriber
			// asked for the add lists that has none leaves them empty.
			frame.GetAddList += delegate(out ArrayList controls, out ArrayList components, out string[] references)
			{
				// All three outputs are set to null.
				controls = components = null;
				references = null;
			};
			frame.PanelName = Path.Combine(folder, "Missing.dll");
			Assert.Same(panel, frame.Panel);
			Assert.Null(frame.Add("Display"));
			Assert.Null(frame.AddComponent("Variable"));
		}

		[Fact]
		public void UniqueNamesTakeTheFirstFreeNumberOfTheStem()
		{
			File.Copy(Shipped("FrameProperties.dll"), Path.Combine(folder, "FrameProperties.dll"));
			PanelBase panel = Load("FrameProperties.dll").Panel;
			// A name not in use comes back unchanged. Display1 gives Display3 and Dial1 gives
			// Dial2, the first free numbers on this panel. The added NumericVariable takes
			// NumericVariable1, so the next name is NumericVariable2.
			Assert.Equal("Gauge", panel.GetUniqueName("Gauge"));
			Assert.Equal("Display3", panel.GetUniqueName("Display1"));
			Assert.Equal("Dial2", panel.GetUniqueName("Dial1"));
			Assert.Equal("Display", panel.GetUniqueName("Display"));
			panel.AddComponent(typeof(NumericVariable));
			Assert.Equal("NumericVariable2", panel.GetUniqueName("NumericVariable1"));
		}
	}
}
