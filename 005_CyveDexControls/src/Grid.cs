using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

namespace CyveDex.Controls
{
	/// <summary>
	/// A frame's grid in one direction: its cell size, the spacing left between controls, and
	/// whether controls snap to it while they are dragged.
	/// </summary>
	[TypeConverter(typeof(GridConverter))]
	public class Grid
	{
		private bool snap;
		private int size;
		private int spacing;

		public Grid() : this(true, 8, 2)
		{
		}

		public Grid(bool Snap, int Size, int Spacing)
		{
			snap = Snap;
			size = Size;
			spacing = Spacing;
		}

		public bool Snap
		{
			get{ return snap;}
		}

		// The keyboard step, whether or not controls snap.
		public int Size
		{
			get{ return size;}
		}

		public int Spacing
		{
			get{ return spacing;}
		}

		// The step a drag snaps to; 1 when snapping is off.
		public int Pixels
		{
			get{ return snap ? size : 1;}
		}

		// The smallest size a control is given when it is sized to the grid: one cell less the
		// spacing.
		public int MinSize
		{
			get{ return Math.Max(1, size - spacing);}
		}

		public override string ToString()
		{
			return snap + ", " + size + ", " + spacing;
		}
	}

	/// <summary>
	/// Writes a grid back as the constructor call that makes it.
	/// </summary>
	public class GridConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			Grid grid = value as Grid;
			if (destinationType == typeof(InstanceDescriptor) && grid != null)
			{
				return new InstanceDescriptor(typeof(Grid).GetConstructor(new Type[] { typeof(bool), typeof(int), typeof(int) }),
					new object[] { grid.Snap, grid.Size, grid.Spacing });
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
