/*
 * Provides an interactive layout editor: a borderless, mostly transparent form laid over a frame,
 * where the user selects, drags, resizes, aligns, stacks, grid-snaps, cuts, copies, pastes,
 * deletes and undoes changes to the child controls of the frame's panel. A list of ControlEditInfo
 * entries mirrors the panel's controls and holds each one's selection flag and grab-handle
 * rectangles. currentSelection names the primary control, whose handles are drawn as primary and
 * which anchors align, size, stack and paste. Mouse, keyboard and context-menu handlers feed
 * shared helpers that work out limits from the panel bounds, apply one delta to every selected
 * control and then redraw the handles. Edits push records onto a capped undo list before controls
 * change, and the codeAdd, codeDelete and pasting flags tell the panel's add and remove handlers
 * when a change came from this form itself.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Resources;
using CyveDex.Controls.Explorer;
using CyveDex;

namespace CyveDex.Controls
{
	//---------------------------------------------------------------
	public partial class EditForm : Form
	{
		/// <summary>
		/// Caps the undo history. AddUndo drops the oldest record once an eleventh would be held,
		/// so at most ten steps can be undone.
		/// </summary>
		private const int MAX_UNDOS = 10;

		/// <summary>
		/// Snapshot of one undoable step: the affected edit entries, with the primary selection at
		/// index 0. Move records also hold each control's size and location at the same index as
		/// its entry. Add and Delete records keep only the entries, because undoing them just
		/// removes or re-adds the controls.
		/// </summary>
		private class UndoInfo
		{
			public UndoTypes type; // Specifies type of information recorded
			public EditForm.ControlEditInfo[] cei; // Control Edit Objects relative to Controls in question
			public Size[] sizes; // Length and breadth of Controls in question
			public Point[] locations; // Locations of Controls in question
			//---------------------------------------------------------------
			public UndoInfo (UndoTypes Type, int CtrlCount)
			{
				type = Type;
				cei = new EditForm.ControlEditInfo [CtrlCount];

				// Only Move needs geometry. The other types leave sizes and locations null, so
				// Undo reads them only for Move records.
				if (type == UndoTypes.Move)
				{
					sizes = new Size [CtrlCount];
					locations = new Point [CtrlCount];
				}
				else
				{ 
					sizes = null;
					locations = null;
				} 
			} 
		} 
		//---------------------------------------------------------------

		private bool menuShowing;
		/// <summary>
		/// Built by InitialiseMenu. OnMenuPopup reaches its items by position, so the item order is
		/// part of how the menu works.
		/// </summary>
		private ContextMenu menu;
		/// <summary>
		/// Set while this form itself removes or adds panel controls, so OnControlRemoved and
		/// OnControlAdded skip their bookkeeping and no extra undo record is made.
		/// </summary>
		private bool codeDelete, codeAdd;
		/// <summary>
		/// Chooses between DoMove and DoResize while a drag is in progress.
		/// </summary>
		private bool moving;
		/// <summary>
		/// Client point where the context menu last opened; paste and add use it as the drop
		/// position.
		/// </summary>
		private Point click;
		private Frame frame;
		private EditForm.ControlEditInfo currentSelection;
		/// <summary>
		/// Handle under the pointer as found by SetCursor, or Corners.Invalid when there is none.
		/// DoResize reads it to decide which edges follow the mouse.
		/// </summary>
		private Corners currentCorner;
		private EditForm.ControlEditInfo dragObject;
		/// <summary>
		/// dragStartPoint is the mouse position where the drag began, and dragReferencePoint and
		/// dragReferenceSize are the primary control's location and size at that moment. Moves and
		/// resizes are worked out from these fixed values, so rounding does not build up across
		/// mouse events.
		/// </summary>
		private Point dragStartPoint, dragReferencePoint;
		private Size dragReferenceSize;
		/// <summary>
		/// Area covered by the handles drawn last time. The next DrawHandles fills it with the
		/// background to erase them before drawing new ones.
		/// </summary>
		private Region handlesRgn;
		private SolidBrush backBrush;
		/// <summary>
		/// One ControlEditInfo per panel control. Its order drives Tab navigation, stacking,
		/// z-order changes and the order of undo records, and the add and remove handlers keep it
		/// in step with the panel.
		/// </summary>
		private ArrayList ctrlInfo;
		private ArrayList undoInfo;
		/// <summary>
		/// True once a Move record covers the current selection, so a run of moves collapses into
		/// one undo step. It resets whenever the selection changes, a non-move record is added or
		/// an undo runs.
		/// </summary>
		private bool moveUndoAdded;
		/// <summary>
		/// The almost flags mark a pressed button that has not yet moved past the threshold checked
		/// in OnMouseMove: 2 pixels for a drag, 4 for a band.
		/// </summary>
		private bool dragging, almostDragging;
		private bool rubberBand, almostRubberBand;
		private Rectangle bandRect;
		/// <summary>
		/// busy keeps the wait cursor during copy, paste and save. pasting makes OnControlAdded
		/// select each incoming control without recording an undo step of its own.
		/// </summary>
		private bool busy, pasting;
		private ControlExplorerForm editor;
		/// <summary>
		/// Delegates are kept in fields so that the same instances can be detached in OnClosed.
		/// </summary>
		private ControlEventHandler addedHdlr, removedHdlr;
		private PropertyChangedEventHandler propertyHdlr;
		private EventHandler relocatedHdlr, disposedHdlr;
		
		/// <summary>
		/// One cursor per handle index, going clockwise from the top-left: diagonal, vertical,
		/// diagonal, horizontal, then the same four for the opposite side. SetCursor indexes it
		/// with the Corners value returned for a handle.
		/// </summary>
		private Cursor[] Directions = {Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE,
										Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE};

		//---------------------------------------------------------------
		public EditForm (Frame parent)
		{
			// InitializeComponent runs first and sets BackColor before backBrush exists, which is
			// why OnBackColorChanged tolerates a null brush.
			this.InitializeComponent();

			frame = parent;
			// Being owned by the frame's top-level form keeps this overlay above that form. The
			// owner's moves are also watched below so the overlay follows it.
			base.Owner = frame.ParentForm;

			editor = null;
			// The menu is built after frame is assigned because the Add submenus read the frame's
			// add lists.
			this.InitialiseMenu();
			menuShowing = false;
			codeDelete = codeAdd = false;
			moveUndoAdded = false;
			moving = false;
			click = Point.Empty;
			currentSelection = null;

			backBrush = new SolidBrush(BackColor);
			handlesRgn = new Region(Rectangle.Empty);
			busy = false;
			pasting = false;
			dragging = almostDragging = rubberBand = almostRubberBand = false;
			bandRect = Rectangle.Empty;
			dragStartPoint = dragReferencePoint = Point.Empty;
			dragReferenceSize = Size.Empty;
			dragObject = null;

			addedHdlr = new ControlEventHandler(this.OnControlAdded);
			removedHdlr = new ControlEventHandler(this.OnControlRemoved);
			propertyHdlr = new PropertyChangedEventHandler(this.OnPropertyChanged);
			disposedHdlr = new EventHandler(this.OnEditorDisposed);
			relocatedHdlr = new EventHandler(this.OnRelocated);
			// These subscriptions keep ctrlInfo in step with the panel and keep the overlay lined
			// up with the frame. OnClosed removes each one.
			frame.panel.ControlAdded += addedHdlr;
			frame.panel.ControlRemoved += removedHdlr;
			frame.PropertyChanged += propertyHdlr;
			frame.Resize += relocatedHdlr;
			frame.LocationChanged += relocatedHdlr;
			base.Owner.LocationChanged += relocatedHdlr;

			// Existing controls start unselected, in the panel's collection order.
			ctrlInfo = new ArrayList(frame.panel.Controls.Count);
			for (int i = 0; i < frame.panel.Controls.Count; i++)
			{
				ctrlInfo.Add(new EditForm.ControlEditInfo(frame.panel.Controls[i], false));
			}

			undoInfo = new ArrayList(MAX_UNDOS);
		}
		//---------------------------------------------------------------
		private void InitialiseMenu ()
		{
			// addList and componentAddList stay null when the frame offers nothing to add, and the
			// matching top-level items are then disabled further down.
			MenuItem[] addList = null;
			MenuItem[] componentAddList = null;
			MenuItem[] alignList = new MenuItem [6];
			MenuItem[] sizeList = new MenuItem [3];
			MenuItem[] stackList = new MenuItem [2];
			MenuItem[] layoutList = new MenuItem [6];

			if (frame.addList != null)
			{
				addList = new MenuItem [frame.addList.Count];

				for (int i = 0; i < addList.Length; i++)
				{
					// Each item's position in the submenu equals its index in frame.addList, and
					// OnClickAddable passes that position back to frame.Add.
					addList [i] = new MenuItem(((Addable)frame.addList[i]).Name, new EventHandler (OnClickAddable));
				} 
			}

			if (frame.componentAddList != null)
			{
				componentAddList = new MenuItem [frame.componentAddList.Count];

				for (int i = 0; i < componentAddList.Length; i++)
				{
					componentAddList [i] = new MenuItem(((Addable)frame.componentAddList[i]).Name, 
														new EventHandler (OnClickAddableComponent));
				} 
			}

			// OnClickAlign casts each item's position here straight to Alignments, so this order
			// must match that enum's numbering. The same holds for the size list with Sizings and
			// for the first three layout items with GridFormats.
			alignList [0] = new MenuItem("&Left", new EventHandler (OnClickAlign));
			alignList [1] = new MenuItem("&Right", new EventHandler (OnClickAlign));
			alignList [2] = new MenuItem("&Top", new EventHandler (OnClickAlign));
			alignList [3] = new MenuItem("&Bottom", new EventHandler (OnClickAlign));
			alignList [4] = new MenuItem("&Horizontal Centre", new EventHandler (OnClickAlign));
			alignList [5] = new MenuItem("&Vertical Centre", new EventHandler (OnClickAlign));

			sizeList [0] = new MenuItem("&Width", new EventHandler (OnClickSameSize));
			sizeList [1] = new MenuItem("&Height", new EventHandler (OnClickSameSize));
			sizeList [2] = new MenuItem("&Both", new EventHandler (OnClickSameSize));

			stackList [0] = new MenuItem("&Horizontal", new EventHandler (OnClickStack));
			stackList [1] = new MenuItem("&Vertical", new EventHandler (OnClickStack));

			layoutList [0] = new MenuItem("&Snap to grid", new EventHandler (OnClickToGrid));
			layoutList [1] = new MenuItem("Si&ze to grid", new EventHandler (OnClickToGrid));
			layoutList [2] = new MenuItem("&Align to grid", new EventHandler (OnClickToGrid));
			
			layoutList [3] = new MenuItem("-");
			// The separator at index 3 puts the z-order items at 4 and 5. OnClickZOrder tells them
			// apart by their text, not by index.
			layoutList [4] = new MenuItem("Bring to &Front", new EventHandler (OnClickZOrder));
			layoutList [5] = new MenuItem("Send to &Back", new EventHandler (OnClickZOrder));

			// OnMenuPopup uses positions in this array as fixed indexes: for example 2 is Save, 4
			// Undo, 6 and 7 the Add menus, 11 to 14 the arrange submenus and 16 to 19 Cut, Copy,
			// Paste and Delete. Inserting or removing an item means updating those indexes.
			MenuItem[] List = {new MenuItem("Exit &Edit Mode", new EventHandler (OnClickEditMode), Shortcut.CtrlE),
							   new MenuItem("-"),
							   new MenuItem("&Save", new EventHandler (OnClickSave), Shortcut.CtrlS),
							   new MenuItem("-"),
							   new MenuItem("&Undo", new EventHandler (OnClickUndo), Shortcut.CtrlZ),
							   new MenuItem("-"),
							   new MenuItem("A&dd", addList),
							   new MenuItem("Add Component", componentAddList),
							   new MenuItem("-"),
							   new MenuItem("Select &All", new EventHandler (OnClickSelectAll), Shortcut.CtrlA),
							   new MenuItem("-"),
							   new MenuItem("Alig&n", alignList),
							   new MenuItem("Make Same Si&ze", sizeList),
							   new MenuItem("S&tack", stackList),
							   new MenuItem("&Layout", layoutList),
							   new MenuItem("-"),
							   new MenuItem("Cut", new EventHandler (OnClickCut), Shortcut.CtrlX),
							   new MenuItem("Copy", new EventHandler (OnClickCopy), Shortcut.CtrlC),
							   new MenuItem("Paste", new EventHandler (OnClickPaste), Shortcut.CtrlV),
							   new MenuItem("Delete", new EventHandler (OnClickDelete), Shortcut.Del),
							   new MenuItem("-"),
							   new MenuItem("&Properties", new EventHandler (OnClickProperties))};

			if (addList == null)
			{ 
				List [6].Enabled = false;
			} 

			if (componentAddList == null)
			{ 
				List [7].Enabled = false;
			} 

			menu = new ContextMenu(List); 
			menu.Popup += new EventHandler(OnMenuPopup);
			this.ContextMenu = menu;
		} 
		//---------------------------------------------------------------
		protected override void Dispose (bool disposing)
		{
			// The owned brush and the property editor created by ShowProperties are released
			// together with this form.
			if (disposing)
			{
				backBrush.Dispose();
				if (editor != null)
				{
					editor.Dispose();
				} 
			}

			base.Dispose (disposing);
		} 
		//---------------------------------------------------------------
		private void InitializeComponent ()
		{
			// Sets up a borderless, untitled form at 20% opacity so the frame underneath shows
			// through. StartPosition is Manual because OnRelocated places the form over the frame.
			this.AutoScaleBaseSize = new Size(5, 13);
			this.BackColor = Color.White;
			this.ClientSize = new Size(300, 300);
			this.ControlBox = false;
			this.Cursor = Cursors.Cross;
			this.FormBorderStyle = FormBorderStyle.None;
			this.MinimumSize = new Size(1, 1);
			this.Name = "EditForm";
			this.Opacity = 0.2F;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
		}
		//---------------------------------------------------------------
		protected override void OnPaint(PaintEventArgs e)
		{
			// A full repaint draws the handles and any band in progress. DrawHandles first clears
			// the old handle area.
			base.OnPaint (e);
			this.DrawHandles(e.Graphics);
			this.DrawRubberBand(e.Graphics);
		} 
		//---------------------------------------------------------------
		protected override void OnBackColorChanged (EventArgs e)
		{
			// The brush is still null during InitializeComponent, which sets BackColor before the
			// constructor creates the brush.
			if (backBrush != null)
			{
				backBrush.Color = BackColor;
			} 

			base.OnBackColorChanged (e);
		} 
		//---------------------------------------------------------------
		private void DrawHandles ()
		{
			// Used outside OnPaint, for instance after every edit. It borrows a Graphics for the
			// form and releases it straight away.
			Graphics g = this.CreateGraphics();
			this.DrawHandles(g);
			g.Dispose();
		} 
		//---------------------------------------------------------------
		private void DrawHandles (Graphics g)
		{
			// Erases the previous round's handles by painting their area with the background
			// colour, then empties the region so it only ever holds the handles drawn now.
			if (!handlesRgn.IsEmpty(g))
			{
				g.FillRegion(backBrush, handlesRgn);
			} 
			handlesRgn.MakeEmpty();

			if (currentSelection != null)
			{
				// Control locations are in panel coordinates. Adding the frame's display-rectangle
				// origin turns them into this form's client coordinates, because OnRelocated sizes
				// and places the form exactly over the frame.
				int XOffset = frame.DisplayRectangle.Left;
				int YOffset = frame.DisplayRectangle.Top;

				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{
					if (thisCEI.selected)
					{
						thisCEI.RecalculateHandles(XOffset, YOffset);

						// The primary selection's handles are drawn as primary and those of other
						// selected controls as non-primary. Every handle is added to handlesRgn so
						// it can be erased next time.
						if (thisCEI.Equals(currentSelection))
						{
							for (int i = 0; i < 8; i++)
							{
								ControlPaint.DrawGrabHandle(g, thisCEI.handles[i], true, true);
								handlesRgn.Union (thisCEI.handles [i]);
							} 
						}
						else
						{
							for (int i = 0; i < 8; i++)
							{
								ControlPaint.DrawGrabHandle(g, thisCEI.handles[i], false, true);
								handlesRgn.Union (thisCEI.handles [i]);
							} 
						} 
					}
				} 
			} 
		} 
		//---------------------------------------------------------------
		private void DrawRubberBand (Graphics g)
		{
			if (rubberBand)
			{
				// DrawReversibleFrame draws in screen coordinates and does not use g. Drawing the
				// same rectangle twice removes it, which OnMouseMove and OnMouseUp rely on to
				// erase the previous band.
				ControlPaint.DrawReversibleFrame(RectangleToScreen(bandRect), BackColor, FrameStyle.Dashed);
			} 
		} 
		//---------------------------------------------------------------
		private EditForm.ControlEditInfo PointToChild (int X, int Y)
		{ 
			// Turns a client point of this form into panel coordinates by subtracting the frame's
			// display origin, finds the panel child there and maps it to its edit entry. Empty
			// space gives null.
			Point p = new Point (X - frame.DisplayRectangle.Left, Y - frame.DisplayRectangle.Top);
			Control child = frame.panel.GetChildAtPoint(p) as Control;
			return FindCEI(child);
		} 
		//---------------------------------------------------------------
		private EditForm.ControlEditInfo FindCEI (Control Ctrl)
		{ 
			// Searches ctrlInfo in order. A null control, or one without an entry, yields null.
			if (Ctrl == null)
			{
				return null;
			} 
 
			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{
				if (thisCEI.ctrl.Equals(Ctrl))
				{
					return thisCEI;
				}
			}

			return null;
		} 
		//---------------------------------------------------------------
		private void SetSelections (EditForm.ControlEditInfo newCEI, bool LeftBtn)
		{
			// Applies the click-selection rules to the entry under the pointer (null for empty
			// space), then shows the menu or the properties if the gesture asks for it. With the
			// left button and no drag, a plain click selects only this control, Shift adds it as
			// primary and Ctrl toggles it. With the right button the clicked control becomes
			// primary; a plain click shows the menu and Alt shows properties.
			bool ctrl = (ModifierKeys & Keys.Control) == Keys.Control;
			bool shift = (ModifierKeys & Keys.Shift) == Keys.Shift;
			bool alt = (ModifierKeys & Keys.Alt) == Keys.Alt;
			bool showMenu = false, showProperties = false;

			if (LeftBtn)
			{ 
				if (!dragging)
				{ 
					// A left click on empty space clears the selection unless Ctrl or Shift is
					// held. This keeps the selection for an additive band or click.
					if (newCEI == null)
					{ 
						if (!ctrl && !shift)
						{ 
							this.ClearSelections();
						} 
					}
					else if (shift && !ctrl && !alt)
					{ 
						if (!newCEI.Equals(currentSelection))
						{
							currentSelection = newCEI;
							currentSelection.selected = true;
							moveUndoAdded = false;
						} 
					}
					else if (!shift && !ctrl && !alt)
					{
						ClearSelections();
						currentSelection = newCEI;
						currentSelection.selected = true;
					}
					else if (!shift)
					{ 
						if (ctrl && !alt)
						{ 
							// Ctrl-click toggles. When the primary is deselected, the first
							// still-selected entry in ctrlInfo order takes its place, or null if
							// none remain.
							if (newCEI.selected)
							{
								newCEI.selected = false;
								moveUndoAdded = false;

								if (newCEI.Equals(currentSelection))
								{ 
									currentSelection = null;

									foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
									{ 
										if (thisCEI.selected)
										{ 
											currentSelection = thisCEI;
											break;
										} 
									}  
								} 
							}
							else
							{
								currentSelection = newCEI;
								currentSelection.selected = true;
								moveUndoAdded = false;
							}
						} 
					} 
				} 
			}
			else
			{ 
				// Right-clicking empty space changes nothing here; OnMouseUp shows the menu itself
				// in that case.
				if (newCEI != null)
				{ 
					if (newCEI.selected)
					{
						if (!newCEI.Equals(currentSelection))
						{
							currentSelection = newCEI;
							currentSelection.selected = true;
							moveUndoAdded = false;
						}

						if (!shift && !ctrl && alt)
						{
							showProperties = true;
						}
						else if ((!shift || !ctrl) && !alt)
						{
							showMenu  = true;
						}
					}
					else
					{ 
						if (!shift && !ctrl && alt)
						{ 
							this.ClearSelections();
							currentSelection = newCEI;
							currentSelection.selected = true;
							showProperties = true;
						}
						else if (!shift && !ctrl && !alt)
						{ 
							this.ClearSelections();
							currentSelection = newCEI;
							currentSelection.selected = true;
							showMenu  = true;
						}
						else if (!shift || !ctrl)
						{ 
							if (!alt)
							{
								currentSelection = newCEI;
								currentSelection.selected = true;
								moveUndoAdded = false;
								showMenu  = true;
							} 
						} 
					}
				} 
			} 

			this.DrawHandles();

			if (showMenu)
			{ 
				// The menu opens at the current pointer position, converted to client coordinates.
				menu.Show(this, PointToClient(Cursor.Position));
			}
			else if (showProperties)
			{ 
				this.ShowProperties();
			}
		} 
		//---------------------------------------------------------------
		private void ShowProperties ()
		{ 
			// The editor is created once and reused. Its Disposed handler clears the field, so a
			// closed editor is created again on the next call.
			if (editor == null)
			{ 
				editor = new ControlExplorerForm();
				editor.Owner = frame.ParentForm;
				editor.Disposed += disposedHdlr;
			} 

			if (currentSelection != null)
			{ 
				// i starts at 1 because slot 0 is kept for the primary selection. Example: with A,
				// B and C selected in list order and B primary, the editor receives B, A, C.
				int count = 0, i = 1;

				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{
					if (thisCEI.selected)
					{
						count++;
					}
				} 

				object[] controls = new object[count];
				controls [0] = currentSelection.ctrl;

				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{
					if (thisCEI.selected && !thisCEI.Equals(currentSelection))
					{
						controls [i] = thisCEI.ctrl;
						i++;
					}
				} 

				editor.SelectObjects(controls);
			}
			else
			{ 
				// With nothing selected, the frame itself is shown in the editor.
				editor.SelectObjects(new object[] {frame});
			} 

			editor.Show();
		} 
		//---------------------------------------------------------------
		private void SelectAll (bool Redraw)
		{
			// Every entry is selected and the first in list order becomes primary. With an empty
			// list, currentSelection keeps whatever value it had.
			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{
				thisCEI.selected = true;
			}

			if (ctrlInfo.Count > 0)
			{ 
				currentSelection = (EditForm.ControlEditInfo)ctrlInfo[0];
			}

			moveUndoAdded = false;
			if (Redraw)
			{
				this.DrawHandles();
			} 
		} 
		//---------------------------------------------------------------
		private void ClearSelections ()
		{
			// Also resets moveUndoAdded, so the next move of a new selection records a fresh undo
			// snapshot.
			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{
				thisCEI.selected = false;
			}

			currentSelection = null;
			moveUndoAdded = false;
		} 
		//---------------------------------------------------------------
		private void SetCursor (int X, int Y)
		{ 
			// currentCorner is reset first so an earlier handle does not stay active for DoResize.
			// Handles take priority over control bodies: the first selected entry whose handle
			// contains the point sets the resize cursor and the corner. Otherwise a control body
			// shows the move cursor and empty space shows the cross.
			currentCorner = Corners.Invalid;

			if (busy)
			{ 
				Cursor = Cursors.WaitCursor;
			} 

			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{ 
				Corners corner = thisCEI.SelectedHandleContains(X, Y);

				if (corner != Corners.Invalid)
				{ 
					currentCorner = corner;
					this.Cursor = Directions[(int)corner];
					return;
				} 
			} 

			EditForm.ControlEditInfo child = PointToChild (X, Y);

			if (child != null)
			{ 
				Cursor = Cursors.SizeAll;
			}
			else
			{ 
				Cursor = Cursors.Cross;
			} 
		} 
		//---------------------------------------------------------------
		private void DoMove (int X, int Y)
		{ 
			// Moves every selected control by the same delta, so the group keeps its shape. The
			// target is the primary's location at drag start plus the mouse travel, snapped to the
			// grid when its pixel pitch is above 1. It is then pulled back one grid step at a time
			// until the whole selection stays inside the panel, and only the difference from the
			// primary's current location is applied.
			int XDiff, YDiff, NewX, NewY;
			int HGridPixels = frame.HorizontalGrid.Pixels;
			int VGridPixels = frame.VerticalGrid.Pixels;
			int XLeft, XRight, YUp, YDown;

			this.GetMaxMovement (out XLeft, out XRight, out YUp, out YDown);
			XDiff = X - dragStartPoint.X;
			NewX = dragReferencePoint.X + XDiff;

			if (HGridPixels > 1)
			{ 
				this.MoveToGridPosition (ref NewX, dragReferenceSize.Width, HGridPixels, 
										frame.panel.DisplayRectangle.Left, frame.panel.DisplayRectangle.Right);
			} 

			// Example with a grid of 10: reference Left 40 and mouse travel 23 make NewX 63, which
			// snaps to 60. With current Left 40 and XRight 15, a shift of 20 is too far, so NewX
			// steps back to 50 and XDiff becomes 10.
			while (NewX - currentSelection.ctrl.Left > XRight)
			{ 
				NewX -= HGridPixels;
			} 

			while (currentSelection.ctrl.Left - NewX > XLeft)
			{ 
				NewX += HGridPixels;
			} 

			// If stepping back still leaves the selection too far right, horizontal movement is
			// dropped for this event.
			if (NewX - currentSelection.ctrl.Left > XRight)
			{ 
				XDiff = 0;
			}
			else
			{ 
				XDiff = NewX - currentSelection.ctrl.Left;
			} 

			YDiff = Y - dragStartPoint.Y;
			NewY = dragReferencePoint.Y + YDiff;

			if (VGridPixels > 1)
			{ 
				this.MoveToGridPosition (ref NewY, dragReferenceSize.Height, VGridPixels, 
										frame.panel.DisplayRectangle.Top, frame.panel.DisplayRectangle.Bottom);
			} 

			while (NewY - currentSelection.ctrl.Top > YDown)
			{ 
				NewY -= VGridPixels;
			} 

			while (currentSelection.ctrl.Top - NewY > YUp)
			{ 
				NewY += VGridPixels;
			} 

			if (NewY - currentSelection.ctrl.Top > YDown)
			{ 
				YDiff = 0;
			}
			else
			{ 
				YDiff = NewY - currentSelection.ctrl.Top;
			} 

			// The undo snapshot is taken before the first change of a drag. Later moves reuse it
			// while moveUndoAdded stays set.
			if (XDiff != 0 || YDiff != 0)
			{ 
				this.AddMoveUndo();

				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected)
					{ 
						if (XDiff != 0)
						{ 
							thisCEI.ctrl.Left += XDiff;
						} 

						if (YDiff != 0)
						{ 
							thisCEI.ctrl.Top += YDiff;
						} 
					}
				} 

				this.DrawHandles();
			} 
		} 
		//---------------------------------------------------------------
		private bool MoveToGridPosition (ref int Start, int Size, int Pixels, int Min, int Max)
		{ 
			// Rounds Start to the nearest grid line counted from Min, with an exact half rounding
			// down. It then steps back a whole pitch while the far edge passes Max, and finally
			// clamps to Min. It returns true only when Start changed. Example: Start 37, Min 0 and
			// pitch 10 give remainder 7 and so 40; with Size 50 and Max 80 the end at 90 is too
			// far, so Start becomes 30.
			int remainder, StartMove, EndMove;

			// When Start is below Min, the C# remainder is negative, so subtracting it moves Start
			// up toward Min. For example, Start -3 with Min 0 becomes 0.
			remainder = (Start - Min) % Pixels;
			StartMove = Start - remainder;

			if (remainder > Pixels / 2)
			{
				StartMove += Pixels;
			}

			EndMove = StartMove + Size;

			while (EndMove > Max)
			{ 
				StartMove -= Pixels;
				EndMove = StartMove + Size;
			} 

			if (StartMove < Min)
			{ 
				StartMove = Min;
			} 

			if (StartMove != Start)
			{
				Start = StartMove;
				return true;
			}

			Start = StartMove;
			return false;
		} 
		//---------------------------------------------------------------
		private void GetMaxMovement (out int MaxLeft, out int MaxRight, 
									 out int MaxUp, out int MaxDown)
		{
			// Works out how far the selection can move as a group in each direction: the smallest
			// gap between any selected control and the panel's display edges, starting from the
			// panel's width and height. A docked control in the selection blocks all movement by
			// setting all four values to zero. Example: a panel whose left edge is 0, with
			// selected controls at Left 20 and 50, gives MaxLeft 20.
			Rectangle rect = frame.panel.DisplayRectangle;

			MaxLeft = MaxRight = rect.Width;
			MaxUp = MaxDown = rect.Height;

			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{ 
				if (thisCEI.selected)
				{ 
					if (thisCEI.ctrl.Dock != DockStyle.None)
					{ 
						MaxLeft = MaxRight = MaxUp = MaxDown = 0;
						break;
					}
					else
					{
						if (thisCEI.ctrl.Left - rect.Left < MaxLeft)
						{ 
							MaxLeft = thisCEI.ctrl.Left - rect.Left;
						} 
						if (rect.Right - thisCEI.ctrl.Right < MaxRight)
						{ 
							MaxRight = rect.Right - thisCEI.ctrl.Right;
						} 
						if (thisCEI.ctrl.Top - rect.Top < MaxUp)
						{ 
							MaxUp = thisCEI.ctrl.Top - rect.Top;
						} 
						if (rect.Bottom - thisCEI.ctrl.Bottom < MaxDown)
						{ 
							MaxDown = rect.Bottom - thisCEI.ctrl.Bottom;
						} 
					}
				}
			} 
		} 
		//---------------------------------------------------------------
		private void DoResize (int X, int Y)
		{ 
			// Resizes the selection by dragging the handle stored in currentCorner. The new edge
			// comes from the mouse travel applied to the primary's size and location at drag
			// start. Top and left edges keep the opposite edge fixed through StartToGrid, bottom
			// and right edges use SizeToGrid, and loops pull the result back inside the limits
			// from GetMaxResizing. The final change relative to the primary's current geometry is
			// applied to every selected control.
			bool resizeNorth = false, resizeSouth = false, resizeEast = false, resizeWest = false;
			int NewLeft, NewTop, XDiff, YDiff;
			int MaxLeft, MaxRight, MaxWidth, MaxUp, MaxDown, MaxHeight;
			int NewWidth, NewHeight;
			int HGridPixels = frame.HorizontalGrid.Pixels;
			int VGridPixels = frame.VerticalGrid.Pixels;

			switch (currentCorner)
			{
			case Corners.North: resizeNorth = true;
				break;
			case Corners.South: resizeSouth = true;
				break;
			case Corners.East: resizeEast = true;
				break;
			case Corners.West: resizeWest = true;
				break;
			case Corners.NorthEast: resizeNorth = resizeEast = true;
				break;
			case Corners.NorthWest: resizeNorth = resizeWest = true;
				break;
			case Corners.SouthEast: resizeSouth = resizeEast = true;
				break;
			case Corners.SouthWest: resizeSouth = resizeWest = true;
				break;
			default: break;
			} 

			XDiff = X - dragStartPoint.X;
			YDiff = Y - dragStartPoint.Y;
			this.GetMaxResizing (out MaxLeft, out MaxRight, out MaxWidth, out MaxUp, out MaxDown, out MaxHeight);
			NewLeft = currentSelection.ctrl.Location.X;
			NewTop = currentSelection.ctrl.Location.Y;
			NewWidth = currentSelection.ctrl.Size.Width;
			NewHeight = currentSelection.ctrl.Size.Height;

			// Dragging the top edge moves Top and changes Height by the opposite amount, so the
			// bottom edge stays put.
			if (resizeNorth)
			{ 
				if (MaxUp > 0 || MaxHeight > 0)
				{ 
					bool success = true;
					NewTop = dragReferencePoint.Y + YDiff;
					NewHeight = dragReferenceSize.Height - YDiff;

					if (VGridPixels > 1)
					{ 
						// MinSize 0 lets the height shrink to nothing. A failed snap leaves this
						// edge where it is.
						success = this.StartToGrid (ref NewTop, ref NewHeight, 0, frame.panel.DisplayRectangle.Top, VGridPixels);
					} 

					if (!success)
					{ 
						NewTop = currentSelection.ctrl.Location.Y;
						NewHeight = currentSelection.ctrl.Size.Height;
					} 
					else
					{ 
						while (currentSelection.ctrl.Location.Y - NewTop > MaxUp)
						{ 
							NewTop += VGridPixels;
							NewHeight -= VGridPixels;
						} 

						// MaxHeight is the smallest height in the selection, so the top edge may
						// move down by at most that much. For example, with a smallest height of
						// 30, a 35-pixel shrink is pulled back by grid steps.
						while (NewTop - currentSelection.ctrl.Location.Y > MaxHeight)
						{ 
							NewTop -= VGridPixels;
							NewHeight += VGridPixels;
						} 

						if (currentSelection.ctrl.Location.Y - NewTop > MaxUp)
						{ 
							NewTop = currentSelection.ctrl.Location.Y;
							NewHeight = currentSelection.ctrl.Size.Height;
						} 
					} 
				} 
			}
			else if (resizeSouth)
			{ 
				if (MaxDown > 0 || MaxHeight > 0)
				{ 
					// Dragging the bottom edge changes only Height. The loops keep growth within
					// MaxDown and shrinking within MaxHeight.
					NewHeight = dragReferenceSize.Height + YDiff;

					if (VGridPixels > 1)
					{ 
						this.SizeToGrid (NewTop, ref NewHeight, 0, frame.panel.DisplayRectangle.Bottom, frame.VerticalGrid);
					} 

					while (NewHeight - currentSelection.ctrl.Size.Height > MaxDown)
					{ 
						NewHeight -= VGridPixels;
					} 

					while (currentSelection.ctrl.Size.Height - NewHeight > MaxHeight)
					{ 
						NewHeight += VGridPixels;
					} 
				} 
			} 

			if (resizeWest)
			{ 
				if (MaxLeft > 0 || MaxWidth > 0)
				{ 
					bool success = true;
					NewLeft = dragReferencePoint.X + XDiff;
					NewWidth = dragReferenceSize.Width - XDiff;

					if (HGridPixels > 1)
					{ 
						success = this.StartToGrid (ref NewLeft, ref NewWidth, 0, frame.panel.DisplayRectangle.Left, HGridPixels);
					} 

					if (!success)
					{ 
						NewLeft = currentSelection.ctrl.Location.X;
						NewWidth = currentSelection.ctrl.Size.Width;
					} 
					else
					{ 
						// These limits step one pixel at a time, whereas the top edge steps by the
						// grid pitch.
						while (currentSelection.ctrl.Location.X - NewLeft > MaxLeft)
						{ 
							NewLeft++;
							NewWidth--;
						} 

						while (NewLeft - currentSelection.ctrl.Location.X > MaxWidth)
						{ 
							NewLeft--;
							NewWidth++;
						} 

						if (currentSelection.ctrl.Location.X - NewLeft > MaxLeft)
						{ 
							NewLeft = currentSelection.ctrl.Location.X;
							NewWidth = currentSelection.ctrl.Size.Width;
						} 
					} 
				} 
			} 
			else if (resizeEast)
			{ 
				if (MaxRight > 0 || MaxWidth > 0)
				{ 
					NewWidth = dragReferenceSize.Width + XDiff;

					if (HGridPixels > 1)
					{ 
						this.SizeToGrid (NewLeft, ref NewWidth, 0, frame.panel.DisplayRectangle.Right, frame.HorizontalGrid);
					} 

					while (NewWidth - currentSelection.ctrl.Size.Width > MaxRight)
					{ 
						NewWidth -= HGridPixels;
					} 

					while (currentSelection.ctrl.Size.Width - NewWidth > MaxWidth)
					{ 
						NewWidth += HGridPixels;
					} 
				} 
			} 

			// From here on, XDiff and YDiff hold the shifts of the left and top edges, and
			// NewWidth and NewHeight hold size changes. A moved left or top edge shrinks the size
			// by its shift; otherwise the size change is added as it is.
			XDiff = NewLeft - currentSelection.ctrl.Location.X;
			YDiff = NewTop - currentSelection.ctrl.Location.Y;
			NewWidth -= currentSelection.ctrl.Size.Width;
			NewHeight -= currentSelection.ctrl.Size.Height;

			if (XDiff != 0 || YDiff != 0 || NewHeight != 0 || NewWidth != 0)
			{ 
				this.AddMoveUndo();

				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected)
					{ 
						if (XDiff != 0)
						{ 
							thisCEI.ctrl.Left += XDiff;
							thisCEI.ctrl.Width -= XDiff;
						} 
						else if (NewWidth != 0)
						{ 
							thisCEI.ctrl.Width += NewWidth;
						} 

						if (YDiff != 0)
						{ 
							thisCEI.ctrl.Top += YDiff;
							thisCEI.ctrl.Height -= YDiff;
						} 
						else if (NewHeight != 0)
						{ 
							thisCEI.ctrl.Height += NewHeight;
						} 
					}
				} 

				this.DrawHandles();
			} 
		} 
		//---------------------------------------------------------------
		private bool StartToGrid (ref int Start, ref int Size, int MinSize, int MinStart, int GridPixels)
		{ 
			// Snaps a leading edge to the grid counted from MinStart while keeping the trailing
			// edge where it was, so Size absorbs the shift. If no grid line at or after MinStart
			// leaves Size at least MinSize, it returns false and leaves both arguments unchanged.
			// Example: Start 23, Size 40, MinStart 0 and pitch 10 give end 63, Start 20 and Size
			// 43.
			int OrigEnd, remainder, NewStart, NewSize;
 
			OrigEnd = Start + Size;
			remainder = (Start - MinStart) % GridPixels;
			NewStart = Start - remainder;

			if (remainder > GridPixels / 2)
			{ 
				NewStart += GridPixels;
			} 

			while (NewStart < MinStart)
			{ 
				NewStart += GridPixels;
			} 

			NewSize = OrigEnd - NewStart;

			while (NewSize < MinSize)
			{ 
				NewStart -= GridPixels;
				NewSize = OrigEnd - NewStart;

				if (NewStart < MinStart)
				{
					return false;
				} 
			} 

			Start = NewStart;
			Size = NewSize;
			return true;
		} 
		//---------------------------------------------------------------
		private bool SizeToGrid (int Start, ref int Size, int MinSize, int MaxEnd, Grid Grid)
		{ 
			// Rounds Size to the nearest multiple of the grid pitch, then subtracts Grid.Spacing.
			// It takes off one more pitch if the end would pass MaxEnd, and never goes below
			// MinSize. It returns true when Size changed. Example: Size 47, pitch 10 and spacing 2
			// give 50 and then 48; with Start 100 and MaxEnd 140 the end at 148 is too far, so
			// Size becomes 38.
			int remainder, NewEnd, NewSize;
 
			remainder = Size % Grid.Pixels;
			NewSize = Size - remainder;

			if (remainder > Grid.Pixels / 2)
			{ 
				NewSize += Grid.Pixels;
			} 

			NewSize -= Grid.Spacing;
			NewEnd = Start + NewSize;

			if (NewEnd > MaxEnd)
			{ 
				NewSize -= Grid.Pixels;
			} 

			if (NewSize < MinSize)
			{ 
				NewSize = MinSize;
			} 

			if (Size != NewSize)
			{ 
				Size = NewSize;
				return true;
			}

			return false;
		} 
		//---------------------------------------------------------------
		private void GetMaxResizing (out int MaxLeft, out int MaxRight, out int MaxWidth, 
									 out int MaxUp, out int MaxDown, out int MaxHeight)
		{
			// Works like GetMaxMovement but also yields MaxWidth and MaxHeight, the smallest width
			// and height in the selection, which cap how far any edge can shrink. Docking zeroes
			// the directions the dock governs. Fill blocks everything and returns at once; Left
			// blocks the left edge and all vertical change; Right blocks the right edge and all
			// vertical change; Top and Bottom block their own edge and all horizontal change.
			Rectangle rect = frame.panel.DisplayRectangle;

			MaxLeft = MaxRight = MaxWidth = rect.Width;
			MaxUp = MaxDown = MaxHeight = rect.Height;

			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{ 
				if (thisCEI.selected)
				{ 
					switch (thisCEI.ctrl.Dock)
					{ 
					case DockStyle.Fill:
						MaxLeft = MaxRight = MaxUp = MaxDown = MaxWidth = MaxHeight = 0;
						return;
					case DockStyle.Left:
						MaxLeft = MaxUp = MaxDown = MaxHeight = 0;
						break;
					case DockStyle.Right:
						MaxRight = MaxUp = MaxDown = MaxHeight = 0;
						break;
					case DockStyle.Top:
						MaxLeft = MaxRight = MaxUp = MaxWidth = 0;
						break;
					case DockStyle.Bottom:
						MaxLeft = MaxRight = MaxDown = MaxWidth = 0;
						break;
					} 

					// The per-edge checks still run after docking, so they can only lower the
					// values further.
					if (thisCEI.ctrl.Left - rect.Left < MaxLeft)
					{ 
						MaxLeft = thisCEI.ctrl.Left - rect.Left;
					} 
					if (thisCEI.ctrl.Top - rect.Top < MaxUp)
					{ 
						MaxUp = thisCEI.ctrl.Top - rect.Top;
					} 
					if (rect.Right - thisCEI.ctrl.Right < MaxRight)
					{ 
						MaxRight = rect.Right - thisCEI.ctrl.Right;
					} 
					if (thisCEI.ctrl.Width < MaxWidth)
					{
						MaxWidth = thisCEI.ctrl.Width;
					} 
					if (rect.Bottom - thisCEI.ctrl.Bottom < MaxDown)
					{ 
						MaxDown = rect.Bottom - thisCEI.ctrl.Bottom;
					} 
					if (thisCEI.ctrl.Height < MaxHeight)
					{
						MaxHeight = thisCEI.ctrl.Height;
					}
				}
			}
		} 
		//---------------------------------------------------------------
		private void BandSelections (Rectangle BandRect, MouseButtons Button)
		{
			// Selects the controls inside the rubber band. With the left button a control must lie
			// wholly inside the band; with the right button any control touching it counts, edges
			// included. Without Shift the earlier selection is cleared first. The first control
			// found becomes primary only when no primary is set.
			Rectangle band = BandRect;
			if ((ModifierKeys & Keys.Shift) != Keys.Shift)
			{ 
				this.ClearSelections();
			} 

			// A band dragged up or left has a negative size, and flipping it gives an ordinary
			// rectangle. For example, X 100 and Width -40 become X 60 and Width 40.
			if (band.Width < 0)
			{
				band.X += band.Width;
				band.Width *= -1;
			} 

			if (band.Height < 0)
			{
				band.Y += band.Height;
				band.Height *= -1;
			} 

			// Shifts the band into panel coordinates so it can be compared with control locations.
			band.X -= frame.DisplayRectangle.X;
			band.Y -= frame.DisplayRectangle.Y;
			
			if (Button != MouseButtons.Right)
			{ 
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					// Combines the client size with the location, so any border area outside the
					// client area is not counted.
					Rectangle conRect = thisCEI.ctrl.ClientRectangle;
					conRect.Location = thisCEI.ctrl.Location;

					if (band.Contains(conRect))
					{ 
						thisCEI.selected = true;
						if (currentSelection == null)
						{
							currentSelection = thisCEI;
						} 
					} 
				} 
			}
			else
			{
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					Rectangle conRect = thisCEI.ctrl.ClientRectangle;
					conRect.Location = thisCEI.ctrl.Location;

					if (conRect.Left <= band.Right && conRect.Right >= band.Left &&
						conRect.Top <= band.Bottom && conRect.Bottom >= band.Top)
					{ 
						thisCEI.selected = true;
						if (currentSelection == null)
						{
							currentSelection = thisCEI;
						} 
					} 
				} 
			}

			this.DrawHandles();
		} 
		//---------------------------------------------------------------
		private bool MultipleItemsSelected ()
		{
			// Requires a primary selection and stops counting at the second selected entry. The
			// menu uses the result to enable align, same size and stack.
			int count = 0;
			if (currentSelection == null)
			{
				return false;
			} 

			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{ 
				if (thisCEI.selected)
				{ 
					count++;
					if (count > 1)
					{ 
						return true;
					} 
				} 
			} 

			return false;
		} 
		//---------------------------------------------------------------
		private ResourceWriter SaveSelectedControls (CodeMemberMethod Method)
		{
			// Writes CodeDOM statements into Method that rebuild each selected control on a panel
			// named Panel. Each control gets a declaration, the statements produced by
			// frame.panel.SaveObject and a SetUniqueName call, and one Panel.Controls.AddRange
			// covers all the new variables at the end. Controls are visited in the panel's
			// collection order. Returns the resource writer that SaveObject may have opened, or
			// null.
			ResourceWriter writer = null;

			if (currentSelection != null)
			{ 
				string[] varNames = new string [ctrlInfo.Count];
				int count = 0, lines = 0;
				// A fixed file in the temp folder. Paste embeds the same path as a resource when
				// the copied unit carries the Res flag.
				string resourceFile = "CyveDex.PanelCopying.ControlCopies.resources";
				resourceFile = Path.Combine (Path.GetTempPath(), resourceFile);

				foreach (Control ctrl in frame.panel.Controls)
				{ 
					EditForm.ControlEditInfo thisCEI = this.FindCEI (ctrl);

					if (thisCEI != null && thisCEI.selected)
					{ 
						// lines is the insertion position for the next statement and is passed by
						// reference to SaveObject. Variable names are built from it, and the
						// post-increment raises it for every control, so each name is distinct.
						varNames [count] = "ctrl" + lines;
						CodeObjectCreateExpression ctrlStatement = new CodeObjectCreateExpression (new CodeTypeReference (ctrl.GetType()));
						CodeVariableDeclarationStatement newControl = new CodeVariableDeclarationStatement (ctrl.GetType(), varNames [count], ctrlStatement);
						Method.Statements.Insert (lines++, newControl);
						frame.panel.SaveObject (ctrl, varNames [count], Method, ref lines, ref writer, resourceFile);

						CodeVariableReferenceExpression[] parameters = {new CodeVariableReferenceExpression (varNames [count]), 
																		new CodeVariableReferenceExpression ("Panel")};
						CodeMethodInvokeExpression uniqueName = new CodeMethodInvokeExpression (null, "SetUniqueName", parameters);
						// Appended at the end of the method, while the declaration above was
						// inserted at position lines.
						Method.Statements.Add (uniqueName);
						count++;
					}
				}

				CodeExpression[] ctrls = new CodeExpression [count];

				for (int i = 0; i < count; i++)
				{ 
					ctrls [i] = new CodeVariableReferenceExpression (varNames [i]);
				} 

				// AddRange receives a Control array built from the variable references, in the
				// order the controls were visited.
				CodeExpression[] addRangeParameters = {new CodeArrayCreateExpression (typeof (System.Windows.Forms.Control), ctrls)};
				CodeMethodReferenceExpression method = new CodeMethodReferenceExpression ();
				method.MethodName = "AddRange";
				method.TargetObject = new CodeVariableReferenceExpression ("Panel.Controls");
				CodeMethodInvokeExpression addRange = new CodeMethodInvokeExpression (method, addRangeParameters);
				Method.Statements.Add (addRange);

				// The writer is closed so the resource file is complete. A ResourceManager named
				// resources, tied to the ControlCopies type, is then declared as the method's
				// first statement.
				if (writer != null)
				{
					writer.Close();
					CodeExpression[] resourceLoc = {new CodeTypeOfExpression ("ControlCopies")};
					CodeExpression initStatement = new CodeObjectCreateExpression (typeof(ResourceManager), resourceLoc);
					CodeVariableDeclarationStatement newResource = new CodeVariableDeclarationStatement 
																	(typeof(ResourceManager), "resources", initStatement);
					Method.Statements.Insert (0, newResource);
				}
			}

			return writer;
		} 
		//---------------------------------------------------------------
		private void PositionPastedControls (int XPos, int YPos)
		{
			// Moves the pasted group so the primary lands at the given panel point, with the shift
			// clamped to the group's free room. Example: target X 200, primary Left 50 and XRight
			// 100 give XDiff 150, which is cut to 100.
			int XLeft, XRight, YUp, YDown;
			this.GetMaxMovement (out XLeft, out XRight, out YUp, out YDown);
			int XDiff = XPos - currentSelection.ctrl.Location.X;
			int YDiff = YPos - currentSelection.ctrl.Location.Y;

			if (XDiff >= 0)
			{ 
				if (XDiff > XRight)
				{ 
					XDiff = XRight;
				} 
			} 
			else if (-XDiff > XLeft)
			{ 
				XDiff = -XLeft;
			} 

			if (YDiff >= 0)
			{ 
				if (YDiff > YDown)
				{ 
					YDiff = YDown;
				} 
			} 
			else if (-YDiff > YUp)
			{ 
				YDiff = -YUp;
			} 

			if (XDiff != 0 || YDiff != 0)
			{ 
 				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected)
					{ 
						if (XDiff != 0)
						{ 
							thisCEI.ctrl.Left += XDiff;
						} 

						if (YDiff != 0)
						{ 
							thisCEI.ctrl.Top += YDiff;
						} 
					}
				} 
			} 
		} 
		//---------------------------------------------------------------
		private void Align (Alignments Alignment)
		{
			// Requires a primary and at least one other selected control. Everything else is
			// aligned to the primary, which itself never moves. Clearing moveUndoAdded first
			// forces a new Move undo record.
			bool exit = true;

			if (currentSelection == null)
			{ 
				return;
			} 

			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{ 
				if (thisCEI.selected && !thisCEI.Equals(currentSelection))
				{
					exit = false;
					break; 
				} 
			} 

			if (exit)
			{
				return;
			} 

			this.moveUndoAdded = false;
			this.AddMoveUndo();

			switch (Alignment)
			{ 
			case Alignments.Top:
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected && !thisCEI.Equals (currentSelection))
					{
						thisCEI.ctrl.Top = currentSelection.ctrl.Top;
					} 
				} 
				break;
			case Alignments.Left:
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected && !thisCEI.Equals (currentSelection))
					{
						thisCEI.ctrl.Left = currentSelection.ctrl.Left;
					} 
				} 
				break;
			case Alignments.Bottom:
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected && !thisCEI.Equals (currentSelection))
					{
						// Bottom and Right line up the far edges by placing each control's near
						// edge at the primary's far edge minus the control's own size.
						thisCEI.ctrl.Top = currentSelection.ctrl.Bottom - thisCEI.ctrl.Height;
					} 
				} 
				break;
			case Alignments.Right:
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected && !thisCEI.Equals (currentSelection))
					{
						thisCEI.ctrl.Left = currentSelection.ctrl.Right - thisCEI.ctrl.Width;
					} 
				} 
				break;
			case Alignments.HCentre:
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected && !thisCEI.Equals(currentSelection))
					{
						// Example: primary Left 10 and Width 100, another control Width 40, so
						// Left becomes 10 + 30 = 40. Integer division drops the half pixel when
						// the difference is odd.
						thisCEI.ctrl.Left = currentSelection.ctrl.Left + 
											(currentSelection.ctrl.Width - thisCEI.ctrl.Width) / 2;
					} 
				} 
				break;
			case Alignments.VCentre:
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected && !thisCEI.Equals(currentSelection))
					{
						thisCEI.ctrl.Top = currentSelection.ctrl.Top + 
										   (currentSelection.ctrl.Height - thisCEI.ctrl.Height) / 2;
					} 
				} 
				break;
			} 
			
			this.DrawHandles();
		} 
		//---------------------------------------------------------------
		private void MakeSameSize (Sizings Sizing)
		{
			// Uses the same preconditions and undo handling as Align. Copies the primary's width,
			// height or both to every other selected control and leaves locations alone.
			bool exit = true;

			if (currentSelection == null)
			{ 
				return;
			} 

			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{ 
				if (thisCEI.selected && !thisCEI.Equals(currentSelection))
				{
					exit = false;
					break; 
				} 
			} 

			if (exit)
			{
				return;
			} 

			this.moveUndoAdded = false;
			this.AddMoveUndo();

			switch (Sizing)
			{ 
			case Sizings.Width:
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected && !thisCEI.Equals (currentSelection))
					{
						thisCEI.ctrl.Width = currentSelection.ctrl.Width;
					} 
				} 
				break;
			case Sizings.Height:
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected && !thisCEI.Equals (currentSelection))
					{
						thisCEI.ctrl.Height = currentSelection.ctrl.Height;
					} 
				} 
				break;
			case Sizings.Both:
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected && !thisCEI.Equals (currentSelection))
					{
						thisCEI.ctrl.Width = currentSelection.ctrl.Width;
						thisCEI.ctrl.Height = currentSelection.ctrl.Height;
					} 
				} 
				break;
			} 

			this.DrawHandles();
		} 
		//---------------------------------------------------------------
		private void Stack (bool Horizontal)
		{
			// Lines the other selected controls up after the primary along one axis, in ctrlInfo
			// order, separated by the grid spacing; the other axis is not touched. Example:
			// primary Left 10 and Width 50, spacing 4, others Width 30 and 20, so they go to Left
			// 64 and Left 98.
			int newPos, spacing;
			bool exit = true;

			if (currentSelection == null)
			{ 
				return;
			} 

			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{ 
				if (thisCEI.selected && !thisCEI.Equals(currentSelection))
				{
					exit = false;
					break; 
				} 
			} 

			if (exit)
			{
				return;
			} 

			this.moveUndoAdded = false;
			this.AddMoveUndo();

			if (Horizontal)
			{ 
				spacing = frame.HorizontalGrid.Spacing;
				newPos = currentSelection.ctrl.Width + spacing;

				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected && !thisCEI.Equals (currentSelection))
					{
						thisCEI.ctrl.Left = currentSelection.ctrl.Left + newPos;
						newPos += thisCEI.ctrl.Width + spacing;
					} 
				} 
			}
			else
			{ 
				spacing = frame.VerticalGrid.Spacing;
				newPos = currentSelection.ctrl.Height + spacing;

				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected && !thisCEI.Equals (currentSelection))
					{
						thisCEI.ctrl.Top = currentSelection.ctrl.Top + newPos;
						newPos += thisCEI.ctrl.Height + spacing;
					} 
				} 
			} 

			this.DrawHandles();
		} 
		//---------------------------------------------------------------
		private void ZOrder (bool ToFront)
		{
			// Each selected control is moved in ctrlInfo order, so the last one processed ends
			// frontmost, or backmost when sending back. No undo record is made.
			if (currentSelection == null)
			{ 
				return;
			} 

			if (ToFront)
			{ 
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected)
					{ 
						thisCEI.ctrl.BringToFront();
					} 
				} 
			}
			else
			{ 
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected)
					{ 
						thisCEI.ctrl.SendToBack();
					} 
				} 
			} 
		} 
		//---------------------------------------------------------------
		private void ToGrid (GridFormats Format)
		{
			// Fits every selected control to the grid: Align snaps the position, Size rounds the
			// size and Snap does both. Snap handles position first, so sizing uses the new Left
			// and Top. An undo record is always taken first, even if nothing ends up changing.
			int start, size, MinHSize, MinVSize, PanelRight, PanelBottom;
			Rectangle rect;

			if (currentSelection == null)
			{ 
				return;
			} 

			moveUndoAdded = false;
			this.AddMoveUndo();

			switch (Format)
			{ 
			case GridFormats.Align:
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected)
					{ 

						start = thisCEI.ctrl.Left;

						if (this.MoveToGridPosition (ref start, thisCEI.ctrl.Width, 
											frame.HorizontalGrid.Pixels, 
											frame.panel.DisplayRectangle.Left, 
											frame.panel.DisplayRectangle.Right))
						{ 
							thisCEI.ctrl.Left = start;
						} 

						start = thisCEI.ctrl.Top;

						if (this.MoveToGridPosition (ref start, thisCEI.ctrl.Height, 
											frame.VerticalGrid.Pixels, 
											frame.panel.DisplayRectangle.Top, 
											frame.panel.DisplayRectangle.Bottom))
						{ 
							thisCEI.ctrl.Top = start;
						} 
					} 
				} 
				break;
			case GridFormats.Size:
				MinHSize = frame.HorizontalGrid.MinSize;
				MinVSize = frame.VerticalGrid.MinSize;
				rect = frame.panel.DisplayRectangle;
				// The panel display area's Width and Height serve as the far limits for SizeToGrid
				// here.
				PanelRight = rect.Width;
				PanelBottom = rect.Height;

				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected)
					{ 
						size = thisCEI.ctrl.Width;

						if (this.SizeToGrid (thisCEI.ctrl.Left, ref size, MinHSize, PanelRight, frame.HorizontalGrid))
						{ 
							thisCEI.ctrl.Width = size;
						} 

						size = thisCEI.ctrl.Height;

						if (this.SizeToGrid (thisCEI.ctrl.Top, ref size, MinVSize, PanelBottom, frame.VerticalGrid))
						{ 
							thisCEI.ctrl.Height = size;
						} 
					} 
				} 
				break;
			case GridFormats.Snap:
				MinHSize = frame.HorizontalGrid.MinSize;
				MinVSize = frame.VerticalGrid.MinSize;
				rect = frame.panel.DisplayRectangle;
				PanelRight = rect.Width;
				PanelBottom = rect.Height;

				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected)
					{ 
						start = thisCEI.ctrl.Left;

						if (this.MoveToGridPosition (ref start, thisCEI.ctrl.Width, 
											frame.HorizontalGrid.Pixels, 
											frame.panel.DisplayRectangle.Left, 
											frame.panel.DisplayRectangle.Right))
						{ 
							thisCEI.ctrl.Left = start;
						} 

						start = thisCEI.ctrl.Top;

						if (this.MoveToGridPosition (ref start, thisCEI.ctrl.Height, 
											frame.VerticalGrid.Pixels, 
											frame.panel.DisplayRectangle.Top, 
											frame.panel.DisplayRectangle.Bottom))
						{ 
							thisCEI.ctrl.Top = start;
						} 

						size = thisCEI.ctrl.Width;

						if (this.SizeToGrid (thisCEI.ctrl.Left, ref size, MinHSize, PanelRight, frame.HorizontalGrid))
						{ 
							thisCEI.ctrl.Width = size;
						} 

						size = thisCEI.ctrl.Height;

						if (this.SizeToGrid (thisCEI.ctrl.Top, ref size, MinVSize, PanelBottom, frame.VerticalGrid))
						{ 
							thisCEI.ctrl.Height = size;
						} 
					} 
				} 
				break;
			} 

			this.DrawHandles();
		} 
		//---------------------------------------------------------------
		private void KeyMove (Keys KeyCode)
		{
			// Nudges the selection with an arrow key by one grid Size step. When the primary is
			// off the grid, MoveToGridPosition snaps it, and a snap in the wrong direction is
			// corrected by one step, so the key lands on the next grid line that way. When the
			// primary is already on the grid, the full step is taken if there is room.
			if (currentSelection == null)
			{ 
				return;
			} 

			int YDiff = 0;
			int XDiff = 0;
			int gridPixels;
			switch (KeyCode)
			{ 
			case Keys.Up:
			case Keys.Down:
				gridPixels = frame.VerticalGrid.Size;
				break;
			default:
				gridPixels = frame.HorizontalGrid.Size;
				break;
			} 

			int XLeft, XRight, YUp, YDown;
			this.GetMaxMovement (out XLeft, out XRight, out YUp, out YDown);

			switch (KeyCode)
			{ 
			case Keys.Up:
				int up = currentSelection.ctrl.Top;

				if (this.MoveToGridPosition (ref up, currentSelection.ctrl.Height, gridPixels, 
											 frame.panel.DisplayRectangle.Top, 
											 frame.panel.DisplayRectangle.Bottom))
				{ 
					YDiff = up - currentSelection.ctrl.Top;

					// Example with step 10: Top 37 snaps to 40, which is downward, so YDiff 3
					// becomes -7 and Top ends at 30.
					if (YDiff > 0)
					{ 
						YDiff -= gridPixels;
					} 

					// A move beyond the free room cancels the key press instead of moving part of
					// the way.
					if (YDiff < -YUp)
					{ 
						YDiff = 0;
					} 
				} 
				else if (YUp >= gridPixels)
				{ 
					YDiff = -gridPixels;
				} 
				break;
			case Keys.Down:
				int down = currentSelection.ctrl.Top;

				if (this.MoveToGridPosition (ref down, currentSelection.ctrl.Height, gridPixels, 
											frame.panel.DisplayRectangle.Top, 
											frame.panel.DisplayRectangle.Bottom))
				{ 
					YDiff = down - currentSelection.ctrl.Top;

					if (YDiff < 0)
					{ 
						YDiff += gridPixels;
					} 

					if (YDiff > YDown)
					{ 
						YDiff = 0;
					} 
				} 
				else if (YDown >= gridPixels)
				{ 
					YDiff = gridPixels;
				} 
				break;
			case Keys.Left:
				int left = currentSelection.ctrl.Left;

				if (this.MoveToGridPosition (ref left, currentSelection.ctrl.Width, gridPixels, 
											frame.panel.DisplayRectangle.Left, 
											frame.panel.DisplayRectangle.Right))
				{ 
					XDiff = left - currentSelection.ctrl.Left;

					if (XDiff > 0)
					{ 
						XDiff -= gridPixels;
					} 

					if (XDiff < -XLeft)
					{ 
						XDiff = 0;
					} 
				} 
				else if (XLeft >= gridPixels)
				{ 
					XDiff = -gridPixels;
				} 
				break;
			case Keys.Right:
				int right = currentSelection.ctrl.Left;

				if (this.MoveToGridPosition (ref right, currentSelection.ctrl.Width, gridPixels, 
											frame.panel.DisplayRectangle.Left, 
											frame.panel.DisplayRectangle.Right))
				{ 
					XDiff = right - currentSelection.ctrl.Left;

					if (XDiff < 0)
					{ 
						XDiff += gridPixels;
					} 

					if (XDiff > XRight)
					{ 
						XDiff = 0;
					} 
				} 
				else if (XRight >= gridPixels)
				{ 
					XDiff = gridPixels;
				} 
				break;
			} 

			if (XDiff != 0 || YDiff != 0)
			{ 
				this.AddMoveUndo();

				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected)
					{ 
						if (XDiff != 0)
						{ 
							thisCEI.ctrl.Left += XDiff;
						} 

						if (YDiff != 0)
						{ 
							thisCEI.ctrl.Top += YDiff;
						} 
					}
				} 

				this.DrawHandles();
			} 
		} 
		//---------------------------------------------------------------
		private void KeyResize (Keys KeyCode)
		{
			// Shift+arrow changes the width or height of every selected control so that size plus
			// grid spacing falls on the next grid multiple. Up and Left shrink, Down and Right
			// grow, and location never changes.
			if (currentSelection == null)
			{ 
				return;
			} 

			int YDiff = 0;
			int XDiff = 0;
			int gridPixels;
			switch (KeyCode)
			{ 
			case Keys.Up:
			case Keys.Down:
				gridPixels = frame.VerticalGrid.Size;
				break;
			default:
				gridPixels = frame.HorizontalGrid.Size;
				break;
			} 

			int MaxLeft, MaxRight, MaxWidth, MaxUp, MaxDown, MaxHeight;
			this.GetMaxResizing (out MaxLeft, out MaxRight, out MaxWidth, 
								 out MaxUp, out MaxDown, out MaxHeight);

			switch (KeyCode)
			{ 
			case Keys.Up:
				int up = currentSelection.ctrl.Height + frame.VerticalGrid.Spacing;

				// Example with step 10 and spacing 2: Height 37 gives 39, rounded down to 30, so
				// YDiff is -9 and Height becomes 28. Height 38 gives exactly 40, so a full step
				// down to 30 is taken and YDiff is -10.
				if (up % gridPixels != 0)
				{ 
					up = up / gridPixels * gridPixels;
				}
				else
				{
					up -= gridPixels;
				} 

				YDiff = up - currentSelection.ctrl.Height - frame.VerticalGrid.Spacing;

				// A shrink larger than the smallest selected height, or any growth, is refused.
				if (YDiff < -MaxHeight || YDiff > 0)
				{ 
					YDiff = 0;
				} 
				break;
			case Keys.Down:
					int down = currentSelection.ctrl.Height + frame.VerticalGrid.Spacing;
					// Example: Height 37 with spacing 2 and step 10 gives 39, raised to 40, so
					// Height grows by 1 to 38.
					down = ((down / gridPixels) + 1) * gridPixels;
					YDiff = down - currentSelection.ctrl.Height - frame.VerticalGrid.Spacing;

					if (YDiff > MaxDown || YDiff < 0)
					{ 
						YDiff = 0;
					} 
				break;
			case Keys.Left:
				int left = currentSelection.ctrl.Width + frame.HorizontalGrid.Spacing;

				if (left % gridPixels != 0)
				{ 
					left = left / gridPixels * gridPixels;
				}
				else
				{
					left = ((left / gridPixels) - 1) * gridPixels;
				} 

				XDiff = left - currentSelection.ctrl.Width - frame.HorizontalGrid.Spacing;

				if (XDiff < -MaxWidth || XDiff > 0)
				{ 
					XDiff = 0;
				} 
				break;
			case Keys.Right:
					int right = currentSelection.ctrl.Width + frame.HorizontalGrid.Spacing;
					right = ((right / gridPixels) + 1) * gridPixels;
					XDiff = right - currentSelection.ctrl.Width - frame.HorizontalGrid.Spacing;

					if (XDiff > MaxRight || XDiff < 0)
					{ 
						XDiff = 0;
					} 
				break;
			} 

			if (XDiff != 0 || YDiff != 0)
			{ 
				this.AddMoveUndo();

				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{ 
					if (thisCEI.selected)
					{ 
						if (XDiff != 0)
						{ 
							thisCEI.ctrl.Width += XDiff;
						} 

						if (YDiff != 0)
						{ 
							thisCEI.ctrl.Height += YDiff;
						} 
					}
				} 

				this.DrawHandles();
			} 
		} 
		//---------------------------------------------------------------
		private void KeyAlign (Keys KeyCode)
		{ 
			// Ctrl+arrow aligns to the primary's matching edge; Down falls through to the default,
			// Bottom.
			Alignments Align;
			switch (KeyCode)
			{ 
			case Keys.Left:
				Align = Alignments.Left;
				break;
			case Keys.Right:
				Align = Alignments.Right;
				break;
			case Keys.Up:
				Align = Alignments.Top;
				break;
			default:
				Align = Alignments.Bottom;
				break;
			} 

			this.Align (Align);
		} 
		//---------------------------------------------------------------
		private void NextControl (bool Next, bool Tab)
		{
			// Moves a single selection through ctrlInfo order. Alt+arrows stop at either end,
			// while Tab wraps around and needs at least two entries. Either way the selection is
			// reduced to the new control.
			if (currentSelection == null)
			{ 
				return;
			} 

			bool selectionChanged = false;
			int index = ctrlInfo.IndexOf(currentSelection);

			if (!Tab)
			{ 
				if (Next)
				{ 
					if (index < ctrlInfo.Count - 1)
					{ 
						this.ClearSelections();
						currentSelection = (EditForm.ControlEditInfo)ctrlInfo[index + 1];
						currentSelection.selected = true;
						selectionChanged = true;
					} 
				}
				else
				{ 
					if (index > 0)
					{ 
						this.ClearSelections();
						currentSelection = (EditForm.ControlEditInfo)ctrlInfo[index - 1];
						currentSelection.selected = true;
						selectionChanged = true;
					} 
				} 
			}
			else if (ctrlInfo.Count > 1)
			{ 
					this.ClearSelections();
					if (Next)
					{ 
						if (index < ctrlInfo.Count -1)
						{ 
							currentSelection = (EditForm.ControlEditInfo)ctrlInfo[index + 1];
						}
						else
						{
							currentSelection = (EditForm.ControlEditInfo)ctrlInfo[0];
						} 
					}
					else
					{ 
						if (index > 0)
						{ 
							currentSelection = (EditForm.ControlEditInfo)ctrlInfo[index - 1];
						}
						else
						{
							currentSelection = (EditForm.ControlEditInfo)ctrlInfo[ctrlInfo.Count - 1];
						} 
					} 
					currentSelection.selected = true;
					selectionChanged = true;
			} 
						
			if (selectionChanged)
			{ 
				this.DrawHandles();
			} 
		} 
		//---------------------------------------------------------------
		private void AddMoveUndo ()
		{ 
			// Takes a Move snapshot only once per selection, so a whole drag or a series of nudges
			// undoes in one step.
			if (!moveUndoAdded)
			{ 
				this.AddUndo (UndoTypes.Move);
			} 
		} 
		//---------------------------------------------------------------
		private void AddUndo (UndoTypes Type)
		{
			// Records the selected entries with the primary first. The count includes the primary,
			// so the primary must be one of the selected entries for the array to hold them all.
			// Move records also store each size and location. Other record types clear
			// moveUndoAdded so the next move takes a new snapshot.
			EditForm.UndoInfo Info;
			int count = 0;

			if (currentSelection == null)
			{
				return;
			} 

			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{
				if (thisCEI.selected)
				{
					count++;
				} 
			} 

			Info = new EditForm.UndoInfo (Type, count);
			Info.cei [0] = currentSelection;

			if (Type == UndoTypes.Move)
			{
				Info.sizes [0] = currentSelection.ctrl.Size;
				Info.locations [0] = currentSelection.ctrl.Location;
				moveUndoAdded = true;
			}
			else
			{
				moveUndoAdded = false;
			} 

			count = 1;

			foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
			{ 
				if (thisCEI.selected && !thisCEI.Equals(currentSelection))
				{ 
					Info.cei [count] = thisCEI;

					if (Type == UndoTypes.Move)
					{
						Info.sizes [count] = thisCEI.ctrl.Size;
						Info.locations [count] = thisCEI.ctrl.Location;
					} 
					count++;
				} 
			} 
			
			undoInfo.Add (Info);

			// The oldest record falls off once the list holds more than MAX_UNDOS.
			if (undoInfo.Count > MAX_UNDOS)
			{ 
				undoInfo.RemoveAt(0);
			} 
		} 
		//---------------------------------------------------------------
		private void Undo ()
		{
			// Reverts the latest record and then removes it. Add records remove and dispose their
			// controls, with codeDelete set so OnControlRemoved ignores them. Delete records
			// re-add the kept controls, with codeAdd set so no new undo is made. Move records
			// restore the saved sizes and locations. For Delete and Move, the restored controls
			// end up selected, with the first recorded entry as primary.
			if (undoInfo.Count > 0)
			{ 
				EditForm.UndoInfo Info = (EditForm.UndoInfo)undoInfo [undoInfo.Count - 1];
				this.ClearSelections();

				switch (Info.type)
				{ 
				case UndoTypes.Add:
					codeDelete = true;

					for (int i = 0; i < Info.cei.Length; i++)
					{ 
						frame.panel.Controls.Remove (Info.cei [i].ctrl);
						Info.cei [i].ctrl.Dispose();
						ctrlInfo.Remove (Info.cei [i]);
					} 
					
					codeDelete = false;
					break;
				case UndoTypes.Delete:
					codeAdd = true;

					for (int i = 0; i < Info.cei.Length; i++)
					{ 
						frame.panel.Controls.Add (Info.cei [i].ctrl);
						ctrlInfo.Add (Info.cei [i]);
						Info.cei [i].selected = true;
					} 

					currentSelection = Info.cei [0];
					codeAdd = false;
					break;
				case UndoTypes.Move:
					for (int i = 0; i < Info.cei.Length; i++)
					{ 
						Info.cei [i].ctrl.Size = Info.sizes [i];
						Info.cei [i].ctrl.Location = Info.locations [i];
						Info.cei [i].selected = true;
					} 

					currentSelection = Info.cei [0];
					break;
				} 

				this.moveUndoAdded = false;
				undoInfo.Remove (Info);
				this.DrawHandles();
			} 
		} 
		//---------------------------------------------------------------
		protected override void OnMouseMove (MouseEventArgs e)
		{
			// A pending band becomes active once the pointer moves more than 4 pixels from its
			// start on either axis.
			if (almostRubberBand)
			{ 
				if (Math.Abs (e.X - bandRect.X) > 4 ||
					Math.Abs (e.Y - bandRect.Y) > 4)
				{ 
					almostRubberBand = false;
					rubberBand = true;
				} 
			} 

			if (rubberBand)
			{ 
				// Erases the old band by redrawing it, resizes it to the pointer and draws it
				// again. Without Shift, the selection is cleared on every move.
				Graphics g = CreateGraphics();

				if ((ModifierKeys & Keys.Shift) != Keys.Shift)
				{ 
					ClearSelections();
				} 

				this.DrawRubberBand(g);
				bandRect.Width = e.X - bandRect.X;
				bandRect.Height = e.Y - bandRect.Y;
				this.DrawRubberBand(g);

				g.Dispose();
			}
			else
			{ 
				if (almostDragging)
				{ 
					// A pending drag starts after 2 pixels of travel. An unselected control under
					// the pointer is selected first, replacing the selection unless Shift or Ctrl
					// is held. The primary's location and size are then stored as the reference
					// for DoMove and DoResize.
					if (Math.Abs (e.X - dragStartPoint.X) > 2 ||
						Math.Abs (e.Y - dragStartPoint.Y) > 2)
					{ 
						almostDragging = false;
						dragging = true;

						if (!dragObject.selected)
						{ 
							if ((ModifierKeys & Keys.Shift) != Keys.Shift && (ModifierKeys & Keys.Control) != Keys.Control)
							{ 
								ClearSelections();
								dragObject.selected = true;
								currentSelection = dragObject;
							} 
							else
							{ 
								dragObject.selected = true;
								currentSelection = dragObject;
								moveUndoAdded = false;
							} 
						} 

						dragReferencePoint =currentSelection.ctrl.Location;
						dragReferenceSize =currentSelection.ctrl.Size;
					}
				} 

				if (dragging)
				{ 
					if (almostRubberBand)
					{ 
						almostRubberBand = false;
					} 

					// Geometry changes only while the mouse is captured and a primary exists.
					if (currentSelection != null && Capture)
					{ 
						if (moving)
						{ 
							this.DoMove (e.X, e.Y);
						}
						else
						{ 
							this.DoResize (e.X, e.Y);
						} 
					} 
				} 
			} 

			// The hover cursor is refreshed only when no band or drag is active, so the cursor
			// chosen for the gesture stays in place.
			if (!rubberBand && !dragging)
			{ 
				this.SetCursor(e.X, e.Y);
			} 
		} 
		//---------------------------------------------------------------
		protected override void OnMouseUp (MouseEventArgs e)
		{ 
			// Clears the pending states. A finished band is erased and turned into a selection;
			// otherwise the click is applied through SetSelections using the control noted at
			// press time. Capture is released and dragObject cleared at the end in every case.
			if (almostRubberBand)
			{ 
				almostRubberBand = false;
			} 

			if (almostDragging)
			{ 
				almostDragging = false;
			} 

			if (rubberBand)
			{ 
				Graphics g = CreateGraphics();
				this.DrawRubberBand(g);
				g.Dispose();
				rubberBand = false;
				this.BandSelections (bandRect, e.Button);
			}
			else
			{ 
				this.SetSelections(dragObject, e.Button == MouseButtons.Left);

				// An open property editor is refreshed so it shows the new selection.
				if (editor != null && editor.Visible)
				{
					this.ShowProperties();
				} 

				if (dragging)
				{ 
					dragging = false;
				} 

				if (e.Button == MouseButtons.Right && dragObject == null)
				{ 
					menu.Show(this, new Point(e.X, e.Y));
				} 
			} 

			if (editor != null && editor.Visible)
			{ 
				editor.BringToFront();
			} 

			// Reattaches the context menu if ContextMenu has been cleared.
			if (this.ContextMenu == null)
			{
				this.ContextMenu = menu;
			} 

			Capture = false;
			dragObject = null;
		} 
		//---------------------------------------------------------------
		protected override void OnMouseEnter (EventArgs e)
		{ 
			// menuShowing is set when the context menu pops up. Leaving the form while the menu is
			// up takes mouse capture, and entering again releases it.
			menuShowing = false;
			Capture = false;
			base.OnMouseEnter (e);
		} 
		//---------------------------------------------------------------
		protected override void OnMouseLeave (EventArgs e)
		{ 
			base.OnMouseLeave (e);

			if (menuShowing)
			{ 
				Capture = true;
			} 
		} 
		//---------------------------------------------------------------
		protected override void OnActivated (EventArgs e)
		{ 
			// If the pointer is outside the form when the form becomes active, capture is taken so
			// the next mouse events still reach it.
			Point p = PointToClient (Cursor.Position);
			menuShowing = false;

			if (!ClientRectangle.Contains (p))
			{ 
				Capture = true;
			} 

			base.OnActivated (e);
		} 
		//---------------------------------------------------------------
		protected override void OnKeyDown (KeyEventArgs e)
		{ 
			// Arrow keys move the selection with no modifier, resize it with Shift, step to the
			// next or previous control with Alt and align with Ctrl; other combinations pass
			// through unhandled. Tab and Shift+Tab cycle through controls, Alt+Enter shows
			// properties and Escape clears the selection.
			switch (e.KeyCode)
			{ 
			case Keys.Up:
			case Keys.Down:
			case Keys.Right:
			case Keys.Left:
			{
				e.Handled = true;
					
				if (!e.Control && !e.Shift && !e.Alt)
				{
					this.KeyMove (e.KeyCode);
				}
				else if (e.Shift && !e.Control && !e.Alt)
				{ 
					this.KeyResize (e.KeyCode);
				}
				else if (e.Alt && !e.Control && !e.Shift)
				{ 
					this.NextControl (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right, false);
				} 
				else if (e.Control && !e.Shift && !e.Alt)
				{ 
					this.KeyAlign (e.KeyCode);
				} 
				else
				{ 
					e.Handled = false;
				} 
				break;
			}

			case Keys.Tab:
				if (!e.Control && !e.Alt)
				{ 
					this.NextControl (!e.Shift, true);
				} 
				break;

			case Keys.Enter:
			{ 
				if (!e.Control && !e.Shift && e.Alt)
				{ 
					this.ShowProperties();
					e.Handled = true;
				} 
				break;
			}

			case Keys.Escape:
				if (!e.Control && !e.Shift && !e.Alt)
				{ 
					this.ClearSelections();
					this.DrawHandles();
					e.Handled = true;
				} 
				break;

			default:
				break;
			} 

			base.OnKeyDown (e);
		} 
		//---------------------------------------------------------------
		protected override void OnClosed (EventArgs e)
		{ 
			// Detaches every handler added in the constructor. For the panel this is the current
			// panel, the one OnPropertyChanged last subscribed to.
			frame.panel.ControlAdded -= addedHdlr;
			frame.panel.ControlRemoved -= removedHdlr;
			frame.PropertyChanged -= propertyHdlr;
			frame.Resize -= relocatedHdlr;
			frame.LocationChanged -= relocatedHdlr;
			base.Owner.LocationChanged -= relocatedHdlr;
			base.OnClosed (e);
		} 
		//---------------------------------------------------------------
		private void OnRelocated (object sender, EventArgs e)
		{ 
			// Places the overlay exactly over the frame by converting the frame's location from
			// its parent's coordinates to the screen and copying its size.
			Location = frame.Parent.PointToScreen (frame.Location);
			this.Size = frame.Size;
		} 
		//---------------------------------------------------------------
		private void OnMenuPopup (object sender, EventArgs e)
		{
			// Adapts the menu to where it opened. Over empty space (globalMode) the frame-level
			// items are shown; over a control they are hidden. The indexes refer to positions in
			// the list built by InitialiseMenu.
			bool globalMode;
			bool multipleSelection = this.MultipleItemsSelected();
			bool selectionExists = currentSelection != null;

			// The popup point is kept in click for paste and add.
			click = PointToClient (Cursor.Position);
			globalMode = this.PointToChild(click.X, click.Y) == null;

			menuShowing = true;
			menu.MenuItems [0].Visible = globalMode;
			menu.MenuItems [1].Visible = globalMode;
			menu.MenuItems [6].Visible = globalMode;
			menu.MenuItems [7].Visible = globalMode;
			menu.MenuItems [8].Visible = globalMode;
			menu.MenuItems [9].Visible = globalMode;
			menu.MenuItems [10].Visible = globalMode;
			menu.MenuItems [2].Visible = globalMode;
			menu.MenuItems [3].Visible = globalMode;

			if (globalMode)
			{
				// Save needs a panel name.
				menu.MenuItems [2].Enabled = frame.PanelName.Length > 0;
			}

			menu.MenuItems [4].Enabled = undoInfo.Count > 0;
			// Paste is enabled only when the clipboard holds the format written by copy.
			menu.MenuItems [18].Enabled = Clipboard.ContainsData ("FrameFormat");
			menu.MenuItems [16].Enabled = selectionExists;
			menu.MenuItems [17].Enabled = selectionExists;
			menu.MenuItems [19].Enabled = selectionExists;

			// Align, same size and stack need two or more selected controls; the Layout items need
			// at least one.
			foreach (MenuItem aligns in menu.MenuItems [11].MenuItems)
			{
				aligns.Enabled = multipleSelection;
			} 

			foreach (MenuItem sizes in menu.MenuItems [12].MenuItems)
			{
				sizes.Enabled = multipleSelection;
			} 

			foreach (MenuItem stacks in menu.MenuItems [13].MenuItems)
			{
				stacks.Enabled = multipleSelection;
			} 

			foreach (MenuItem fitToGrid in menu.MenuItems [14].MenuItems)
			{
				fitToGrid.Enabled = selectionExists;
			} 
		} 
		//---------------------------------------------------------------
		private void OnClickEditMode (object sender, EventArgs e)
		{
			menuShowing = false;
			this.Close();
		} 
		//---------------------------------------------------------------
		private void OnClickProperties (object sender, EventArgs e)
		{
			menuShowing = false;
			this.ShowProperties();
		} 
		//---------------------------------------------------------------
		private void OnClickDelete (object sender, EventArgs e)
		{
			// The undo record is taken before removal so it holds the controls. They are removed
			// but not disposed, which lets Undo put them back. codeDelete stops OnControlRemoved
			// from touching ctrlInfo while this loop edits it.
			menuShowing = false;
			this.AddUndo (UndoTypes.Delete);
			codeDelete = true;
			int i = 0;

			// The index advances only when nothing was removed, because RemoveAt shifts the next
			// entry into slot i.
			while (i < ctrlInfo.Count)
			{ 
				EditForm.ControlEditInfo thisCEI = (EditForm.ControlEditInfo)ctrlInfo [i];

				if (thisCEI.selected)
				{ 
					frame.panel.Controls.Remove (thisCEI.ctrl);
					ctrlInfo.RemoveAt (i);
				}
				else
				{
					i++;
				} 
			} 

			currentSelection = null;
			codeDelete = false;

			this.DrawHandles();
		} 
		//---------------------------------------------------------------
		private void OnClickCut (object sender, EventArgs e)
		{
			// Copy runs first, while the selection still exists for it to serialize.
			menuShowing = false;
			this.OnClickCopy(sender, e);
			this.OnClickDelete (sender, e);
		} 
		//---------------------------------------------------------------
		private void OnClickCopy (object sender, EventArgs e)
		{
			menuShowing = false;

			if (currentSelection != null)
			{ 
				busy = true;
				Cursor = Cursors.WaitCursor;

				// Builds a compile unit holding class ControlCopies, which derives from
				// ControlCopyBase and overrides AddCopies(PanelBase Panel); SaveSelectedControls
				// fills in the method body. The unit itself, not source text, goes on the
				// clipboard under FrameFormat.
				CodeCompileUnit unit = new CodeCompileUnit();
				CodeNamespace ns = new CodeNamespace ("CyveDex.PanelCopying");
				CodeTypeDeclaration copiesClass = new CodeTypeDeclaration ("ControlCopies");
				CodeMemberMethod buildMethod = new CodeMemberMethod ();

				copiesClass.BaseTypes.Add (typeof (ControlCopyBase));
				buildMethod.Name = "AddCopies";
				buildMethod.Attributes = MemberAttributes.Public | MemberAttributes.Override;
				buildMethod.Parameters.Add (new CodeParameterDeclarationExpression (typeof (PanelBase), "Panel"));

				unit.Namespaces.Add (ns);
				ns.Types.Add (copiesClass);
				copiesClass.Members.Add (buildMethod);
				ResourceWriter writer = SaveSelectedControls (buildMethod);

				if (writer != null)
				{ 
					// The Res flag tells paste to embed the temp resource file.
					unit.UserData.Add ("Res", true);
				} 
				DataObject data = new DataObject ("FrameFormat", unit);
				Clipboard.SetDataObject (data);
				busy = false;
				Point p = PointToClient (Cursor.Position);
				// The cursor is worked out again for the current pointer position now that busy is
				// cleared.
				this.SetCursor (p.X, p.Y);
			} 
		} 
		//---------------------------------------------------------------
		private void OnClickPaste (object sender, EventArgs e)
		{ 
			Point p;

			// From the menu, the drop point is where the menu opened; from the keyboard, it is the
			// pointer.
			if (menuShowing)
			{
				p = click;
				menuShowing = false;
			}
			else
			{ 
				p = PointToClient (Cursor.Position);
			} 

			IDataObject data = Clipboard.GetDataObject();
			if (Clipboard.ContainsData ("FrameFormat"))
			{ 
				CodeCompileUnit CCU = data.GetData ("FrameFormat", false) as CodeCompileUnit;

				if (CCU != null)
				{ 
					busy = true;
					Cursor = Cursors.WaitCursor;

					CodeDomProvider provider = new Microsoft.CSharp.CSharpCodeProvider();
					ICodeGenerator generator = provider.CreateGenerator();
					CodeGeneratorOptions gOptions = new CodeGeneratorOptions ();
					gOptions.BracingStyle = "C";
					gOptions.BlankLinesBetweenMembers = false;
					// The generated source is written to the console.
					generator.GenerateCodeFromCompileUnit (CCU, Console.Out, gOptions);

					ICodeCompiler compiler = provider.CreateCompiler();
					CompilerParameters cOptions = new CompilerParameters();
					// Besides the framework and CyveDex assemblies, the extra reference names are
					// resolved against the application's startup folder.
					string[] references = frame.referenceList;
					cOptions.ReferencedAssemblies.Add ("System.dll");
					cOptions.ReferencedAssemblies.Add ("System.Drawing.dll");
					cOptions.ReferencedAssemblies.Add ("System.Windows.Forms.dll");
					cOptions.ReferencedAssemblies.Add (Path.Combine (Application.StartupPath, "CyveDex.dll"));
					cOptions.ReferencedAssemblies.Add (Path.Combine (Application.StartupPath, "CyveDex.Controls.dll"));
					cOptions.ReferencedAssemblies.Add (Path.Combine (Application.StartupPath, "CyveDex.Controls.Frame.dll"));

					if (references != null)
					{
						foreach (string reference in references)
						{ 
							cOptions.ReferencedAssemblies.Add (Path.Combine (Application.StartupPath, reference));
						}
					}

					if (CCU.UserData.Contains("Res"))
					{
						string fileName = "CyveDex.PanelCopying.ControlCopies.resources";
						fileName = Path.Combine(Path.GetTempPath(), fileName);
						// /res embeds the resource file written during copy, so the
						// ResourceManager in the generated code can find it.
						cOptions.CompilerOptions = "/res:\"" + fileName + "\"";
					}

					CompilerResults results = compiler.CompileAssemblyFromDom (cOptions, CCU);

					// On failure, the errors are listed with their line numbers and the clipboard
					// entry is replaced with an empty one, so the same unit is not pasted again.
					if (results.Errors.HasErrors)
					{
						string text = results.Errors.Count.ToString() + " Errors:";

						for (int i = 0; i < results.Errors.Count; i++)
						{
							text = text + "\r\nLine: " + results.Errors[i].Line.ToString()
											+ " - " + results.Errors [i].ErrorText;
						}

						MessageBox.Show (text, "Compiler Demo", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Clipboard.SetDataObject (new DataObject ("FrameFormat", null), true);
					}
					else
					{ 
						object ccuObject = results.CompiledAssembly.CreateInstance ("CyveDex.PanelCopying.ControlCopies");

						// Only an instance of ControlCopyBase is run; any other result pastes
						// nothing.
						if (ccuObject is ControlCopyBase)
						{ 
							// pasting makes OnControlAdded add each incoming control to ctrlInfo
							// already selected. The selection is cleared first, so afterwards only
							// the pasted controls are selected, with the last one added as
							// primary.
							pasting = true;
							frame.SuspendLayout();
							this.ClearSelections();
							((ControlCopyBase)ccuObject).AddCopies (frame.panel);
							int j;

							// Walking the list backwards means the lowest-index pasted entry is
							// brought to the front last and ends on top.
							for (j = ctrlInfo.Count - 1; j >= 0; j--)
							{
								EditForm.ControlEditInfo thisCEI = (EditForm.ControlEditInfo)ctrlInfo [j];

								if (thisCEI.selected)
								{
									thisCEI.ctrl.BringToFront();
								} 
							} 

							// The group is then moved to the drop point, converted to panel
							// coordinates, and one Add undo record covers every pasted control.
							this.PositionPastedControls (p.X - frame.DisplayRectangle.X, p.Y - frame.DisplayRectangle.Y);
							this.AddUndo (UndoTypes.Add);
							pasting = false;
							frame.ResumeLayout();
							this.DrawHandles();
						} 
					} 
				
					busy = false;
					p = PointToClient (Cursor.Position);
					this.SetCursor (p.X, p.Y);
				} 
			} 
		} 
		//---------------------------------------------------------------
		private void OnClickAddable (object sender, EventArgs e)
		{
			MenuItem item = sender as MenuItem;
			menuShowing = false;

			if (item != null)
			{ 
				// The submenu position picks the entry in frame.addList. The new control goes to
				// the menu's click point in panel coordinates, pushed inside the panel's display
				// area. For example, click X 280 with Width 50 and right edge 300 gives X 250.
				Control ctrl = frame.Add (item.Index) as Control;

				if (ctrl != null)
				{
					Point p = click;
					Rectangle rect = frame.panel.DisplayRectangle;
					p.Offset (-frame.DisplayRectangle.X, -frame.DisplayRectangle.Y);

					if (p.X < 0)
					{
						p.X = 0;
					} 

					if (p.Y < 0)
					{
						p.Y = 0;
					} 

					if (p.X + ctrl.Width > rect.Right)
					{
						// Math.Max keeps the left edge inside the panel when the control is wider
						// than the panel.
						p.X = Math.Max (rect.Right - ctrl.Width, rect.Left);
					} 

					if (p.Y + ctrl.Height > rect.Bottom)
					{
						p.Y = Math.Max (rect.Bottom - ctrl.Height, rect.Top);
					} 

					ctrl.Location = p;
					this.DrawHandles();
				} 
			} 
		} 
		//---------------------------------------------------------------
		private void OnClickAddableComponent (object sender, EventArgs e)
		{
			MenuItem item = sender as MenuItem;
			menuShowing = false;

			if (item != null)
			{ 
				// The position in the submenu picks the entry in frame.componentAddList.
				frame.AddComponent (item.Index);
			} 
		} 
		//---------------------------------------------------------------
		private void OnClickUndo (object sender, EventArgs e)
		{
			menuShowing = false;
			this.Undo();
		} 
		//---------------------------------------------------------------
		private void OnClickSelectAll (object sender, EventArgs e)
		{
			menuShowing = false;
			this.SelectAll (true);
		} 
		//---------------------------------------------------------------
		private void OnClickAlign (object sender, EventArgs e)
		{
			MenuItem item = sender as MenuItem;
			menuShowing = false;

			if (item != null)
			{ 
				// The position in the Align submenu is cast to Alignments.
				this.Align ((Alignments)item.Index);
			} 
		} 
		//---------------------------------------------------------------
		private void OnClickSameSize (object sender, EventArgs e)
		{
			MenuItem item = sender as MenuItem;
			menuShowing = false;

			if (item != null)
			{ 
				this.MakeSameSize ((Sizings)item.Index);
			} 
		} 
		//---------------------------------------------------------------
		private void OnClickStack (object sender, EventArgs e)
		{
			MenuItem item = sender as MenuItem;
			menuShowing = false;

			if (item != null)
			{ 
				this.Stack (item.Index == 0);
			} 
		} 
		//---------------------------------------------------------------
		private void OnClickToGrid (object sender, EventArgs e)
		{
			MenuItem item = sender as MenuItem;
			menuShowing = false;

			if (item != null)
			{ 
				this.ToGrid ((GridFormats)item.Index);
			} 
		} 
		//---------------------------------------------------------------
		private void OnClickZOrder (object sender, EventArgs e)
		{
			MenuItem item = sender as MenuItem;
			menuShowing = false;

			if (item != null)
			{ 
				// Text ending in Front means Bring to Front; any other item sends the controls to
				// the back.
				this.ZOrder (item.Text.EndsWith ("Front"));
			} 
		} 
		//---------------------------------------------------------------
		private void OnClickSave (object sender, EventArgs e)
		{
			// The wait cursor is shown while the frame saves, then the normal cursor is worked out
			// for the pointer.
			busy = true;
			Cursor = Cursors.WaitCursor;
			frame.SavePanel();
			busy = false;
			Point p = PointToClient (Cursor.Position);
			this.SetCursor (p.X, p.Y);
		} 
		//---------------------------------------------------------------
		private void OnPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			// When the frame swaps in a new panel, the selection is dropped and the edit list and
			// undo history are rebuilt for it. Old records refer to controls that are no longer on
			// screen.
			if (e.PropertyName == "Panel")
			{ 
				// The handlers go onto the newly swapped-in panel so that later adds and removes
				// on it are tracked.
				frame.panel.ControlAdded += addedHdlr;
				frame.panel.ControlRemoved += removedHdlr;
				this.ClearSelections();
				ctrlInfo.Clear();
				for (int i = 0; i < frame.panel.Controls.Count; i++)
				{
					ctrlInfo.Add (new EditForm.ControlEditInfo(frame.panel.Controls[i], false));
				}
				undoInfo.Clear();
				this.DrawHandles();
			}
		} 
		//---------------------------------------------------------------
		private void OnControlAdded (object sender, ControlEventArgs e)
		{ 
			// During paste, each control is added selected with no undo of its own, because the
			// paste adds one record. A control added from elsewhere, outside paste and undo,
			// becomes the sole selection and gets its own Add undo record. When codeAdd is set,
			// Undo already manages the entry.
			if (pasting)
			{ 
				currentSelection = new EditForm.ControlEditInfo(e.Control, true);
				ctrlInfo.Add(currentSelection);
			}
			else if (!codeAdd)
			{ 
				this.ClearSelections();
				currentSelection = new EditForm.ControlEditInfo(e.Control, true);
				ctrlInfo.Add(currentSelection);
				this.AddUndo (UndoTypes.Add);
				this.DrawHandles();
			}
		} 
		//---------------------------------------------------------------
		private void OnControlRemoved (object sender, ControlEventArgs e)
		{ 
			// Controls removed from elsewhere lose their entry, and the primary is cleared if it
			// was the one removed. The loop breaks right after Remove because changing an
			// ArrayList invalidates its enumerator.
			if (!codeDelete)
			{
				foreach (EditForm.ControlEditInfo thisCEI in ctrlInfo)
				{
					if (thisCEI.ctrl == e.Control)
					{ 
						if (thisCEI.Equals(currentSelection))
						{
							currentSelection = null;
						} 
						ctrlInfo.Remove(thisCEI);
						break;
					}
				}
			}
		} 
		//---------------------------------------------------------------
		private void OnEditorDisposed (object sender, EventArgs e)
		{ 
			// Cleared so that ShowProperties builds a fresh editor next time.
			editor = null;
		} 
		//---------------------------------------------------------------

		//===============================================================


		private partial class ControlEditInfo
		{ 
			/// <summary>
			/// Distance in pixels by which the top and left handles sit outside the control.
			/// </summary>
			private const int SIZE = 6;
			public Control ctrl; // Potential Control to manipulate
			public bool selected; // True if Control is selected for user
			public Rectangle[] handles; // Handles for each Control

			//---------------------------------------------------------------
			public void RecalculateHandles (int XOffset, int YOffset)
			{ 
				// Places the eight handles clockwise from the top-left: 0 top-left, 1 top middle,
				// 2 top-right, 3 right middle, 4 bottom-right, 5 bottom middle, 6 bottom-left, 7
				// left middle. Only X and Y are written, so each handle keeps its existing size.
				// Example: a control at (20, 30) with client size 100 by 40 and zero offsets puts
				// handle 0 at (14, 24), handle 2 at X 120 and handle 4 at Y 70.
				Rectangle rect = ctrl.ClientRectangle;
				rect.X = XOffset + ctrl.Location.X - SIZE;
				rect.Y = YOffset + ctrl.Location.Y - SIZE;
				rect.Width += SIZE;
				rect.Height += SIZE;

				handles [0].X = handles [6].X = handles [7].X = rect.X;
				handles [1].X = handles [5].X = rect.X + rect.Width / 2;
				handles [2].X = handles [3].X = handles [4].X = rect.X + rect.Width;
				handles [0].Y = handles [1].Y = handles [2].Y = rect.Y;
				handles [3].Y = handles [7].Y = rect.Y + rect.Height / 2;
				handles [4].Y = handles [5].Y = handles [6].Y = rect.Y + rect.Height;
			} 

			//---------------------------------------------------------------
			public Corners SelectedHandleContains (int X, int Y)
			{ 
				// Only a selected entry's handles respond. The handle index is returned as a
				// Corners value, which matches the Directions cursor table.
				if (selected)
				{
					for (int i = 0; i < 8; i++)
					{ 
						if (handles [i].Contains (X, Y))
						{
							return (Corners)i;
						} 
					}
				}

				return Corners.Invalid;
			} 
		} 
		//---------------------------------------------------------------
	} 
}
