/*
 * Exercises edit mode on the Properties frame. The constructor starts a fresh form, turns edit
 * mode on through the first item of the frame's context menu, and picks up the EditForm overlay
 * and the Force display; Dispose closes the form. Mouse and key events go straight to the
 * overlay's protected handlers by reflection, at panel points shifted by the frame's display
 * rectangle. Menu commands run by their index in the overlay's private menu, and the selection is
 * read from its private currentSelection record.
 */
using System.Drawing;
using System.Windows.Forms;
using CyveDex.Controls;
using CyveDex.Controls.Explorer;
using CyveDex.Logic.Channels;
using Xunit;

namespace FrameDemonstration.Tests
{
	/// <summary>
	/// Edit mode on the Properties frame, whose panel holds the speed dial and fifteen displays:
	/// labels at x 144, values at x 200 (Force at y 8), units at x 312; the grid is 8 by 8 with
	/// a spacing of 2.
	/// </summary>
	public class EditFormTests : ProgramTest, System.IDisposable
	{
		/// <summary>
		/// These are the positions of the commands in the overlay's menu, as Menu indexes it, and
		/// each of them is used by some test here.
		/// </summary>
		const int Exit = 0, Undo = 4, Add = 6, AddComponent = 7, SelectAll = 9, Align = 11, Stack = 13, Layout = 14,
			Copy = 17, Paste = 18, Delete = 19, Properties = 21;

		readonly FrameDemo demo;
		readonly Frame frame;
		readonly EditForm edit;
		readonly Display force;

		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own form already in
		/// edit mode.
		/// </summary>
		public EditFormTests()
		{
			demo = Ui.Start();
			frame = Ui.Get<Frame>(demo, "frameStandard");
			frame.ContextMenu.MenuItems[0].PerformClick();
			Ui.Pump(200);
			edit = Ui.Get<EditForm>(frame, "editForm");
			force = Ui.Find<Display>(frame, d => d.Source == "Force");
		}

		public void Dispose()
		{
			demo.Dispose();
		}

		MenuItem Menu(int index)
		{
			return Ui.Get<ContextMenu>(edit, "menu").MenuItems[index];
		}

		// A point on the overlay over a point of the panel.
		Point At(int x, int y)
		{
			return new Point(x + frame.DisplayRectangle.X, y + frame.DisplayRectangle.Y);
		}

		void Mouse(string handler, Point p)
		{
			Ui.Call(edit, handler, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
		}

		/// <summary>
		/// When both ends are equal, the drag is a plain click that selects the control under the
		/// point.
		/// </summary>
		void Drag(Point from, Point to)
		{
			Mouse("OnMouseDown", from);
			Mouse("OnMouseMove", to);
			Mouse("OnMouseUp", to);
		}

		void Key(Keys keys)
		{
			Ui.Call(edit, "OnKeyDown", new KeyEventArgs(keys));
		}

		System.Windows.Forms.Control Selected
		{
			get
			{
				object info = Ui.Get<object>(edit, "currentSelection");
				// Returns null when nothing is selected; otherwise returns the control held in the
				// record's ctrl field.
				return (info == null) ? null : Ui.Get<System.Windows.Forms.Control>(info, "ctrl");
			}
		}

		Display Label(string text)
		{
			return Ui.Find<Display>(frame, d => d.Text == text);
		}

		[Fact]
		public void ARubberBandSelectsWhatItEnclosesAndAlignLinesItUp()
		{
			// The band from 141,3 to 218,67 takes in the top rows, and Selected reports Power:.
			// The third Align command then brings the Force label to top 40, while the Force value
			// keeps its top of 8.
			Drag(At(141, 3), At(218, 67));
			Assert.Same(Label("Power:"), Selected);
			Menu(Align).MenuItems[2].PerformClick();
			Assert.Equal(40, Label("Force:").Top);
			Assert.Equal(8, force.Top);

			Menu(Undo).PerformClick();
			Assert.Equal(8, Label("Force:").Top);
		}

		[Fact]
		public void ADragMovesTheControlSnappedToTheGridAndUndoPutsItBack()
		{
			Drag(At(255, 20), At(268, 25));
			Assert.Same(force, Selected);
			// Force starts at 200,8 and the pointer moves by 13 and 5, giving 213,13. The 8 pixel
			// grid snaps that to 216,16.
			Assert.Equal(new Point(216, 16), force.Location);

			Menu(Undo).PerformClick();
			Assert.Equal(new Point(200, 8), force.Location);
		}

		[Fact]
		public void DraggingAHandleResizesToTheGridLessItsSpacing()
		{
			Drag(At(255, 20), At(255, 20));
			// The second drag pulls the handle at 312,34 by 20 and 10. The edges snap to grid
			// lines and lose the spacing of 2, so the size becomes 128 - 2 = 126 wide and 32 - 2 =
			// 30 high, while the location stays.
			Drag(At(312, 34), At(332, 44));
			Assert.Equal(new Point(200, 8), force.Location);
			Assert.Equal(new Size(126, 30), force.Size);

			// The top handle of a control docked to the bottom sizes it upwards.
			force.Dock = DockStyle.Bottom;
			int height = force.Height;
			Drag(At(250, force.Top + 5), At(250, force.Top + 5));
			Rectangle north = Ui.Get<Rectangle[]>(Ui.Get<object>(edit, "currentSelection"), "handles")[1];
			// Dragging that handle up 16 pixels, two grid steps, adds 16 to the height.
			Drag(new Point(north.X + 3, north.Y + 3), new Point(north.X + 3, north.Y - 13));
			Assert.Equal(height + 16, force.Height);
		}

		[Fact]
		public void WithoutSnappingADragMovesByThePointerAndKeysStepByTheGridSize()
		{
			frame.HorizontalGrid = new Grid(false, 20, 2);
			Drag(At(255, 20), At(268, 25));
			// With horizontal snapping off, x follows the pointer (200 + 13 = 213) while y still
			// snaps to 16. Right then moves x to the next multiple of the 20 pixel grid, 220.
			Assert.Equal(new Point(213, 16), force.Location);
			Key(Keys.Right);
			Assert.Equal(220, force.Left);
		}

		[Fact]
		public void LayoutSnapsTheSelectionToTheGridAndBringsItToTheFront()
		{
			Drag(At(255, 20), At(255, 20));
			force.Location = new Point(203, 13);
			force.Size = new Size(115, 27);
			Menu(Layout).MenuItems[0].PerformClick();
			// Layout's first command snaps 203,13 to 200,16. It sizes 115 by 27 to 112 by 24, less
			// the spacing, which gives 110 by 22.
			Assert.Equal(new Rectangle(200, 16, 110, 22), force.Bounds);
			Menu(Layout).MenuItems[4].PerformClick();
			// Index 0 in the panel's Controls is the front of the z-order.
			Assert.Equal(0, frame.Panel.Controls.IndexOf(force));
		}

		[Fact]
		public void ARightButtonBandSelectsWhatItTouchesAndGivesTheMenuBack()
		{
			// A right-button band from 143,3 to 160,20 touches only the Force label, and
			// afterwards the overlay must still show its own menu.
			Ui.Call(edit, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, At(143, 3).X, At(143, 3).Y, 0));
			Ui.Call(edit, "OnMouseMove", new MouseEventArgs(MouseButtons.Right, 0, At(160, 20).X, At(160, 20).Y, 0));
			Ui.Call(edit, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, At(160, 20).X, At(160, 20).Y, 0));
			Assert.Same(Label("Force:"), Selected);
			Assert.False((bool) Ui.Call(edit, "MultipleItemsSelected"));
			Assert.Same(Ui.Get<ContextMenu>(edit, "menu"), edit.ContextMenu);
		}

		[Fact]
		public void KeysMoveResizeAndStepThroughTheControls()
		{
			Drag(At(255, 20), At(255, 20));
			Key(Keys.Right);
			Key(Keys.Down);
			// Each arrow moves one 8 pixel step, taking 200,8 to 208,16. Shift with Right widens
			// the control by one step, to 118.
			Assert.Equal(new Point(208, 16), force.Location);
			Key(Keys.Right | Keys.Shift);
			Assert.Equal(118, force.Width);

			// Tab and Alt with an arrow step through the controls in the panel's order.
			int index = frame.Panel.Controls.IndexOf(force);
			Key(Keys.Tab);
			Assert.Same(frame.Panel.Controls[index + 1], Selected);
			// Shift+Tab returns to Force, and Alt+Left steps one control further back.
			Key(Keys.Tab | Keys.Shift);
			Key(Keys.Left | Keys.Alt);
			Assert.Same(frame.Panel.Controls[index - 1], Selected);
			Key(Keys.Escape);
			Assert.Null(Selected);
		}

		[Fact]
		public void AddPutsANewControlFromTheAddListWhereTheMenuWasOpened()
		{
			// The private click field holds where the menu was opened. The added Display is named
			// Display3, the first free number of its stem on this panel, and one undo removes it.
			Ui.Set(edit, "click", At(16, 100));
			Menu(Add).MenuItems[0].PerformClick();
			Display added = (Display) Selected;
			Assert.Equal("Display3", added.Name);
			Assert.Equal(new Point(16, 100), added.Location);
			Assert.Equal(17, frame.Panel.Controls.Count);

			Menu(Undo).PerformClick();
			Assert.Equal(16, frame.Panel.Controls.Count);
		}

		[Fact]
		public void AComponentAddedToThePanelCanBeNamedByAControlsSource()
		{
			// The first component command adds NumericVariable1 to the panel. A display given that
			// name as its Source shows the variable's 7 with two decimals after a pump.
			Menu(AddComponent).MenuItems[0].PerformClick();
			NumericVariable variable = (NumericVariable) frame.Panel.FindControl("NumericVariable1");
			variable.Value = 7;
			Menu(Add).MenuItems[0].PerformClick();
			((Display) Selected).Source = "NumericVariable1";
			Ui.Pump(600);
			Assert.Equal("7.00", Selected.Text);
		}

		[Fact]
		public void CopyThenPasteAddsCopiesWithNewNamesThatOneUndoRemoves()
		{
			Drag(At(255, 20), At(255, 20));
			Menu(Copy).PerformClick();
			Menu(Paste).PerformClick();
			Assert.Equal(17, frame.Panel.Controls.Count);
			Display copy = (Display) Selected;
			Assert.NotSame(force, copy);
			// The paste names the copy Display3 and keeps the source, size and bold font of the
			// original.
			Assert.Equal("Display3", copy.Name);
			Assert.Equal("Force", copy.Source);
			Assert.Equal(force.Size, copy.Size);
			Assert.Equal(force.Font.Bold, copy.Font.Bold);
			Ui.Pump(600);
			Assert.Matches(@"^\d+\.\d\d$", copy.Text);

			Menu(Undo).PerformClick();
			Assert.Equal(16, frame.Panel.Controls.Count);
		}

		[Fact]
		public void MenuCommandsStackDeleteAndUndoTheSelection()
		{
			Drag(At(141, 3), At(218, 67));
			Menu(Stack).MenuItems[1].PerformClick();
			// The expected top adds 24 and the grid spacing of 2 to Power's top of 40.
			Assert.Equal(40 + 24 + 2, Label("Force:").Top);

			Menu(SelectAll).PerformClick();
			Menu(Delete).PerformClick();
			// Select All followed by Delete empties the panel, and one undo brings back all 16
			// controls.
			Assert.Equal(0, frame.Panel.Controls.Count);
			Menu(Undo).PerformClick();
			Assert.Equal(16, frame.Panel.Controls.Count);
		}

		[Fact]
		public void PropertiesShowTheFrameOrTheSelectionAndExitLeavesEditMode()
		{
			Menu(Properties).PerformClick();
			ControlExplorerForm explorer = Ui.Get<ControlExplorerForm>(edit, "editor");
			Assert.True(explorer.Visible);
			// With nothing selected, the grid shows the frame; after Select All it holds all 16
			// controls.
			Assert.Same(frame, Ui.Get<PropertyGrid>(explorer, "grid").SelectedObject);
			Menu(SelectAll).PerformClick();
			Menu(Properties).PerformClick();
			Assert.Equal(16, Ui.Get<PropertyGrid>(explorer, "grid").SelectedObjects.Length);

			// A new panel drops the selection made on the old one.
			frame.PanelName = frame.PanelName;
			Menu(Properties).PerformClick();
			Assert.Same(frame, Ui.Get<PropertyGrid>(explorer, "grid").SelectedObject);

			Menu(Exit).PerformClick();
			// Exit turns off the frame's private editMode flag.
			Assert.False(Ui.Get<bool>(frame, "editMode"));
		}
	}
}
