/*
 * Lets a user compose and send an email from a form whose data objects are supplied through
 * properties before it is shown. EmailAttachmentSizeLimit has to be set before AttachmentsObj,
 * because that setter checks the attachments' total size against it. On load the form checks that
 * the settings, recipients, attachments and full contact list are present, then fills the two list
 * views from their dictionaries. Each add and remove handler changes the collection first and
 * touches the list view only when that change succeeds. Most handlers end by calling
 * ControlButtons to recompute which buttons are enabled, and Send passes the form to a
 * SendEmailProcessor run inside a WorkerThreadProgress dialog.
 */
using System;
using TellaVan;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
namespace AldaLix
{
	public partial class SendEmail : System.Windows.Forms.Form
	{

		private AppSettings m_AppSettingsObj;
		private Recipients m_RecipientsObj;

		private Attachments m_AttachmentsObj;
		/// <summary>
		/// Stays 0 until the EmailAttachmentSizeLimit setter runs, and while it is 0 the
		/// AttachmentsObj setter throws.
		/// </summary>
		private int m_EmailAttachmentSizeLimit;

		private Recipients m_FullContactList;

		/// <summary>
		/// Not used by this form itself; it is handed on to the ContactsList dialog opened by Add
		/// Recipient.
		/// </summary>
		public AddContactFunction AddContactMethod;

		public AppSettings AppSettingsObj { set {m_AppSettingsObj = value;}}

		public Attachments AttachmentsObj
		{
			get
			{
				return m_AttachmentsObj;
			}
			set
			{
				// A rejected value throws and leaves the previous list in place. For example, a
				// limit of 1000 with attachments totalling 1200 throws at the size check.
				if (value == null) {
					throw new Exception("The Attachments object specified is null.");
				}
				if (m_EmailAttachmentSizeLimit <= 0) {
					throw new Exception("Set EmailAttachmentSizeLimit before setting attachments list.");
				}
				if (value.GetTotalFileSizeOfAttachments() > m_EmailAttachmentSizeLimit) {
					throw new Exception("The total file size of the attachments specified exceeds the EmailAttachmentSizeLimit.");
				}
				m_AttachmentsObj = value;
			}
		}
		public int EmailAttachmentSizeLimit
		{
			set
			{
				// Accepts 1 through 104857599 (100*1024*1024 - 1), so 0, negatives and exactly
				// 104857600 all throw.
				if (value <= 0 | value >=100* 1024 * 1024) {
					throw new Exception("EmailAttachmentSizeLimit must be between 0 and 104857600.");
				}
				m_EmailAttachmentSizeLimit = value;
			}
		}

		public Recipients RecipientsObj
		{
			get
			{
				return m_RecipientsObj;
			}
			set
			{
				if (value == null) {
					throw new Exception("The Recipients object specified is null.");
				}
				m_RecipientsObj = value;
			}
		}
		public string Subject
		{
			get
			{
				return this.tbSubject.Text;
			}
			set
			{
				this.tbSubject.Text = value;
			}
		}
		public string SetBody
		{
			set
			{
				this.tbMessage.Text = value;
			}
		}
        public string[] GetBody
        {
            get
            {
                // Returns the body split into lines rather than one string.
                return this.tbMessage.Lines;
            }
        }

        public Recipients FullContactsList
		{
			set
			{
				m_FullContactList = value;
			}
		}
		public string DialogTitle
		{
			set
			{
				this.Text = value;
			}
		}

        private void SendEmail_Load(object sender, System.EventArgs e)
		{
			//Set the ToolTip that displays when the user moves the mouse over the From TextBox.
			ttFrom.SetToolTip(this.tbFrom, "To change the email From use the Settings > Email Settings menu option.");
			// A missing object makes Load throw, so every object property must be assigned before
			// the form is shown.
			if (m_AppSettingsObj == null) {
				throw new Exception("An application settings object is required.");
			}
			if (m_RecipientsObj == null) {
				throw new Exception("A recipients object is required.");
			}
			if (m_AttachmentsObj == null) {
				throw new Exception("An attachments object is required.");
			}
			if (m_FullContactList == null) {
				throw new Exception("A full contacts list object is required.");
			}
            // Shows the sender as "display name <account>" from settings; the box is read-only, as
            // the tooltip explains.
            this.tbFrom.Text = string.Format("{0} <{1}>", m_AppSettingsObj.GetSetting("displayname"), m_AppSettingsObj.GetSetting("emailaccount"));
			foreach (KeyValuePair<string, Recipient> kv in m_RecipientsObj.RecipientsDic) {
                ListViewItem lvItem = this.lvRecipients.Items.Add(kv.Value.DisplayName);
				lvItem.SubItems.Add(kv.Value.EmailAddress);
				// The Recipient is kept in Tag so the remove handler can cast it back and remove
				// the same object from m_RecipientsObj.
				lvItem.Tag = kv.Value;
			}
			foreach (KeyValuePair<string, Attachment> kv in m_AttachmentsObj.AttachmentsDic) {
                ListViewItem lvItem = this.lvAttachments.Items.Add(kv.Value.Filename);
				lvItem.Tag = kv.Value;
			}
			ControlButtons();

        }

		private void lvRecipients_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ControlButtons();
		}

		private void lvAttachments_SelectedIndexChanged(object sender, System.EventArgs e) {
			ControlButtons();
        }

        private void bttnRemoveAttachment_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem lvItem in this.lvAttachments.SelectedItems) {
				// The row is removed only if the collection accepted the removal, which keeps the
				// view and m_AttachmentsObj in step.
				if (m_AttachmentsObj.RemoveAttachment((Attachment)lvItem.Tag)) {
					this.lvAttachments.Items.Remove(lvItem);
				}
			}
		}
		private void bttnRemoveRecipient_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem lvItem in this.lvRecipients.SelectedItems) {
				if (m_RecipientsObj.RemoveRecipient((Recipient)lvItem.Tag)) {
					this.lvRecipients.Items.Remove(lvItem);
				}
			}
			ControlButtons();
		}
		private void bttnAddAttachment_Click(object sender, System.EventArgs e)
		{
			// The dialog opens in the user's documents folder every time.
			this.AttachmentSelectionDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			if (DialogResult.OK == this.AttachmentSelectionDialog.ShowDialog()) {
				Attachment attachment = default(Attachment);
                ListViewItem lvItem = default(ListViewItem);
				foreach (string f in this.AttachmentSelectionDialog.FileNames) {
				    attachment = new Attachment(f, Path.GetFileName(f), false);
					// Only files that AddAttachment accepts get a row; a false result leaves the
					// list unchanged.
					if (AttachmentsObj.AddAttachment(attachment)) {
						lvItem = lvAttachments.Items.Add(attachment.Filename);
						lvItem.Tag = attachment;
					}
				}
			}
		}
		private void bttnAddRecipient_Click(object sender, System.EventArgs e)
		{
			ContactsList cl = new ContactsList();
            cl.AddContactMethod = AddContactMethod;
			cl.FullContactsList = m_FullContactList;
			// The contact list is filled before ShowDialog so the dialog opens already populated.
			cl.FillContactsList();
			if (DialogResult.OK == cl.ShowDialog()) {
                ListViewItem lvItem = default(ListViewItem);
				foreach (KeyValuePair<string, Recipient> kv in cl.SelectedContactsList.RecipientsDic) {
					// Recipients that AddRecipient rejects are skipped, so the view only mirrors
					// what the collection holds.
					if (RecipientsObj.AddRecipient(kv.Value)) {
						lvItem = this.lvRecipients.Items.Add(kv.Value.DisplayName);
						lvItem.SubItems.Add(kv.Value.EmailAddress);
						lvItem.Tag = kv.Value;
					}
				}
			}
			ControlButtons();
		}
		private void tbSubject_TextChanged(object sender, System.EventArgs e) {
			ControlButtons();
		}
		private void tbMessage_TextChanged(object sender, System.EventArgs e) {
			ControlButtons();
		}
		private void tbMessage_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			Helper.LoadMarketingWebPage(e.LinkText);
		}
		private void ControlButtons()
		{
			this.bttnSend.Enabled = false;
            // Send needs a subject and a body with non-whitespace text and at least one recipient;
            // attachments are optional.
            if (this.tbSubject.Text.Trim().Length > 0 && this.tbMessage.Text.Trim().Length > 0 && m_RecipientsObj.RecipientsDic.Count > 0)
            {
					this.bttnSend.Enabled = true;
			}
			this.bttnRemoveRecipient.Enabled = this.lvRecipients.SelectedItems.Count > 0;
			this.bttnRemoveAttachment.Enabled = false;
			// The button is enabled if any selected attachment is not AddedInternally. Selecting
			// one internal and one user-added file therefore enables it.
			if (this.lvAttachments.SelectedItems.Count > 0) {
				foreach (ListViewItem lvItem in this.lvAttachments.SelectedItems) {
					if (!((Attachment)lvItem.Tag).AddedInternally) {
						this.bttnRemoveAttachment.Enabled = true;
						break;
					}
				}
			}
		}
		private void bttnSend_Click(object sender, System.EventArgs e)
		{
			SendEmailMethod();
		}
		public void SendEmailMethod()
		{
			try {
				WorkerThreadProgress wtp = new WorkerThreadProgress();
				wtp.DialogTitle = "Sending Email";
				wtp.DialogMessage = "Sending Email...";
				SendEmailProcessor sep = new SendEmailProcessor(wtp, this, m_AppSettingsObj);
				wtp.WorkerThread = sep;
				// On a non-OK result the form stays open for another try. Setting DialogResult to
				// OK closes the form when it is shown modally.
				if (DialogResult.OK != wtp.ShowDialog()) {
					Helper.DisplayMessageBox("Failed to send email.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				} else {
					this.DialogResult = DialogResult.OK;
				}
			} catch (Exception) {
				Helper.DisplayMessageBox("Failed to send email.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		public bool CanSendEmail()
		{
			// The single | evaluates all three lookups. Any empty display name, account or SMTP
			// server means the email can't be sent.
			if (m_AppSettingsObj.GetSetting("displayname").Length == 0 | m_AppSettingsObj.GetSetting("emailaccount").Length == 0 | m_AppSettingsObj.GetSetting("smtpserver").Length == 0) {
				return false;
			} else if (Convert.ToInt32(m_AppSettingsObj.GetSetting("smtptype")) != (int)MailServerType.Exchange) {
				if (m_AppSettingsObj.GetSetting("smtpusername").Length == 0 | m_AppSettingsObj.GetSetting("smtppassword").Length == 0) {
					return false;
				}
			}
			return true;
		}
	}
}
