/*
 * Tests of the send-email dialog and the contacts picker. They run against the program's real
 * settings file, which the ProgramTest base puts back as shipped before each test, with a Python
 * aiosmtpd server as the mail server. Each UI test queues Dialogs steps before calling ShowDialog
 * or RunProgram. Those calls block until the windows close, and the steps act from a timer in the
 * meantime. Message boxes are answered with Answer, and the tests check the text it captured.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TellaVan;
using Xunit;

namespace AldaLix.Tests
{
	public class EmailTests : ProgramTest
	{
		/// <summary>
		/// The base constructor has already restored the shipped settings, so this password is
		/// written on top of them for every test. Helper.Decrypt reverses the Protect call.
		/// </summary>
		public EmailTests()
		{
			// The shipped settings have no password: it is stored encrypted for the user who runs the program.
			SetSetting("smtppassword", Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes("secret"), null, DataProtectionScope.CurrentUser)));
		}

		[DllImport("libc")]
		private static extern int chmod(string Path, uint Mode);

		// The dialog as the main window makes it, with the caller's recipients.
		private static SendEmail NewSendEmail(params Recipient[] To)
		{
			SendEmail Dialog = new SendEmail();
			Dialog.AppSettingsObj = new AppSettings();
			Dialog.RecipientsObj = new Recipients();
			foreach (Recipient r in To) Dialog.RecipientsObj.AddRecipient(r);
			// The limit must be set before AttachmentsObj, whose setter throws without it; 1024 *
			// 1024 = 1,048,576 bytes.
			Dialog.EmailAttachmentSizeLimit = 1024 * 1024;
			Dialog.AttachmentsObj = new Attachments();
			Dialog.FullContactsList = new Recipients();
			return Dialog;
		}

		[Fact]
		public void SendMailsOneMessageToEveryRecipientWithTheAttachmentAndHtmlAnchors()
		{
			int Port = FreePort();
			// aiosmtpd's -n skips its setuid step and -l sets the listen address. With no handler
			// given, it prints each received message between MESSAGE FOLLOWS and END MESSAGE
			// markers, and that output is collected in Smtp.
			StringBuilder Smtp = StartServer("-m aiosmtpd -n -l 127.0.0.1:" + Port, Port);
			SetSetting("smtpport", Port.ToString());
			string Report = Path.Combine(m_Folder, "report.txt");
			File.WriteAllText(Report, "quarterly numbers");
			SendEmail Dialog = NewSendEmail(new Recipient("Bob", "bob@localhost"), new Recipient("Carol", "carol@localhost"));
			Dialog.AttachmentsObj.AddAttachment(new Attachment(Report, "report.txt", true));
			Dialog.Subject = "Status report";
			Dialog.SetBody = "See http://localhost/news for <details> & more.";
			Dialogs Steps = new Dialogs().On<SendEmail>(f => Find<Button>(f, "bttnSend").PerformClick());
			Steps.Start();

			Assert.Equal(DialogResult.OK, Dialog.ShowDialog());
			// Delivery and printing happen in another process, so this waits up to 50 × 100 ms = 5
			// s for the end marker.
			for (int i = 0; i < 50 && !Smtp.ToString().Contains("END MESSAGE"); i++) Thread.Sleep(100);
			// Undoes quoted-printable encoding so the text can be matched as written: a trailing =
			// is a soft line break and =3D stands for =.
			string Message = Smtp.ToString().Replace("=\n", "").Replace("=3D", "=");
			// Exactly one piece after the split holds an end marker, so both recipients share a
			// single message rather than getting one each.
			Assert.Single(Message.Split(new[] { "MESSAGE FOLLOWS" }, StringSplitOptions.None), s => s.Contains("END MESSAGE"));
			Assert.Contains("From: \"AldaLix User\" <user@localhost>", Message);
			Assert.Contains("To: \"Bob\" <bob@localhost>, \"Carol\" <carol@localhost>", Message);
			Assert.Contains("Subject: Status report", Message);
			Assert.Contains("filename=report.txt", Message);
			Assert.Contains("See http://localhost/news for <details> & more.", Message);
			// The body is sent both as plain text and as HTML; in the HTML the URL becomes an
			// anchor and <, > and & become entities.
			Assert.Contains("See <a href=\"http://localhost/news\">http://localhost/news</a> for &lt;details&gt; &amp; more.", Message);
		}

		[Fact]
		public void SendThatFailsSaysSoAndKeepsTheDialogOpen()
		{
			SetSetting("smtpport", FreePort().ToString());
			SendEmail Dialog = NewSendEmail(new Recipient("Bob", "bob@localhost"));
			Dialog.Subject = "Status report";
			Dialog.SetBody = "Hello";
			// The port is free, with nothing listening, so the send fails. After the failure
			// message box is answered, the next step still finds the dialog shown and closes it,
			// and Finished proves every step ran.
			Dialogs Steps = new Dialogs()
				.On<SendEmail>(f => Find<Button>(f, "bttnSend").PerformClick())
				.Answer(DialogResult.OK)
				.On<SendEmail>(f => f.Close());
			Steps.Start();

			Assert.NotEqual(DialogResult.OK, Dialog.ShowDialog());
			Assert.True(Steps.Finished);
			Assert.Contains("Failed to send email.", Steps.Messages);
		}

		[Fact]
		public void SendIsEnabledOnlyWithSubjectBodyAndRecipient()
		{
			SendEmail Dialog = NewSendEmail(new Recipient("Bob", "bob@localhost"));
			string States = "";
			Dialogs Steps = new Dialogs().On<SendEmail>(delegate(SendEmail f)
			{
				Button Send = Find<Button>(f, "bttnSend");
				States += Send.Enabled + " ";
				f.Subject = "Status report";
				States += Send.Enabled + " ";
				f.SetBody = "Hello";
				States += Send.Enabled + " ";
				ListView To = Find<ListView>(f, "lvRecipients");
				To.Items[0].Selected = true;
				Find<Button>(f, "bttnRemoveRecipient").PerformClick();
				States += Send.Enabled + " " + To.Items.Count;
				f.Close();
			});
			Steps.Start();
			Dialog.ShowDialog();

			// The states, in order: disabled with only a recipient, still disabled with a subject,
			// enabled once a body is set, and disabled again after the only recipient is removed,
			// which leaves 0 rows.
			Assert.Equal("False False True False 0", States);
		}

		[Fact]
		public void RecipientsArePickedFromTheContactsListAndRemoved()
		{
			string Seen = "";
			// This runs through the program's own main window. The invalid contact is refused with
			// a message box, so the picker still has 0 rows. Bob, added as Bob@LocalHost, appears
			// lower-cased among the recipients. The second pick finds him in the main window's
			// full list and leaves the recipients at 1, and removing him empties both the view and
			// RecipientsDic.
			Dialogs Steps = new Dialogs()
				.On<MainForm>(f => Find<Button>(f, "bttnSendEmail").PerformClick())
				.On<SendEmail>(f => Find<Button>(f, "bttnAddRecipient").PerformClick())
				.On<ContactsList>(delegate(ContactsList f)
				{
					Find<TextBox>(f, "tbName").Text = "Bad";
					Find<TextBox>(f, "tbEmail").Text = "not an address";
					Find<Button>(f, "bttnAdd").PerformClick();
				})
				.Answer(DialogResult.OK)
				.On<ContactsList>(delegate(ContactsList f)
				{
					Seen += Find<ListView>(f, "lvContacts").Items.Count + " ";
					Find<TextBox>(f, "tbName").Text = "Bob";
					Find<TextBox>(f, "tbEmail").Text = "Bob@LocalHost";
					Find<Button>(f, "bttnAdd").PerformClick();
					Find<Button>(f, "bttnOK").PerformClick();
				})
				.On<SendEmail>(delegate(SendEmail f)
				{
					// The When condition holds this step back until the picked recipient is
					// listed.
					Seen += Find<ListView>(f, "lvRecipients").Items[0].SubItems[1].Text + " ";
					Find<Button>(f, "bttnAddRecipient").PerformClick();
				}, f => Find<ListView>(f, "lvRecipients").Items.Count > 0)
				.On<ContactsList>(delegate(ContactsList f)
				{
					ListView Contacts = Find<ListView>(f, "lvContacts");
					Seen += Contacts.Items.Count + " ";
					Contacts.Items[0].Selected = true;
					Find<Button>(f, "bttnOK").PerformClick();
				})
				.On<SendEmail>(delegate(SendEmail f)
				{
					ListView To = Find<ListView>(f, "lvRecipients");
					Seen += To.Items.Count + " ";
					To.Items[0].Selected = true;
					Find<Button>(f, "bttnRemoveRecipient").PerformClick();
					Seen += To.Items.Count + " " + f.RecipientsObj.RecipientsDic.Count;
					f.Close();
				})
				.On<MainForm>(f => f.Close());
			RunProgram(Steps);

			Assert.Equal("0 bob@localhost 1 1 0 0", Seen);
			Assert.Contains(Steps.Messages, m => m.StartsWith("The contact was not added"));
		}

		[Fact]
		public void AttachmentsAreAddedFromTheFileDialogAndOnlyTheUsersAreRemoved()
		{
			string Internal = Path.Combine(m_Folder, "internal.txt");
			string Chosen = Path.Combine(m_Folder, "chosen.txt");
			File.WriteAllText(Internal, "added by the caller");
			File.WriteAllText(Chosen, "added by the user");
			SendEmail Dialog = NewSendEmail();
			// Added by the caller with true as the third argument. When every row is selected and
			// removed, this one stays while the user's chosen.txt goes.
			Dialog.AttachmentsObj.AddAttachment(new Attachment(Internal, "internal.txt", true));
			string Seen = "";
			Dialogs Steps = new Dialogs()
				.On<SendEmail>(f => Find<Button>(f, "bttnAddAttachment").PerformClick())
				.On<Form>(delegate(Form f)
				{
					// Mono's open file dialog: the file name is typed in its file name box, then Open.
					FileDialog Chooser = (FileDialog)typeof(SendEmail).GetField("AttachmentSelectionDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Dialog);
					((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Chooser)).Text = Chosen;
					((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Chooser)).PerformClick();
				}, f => f.Text == "Select Email Attachment")
				.On<SendEmail>(delegate(SendEmail f)
				{
					// The When condition waits for both rows, so this runs only after the file
					// dialog's choice is listed.
					ListView Files = Find<ListView>(f, "lvAttachments");
					foreach (ListViewItem Item in Files.Items) Item.Selected = true;
					Find<Button>(f, "bttnRemoveAttachment").PerformClick();
					Seen += Files.Items.Count + " " + Files.Items[0].Text + " " + f.AttachmentsObj.AttachmentsDic.Count;
					f.Close();
				}, f => Find<ListView>(f, "lvAttachments").Items.Count == 2);
			Steps.Start();
			Dialog.ShowDialog();

			Assert.Equal("1 internal.txt 1", Seen);
		}

		[Fact]
		public void CallersAttachmentsNeedTheSizeLimitFirstAndMustFitInIt()
		{
			string File1 = Path.Combine(m_Folder, "big.bin");
			File.WriteAllBytes(File1, new byte[2048]);
			Attachments Big = new Attachments();
			Big.AddAttachment(new Attachment(File1, "big.bin", true));
			SendEmail Dialog = new SendEmail();

			// Setting attachments before the size limit throws, even for an empty set. After that,
			// the 2048-byte file fails the 1024 limit, passes the 4096 one, and the dialog keeps
			// that same instance.
			Assert.Throws<Exception>(() => Dialog.AttachmentsObj = new Attachments());
			Dialog.EmailAttachmentSizeLimit = 1024;
			Assert.Throws<Exception>(() => Dialog.AttachmentsObj = Big);
			Dialog.EmailAttachmentSizeLimit = 4096;
			Dialog.AttachmentsObj = Big;
			Assert.Same(Big, Dialog.AttachmentsObj);
		}

		[Fact]
		public void RecipientRefusesAnInvalidAddressAndRecipientsADuplicate()
		{
			Assert.Throws<Exception>(() => new Recipient("Bad", "not an address"));
			Assert.Throws<Exception>(() => new Recipient("Empty", " "));
			Recipients To = new Recipients();
			Assert.True(To.AddRecipient(new Recipient("Bob", "bob@localhost")));
			// Duplicates are found by address alone, compared after trimming and ignoring case; a
			// different display name doesn't matter.
			Assert.False(To.AddRecipient(new Recipient("Bobby", " BOB@localhost ")));
		}

		[Fact]
		public void ProgramWontOpenTheDialogWithIncompleteSettings()
		{
			// With a blank server, the main window shows its incomplete-settings message instead
			// of the dialog, and the Answer step captures that message.
			SetSetting("smtpserver", "");
			Dialogs Steps = new Dialogs()
				.On<MainForm>(f => Find<Button>(f, "bttnSendEmail").PerformClick())
				.Answer(DialogResult.OK)
				.On<MainForm>(f => f.Close());
			RunProgram(Steps);

			Assert.Contains(Steps.Messages, m => m.StartsWith("The email settings are incomplete"));
		}

		[Fact]
		public void CanSendEmailRefusesEachMissingSetting()
		{
			SendEmail Dialog = NewSendEmail();
			Assert.True(Dialog.CanSendEmail());
			// Each required setting is blanked alone and then restored, so every other check still
			// sees a complete configuration.
			foreach (string Key in new[] { "displayname", "emailaccount", "smtpserver" })
			{
				string Value = new AppSettings().GetSetting(Key);
				SetSetting(Key, "");
				Assert.False(Dialog.CanSendEmail(), Key);
				SetSetting(Key, Value);
			}
			// Type 1 fails without a user name, type 2 fails without a password, and type 0 passes
			// with neither.
			SetSetting("smtptype", "1");
			SetSetting("smtpusername", "");
			Assert.False(Dialog.CanSendEmail());
			SetSetting("smtptype", "2");
			SetSetting("smtpusername", "user");
			SetSetting("smtppassword", "");
			Assert.False(Dialog.CanSendEmail());
			SetSetting("smtptype", "0");
			SetSetting("smtpusername", "");
			Assert.True(Dialog.CanSendEmail());
		}

		[Fact]
		public void LinkInTheMessageOpensInTheBrowser()
		{
			// The desktop's xdg-open, replaced by one that writes down what it is handed.
			string Opened = Path.Combine(m_Folder, "opened.txt");
			// The script writes its first argument to opened.txt. It is found ahead of the real
			// xdg-open because the test folder is put first on PATH.
			File.WriteAllText(Path.Combine(m_Folder, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + Opened + "'\n");
			chmod(Path.Combine(m_Folder, "xdg-open"), 0x1ed);
			string Path0 = Environment.GetEnvironmentVariable("PATH");
			Environment.SetEnvironmentVariable("PATH", m_Folder + ":" + Path0);
			try
			{
				SendEmail Dialog = NewSendEmail();
				Dialog.SetBody = "See http://localhost/news?a=1&b=2 for details.";
				Dialogs Steps = new Dialogs().On<SendEmail>(delegate(SendEmail f)
				{
					RichTextBox Message = Find<RichTextBox>(f, "tbMessage");
					typeof(RichTextBox).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Message, new object[] { new LinkClickedEventArgs("http://localhost/news?a=1&b=2") });
					f.Close();
				});
				Steps.Start();
				Dialog.ShowDialog();
				// The launch runs in another process, so the file is awaited for up to 5 s.
				for (int i = 0; i < 50 && !File.Exists(Opened); i++) Thread.Sleep(100);
			}
			finally
			{
				// PATH is restored even if the dialog throws, so later tests get the real
				// xdg-open.
				Environment.SetEnvironmentVariable("PATH", Path0);
			}

			// The whole URL, & included, arrives as one argument; echo adds the newline.
			Assert.Equal("http://localhost/news?a=1&b=2\n", File.ReadAllText(Opened));
		}
	}
}
