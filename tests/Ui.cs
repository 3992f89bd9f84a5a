using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FrameDemonstration.Tests
{
	/// <summary>
	/// The base of every test. The program finds its files in Application.StartupPath, which Mono
	/// takes from the command line: under dotnet test that is the SDK's test host, so the tests
	/// point it at their own folder, which holds the whole program.
	/// </summary>
	public abstract class ProgramTest
	{
		[DllImport("__Internal")]
		static extern int mono_runtime_set_main_args(int argc, string[] argv);

		static ProgramTest()
		{
			mono_runtime_set_main_args(1, new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FrameDemonstration.exe") });
		}
	}

	/// <summary>
	/// Reaches the program's private parts and runs its message loop for a while.
	/// </summary>
	static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		public static T Get<T>(object target, string name)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, All | BindingFlags.DeclaredOnly);
				if (field != null)
					return (T) field.GetValue(target);
				PropertyInfo property = type.GetProperty(name, All | BindingFlags.DeclaredOnly);
				if (property != null)
					return (T) property.GetValue(target, null);
			}
			throw new MissingMemberException(target.GetType().Name, name);
		}

		public static void Set(object target, string name, object value)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, All | BindingFlags.DeclaredOnly);
				if (field != null)
				{
					field.SetValue(target, value);
					return;
				}
			}
			throw new MissingMemberException(target.GetType().Name, name);
		}

		public static object Call(object target, string name, params object[] arguments)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				foreach (MethodInfo method in type.GetMethods(All | BindingFlags.DeclaredOnly))
				{
					if (method.Name == name && method.GetParameters().Length == arguments.Length)
						return method.Invoke(target, arguments);
				}
			}
			throw new MissingMethodException(target.GetType().Name, name);
		}

		public static void Pump(int milliseconds)
		{
			int end = Environment.TickCount + milliseconds;
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			while (Environment.TickCount < end);
		}

		// The first control under root, its own children first, that matches.
		public static T Find<T>(Control root, Predicate<T> match) where T : Control
		{
			foreach (Control child in root.Controls)
			{
				T found = (child is T && match((T) child)) ? (T) child : Find(child, match);
				if (found != null)
					return found;
			}
			return null;
		}

		public static void Click(Control ctrl, int x, int y)
		{
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
			Call(ctrl, "OnMouseDown", e);
			Call(ctrl, "OnMouseUp", e);
		}

		// A drop of data on a control, as a drag from the channel list ends.
		public static void Drop(Control ctrl, IDataObject data)
		{
			Call(ctrl, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.Copy));
		}

		public static void Type(Control ctrl, string keys)
		{
			foreach (char key in keys)
				Call(ctrl, "OnKeyPress", new KeyPressEventArgs(key));
		}

		// The main form as Main creates it, shown.
		public static FrameDemo Start()
		{
			FrameDemo demo = new FrameDemo();
			demo.Show();
			Pump(200);
			return demo;
		}
	}
}
