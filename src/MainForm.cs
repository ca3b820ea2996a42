/*
 * The main window. It owns the full contacts list for its whole lifetime and hands that list,
 * together with AddContact, to every send-email dialog it opens, so contacts added in one dialog
 * are offered in later ones. Between Load and FormClosed it holds a global Ctrl+Alt+A hot key that
 * brings it to the front, and it runs the update check in a progress dialog.
 */
using System;
using System.Windows.Forms;

namespace AldaLix
{
	public partial class MainForm : Form
	{
		private Recipients m_FullContactsList;
		private KeyboardHook m_KeyboardHook;

		public MainForm()
		{
			InitializeComponent();
			m_FullContactsList = new Recipients();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			m_KeyboardHook = new KeyboardHook();
			m_KeyboardHook.KeyPressed += new EventHandler<KeyPressedEventArgs>(KeyboardHook_KeyPressed);
			m_KeyboardHook.RegisterHotKey(AldaLix.ModifierKeys.Control | AldaLix.ModifierKeys.Alt, Keys.A);
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_KeyboardHook.Dispose();
		}

		private void KeyboardHook_KeyPressed(object sender, KeyPressedEventArgs e)
		{
			m_KeyboardHook.BringToFront(this.Handle);
		}

		/// <summary>
		/// Returns false both for a duplicate and for an address the Recipient constructor rejects
		/// by throwing; in the second case the exception is only logged.
		/// </summary>
		private bool AddContact(string DisplayName, string EmailAddress)
		{
			try
			{
				return m_FullContactsList.AddRecipient(new Recipient(DisplayName, EmailAddress));
			}
			catch (Exception ex)
			{
				Helper.WriteLine(ex.Message);
				return false;
			}
		}

		private void bttnSendEmail_Click(object sender, EventArgs e)
		{
			SendEmail se = new SendEmail();
			se.AppSettingsObj = new AppSettings();
			se.RecipientsObj = new Recipients();
			// 10 * 1024 * 1024 = 10,485,760 bytes. The limit is set before AttachmentsObj because
			// that setter throws when no limit is set yet.
			se.EmailAttachmentSizeLimit = 10 * 1024 * 1024;
			se.AttachmentsObj = new Attachments();
			se.FullContactsList = m_FullContactsList;
			se.AddContactMethod = AddContact;
			if (!se.CanSendEmail())
			{
				Helper.DisplayMessageBox(this, "The email settings are incomplete: a display name, an email account and an SMTP server are needed, and for a Gmail or Other server also a user name and a password.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			se.ShowDialog(this);
		}

		private void bttnCheckForUpdates_Click(object sender, EventArgs e)
		{
			WorkerThreadProgress wtp = new WorkerThreadProgress();
			wtp.DialogTitle = "Check for Updates";
			wtp.DialogMessage = "Checking for updates...";
			wtp.WorkerThread = new UpgradesProcessor(wtp);
			// A Yes result closes the main window, which ends Application.Run and so the program.
			if (DialogResult.Yes == wtp.ShowDialog(this))
			{
				this.Close();
			}
		}
	}
}
