using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelveTro.Common.UI
{
	/// <summary>
	/// Work that runs on its own while a progress form shows how far it got (Current of Total).
	/// </summary>
	public interface IBackgroundTask
	{
		int Total { get; }
		int Current { get; }
		void StartProcessing();
		void Stop();
		bool Running { get; }
		string TaskTitle { get; }
	}

	/// <summary>
	/// Shows a background task's progress over its owner until the task ends; "Prekini" asks it
	/// to stop.
	/// </summary>
	public class GenericProgressForm : Form
	{
		private Label lblStanje;
		private ProgressBar progressBar;
		private Button cmdPrekini;
		private Timer timer;

		IBackgroundTask _task;
		bool _seenRunning = false;

		public GenericProgressForm(IBackgroundTask Task)
		{
			InitializeComponent();
			_task = Task;
			this.Text = Task.TaskTitle;
		}

		private void InitializeComponent()
		{
			this.lblStanje = new Label();
			this.progressBar = new ProgressBar();
			this.cmdPrekini = new Button();
			this.timer = new Timer();
			this.SuspendLayout();
			this.lblStanje.Location = new Point(12, 12);
			this.lblStanje.Name = "lblStanje";
			this.lblStanje.Size = new Size(296, 18);
			this.progressBar.Location = new Point(12, 34);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(296, 20);
			this.cmdPrekini.Location = new Point(118, 64);
			this.cmdPrekini.Name = "cmdPrekini";
			this.cmdPrekini.Size = new Size(84, 24);
			this.cmdPrekini.Text = "Prekini";
			this.cmdPrekini.Click += new EventHandler(this.cmdPrekini_Click);
			this.timer.Interval = 200;
			this.timer.Tick += new EventHandler(this.timer_Tick);
			this.ClientSize = new Size(320, 98);
			this.Controls.AddRange(new Control[] { this.lblStanje, this.progressBar, this.cmdPrekini });
			this.ControlBox = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "GenericProgressForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Starts the task and shows its progress until it ends, modal over the Owner.
		/// </summary>
		public void ShowAndStart()
		{
			_task.StartProcessing();
			timer.Start();
			ShowDialog(Owner);
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			int total = Math.Max(_task.Total, 0);
			int current = Math.Max(0, Math.Min(_task.Current, total));
			progressBar.Maximum = Math.Max(total, 1);
			progressBar.Value = current;
			lblStanje.Text = current + " / " + total;
			// a task may start a moment after StartProcessing returns, or end before the first tick
			if (_task.Running)
				_seenRunning = true;
			else if (_seenRunning || _task.Current >= _task.Total)
			{
				timer.Stop();
				Close();
			}
		}

		private void cmdPrekini_Click(object sender, EventArgs e)
		{
			_task.Stop();
			cmdPrekini.Enabled = false;
		}
	}
}
