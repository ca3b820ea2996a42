using System;
using System.Windows.Forms;
using AldaLix;

namespace TellaVan
{
	partial class ContactsList
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lvContacts = new AldaLix.SortableListView();
			this.colDisplayName = new System.Windows.Forms.ColumnHeader();
			this.colEmailAddress = new System.Windows.Forms.ColumnHeader();
			this.lbName = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.lbEmail = new System.Windows.Forms.Label();
			this.tbEmail = new System.Windows.Forms.TextBox();
			this.bttnAdd = new System.Windows.Forms.Button();
			this.bttnOK = new System.Windows.Forms.Button();
			this.bttnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvContacts
			// 
			this.lvContacts.Anchor = ((AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lvContacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colDisplayName,
			this.colEmailAddress});
			this.lvContacts.FullRowSelect = true;
			this.lvContacts.HideSelection = false;
			this.lvContacts.Location = new System.Drawing.Point(12, 12);
			this.lvContacts.Name = "lvContacts";
			this.lvContacts.Size = new System.Drawing.Size(370, 200);
			this.lvContacts.TabIndex = 0;
			this.lvContacts.UseCompatibleStateImageBehavior = false;
			this.lvContacts.View = System.Windows.Forms.View.Details;
			// 
			// colDisplayName
			// 
			this.colDisplayName.Text = "Name";
			this.colDisplayName.Width = 170;
			// 
			// colEmailAddress
			// 
			this.colEmailAddress.Text = "Email";
			this.colEmailAddress.Width = 190;
			// 
			// lbName
			// 
			this.lbName.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbName.AutoSize = true;
			this.lbName.Location = new System.Drawing.Point(12, 222);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(35, 13);
			this.lbName.TabIndex = 1;
			this.lbName.Text = "&Name";
			// 
			// tbName
			// 
			this.tbName.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbName.Location = new System.Drawing.Point(60, 219);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(241, 20);
			this.tbName.TabIndex = 2;
			// 
			// lbEmail
			// 
			this.lbEmail.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbEmail.AutoSize = true;
			this.lbEmail.Location = new System.Drawing.Point(12, 248);
			this.lbEmail.Name = "lbEmail";
			this.lbEmail.Size = new System.Drawing.Size(32, 13);
			this.lbEmail.TabIndex = 3;
			this.lbEmail.Text = "&Email";
			// 
			// tbEmail
			// 
			this.tbEmail.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tbEmail.Location = new System.Drawing.Point(60, 245);
			this.tbEmail.Name = "tbEmail";
			this.tbEmail.Size = new System.Drawing.Size(241, 20);
			this.tbEmail.TabIndex = 4;
			// 
			// bttnAdd
			// 
			this.bttnAdd.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnAdd.Location = new System.Drawing.Point(307, 243);
			this.bttnAdd.Name = "bttnAdd";
			this.bttnAdd.Size = new System.Drawing.Size(75, 23);
			this.bttnAdd.TabIndex = 5;
			this.bttnAdd.Text = "A&dd";
			this.bttnAdd.UseVisualStyleBackColor = true;
			this.bttnAdd.Click += new System.EventHandler(this.bttnAdd_Click);
			// 
			// bttnOK
			// 
			this.bttnOK.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bttnOK.Location = new System.Drawing.Point(226, 281);
			this.bttnOK.Name = "bttnOK";
			this.bttnOK.Size = new System.Drawing.Size(75, 23);
			this.bttnOK.TabIndex = 6;
			this.bttnOK.Text = "OK";
			this.bttnOK.UseVisualStyleBackColor = true;
			this.bttnOK.Click += new System.EventHandler(this.bttnOK_Click);
			// 
			// bttnCancel
			// 
			this.bttnCancel.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnCancel.Location = new System.Drawing.Point(307, 281);
			this.bttnCancel.Name = "bttnCancel";
			this.bttnCancel.Size = new System.Drawing.Size(75, 23);
			this.bttnCancel.TabIndex = 7;
			this.bttnCancel.Text = "&Cancel";
			this.bttnCancel.UseVisualStyleBackColor = true;
			// 
			// ContactsList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bttnCancel;
			this.ClientSize = new System.Drawing.Size(394, 316);
			this.Controls.Add(this.lvContacts);
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.lbEmail);
			this.Controls.Add(this.tbEmail);
			this.Controls.Add(this.bttnAdd);
			this.Controls.Add(this.bttnOK);
			this.Controls.Add(this.bttnCancel);
			this.MinimizeBox = false;
			this.Name = "ContactsList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Contacts";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		#region Controls

		private AldaLix.SortableListView lvContacts;
		private System.Windows.Forms.ColumnHeader colDisplayName;
		private System.Windows.Forms.ColumnHeader colEmailAddress;
		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label lbEmail;
		private System.Windows.Forms.TextBox tbEmail;
		private System.Windows.Forms.Button bttnAdd;
		private System.Windows.Forms.Button bttnOK;
		private System.Windows.Forms.Button bttnCancel;
		#endregion
	}
}
