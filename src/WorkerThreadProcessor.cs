/*
 * Base for work run off the UI thread behind a WorkerThreadProgress dialog: a subclass overrides
 * ProcessingMethod, which the dialog starts on a new thread, and it reaches the dialog's controls
 * only by passing one of the protected helpers to m_ProgressDialog.Invoke through the matching
 * delegate type. m_CancelOperation is the one value shared between the two threads: the dialog's
 * cancel button sets it and the worker polls it.
 */
using System.Windows.Forms;

namespace AldaLix
{
	public class WorkerThreadProcessor
	{
		protected WorkerThreadProgress m_ProgressDialog;
		/// <summary>
		/// Set through CancelOperation by the cancel button; work stops only where a subclass
		/// checks it.
		/// </summary>
		protected bool m_CancelOperation;
		public bool CancelOperation
		{
			set { m_CancelOperation = value; }
		}
		public virtual void ProcessingMethod()
		{
		}
		protected void display_cancel_button(bool DisplayButton)
		{
			m_ProgressDialog.CancelButtonVisible = DisplayButton;
		}
		protected void display_error_message(string Message)
		{
			Helper.DisplayMessageBox(m_ProgressDialog, Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		protected void display_info_message(string Message)
		{
			Helper.DisplayMessageBox(m_ProgressDialog, Message, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		protected DialogResult display_question_message(string Message)
		{
			return Helper.DisplayMessageBox(m_ProgressDialog, Message, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}
		protected void set_dialog_title(string Title)
		{
			m_ProgressDialog.DialogTitle = Title;
		}
		protected void set_dialog_message(string Message)
		{
			m_ProgressDialog.DialogMessage = Message;
		}
		protected void set_progress_max(int Max)
		{
			m_ProgressDialog.progressBar.Maximum = Max;
		}
		/// <summary>
		/// ProgressBar.Value throws if the sum passes Maximum, so set_progress_max must run first
		/// with a large enough value.
		/// </summary>
		protected void add_to_progress(int Value)
		{
			m_ProgressDialog.progressBar.Value += Value;
		}
		protected void perform_step()
		{
			m_ProgressDialog.progressBar.PerformStep();
		}
		protected void set_progress_marquee()
		{
			m_ProgressDialog.progressBar.Style = ProgressBarStyle.Marquee;
		}
		/// <summary>
		/// Value is reset to 0 so that counts added afterwards start from an empty bar.
		/// </summary>
		protected void set_progress_continuous()
		{
			m_ProgressDialog.progressBar.Value = 0;
			m_ProgressDialog.progressBar.Style = ProgressBarStyle.Continuous;
		}
		/// <summary>
		/// The three close helpers differ only in the DialogResult left on the form: OK, the given
		/// reason, or Abort for failures.
		/// </summary>
		protected void close_progress_dialog()
		{
			m_ProgressDialog.DialogResult = DialogResult.OK;
			m_ProgressDialog.Close();
		}
		protected void close_progress_dialog_reason(DialogResult dr)
		{
			m_ProgressDialog.DialogResult = dr;
			m_ProgressDialog.Close();
		}
		protected void fail_close_progress_dialog()
		{
			m_ProgressDialog.DialogResult = DialogResult.Abort;
			m_ProgressDialog.Close();
		}

		/// <summary>
		/// Each delegate matches one helper's signature for Control.Invoke, and Invoke hands back
		/// the helper's return value, which is how the answer from display_question_message reaches
		/// the worker.
		/// </summary>
		protected delegate void set_dialog_title_function(string Title);
		protected delegate void set_dialog_message_function(string Message);
		protected delegate void set_progress_max_function(int Max);
		protected delegate void add_to_progress_function(int Value);
		protected delegate void perform_step_function();
		protected delegate void set_progress_marquee_function();
		protected delegate void set_progress_continuous_function();
		protected delegate void close_progress_dialog_function();
		protected delegate void close_progress_dialog_reason_function(DialogResult dr);
		protected delegate void display_error_message_function(string Message);
		protected delegate void display_info_message_function(string Message);
		protected delegate void fail_close_progress_dialog_function();
		protected delegate DialogResult display_question_message_function(string Message);
		protected delegate void display_cancel_button_function(bool DisplayButton);

	}
}
