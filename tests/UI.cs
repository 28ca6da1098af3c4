using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>
	/// Acts on the program's windows as a user would: runs code that shows modal dialogs and,
	/// from a timer inside their message loop, takes one step on each dialog that comes up.
	/// </summary>
	public static class UI
	{
		/// <summary>
		/// Runs the action; each step gets the newest open form that was not open before it.
		/// </summary>
		public static void Drive(Action action, params Action<Form>[] steps)
		{
			var seen = new HashSet<Form>();
			foreach (Form f in Application.OpenForms)
				seen.Add(f);
			int next = 0;
			DateTime progress = DateTime.Now;
			Exception failure = null;
			ClickFailure = null;
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form top = null;
				foreach (Form f in Application.OpenForms)
					if (!seen.Contains(f) && f.Visible)
						top = f;
				if (top != null && DateTime.Now - progress > TimeSpan.FromMinutes(2))
				{
					failure = failure ?? new Exception("no progress at step " + next + " on " + top.Name + " " + top.Text);
					top.Close();
					return;
				}
				if (top == null || Busy.Contains(top))
					return;
				if (next == steps.Length)
				{
					failure = failure ?? new Exception("unexpected window: " + top.Text + " " + Texts(top));
					top.Close();
					return;
				}
				timer.Stop();
				try
				{
					steps[next](top);
					next++;
					progress = DateTime.Now;
				}
				catch (NotYet)
				{
				}
				catch (Exception ex)
				{
					failure = ex;
					top.Close();
				}
				// no DoEvents here: a click of the step that opens a dialog must run outside this tick,
				// or the timer (busy in its tick) would not tick in the dialog's loop
				timer.Start();
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			failure = failure ?? ClickFailure;
			if (failure != null)
				throw new Exception("UI step failed", failure);
			if (next < steps.Length)
				throw new Exception(steps.Length - next + " UI step(s) not taken");
		}

		class NotYet : Exception
		{
		}

		/// <summary>
		/// A step taken on the form of that name only, once it is the newest.
		/// </summary>
		public static Action<Form> On(string formName, Action<Form> step)
		{
			return f =>
			{
				if (f.Name != formName)
					throw new NotYet();
				step(f);
			};
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			Control[] found = parent.Controls.Find(name, true);
			if (found.Length == 0)
				throw new Exception("no control " + name + " in " + parent.Name);
			return (T)found[0];
		}

		public static void SetText(Control parent, string name, string text)
		{
			Find<Control>(parent, name).Text = text;
		}

		/// <summary>
		/// Forms whose click is still being handled: no step is taken on them meanwhile.
		/// </summary>
		static readonly HashSet<Form> Busy = new HashSet<Form>();

		static Exception ClickFailure;

		/// <summary>
		/// Clicks the control once the current step is over, so that a dialog it opens gets
		/// the next step.
		/// </summary>
		public static void Click(Control parent, string name)
		{
			Control c = Find<Control>(parent, name);
			Form form = c.FindForm();
			c.BeginInvoke(new MethodInvoker(() =>
			{
				Busy.Add(form);
				try
				{
					if (c is IButtonControl b)
						b.PerformClick();
					else
						typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
				}
				catch (Exception ex)
				{
					// an invoked click's error would be kept from the message loop
					ClickFailure = ClickFailure ?? ex;
				}
				finally
				{
					Busy.Remove(form);
				}
			}));
		}

		static string Texts(Control c)
		{
			string s = "";
			foreach (Control child in c.Controls)
				s += child.Text + "|" + Texts(child);
			return s;
		}
	}
}
