using System;
using System.Collections.Generic;
using System.Net.Mail;

namespace AldaLix
{
	public class Recipients
	{
		private Dictionary<string, Recipient> m_RecipientsDic;
		public Dictionary<string, Recipient> RecipientsDic
		{
			get { return m_RecipientsDic; }
		}

		public Recipients()
		{
			m_RecipientsDic = new Dictionary<string, Recipient>();
			m_RecipientsDic.Clear();
		}

		public bool AddRecipient(Recipient UserRecipient)
		{
			if (!m_RecipientsDic.ContainsKey(UserRecipient.EmailAddress))
			{
				m_RecipientsDic.Add(UserRecipient.EmailAddress, UserRecipient);
				return true;
			}
			return false;
		}

		public bool RemoveRecipient(Recipient UserRecipient)
		{
			// Matching is by normalized address only, so any Recipient with the same address
			// removes the stored one.
			if (m_RecipientsDic.ContainsKey(UserRecipient.EmailAddress))
			{
				m_RecipientsDic.Remove(UserRecipient.EmailAddress);
				return true;
			}
			return false;
		}
	}

	public class Recipient
	{
		private string m_DisplayName;
		public string DisplayName
		{
			get { return m_DisplayName; }
		}

		private string m_EmailAddress;
		public string EmailAddress
		{
			get { return m_EmailAddress; }
		}

		public Recipient(string DisplayName, string EmailAddress)
		{
			bool ValidEmail = false;
			// An address that is empty after trimming is never parsed and is rejected.
			if (EmailAddress.Trim().Length > 0)
			{
				try
				{
					new MailAddress(EmailAddress.Trim().ToLower());
					ValidEmail = true;
				}
				catch (Exception) { }
			}
			if (!ValidEmail)
			{
				throw new Exception(string.Format("Invalid email address [{0}]", EmailAddress.Trim()));
			}
			m_EmailAddress = EmailAddress.Trim().ToLower();
			// The display name is trimmed and may be empty.
			m_DisplayName = DisplayName.Trim();
		}
	}
}
