/*
 * Dialog that, once loaded, runs WorkerThread.ProcessingMethod on a new thread and lets that
 * worker drive its title, message, bar and cancel button.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace AldaLix
{
	public partial class WorkerThreadProgress : Form
	{
		public WorkerThreadProcessor WorkerThread;
		public ProgressBar progressBar
		{
			get { return progressBar1; }
		}
		public WorkerThreadProgress()
		{
			InitializeComponent();
		}
		public string DialogTitle
		{
			set { this.Text = value; }
		}
		public string DialogMessage
		{
			set { lblNote.Text = value; }
		}
		public bool CancelButtonVisible
		{
			set { bttnCancel.Visible = value; }
		}
		private void WorkerThreadProgress_Load(object sender, EventArgs e)
		{
			// The caller must set a title, a message and WorkerThread before showing the form.
			if ((this.Text.Length == 0) ||
				(lblNote.Text.Length == 0) ||
				(WorkerThread == null)) throw new Exception("Object properties not initialised correctly.");

			progressBar1.Minimum = 0;
			progressBar1.Maximum = 1;
			progressBar1.Value = 0;
			progressBar1.Step = 1;


			new Thread(new ThreadStart(WorkerThread.ProcessingMethod)).Start();

        }
		private void bttnCancel_Click(object sender, EventArgs e)
		{
			// This only raises the flag; the worker decides when to stop.
			WorkerThread.CancelOperation = true;
		}
	}


}
