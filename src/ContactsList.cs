/*
 * A contacts picker dialog. The caller sets FullContactsList and AddContactMethod, then calls
 * FillContactsList before showing the dialog, because filling reads that list and the Add button
 * calls the delegate. Each row's Tag holds its Recipient. OK copies the recipients of the selected
 * rows into SelectedContactsList, which the caller reads after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AldaLix;

namespace TellaVan
{
	public partial class ContactsList : Form
	{
		private Recipients m_FullContactsList;
		private Recipients m_SelectedContactsList;

		public AddContactFunction AddContactMethod;

		public Recipients FullContactsList
		{
			set { m_FullContactsList = value; }
		}

		public Recipients SelectedContactsList
		{
			get { return m_SelectedContactsList; }
		}

		public ContactsList()
		{
			InitializeComponent();
			m_SelectedContactsList = new Recipients();
		}

		public void FillContactsList()
		{
			this.lvContacts.Items.Clear();
			foreach (KeyValuePair<string, Recipient> kv in m_FullContactsList.RecipientsDic)
			{
				AddContactItem(kv.Value);
			}
		}

		private ListViewItem AddContactItem(Recipient Contact)
		{
			ListViewItem lvItem = this.lvContacts.Items.Add(Contact.DisplayName);
			lvItem.SubItems.Add(Contact.EmailAddress);
			lvItem.Tag = Contact;
			return lvItem;
		}

		private void bttnAdd_Click(object sender, EventArgs e)
		{
			// The delegate decides whether an address is valid and new. A row is added here only
			// when it returns true, so the view never shows a contact the full list refused.
			if (!AddContactMethod(this.tbName.Text, this.tbEmail.Text))
			{
				Helper.DisplayMessageBox(this, "The contact was not added: the email address is invalid or already in the contacts list.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			AddContactItem(new Recipient(this.tbName.Text, this.tbEmail.Text)).Selected = true;
			this.tbName.Text = "";
			this.tbEmail.Text = "";
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem lvItem in this.lvContacts.SelectedItems)
			{
				m_SelectedContactsList.AddRecipient((Recipient)lvItem.Tag);
			}
		}
	}
}
