/*
 * Builds and sends one email on a worker thread. It takes the recipients, attachments, subject and
 * body from the SendEmail dialog, and the sender and SMTP details from AppSettings. Calls that
 * read the dialog or change progress go through m_ProgressDialog.Invoke, so they run on that
 * control's UI thread. The message carries a plain-text body and an HTML alternate view in which
 * links become anchors. On success the progress dialog is closed; on a send failure the error is
 * logged and the fail callback runs, and the message and client are disposed either way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace AldaLix
{
	public class SendEmailProcessor : WorkerThreadProcessor
	{
		private AppSettings m_AppSettingsObj;
		private SendEmail m_SendEmailDlg;

		public SendEmailProcessor(WorkerThreadProgress SendEmailProgressDlg, SendEmail SendEmailDlg, AppSettings AppSettingsObj)
		{
			m_AppSettingsObj = AppSettingsObj;
			m_ProgressDialog = SendEmailProgressDlg;
			m_SendEmailDlg = SendEmailDlg;
		}

		public override void ProcessingMethod()
		{
			m_ProgressDialog.Invoke(new set_progress_marquee_function(set_progress_marquee));

			MailMessage NewEmailMsg = new MailMessage();
			NewEmailMsg.From = new MailAddress(m_AppSettingsObj.GetSetting("emailaccount"), m_AppSettingsObj.GetSetting("displayname"));

			foreach (KeyValuePair<string, Recipient> ro in m_SendEmailDlg.RecipientsObj.RecipientsDic)
			{
				// Every recipient goes on the To line; none are added as Cc or Bcc.
				NewEmailMsg.To.Add(new MailAddress(ro.Value.EmailAddress, ro.Value.DisplayName));
			}

			//Add Attachments
			System.Net.Mail.Attachment AttachmentFile;
			foreach (KeyValuePair<string, Attachment> fo in m_SendEmailDlg.AttachmentsObj.AttachmentsDic)
			{
				AttachmentFile = new System.Net.Mail.Attachment(fo.Value.FullPath);
				// Overrides the on-disk file name with the attachment's stored Filename.
				AttachmentFile.Name = fo.Value.Filename;
				NewEmailMsg.Attachments.Add(AttachmentFile);
			}

			// Add Subject Line
			NewEmailMsg.Subject = (string)m_ProgressDialog.Invoke(new get_subject_function(get_subject));

			// The body arrives as an array of lines, which feeds both the plain-text and the HTML
			// views.
			string[] NewBody = (string[])m_ProgressDialog.Invoke(new get_body_function(get_body));

			string BodyStr = "";
			foreach (string Line in NewBody)
			{
				// Each line ends with a newline, the last included; ["Hi","Bye"] gives "Hi",
				// newline, "Bye", newline.
				BodyStr += Line + Environment.NewLine;
			}
			NewEmailMsg.Body = BodyStr; //Simple Email

			//Now build HTML from simple plain text
			string HTMLBodyStr = @"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Strict//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd""> 
                                <HTML xmlns=""http://www.w3.org/1999/xhtml"">
                                <HEAD>
                                    <TITLE>Email Body</TITLE>
                                </HEAD>
                                <BODY STYLE=""font-family:arial, verdana, times; font-size:12px;"">";
			foreach (string Line in NewBody)
			{
				// Lines are trimmed, and a blank line becomes just "<br/>".
				HTMLBodyStr += ReplaceLinksWithAnchor(Line);
				HTMLBodyStr += "<br/>";
			}
			HTMLBodyStr += "</BODY></HTML>";

			//Add 2 views - Simple Text Email and HTML
			NewEmailMsg.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(HTMLBodyStr, null, "text/html"));

			// Send the email
			SmtpClient Client = new SmtpClient(m_AppSettingsObj.GetSetting("smtpserver"), Convert.ToInt32(m_AppSettingsObj.GetSetting("smtpport")));

			// The setting is stored as text, so it must read like "True" or "False".
			Client.EnableSsl = Convert.ToBoolean(m_AppSettingsObj.GetSetting("smtpssl"));

			// An Exchange server uses the current Windows user's credentials; Gmail and Other use
			// the stored username and the password passed through Helper.Decrypt.
			if (Convert.ToInt32(m_AppSettingsObj.GetSetting("smtptype")) == (int)MailServerType.Exchange)
			{
				Client.UseDefaultCredentials = true;
			}
			else
			{ //Gmail or Other
				Client.UseDefaultCredentials = false;
				Client.Credentials = new NetworkCredential(m_AppSettingsObj.GetSetting("smtpusername"), Helper.Decrypt(m_AppSettingsObj.GetSetting("smtppassword")));
			}

			try
			{
				Client.Send(NewEmailMsg);

				m_ProgressDialog.Invoke(new close_progress_dialog_function(close_progress_dialog));
			}
			catch (Exception ex)
			{
				Helper.WriteLine("Failed to send email.");
				Helper.WriteLine(ex.ToString());

				m_ProgressDialog.Invoke(new fail_close_progress_dialog_function(fail_close_progress_dialog));
			}
			finally
			{
				NewEmailMsg.Dispose();
				Client.Dispose();
			}
		}

		private string ReplaceLinksWithAnchor(string Line)
		{
			if (Line.Trim().Length == 0) return "";

			string Str = Line.Trim();

			Regex UrlRegEx = new Regex(@"\b(www.|(https?|ftp|file)://)[-A-Z0-9+&@#/%?=~_|!:,.;]*[-A-Z0-9+&@#/%=~_|]|[<>&""]", RegexOptions.IgnoreCase);
			Str = UrlRegEx.Replace(Str, m => m.Groups[1].Success ? string.Format(@"<a href=""{0}"">{0}</a>", WebUtility.HtmlEncode(m.Value)) : WebUtility.HtmlEncode(m.Value));
			return Str;
		}

		delegate string get_subject_function();
		/// <summary>
		/// Runs through Invoke so the dialog's property is read on its UI thread.
		/// </summary>
		string get_subject()
		{
			return m_SendEmailDlg.Subject;
		}

		delegate string[] get_body_function();
		string[] get_body()
		{
			return m_SendEmailDlg.GetBody;
		}
	}
}
