/*
 * Starts the demonstration form and runs its message loop with Ui.Pump so that timed channel
 * updates reach the controls. The tests then check that values flow between channels and the
 * displays, indicators, dials and sliders bound to them. Controls are found by Source or
 * Destination through Ui.Find, which also searches nested frames. Private members and protected
 * handlers are reached by reflection through Ui.Get and Ui.Call. Each test owns its form and
 * disposes it through using.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CyveDex.Channels;
using CyveDex.Controls;
using Xunit;

namespace FrameDemonstration.Tests
{
	public class ChannelTests : ProgramTest
	{
		/// <summary>
		/// Searches the frame's children depth first and returns the first Display whose Source is
		/// the given channel, or null if there is none.
		/// </summary>
		static Display DisplayOf(Frame frame, string source)
		{
			return Ui.Find<Display>(frame, d => d.Source == source);
		}

		/// <summary>
		/// double.Parse uses the current culture, so a display's text must read as a number in that
		/// culture.
		/// </summary>
		static double Number(string text)
		{
			return double.Parse(text);
		}

		[Fact]
		public void PropertiesFrameShowsAForceValueThatChanges()
		{
			using (FrameDemo demo = Ui.Start())
			{
				Display force = DisplayOf(Ui.Get<Frame>(demo, "frameStandard"), "Force");
				// The first wait lets an update land before the first read. The second wait, over
				// a second long, gives the value time to move.
				Ui.Pump(600);
				string first = force.Text;
				Ui.Pump(1100);
				Assert.NotEqual("99.06", first);
				Assert.Matches(@"^\d+\.\d\d$", first);
				Assert.NotEqual(first, force.Text);
			}
		}

		[Fact]
		public void ManualModeButtonTogglesItsChannelAndTheIndicatorsInTheNestedFrameFollow()
		{
			using (FrameDemo demo = Ui.Start())
			{
				Frame panelFrame = Ui.Get<Frame>(demo, "framePanel");
				PictureButton button = Ui.Find<PictureButton>(panelFrame, b => b.Destination == "Manual Mode");
				Indicator manual = Ui.Find<Indicator>(panelFrame, i => i.Source == "Manual Mode");
				Indicator engine = Ui.Find<Indicator>(panelFrame, i => i.Source == "Engine On");
				Ui.Pump(600);
				Assert.Equal(0, manual.Value);

				// Ui.Call invokes the protected OnClick as a real click would. Each click flips
				// the channel from 0 to 1 and back to 0, and each pump lets the indicator catch
				// up.
				Ui.Call(button, "OnClick", EventArgs.Empty);
				Ui.Pump(600);
				Assert.Equal(1, manual.Value);
				Ui.Call(button, "OnClick", EventArgs.Empty);
				Ui.Pump(600);
				Assert.Equal(0, manual.Value);

				// Engine On is a triangle wave with a one-second period, read through two frames.
				double seen = engine.Value;
				Ui.Pump(700);
				Assert.NotEqual(seen, engine.Value);
				Assert.InRange(engine.Value, 0, 100);
			}
		}

		[Fact]
		public void FuelFlowFollowsASetpointTypedOrSpunIntoItsDisplay()
		{
			using (FrameDemo demo = Ui.Start())
			{
				Frame panelFrame = Ui.Get<Frame>(demo, "framePanel");
				Display setpoint = Ui.Find<Display>(panelFrame, d => d.Destination == "FuelFlowSetpoint");
				Display fuelFlow = DisplayOf(panelFrame, "Fuel Flow");

				// Each character goes through OnKeyPress, and the carriage return ends the entry.
				// The asserted range lets the flow sit up to 3 above the setpoint.
				Ui.Type(setpoint, "42\r");
				Ui.Pump(700);
				Assert.InRange(Number(fuelFlow.Text), 42, 45);

				// The upper spin button at the right steps the setpoint up by one.
				Ui.Click(setpoint, setpoint.Width - 6, 4);
				Ui.Pump(700);
				Configuration configuration = Ui.Get<Configuration>(demo, "configuration");
				// The setpoint is read from the channel itself: 42 typed plus one step of the spin
				// button gives 43.
				Assert.Equal(43, ((NumericChannel) configuration.Channels.GetChannel("FuelFlowSetpoint")).Value);
				Assert.InRange(Number(fuelFlow.Text), 43, 46);
			}
		}

		[Fact]
		public void AChannelDraggedFromTheListRebindsTheControlItIsDroppedOn()
		{
			using (FrameDemo demo = Ui.Start())
			{
				ListView list = Ui.Get<ListView>(demo, "listViewChannels");
				Frame frame = Ui.Get<Frame>(demo, "frameDragDrop");
				// The display is picked by its place at y 64, because its Source is what the drop
				// changes.
				Display display = Ui.Find<Display>(frame, d => d.Location.Y == 64);
				ListViewItem row = list.Items.Cast<ListViewItem>().First(item => item.Text == "Engine Speed");
				// The drag starts from the row under the pointer, as the list's MouseDown does.
				list.EnsureVisible(row.Index);
				// getSelectedListViewItem gets a press 5 and 3 pixels inside the row's bounds and
				// returns the data the drag would carry.
				DataObject data = (DataObject) Ui.Call(demo, "getSelectedListViewItem", list,
					new MouseEventArgs(MouseButtons.Left, 1, row.Bounds.X + 5, row.Bounds.Y + 3, 0));

				Ui.Drop(display, data);
				Ui.Pump(700);
				Assert.Equal("Engine Speed", display.Source);
				// Exactly one row must read Road Speed, both in its text and in its sixth column,
				// index 5.
				Assert.Single(list.Items.Cast<ListViewItem>(), item => item.Text == "Road Speed" && item.SubItems[5].Text == "Road Speed");
				Assert.Matches(@"^\d+\.\d{8}$", display.Text);
			}
		}

		[Fact]
		public void TheUserChannelSliderSetsUserChannelForADisplayThatShowsIt()
		{
			using (FrameDemo demo = Ui.Start())
			{
				Frame frame = Ui.Get<Frame>(demo, "frameDragDrop");
				Slider slider = Ui.Get<Slider>(demo, "sliderDragDrop");
				Display display = Ui.Find<Display>(frame, d => d.Location.Y == 128);
				NumericChannel channel = (NumericChannel) Ui.Get<Configuration>(demo, "configuration").Channels.GetChannel("UserChannel");

				// Dropping the channel name as plain text binds the display, as the data from a
				// list drag does.
				Ui.Drop(display, new DataObject(DataFormats.Text, "UserChannel"));
				Ui.Click(slider, slider.Width / 2, slider.Height / 2);
				double half = channel.Value;
				Ui.Click(slider, slider.Width - 20, slider.Height / 2);
				Ui.Pump(700);
				// The click at the middle of the track is expected to set a value between 30 and
				// 70. The click 20 pixels from the right end must then set a higher one.
				Assert.InRange(half, 30, 70);
				Assert.True(channel.Value > half);
				Assert.Equal(channel.FormattedValue, display.Text);
			}
		}

		[Fact]
		public void TheUserDialFollowsChannelOneFromTheSineNeedleOrFromAManualDrag()
		{
			using (FrameDemo demo = Ui.Start())
			{
				Configuration configuration = Ui.Get<Configuration>(demo, "configuration");
				NumericChannel channel1 = (NumericChannel) configuration.Channels.GetChannel("Channel1");
				SliderMultiNeedle sliders = Ui.Get<SliderMultiNeedle>(demo, "sliderUserFrameInputs");
				Dial dial = (Dial) Ui.Get<Frame>(demo, "frameUser").Panel.Controls[0];
				// The value the dial's needle is drawn at.
				Ui.Pump(600);
				double seen = Ui.Get<double>(dial.Needle, "value");
				Ui.Pump(700);
				Assert.NotEqual(seen, Ui.Get<double>(dial.Needle, "value"));

				// The needle is taken where it stands (the track runs 10 pixels in from each side)
				// and dragged to the low end.
				Ui.Get<CheckBox>(demo, "chkManualUserSliders").Checked = true;
				// This is the pixel of the needle's current value. For example, a value of 50 on a
				// 220 pixel wide slider gives 10 + 0.5 times 200 = 110.
				int at = 10 + (int) (channel1.Value / 100 * (sliders.Width - 20));
				Ui.Call(sliders, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, at, sliders.Height / 2, 0));
				// Moving to x 20, 10 pixels into the track, leaves a value near the low end,
				// within the 0 to 20 checked below.
				Ui.Call(sliders, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 20, sliders.Height / 2, 0));
				Ui.Call(sliders, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, sliders.Height / 2, 0));
				seen = channel1.Value;
				Ui.Pump(700);
				// With the manual box checked, the sine no longer drives Channel1, so the value
				// holds through the pump and the dial's needle shows that same value.
				Assert.Equal(seen, channel1.Value);
				Assert.Equal(seen, Ui.Get<double>(dial.Needle, "value"));
				Assert.InRange(seen, 0, 20);
			}
		}
	}
}
