// Stand-in for the maker's instrument controls (part of CyveDex.Controls.dll, which can't be
// had): Display, Indicator, Dial, Slider, SliderMultiNeedle, PictureButton and their parts.
// Each shows what it reads from its channels and writes user input to its destination; the
// drawing is plain.
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using CyveDex.Channels;

namespace CyveDex.Controls
{
	public enum ButtonStyles
	{
		System
	}

	public enum SliderNeedleStyles
	{
		Needle,
		Manual
	}

	/// <summary>
	/// Reads and writes the channels the controls are bound to.
	/// </summary>
	internal class ChannelAccess
	{
		public static bool Read(object channel, out double value)
		{
			NumericChannel numeric = channel as NumericChannel;
			value = (numeric == null) ? 0 : numeric.Value;
			return numeric != null;
		}

		public static void Write(object channel, double value)
		{
			NumericChannel numeric = channel as NumericChannel;
			if (numeric != null)
				numeric.Value = value;
		}
	}

	/// <summary>
	/// Writes a collection back as a call of its constructor that takes the items' array.
	/// </summary>
	public class ItemCollectionConverter : TypeConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(InstanceDescriptor) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				Array items = (Array) value.GetType().GetMethod("ToArray").Invoke(value, null);
				return new InstanceDescriptor(value.GetType().GetConstructor(new Type[] { items.GetType() }), new object[] { items });
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	[TypeConverter(typeof(ItemCollectionConverter))]
	public class ItemCollection<T>
	{
		private T[] items;

		public ItemCollection(T[] items)
		{
			this.items = items;
		}

		public int Count
		{
			get{ return items.Length;}
		}

		public T this[int index]
		{
			get{ return items[index];}
		}

		public T[] ToArray()
		{
			return (T[]) items.Clone();
		}
	}

	//---------------------------------------------------------------
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NumericScale : ISupportInitialize
	{
		private double minimum = 0;
		private double maximum = 100;
		private double position = 0.5;
		private bool autoAdjust = true;
		private int labelEvery = 1;

		// The scale takes its settings as they are set; there is nothing to hold back.
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		[DefaultValue(0.0)]
		public double Minimum
		{
			get{ return minimum;}
			set{ minimum = value;}
		}

		[DefaultValue(100.0)]
		public double Maximum
		{
			get{ return maximum;}
			set{ maximum = value;}
		}

		// Where the scale line lies across the control, as a share of its width.
		[DefaultValue(0.5)]
		public double Position
		{
			get{ return position;}
			set{ position = value;}
		}

		// When set, the scale takes the limits of the channel its needle reads.
		[DefaultValue(true)]
		public bool AutoAdjust
		{
			get{ return autoAdjust;}
			set{ autoAdjust = value;}
		}

		[DefaultValue(1)]
		public int LabelEvery
		{
			get{ return labelEvery;}
			set{ labelEvery = value;}
		}

		// The share of the scale at which a value lies, kept within 0 to 1.
		internal double Share(double value)
		{
			double share = (maximum == minimum) ? 0 : (value - minimum) / (maximum - minimum);
			return Math.Max(0, Math.Min(1, share));
		}

		internal void Adjust(object channel)
		{
			NumericChannel numeric = channel as NumericChannel;
			if (autoAdjust && numeric != null)
			{
				minimum = numeric.LowerLimit;
				maximum = numeric.UpperLimit;
			}
		}
	}

	//---------------------------------------------------------------
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DialNeedle
	{
		private string source = "";
		internal object channel;
		internal double value;

		[DefaultValue("")]
		public string Source
		{
			get{ return source;}
			set{ source = value;}
		}
	}

	public class SliderNeedle : DialNeedle
	{
		private string destination = "";
		private Channel destinationChannel;
		private SliderNeedleStyles style = SliderNeedleStyles.Needle;
		private Color color = Color.Blue;
		private Color fillColor = Color.SteelBlue;
		private bool fillEnabled;
		private double fillStart = 0.2;
		private double fillFinish = 0.8;
		private bool visible = true;
		private bool enabled = true;
		internal object destinationBound;

		[DefaultValue("")]
		public string Destination
		{
			get{ return destination;}
			set{ destination = value;}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Channel DestinationChannel
		{
			get{ return destinationChannel;}
			set{ destinationChannel = value;}
		}

		[DefaultValue(SliderNeedleStyles.Needle)]
		public SliderNeedleStyles Style
		{
			get{ return style;}
			set{ style = value;}
		}

		[DefaultValue(typeof(Color), "Blue")]
		public Color Color
		{
			get{ return color;}
			set{ color = value;}
		}

		[DefaultValue(typeof(Color), "SteelBlue")]
		public Color FillColor
		{
			get{ return fillColor;}
			set{ fillColor = value;}
		}

		[DefaultValue(false)]
		public bool FillEnabled
		{
			get{ return fillEnabled;}
			set{ fillEnabled = value;}
		}

		// The fill bar lies between these shares of the control's width.
		[DefaultValue(0.2)]
		public double FillStart
		{
			get{ return fillStart;}
			set{ fillStart = value;}
		}

		[DefaultValue(0.8)]
		public double FillFinish
		{
			get{ return fillFinish;}
			set{ fillFinish = value;}
		}

		[DefaultValue(true)]
		public bool Visible
		{
			get{ return visible;}
			set{ visible = value;}
		}

		[DefaultValue(true)]
		public bool Enabled
		{
			get{ return enabled;}
			set{ enabled = value;}
		}

		// A needle the user moves: one that follows no source, or is set to manual.
		internal bool Draggable
		{
			get{ return enabled && (style == SliderNeedleStyles.Manual || channel == null);}
		}

		internal void Write()
		{
			ChannelAccess.Write((destinationBound != null) ? destinationBound : destinationChannel, value);
		}
	}

	public class SliderNeedleCollection : ItemCollection<SliderNeedle>
	{
		public SliderNeedleCollection(SliderNeedle[] needles) : base(needles)
		{
		}
	}

	//---------------------------------------------------------------
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class State
	{
		private double rangeMinimum = 0;
		private double rangeMaximum = 100;
		private bool singleValueType = true;
		private double singleValue;
		private Color backColor = Color.Silver;
		private Color borderColor = Color.Gray;

		[DefaultValue(0.0)]
		public double RangeMinimum
		{
			get{ return rangeMinimum;}
			set{ rangeMinimum = value;}
		}

		[DefaultValue(100.0)]
		public double RangeMaximum
		{
			get{ return rangeMaximum;}
			set{ rangeMaximum = value;}
		}

		[DefaultValue(true)]
		public bool SingleValueType
		{
			get{ return singleValueType;}
			set{ singleValueType = value;}
		}

		[DefaultValue(0.0)]
		public double SingleValue
		{
			get{ return singleValue;}
			set{ singleValue = value;}
		}

		[DefaultValue(typeof(Color), "Silver")]
		public Color BackColor
		{
			get{ return backColor;}
			set{ backColor = value;}
		}

		[DefaultValue(typeof(Color), "Gray")]
		public Color BorderColor
		{
			get{ return borderColor;}
			set{ borderColor = value;}
		}

		// A range holds values from its minimum up to, not including, its maximum.
		public bool Holds(double value)
		{
			if (singleValueType)
				return value == singleValue;
			return value >= rangeMinimum && value < rangeMaximum;
		}
	}

	public class StateCollection : ItemCollection<State>
	{
		public StateCollection(State[] states) : base(states)
		{
		}

		public State Find(double value)
		{
			for (int i = 0; i < Count; i++)
			{
				if (this[i].Holds(value))
					return this[i];
			}
			return null;
		}
	}

	//---------------------------------------------------------------
	/// <summary>
	/// Shows its source's value, or its text when it has no source. With input enabled, a typed
	/// value (Enter) or a spin button step is written to its destination.
	/// </summary>
	public class Display : Control
	{
		private const int SPIN = 14;
		private string source = "";
		private string destination = "";
		private object sourceChannel, destinationChannel;
		private ContentAlignment textAlign = ContentAlignment.MiddleLeft;
		private bool inputEnabled = true;
		private bool spinButtonsEnabled;
		private double minimum = 0;
		private double maximum = 100;
		private UpdateSpeeds updateSpeed = UpdateSpeeds.Normal;
		private string editText;

		public Display()
		{
			Name = "Display";
			Size = new Size(100, 24);
		}

		[DefaultValue("")]
		public string Source
		{
			get{ return source;}
			set
			{
				source = value;
				Rebind();
			}
		}

		[DefaultValue("")]
		public string Destination
		{
			get{ return destination;}
			set
			{
				destination = value;
				Rebind();
			}
		}

		[DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment TextAlign
		{
			get{ return textAlign;}
			set
			{
				textAlign = value;
				Invalidate();
			}
		}

		[DefaultValue(true)]
		public bool InputEnabled
		{
			get{ return inputEnabled;}
			set{ inputEnabled = value;}
		}

		[DefaultValue(false)]
		public bool SpinButtonsEnabled
		{
			get{ return spinButtonsEnabled;}
			set
			{
				spinButtonsEnabled = value;
				Invalidate();
			}
		}

		[DefaultValue(0.0)]
		public double Minimum
		{
			get{ return minimum;}
			set{ minimum = value;}
		}

		[DefaultValue(100.0)]
		public double Maximum
		{
			get{ return maximum;}
			set{ maximum = value;}
		}

		[DefaultValue(UpdateSpeeds.Normal)]
		public UpdateSpeeds UpdateSpeed
		{
			get{ return updateSpeed;}
			set
			{
				updateSpeed = value;
				updateInterval = (value == UpdateSpeeds.Fast) ? 200 : 500;
			}
		}

		protected override bool Bind()
		{
			sourceChannel = OnObjectSearch(source);
			destinationChannel = OnObjectSearch(destination);
			return sourceChannel is Channel;
		}

		protected override void OnUpdate()
		{
			Channel channel = sourceChannel as Channel;
			if (channel != null && editText == null)
				Text = channel.FormattedValue;
		}

		protected override void DropSource(string name)
		{
			source = name;
		}

		private bool Accepting
		{
			get{ return inputEnabled && Enabled && destination != "";}
		}

		// Writes a value within Minimum..Maximum to the destination and shows it.
		private void Write(double value)
		{
			value = Math.Max(minimum, Math.Min(maximum, value));
			ChannelAccess.Write(destinationChannel, value);
			NumericChannel numeric = destinationChannel as NumericChannel;
			Text = (numeric == null) ? value.ToString() : numeric.FormattedValue;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (Accepting)
			{
				Focus();
				if (spinButtonsEnabled && e.X >= displayRect.Right - SPIN)
				{
					double value;
					if (!ChannelAccess.Read(destinationChannel, out value))
						double.TryParse(Text, out value);
					Write(value + ((e.Y < displayRect.Top + displayRect.Height / 2) ? 1 : -1));
				}
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!Accepting)
				return;
			double value;
			if (e.KeyChar == '\r')
			{
				if (editText != null && double.TryParse(editText, out value))
					Write(value);
				editText = null;
			}
			else if (e.KeyChar == (char) Keys.Escape)
				editText = null;
			else if (e.KeyChar == '\b')
			{
				if (editText != null && editText.Length > 0)
					editText = editText.Substring(0, editText.Length - 1);
			}
			else if (char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == '-')
				editText = editText + e.KeyChar;
			else
				return;
			e.Handled = true;
			Invalidate();
		}

		// Typed text that was never applied is dropped, as Escape drops it.
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			editText = null;
			Invalidate();
		}

		protected override void Repaint(bool FullRedraw, Graphics g)
		{
			base.Repaint(FullRedraw, g);
			Rectangle r = displayRect;
			if (spinButtonsEnabled)
			{
				int x = r.Right - SPIN;
				int middle = r.Top + r.Height / 2;
				Brush arrows = new SolidBrush(ForeColor);
				g.FillPolygon(arrows, new Point[] { new Point(x + 2, middle - 2), new Point(x + SPIN - 2, middle - 2), new Point(x + SPIN / 2, r.Top + 2) });
				g.FillPolygon(arrows, new Point[] { new Point(x + 2, middle + 2), new Point(x + SPIN - 2, middle + 2), new Point(x + SPIN / 2, r.Bottom - 2) });
				arrows.Dispose();
				r.Width -= SPIN;
			}
			Brush brush = new SolidBrush(ForeColor);
			g.DrawString((editText != null) ? editText : Text, Font, brush, r, Format(textAlign));
			brush.Dispose();
		}

		internal static StringFormat Format(ContentAlignment align)
		{
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
			int bits = (int) align;
			// ContentAlignment keeps each row in four bits: left, centre, right.
			int column = (bits & 0x111) != 0 ? 0 : (bits & 0x222) != 0 ? 1 : 2;
			int row = bits < 0x10 ? 0 : bits < 0x100 ? 1 : 2;
			format.Alignment = (StringAlignment) column;
			format.LineAlignment = (StringAlignment) row;
			return format;
		}
	}

	//---------------------------------------------------------------
	/// <summary>
	/// Its value follows its source; it shows the colours of the first state that holds it.
	/// </summary>
	public class Indicator : Control
	{
		private double value;
		private StateCollection states = new StateCollection(new State[0]);
		private string source = "";
		private bool useSourceFormat = true;
		private object channel;

		public Indicator()
		{
			Name = "Indicator";
			Size = new Size(28, 28);
		}

		[DefaultValue(0.0)]
		public double Value
		{
			get{ return value;}
			set
			{
				this.value = value;
				Invalidate();
			}
		}

		public StateCollection States
		{
			get{ return states;}
			set
			{
				states = value;
				Invalidate();
			}
		}

		[DefaultValue("")]
		public string Source
		{
			get{ return source;}
			set
			{
				source = value;
				Rebind();
			}
		}

		[DefaultValue(true)]
		public bool UseSourceFormat
		{
			get{ return useSourceFormat;}
			set{ useSourceFormat = value;}
		}

		protected override bool Bind()
		{
			channel = OnObjectSearch(source);
			return channel is NumericChannel;
		}

		protected override void OnUpdate()
		{
			double read;
			if (ChannelAccess.Read(channel, out read))
				Value = read;
		}

		protected override void DropSource(string name)
		{
			source = name;
		}

		protected override void Repaint(bool FullRedraw, Graphics g)
		{
			base.Repaint(FullRedraw, g);
			State state = states.Find(value);
			Rectangle r = displayRect;
			r.Inflate(-1, -1);
			Brush brush = new SolidBrush((state == null) ? BackColor : state.BackColor);
			Pen pen = new Pen((state == null) ? BorderColor : state.BorderColor);
			if (Shape == Shapes.Rectangle)
			{
				g.FillRectangle(brush, r);
				g.DrawRectangle(pen, r);
			}
			else
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillEllipse(brush, r);
				g.DrawEllipse(pen, r);
			}
			brush.Dispose();
			pen.Dispose();
		}
	}

	//---------------------------------------------------------------
	/// <summary>
	/// Its needle points at the value of the needle's source on the scale.
	/// </summary>
	public class Dial : Control
	{
		private NumericScale scale = new NumericScale();
		private DialNeedle needle = new DialNeedle();
		private string topText = "";
		private string bottomText = "";

		public Dial()
		{
			Name = "Dial";
			Size = new Size(150, 150);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new NumericScale Scale
		{
			get{ return scale;}
		}

		public DialNeedle Needle
		{
			get{ return needle;}
			set
			{
				needle = value;
				Rebind();
			}
		}

		[DefaultValue("")]
		public string TopText
		{
			get{ return topText;}
			set
			{
				topText = value;
				Invalidate();
			}
		}

		[DefaultValue("")]
		public string BottomText
		{
			get{ return bottomText;}
			set
			{
				bottomText = value;
				Invalidate();
			}
		}

		protected override bool Bind()
		{
			needle.channel = OnObjectSearch(needle.Source);
			scale.Adjust(needle.channel);
			return needle.channel is NumericChannel;
		}

		protected override void OnUpdate()
		{
			if (ChannelAccess.Read(needle.channel, out needle.value))
				Invalidate();
		}

		protected override void DropSource(string name)
		{
			needle.Source = name;
		}

		protected override void Repaint(bool FullRedraw, Graphics g)
		{
			base.Repaint(FullRedraw, g);
			Rectangle r = displayRect;
			int size = Math.Min(r.Width, r.Height) - 4;
			Rectangle face = new Rectangle(r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size, size);
			PointF centre = new PointF(face.X + size / 2f, face.Y + size / 2f);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Pen pen = new Pen(ForeColor);
			if (Shape != Shapes.Rectangle)
				g.DrawEllipse(pen, face);
			// The scale sweeps 270 degrees clockwise from the lower left.
			Brush brush = new SolidBrush(ForeColor);
			StringFormat format = Display.Format(ContentAlignment.MiddleCenter);
			for (int tick = 0; tick <= 10; tick++)
			{
				double angle = (135 + 27 * tick) * Math.PI / 180;
				float cos = (float) Math.Cos(angle), sin = (float) Math.Sin(angle);
				float outer = size / 2f - 4, inner = outer - ((tick % 2 == 0) ? 8 : 4);
				g.DrawLine(pen, centre.X + cos * inner, centre.Y + sin * inner, centre.X + cos * outer, centre.Y + sin * outer);
				if (tick % (2 * Math.Max(1, scale.LabelEvery)) == 0)
				{
					string label = (scale.Minimum + (scale.Maximum - scale.Minimum) * tick / 10).ToString("0.#");
					g.DrawString(label, Font, brush, new RectangleF(centre.X + cos * (inner - 14) - 20, centre.Y + sin * (inner - 14) - 8, 40, 16), format);
				}
			}
			g.DrawString(topText, Font, brush, new RectangleF(face.X, centre.Y - size * 0.18f - 8, size, 16), format);
			g.DrawString(bottomText, Font, brush, new RectangleF(face.X, centre.Y + size * 0.18f - 8, size, 16), format);
			double needleAngle = (135 + 270 * scale.Share(needle.value)) * Math.PI / 180;
			Pen needlePen = new Pen(Color.Red, 2);
			g.DrawLine(needlePen, centre.X, centre.Y, centre.X + (float) Math.Cos(needleAngle) * (size / 2f - 10), centre.Y + (float) Math.Sin(needleAngle) * (size / 2f - 10));
			needlePen.Dispose();
			pen.Dispose();
			brush.Dispose();
			format.Dispose();
		}
	}

	//---------------------------------------------------------------
	/// <summary>
	/// Each needle follows its source, or is dragged by the user when it has none or is manual;
	/// its value is written to its destination.
	/// </summary>
	public class Slider : Control
	{
		private const int MARGIN = 8;
		protected SliderNeedleCollection needles = new SliderNeedleCollection(new SliderNeedle[] { new SliderNeedle() });
		private NumericScale scale = new NumericScale();
		private Orientation orientation = Orientation.Vertical;
		private SliderNeedle dragged;

		public Slider()
		{
			Name = "Slider";
			Size = new Size(96, 160);
		}

		public SliderNeedle Needle
		{
			get{ return needles[0];}
			set
			{
				needles = new SliderNeedleCollection(new SliderNeedle[] { value });
				Rebind();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new NumericScale Scale
		{
			get{ return scale;}
		}

		[DefaultValue(Orientation.Vertical)]
		public Orientation Orientation
		{
			get{ return orientation;}
			set
			{
				orientation = value;
				Invalidate();
			}
		}

		protected override bool Bind()
		{
			bool follows = false;
			for (int i = 0; i < needles.Count; i++)
			{
				needles[i].channel = OnObjectSearch(needles[i].Source);
				needles[i].destinationBound = OnObjectSearch(needles[i].Destination);
				follows |= needles[i].channel is NumericChannel;
			}
			return follows;
		}

		protected override void OnUpdate()
		{
			for (int i = 0; i < needles.Count; i++)
			{
				SliderNeedle needle = needles[i];
				if (needle.Style != SliderNeedleStyles.Manual && ChannelAccess.Read(needle.channel, out needle.value))
					needle.Write();
			}
			Invalidate();
		}

		// The length of the track and where a value lies on it, from the minimum end.
		private int Track
		{
			get{ return ((orientation == Orientation.Vertical) ? displayRect.Height : displayRect.Width) - 2 * MARGIN;}
		}

		private int Along(double value)
		{
			int offset = MARGIN + (int) (scale.Share(value) * Track);
			return (orientation == Orientation.Vertical) ? displayRect.Bottom - offset : displayRect.Left + offset;
		}

		private double ValueAt(Point p)
		{
			int offset = (orientation == Orientation.Vertical) ? displayRect.Bottom - p.Y : p.X - displayRect.Left;
			double share = Math.Max(0, Math.Min(1, (offset - MARGIN) / (double) Math.Max(1, Track)));
			return scale.Minimum + share * (scale.Maximum - scale.Minimum);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			dragged = null;
			if (e.Button != MouseButtons.Left)
				return;
			// The nearest needle that the user may move is taken.
			double at = ValueAt(new Point(e.X, e.Y));
			for (int i = 0; i < needles.Count; i++)
			{
				if (needles[i].Draggable && (dragged == null || Math.Abs(needles[i].value - at) < Math.Abs(dragged.value - at)))
					dragged = needles[i];
			}
			OnMouseMove(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragged != null && e.Button == MouseButtons.Left)
			{
				dragged.value = ValueAt(new Point(e.X, e.Y));
				dragged.Write();
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			dragged = null;
			base.OnMouseUp(e);
		}

		protected override void Repaint(bool FullRedraw, Graphics g)
		{
			base.Repaint(FullRedraw, g);
			bool vertical = orientation == Orientation.Vertical;
			Rectangle r = displayRect;
			int across = vertical ? r.Width : r.Height;
			int start = vertical ? r.Left : r.Top;
			int line = start + (int) (scale.Position * across);
			Pen pen = new Pen(ForeColor);
			Brush brush = new SolidBrush(ForeColor);
			int low = Along(scale.Minimum), high = Along(scale.Maximum);
			for (int i = 0; i < needles.Count; i++)
			{
				SliderNeedle needle = needles[i];
				if (needle.FillEnabled)
				{
					int from = start + (int) (needle.FillStart * across), to = start + (int) (needle.FillFinish * across);
					int at = Along(needle.value);
					Brush fill = new SolidBrush(needle.FillColor);
					if (vertical)
						g.FillRectangle(fill, from, at, to - from, low - at);
					else
						g.FillRectangle(fill, low, from, at - low, to - from);
					fill.Dispose();
				}
			}
			if (vertical)
				g.DrawLine(pen, line, high, line, low);
			else
				g.DrawLine(pen, low, line, high, line);
			g.DrawString(scale.Maximum.ToString("0.#"), Font, brush, vertical ? new PointF(r.Left, high - 6) : new PointF(high - 16, r.Top));
			g.DrawString(scale.Minimum.ToString("0.#"), Font, brush, vertical ? new PointF(r.Left, low - 6) : new PointF(low, r.Top));
			for (int i = 0; i < needles.Count; i++)
			{
				SliderNeedle needle = needles[i];
				if (needle.Visible)
				{
					int at = Along(needle.value);
					Point[] arrow = vertical
						? new Point[] { new Point(line, at), new Point(line + 10, at - 5), new Point(line + 10, at + 5) }
						: new Point[] { new Point(at, line), new Point(at - 5, line + 10), new Point(at + 5, line + 10) };
					Brush mark = new SolidBrush(needle.Color);
					g.FillPolygon(mark, arrow);
					mark.Dispose();
				}
			}
			pen.Dispose();
			brush.Dispose();
		}
	}

	public class SliderMultiNeedle : Slider
	{
		public SliderMultiNeedle()
		{
			Name = "SliderMultiNeedle";
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new SliderNeedle Needle
		{
			get{ return needles[0];}
		}

		public SliderNeedleCollection Needles
		{
			get{ return needles;}
			set
			{
				needles = value;
				Rebind();
			}
		}
	}

	//---------------------------------------------------------------
	/// <summary>
	/// A click toggles its destination between 0 and 1; it shows down while its source is on.
	/// </summary>
	public class PictureButton : Control
	{
		private Control picture = new Control();
		private Control downPicture = new Control();
		private Control disabledPicture = new Control();
		private ButtonStyles style = ButtonStyles.System;
		private string source = "";
		private string destination = "";
		private object sourceChannel, destinationChannel;
		private bool down;

		public PictureButton()
		{
			Name = "PictureButton";
			Size = new Size(30, 24);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control Picture
		{
			get{ return picture;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control DownPicture
		{
			get{ return downPicture;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control DisabledPicture
		{
			get{ return disabledPicture;}
		}

		[DefaultValue(ButtonStyles.System)]
		public ButtonStyles Style
		{
			get{ return style;}
			set{ style = value;}
		}

		[DefaultValue("")]
		public string Source
		{
			get{ return source;}
			set
			{
				source = value;
				Rebind();
			}
		}

		[DefaultValue("")]
		public string Destination
		{
			get{ return destination;}
			set
			{
				destination = value;
				Rebind();
			}
		}

		protected override bool Bind()
		{
			sourceChannel = OnObjectSearch(source);
			destinationChannel = OnObjectSearch(destination);
			return sourceChannel is NumericChannel;
		}

		protected override void OnUpdate()
		{
			double value;
			bool on = ChannelAccess.Read(sourceChannel, out value) && value >= 0.5;
			if (on != down)
			{
				down = on;
				Invalidate();
			}
		}

		protected override void OnClick(EventArgs e)
		{
			double value;
			if (ChannelAccess.Read(destinationChannel, out value))
			{
				ChannelAccess.Write(destinationChannel, (value >= 0.5) ? 0 : 1);
				OnUpdate();
			}
			base.OnClick(e);
		}

		protected override void Repaint(bool FullRedraw, Graphics g)
		{
			base.Repaint(FullRedraw, g);
			ControlPaint.DrawButton(g, displayRect, down ? ButtonState.Pushed : ButtonState.Normal);
			Brush brush = new SolidBrush(ForeColor);
			g.DrawString(Text, Font, brush, displayRect, Display.Format(ContentAlignment.MiddleCenter));
			brush.Dispose();
		}
	}
}
