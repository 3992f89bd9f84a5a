// Stand-in for the maker's CyveDex.dll, which can't be had. It holds only what the frame
// library, the panels and the demonstration call: the channel types, the configuration that
// names them, the logic channels and the simulated sources. Every value is worked out when it
// is read: the simulated sources from the clock, an expression from the channels it names.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CyveDex
{
	public delegate object ObjectSearchEventHandler(string objectName);
}

namespace CyveDex.Channels
{
	/// <summary>
	/// A named source of values. Its name is the one the container holding it (a configuration
	/// or a panel) gave it.
	/// </summary>
	public abstract class Channel : Component
	{
		private string description = "";

		public string Description
		{
			get{ return description;}
			set{ description = value;}
		}

		public string ChannelName
		{
			get{ return (Site == null) ? "" : Site.Name;}
		}

		public abstract string FormattedValue { get; }

		public virtual void Connect()
		{
		}
	}

	public class NumericChannel : Channel
	{
		private double value;
		private double lowerLimit = 0;
		private double upperLimit = 100;
		private string units = "";
		private int decimalDigits = 2;

		public virtual double Value
		{
			get{ return value;}
			set{ this.value = value;}
		}

		public double LowerLimit
		{
			get{ return lowerLimit;}
			set{ lowerLimit = value;}
		}

		public double UpperLimit
		{
			get{ return upperLimit;}
			set{ upperLimit = value;}
		}

		public string Units
		{
			get{ return units;}
			set{ units = value;}
		}

		public int DecimalDigits
		{
			get{ return decimalDigits;}
			set{ decimalDigits = value;}
		}

		public override string FormattedValue
		{
			get{ return Value.ToString("F" + decimalDigits);}
		}
	}

	/// <summary>
	/// A numeric channel whose values lie between its Minimum and Maximum.
	/// </summary>
	public class RangeChannel : NumericChannel
	{
		private double minimum = 0;
		private double maximum = 100;

		public double Minimum
		{
			get{ return minimum;}
			set{ minimum = value;}
		}

		public double Maximum
		{
			get{ return maximum;}
			set{ maximum = value;}
		}
	}

	public class InfoChannel : Channel
	{
		private string value = "";

		public virtual string Value
		{
			get{ return value;}
			set{ this.value = value;}
		}

		public override string FormattedValue
		{
			get{ return Value;}
		}
	}

	/// <summary>
	/// Holds channels under their names; a channel finds the others it names through it.
	/// </summary>
	public class ChannelContainer : Container
	{
		public void Add(string name, Channel child)
		{
			Add(child, name);
		}

		public object GetObject(string name)
		{
			return Components[name];
		}

		public Channel GetChannel(string name)
		{
			return Components[name] as Channel;
		}
	}

	public class Configuration
	{
		private ChannelContainer children = new ChannelContainer();

		public ChannelContainer Children
		{
			get{ return children;}
		}

		public ChannelContainer Channels
		{
			get{ return children;}
		}

		public void Connect()
		{
			foreach (IComponent child in children.Components)
			{
				if (child is Channel)
					((Channel) child).Connect();
			}
		}
	}
}

namespace CyveDex.Values
{
	public static class Values
	{
		public const double Zero = 0;
	}
}

namespace CyveDex.Logic.Channels
{
	using CyveDex.Channels;

	public class NumericVariable : RangeChannel
	{
	}

	public class TextVariable : InfoChannel
	{
	}

	/// <summary>
	/// Evaluates its Text over the channels it names, each time it is read. The names are bound
	/// to channels of the same container when it connects.
	/// </summary>
	public class NumericExpression : NumericChannel
	{
		private static readonly Regex names = new Regex(@"[A-Za-z_]\w*");
		private string text = "";
		private Hashtable operands;

		public string Text
		{
			get{ return text;}
			set{ text = value;}
		}

		public override void Connect()
		{
			operands = new Hashtable();
			foreach (Match m in names.Matches(text))
			{
				if (Site != null && Site.Container.Components[m.Value] is NumericChannel)
					operands[m.Value] = Site.Container.Components[m.Value];
			}
		}

		public override double Value
		{
			get
			{
				if (operands == null)
					return 0;
				bool bound = true;
				string expression = names.Replace(text, delegate(Match m)
				{
					NumericChannel operand = operands[m.Value] as NumericChannel;
					bound &= operand != null;
					return (operand == null) ? "0" : "(" + operand.Value.ToString("0.###############", CultureInfo.InvariantCulture) + ")";
				});
				if (!bound)
					return double.NaN;
				return Convert.ToDouble(new DataTable().Compute(expression, null), CultureInfo.InvariantCulture);
			}
		}
	}
}

namespace CyveDex.Servers.Simulate
{
	using CyveDex.Channels;

	/// <summary>
	/// A periodic source: its value runs between Minimum and Maximum once every Period seconds,
	/// shifted by Phase seconds, and is taken from the clock when read.
	/// </summary>
	public abstract class Wave : RangeChannel
	{
		private double period = 10;
		private double phase = 0;

		public double Period
		{
			get{ return period;}
			set{ period = value;}
		}

		public double Phase
		{
			get{ return phase;}
			set{ phase = value;}
		}

		// Maps the fraction of the period that has passed (0 to 1) to a fraction of the range.
		protected abstract double Shape(double fraction);

		public override double Value
		{
			get
			{
				double seconds = DateTime.UtcNow.Ticks / (double) TimeSpan.TicksPerSecond + phase;
				double fraction = (seconds / period) % 1.0;
				return Minimum + (Maximum - Minimum) * Shape(fraction);
			}
		}
	}

	public class SineWave : Wave
	{
		protected override double Shape(double fraction)
		{
			return (1 + Math.Sin(2 * Math.PI * fraction)) / 2;
		}
	}

	public class SawToothWave : Wave
	{
		protected override double Shape(double fraction)
		{
			return fraction;
		}
	}

	public class TriangleWave : Wave
	{
		protected override double Shape(double fraction)
		{
			return 1 - Math.Abs(2 * fraction - 1);
		}
	}

	public class Noise : RangeChannel
	{
		private static Random random = new Random();

		public override double Value
		{
			get{ return Minimum + (Maximum - Minimum) * random.NextDouble();}
		}
	}

	public class Now : InfoChannel
	{
		public override string Value
		{
			get{ return DateTime.Now.ToString();}
		}
	}
}
