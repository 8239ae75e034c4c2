using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one display and one message queue.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Peldalio.Modules.Tests
{
	/// <summary>
	/// Reaches the controls and handlers of the forms, as the user's clicks and keys would.
	/// </summary>
	static class Ui
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static T Get<T>(object target, string field)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo info = type.GetField(field, All | BindingFlags.DeclaredOnly);
				if (info != null)
					return (T)info.GetValue(target);
			}
			throw new MissingFieldException(field);
		}

		public static void Call(object target, string method, params object[] args)
		{
			target.GetType().GetMethod(method, All).Invoke(target, args);
		}

		public static void Click(Control control, int x, int y)
		{
			MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
			Call(control, "OnMouseDown", e);
			Call(control, "OnMouseUp", e);
		}

		public static void Key(Control control, Keys key)
		{
			Call(control, "OnKeyDown", new KeyEventArgs(key));
		}

		public static void Menu(object form, string menuItem)
		{
			Get<MenuItem>(form, menuItem).PerformClick();
		}

		/// <summary>
		/// Runs the message queue until the condition holds, at most 20 s.
		/// </summary>
		public static bool Pump(Func<bool> until)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!until() && watch.ElapsedMilliseconds < 20000)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			return until();
		}

		public static string RepoPath(string relative)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "Peldalio.Modules.slnx")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			return Path.Combine(dir, relative);
		}
	}
}
