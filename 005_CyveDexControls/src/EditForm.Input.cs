using System;
using System.Drawing;
using System.Windows.Forms;

namespace CyveDex.Controls
{
	internal enum UndoTypes
	{
		Add,
		Delete,
		Move
	}

	// The values are the handle indices that RecalculateHandles lays out clockwise from the
	// top left; Invalid is no handle.
	internal enum Corners
	{
		Invalid = -1,
		NorthWest = 0,
		North = 1,
		NorthEast = 2,
		East = 3,
		SouthEast = 4,
		South = 5,
		SouthWest = 6,
		West = 7
	}

	// The values are the item indices of the Align, Make Same Size and Layout submenus.
	internal enum Alignments
	{
		Left = 0,
		Right = 1,
		Top = 2,
		Bottom = 3,
		HCentre = 4,
		VCentre = 5
	}

	internal enum Sizings
	{
		Width = 0,
		Height = 1,
		Both = 2
	}

	internal enum GridFormats
	{
		Snap = 0,
		Size = 1,
		Align = 2
	}

	//---------------------------------------------------------------
	public partial class EditForm
	{
		//---------------------------------------------------------------
		protected override void OnLoad (EventArgs e)
		{
			// The overlay must cover its frame exactly. Mono scales a form that has a base size
			// for its font as it loads, before OnLoad.
			this.Size = frame.Size;
			base.OnLoad (e);
		}
		//---------------------------------------------------------------
		protected override void OnMouseDown (MouseEventArgs e)
		{
			base.OnMouseDown (e);

			// SetCursor finds the handle under the pointer, if there is one, in currentCorner.
			this.SetCursor (e.X, e.Y);
			dragStartPoint = new Point (e.X, e.Y);

			if (currentCorner != Corners.Invalid)
			{
				// A press on a handle resizes the selection from that corner.
				dragObject = currentSelection;
				moving = false;
			}
			else
			{
				dragObject = this.PointToChild (e.X, e.Y);
				moving = true;
			}

			if (e.Button == MouseButtons.Right)
			{
				// OnMouseUp shows the menu itself, once the selection is made, and puts it back.
				this.ContextMenu = null;
			}

			if (dragObject != null)
			{
				// Only the left button drags; a right press selects on release.
				almostDragging = e.Button == MouseButtons.Left;
			}
			else
			{
				// A press on empty space may start a rubber band from here.
				almostRubberBand = true;
				bandRect = new Rectangle (e.X, e.Y, 0, 0);
			}

			Capture = true;
		}

		//===============================================================
		private partial class ControlEditInfo
		{
			//---------------------------------------------------------------
			public ControlEditInfo (System.Windows.Forms.Control Ctrl, bool Selected)
			{
				ctrl = Ctrl as Control;
				selected = Selected;
				handles = new Rectangle [8];

				for (int i = 0; i < 8; i++)
				{
					handles [i].Size = new Size (SIZE, SIZE);
				}
			}
		}
	}
}
