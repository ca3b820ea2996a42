using System;
using TellaVan;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
namespace AldaLix
{
	public partial class SendEmail : System.Windows.Forms.Form
	{
		public SendEmail() : base()
		{

			//This call is required by the Windows Form Designer.
			InitializeComponent();

			m_AppSettingsObj = null;
			m_RecipientsObj = null;
			m_AttachmentsObj = null;
			m_EmailAttachmentSizeLimit = 0;
		}

		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip ttFrom;
		private System.Windows.Forms.Button bttnSend;
		private System.Windows.Forms.Button bttnCancel;
		private System.Windows.Forms.OpenFileDialog AttachmentSelectionDialog;
		private System.Windows.Forms.Label lbTo;
		private System.Windows.Forms.Button bttnAddRecipient;
		private System.Windows.Forms.Button bttnRemoveRecipient;
		private System.Windows.Forms.ColumnHeader colDisplayName;
		private System.Windows.Forms.ColumnHeader colEmailAddress;
        private SortableListView lvRecipients;
		private System.Windows.Forms.Label lbFrom;
		private System.Windows.Forms.TextBox tbFrom;
		private System.Windows.Forms.Label lbAttachments;
		private System.Windows.Forms.ColumnHeader chFilename;
        private SortableListView lvAttachments;
		private System.Windows.Forms.Button bttnAddAttachment;
		private System.Windows.Forms.Button bttnRemoveAttachment;
		private System.Windows.Forms.TableLayoutPanel MainTableLayoutPanel;
		private System.Windows.Forms.Panel PanelFromAttachments;
		private System.Windows.Forms.Panel PanelRecipients;
		private System.Windows.Forms.Panel PanelButtons;
		private System.Windows.Forms.TableLayoutPanel SubjectBodyTableLayoutPanel;
		private System.Windows.Forms.RichTextBox tbMessage;
		private System.Windows.Forms.TextBox tbSubject;
		private System.Windows.Forms.Label lbMessage;
		private System.Windows.Forms.Label lbSubject;
		private System.Windows.Forms.TableLayoutPanel ButtonsTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel FromAttachmentsTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttFrom = new System.Windows.Forms.ToolTip(this.components);
            this.bttnSend = new System.Windows.Forms.Button();
            this.bttnCancel = new System.Windows.Forms.Button();
            this.AttachmentSelectionDialog = new System.Windows.Forms.OpenFileDialog();
            this.lbTo = new System.Windows.Forms.Label();
            this.bttnAddRecipient = new System.Windows.Forms.Button();
            this.bttnRemoveRecipient = new System.Windows.Forms.Button();
            this.lbFrom = new System.Windows.Forms.Label();
            this.tbFrom = new System.Windows.Forms.TextBox();
            this.lbAttachments = new System.Windows.Forms.Label();
            this.bttnAddAttachment = new System.Windows.Forms.Button();
            this.bttnRemoveAttachment = new System.Windows.Forms.Button();
            this.MainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.PanelFromAttachments = new System.Windows.Forms.Panel();
            this.FromAttachmentsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lvAttachments = new AldaLix.SortableListView();
            this.chFilename = new System.Windows.Forms.ColumnHeader();
            this.PanelRecipients = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lvRecipients = new AldaLix.SortableListView();
            this.colDisplayName = new System.Windows.Forms.ColumnHeader();
            this.colEmailAddress = new System.Windows.Forms.ColumnHeader();
            this.PanelButtons = new System.Windows.Forms.Panel();
            this.ButtonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SubjectBodyTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tbMessage = new System.Windows.Forms.RichTextBox();
            this.tbSubject = new System.Windows.Forms.TextBox();
            this.lbMessage = new System.Windows.Forms.Label();
            this.lbSubject = new System.Windows.Forms.Label();
            this.MainTableLayoutPanel.SuspendLayout();
            this.PanelFromAttachments.SuspendLayout();
            this.FromAttachmentsTableLayoutPanel.SuspendLayout();
            this.PanelRecipients.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.PanelButtons.SuspendLayout();
            this.ButtonsTableLayoutPanel.SuspendLayout();
            this.SubjectBodyTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ttFrom
            // 
            this.ttFrom.ToolTipTitle = "Email From";
            // 
            // bttnSend
            // 
            this.bttnSend.Location = new System.Drawing.Point(78, 3);
            this.bttnSend.Name = "bttnSend";
            this.bttnSend.Size = new System.Drawing.Size(74, 23);
            this.bttnSend.TabIndex = 14;
            this.bttnSend.Text = "&Send";
            this.bttnSend.UseVisualStyleBackColor = true;
            this.bttnSend.Click += new System.EventHandler(this.bttnSend_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.Location = new System.Drawing.Point(158, 3);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.Size = new System.Drawing.Size(74, 23);
            this.bttnCancel.TabIndex = 15;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            // 
            // AttachmentSelectionDialog
            // 
            this.AttachmentSelectionDialog.SupportMultiDottedExtensions = true;
            this.AttachmentSelectionDialog.Title = "Select Email Attachment";
            // 
            // lbTo
            // 
            this.lbTo.AutoSize = true;
            this.lbTo.Location = new System.Drawing.Point(3, 0);
            this.lbTo.Name = "lbTo";
            this.lbTo.Size = new System.Drawing.Size(20, 13);
            this.lbTo.TabIndex = 6;
            this.lbTo.Text = "To";
            // 
            // bttnAddRecipient
            // 
            this.bttnAddRecipient.Location = new System.Drawing.Point(128, 167);
            this.bttnAddRecipient.Name = "bttnAddRecipient";
            this.bttnAddRecipient.Size = new System.Drawing.Size(94, 23);
            this.bttnAddRecipient.TabIndex = 9;
            this.bttnAddRecipient.Text = "Add Reci&pient...";
            this.bttnAddRecipient.UseVisualStyleBackColor = true;
            this.bttnAddRecipient.Click += new System.EventHandler(this.bttnAddRecipient_Click);
            // 
            // bttnRemoveRecipient
            // 
            this.bttnRemoveRecipient.Location = new System.Drawing.Point(3, 167);
            this.bttnRemoveRecipient.Name = "bttnRemoveRecipient";
            this.bttnRemoveRecipient.Size = new System.Drawing.Size(115, 23);
            this.bttnRemoveRecipient.TabIndex = 8;
            this.bttnRemoveRecipient.Text = "Remove R&ecipient...";
            this.bttnRemoveRecipient.UseVisualStyleBackColor = true;
            this.bttnRemoveRecipient.Click += new System.EventHandler(this.bttnRemoveRecipient_Click);
            // 
            // lbFrom
            // 
            this.lbFrom.AutoSize = true;
            this.lbFrom.Location = new System.Drawing.Point(3, 0);
            this.lbFrom.Name = "lbFrom";
            this.lbFrom.Size = new System.Drawing.Size(30, 13);
            this.lbFrom.TabIndex = 0;
            this.lbFrom.Text = "From";
            // 
            // tbFrom
            // 
            this.FromAttachmentsTableLayoutPanel.SetColumnSpan(this.tbFrom, 3);
            this.tbFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFrom.Location = new System.Drawing.Point(3, 19);
            this.tbFrom.Name = "tbFrom";
            this.tbFrom.ReadOnly = true;
            this.tbFrom.Size = new System.Drawing.Size(229, 20);
            this.tbFrom.TabIndex = 1;
            this.tbFrom.TabStop = false;
            // 
            // lbAttachments
            // 
            this.lbAttachments.AutoSize = true;
            this.lbAttachments.Location = new System.Drawing.Point(3, 42);
            this.lbAttachments.Name = "lbAttachments";
            this.lbAttachments.Size = new System.Drawing.Size(66, 13);
            this.lbAttachments.TabIndex = 2;
            this.lbAttachments.Text = "Attachments";
            // 
            // bttnAddAttachment
            // 
            this.bttnAddAttachment.Location = new System.Drawing.Point(131, 167);
            this.bttnAddAttachment.Name = "bttnAddAttachment";
            this.bttnAddAttachment.Size = new System.Drawing.Size(100, 23);
            this.bttnAddAttachment.TabIndex = 5;
            this.bttnAddAttachment.Text = "&Add Attachment...";
            this.bttnAddAttachment.UseVisualStyleBackColor = true;
            this.bttnAddAttachment.Click += new System.EventHandler(this.bttnAddAttachment_Click);
            // 
            // bttnRemoveAttachment
            // 
            this.bttnRemoveAttachment.Location = new System.Drawing.Point(3, 167);
            this.bttnRemoveAttachment.Name = "bttnRemoveAttachment";
            this.bttnRemoveAttachment.Size = new System.Drawing.Size(115, 23);
            this.bttnRemoveAttachment.TabIndex = 4;
            this.bttnRemoveAttachment.Text = "&Remove Attachment";
            this.bttnRemoveAttachment.UseVisualStyleBackColor = true;
            this.bttnRemoveAttachment.Click += new System.EventHandler(this.bttnRemoveAttachment_Click);
            // 
            // MainTableLayoutPanel
            // 
            this.MainTableLayoutPanel.ColumnCount = 2;
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainTableLayoutPanel.Controls.Add(this.PanelFromAttachments, 0, 0);
            this.MainTableLayoutPanel.Controls.Add(this.PanelRecipients, 1, 0);
            this.MainTableLayoutPanel.Controls.Add(this.PanelButtons, 1, 2);
            this.MainTableLayoutPanel.Controls.Add(this.SubjectBodyTableLayoutPanel, 0, 1);
            this.MainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.MainTableLayoutPanel.Name = "MainTableLayoutPanel";
            this.MainTableLayoutPanel.RowCount = 3;
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.MainTableLayoutPanel.Size = new System.Drawing.Size(482, 458);
            this.MainTableLayoutPanel.TabIndex = 16;
            // 
            // PanelFromAttachments
            // 
            this.PanelFromAttachments.Controls.Add(this.FromAttachmentsTableLayoutPanel);
            this.PanelFromAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelFromAttachments.Location = new System.Drawing.Point(3, 3);
            this.PanelFromAttachments.Name = "PanelFromAttachments";
            this.PanelFromAttachments.Size = new System.Drawing.Size(235, 194);
            this.PanelFromAttachments.TabIndex = 0;
            // 
            // FromAttachmentsTableLayoutPanel
            // 
            this.FromAttachmentsTableLayoutPanel.ColumnCount = 3;
            this.FromAttachmentsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.FromAttachmentsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.FromAttachmentsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FromAttachmentsTableLayoutPanel.Controls.Add(this.lbFrom, 0, 0);
            this.FromAttachmentsTableLayoutPanel.Controls.Add(this.bttnAddAttachment, 1, 4);
            this.FromAttachmentsTableLayoutPanel.Controls.Add(this.bttnRemoveAttachment, 0, 4);
            this.FromAttachmentsTableLayoutPanel.Controls.Add(this.lvAttachments, 0, 3);
            this.FromAttachmentsTableLayoutPanel.Controls.Add(this.lbAttachments, 0, 2);
            this.FromAttachmentsTableLayoutPanel.Controls.Add(this.tbFrom, 0, 1);
            this.FromAttachmentsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FromAttachmentsTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.FromAttachmentsTableLayoutPanel.Name = "FromAttachmentsTableLayoutPanel";
            this.FromAttachmentsTableLayoutPanel.RowCount = 5;
            this.FromAttachmentsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.FromAttachmentsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.FromAttachmentsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.FromAttachmentsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FromAttachmentsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.FromAttachmentsTableLayoutPanel.Size = new System.Drawing.Size(235, 194);
            this.FromAttachmentsTableLayoutPanel.TabIndex = 6;
            // 
            // lvAttachments
            // 
            this.lvAttachments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chFilename});
            this.FromAttachmentsTableLayoutPanel.SetColumnSpan(this.lvAttachments, 3);
            this.lvAttachments.CurrentSortColumn = 0;
            this.lvAttachments.CurrentSortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.lvAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvAttachments.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvAttachments.Location = new System.Drawing.Point(3, 61);
            this.lvAttachments.Name = "lvAttachments";
            this.lvAttachments.Size = new System.Drawing.Size(229, 100);
            this.lvAttachments.TabIndex = 3;
            this.lvAttachments.UseCompatibleStateImageBehavior = false;
            this.lvAttachments.View = System.Windows.Forms.View.Details;
            this.lvAttachments.SelectedIndexChanged += new System.EventHandler(this.lvAttachments_SelectedIndexChanged);
            // 
            // chFilename
            // 
            this.chFilename.Text = "File";
            this.chFilename.Width = 190;
            // 
            // PanelRecipients
            // 
            this.PanelRecipients.Controls.Add(this.tableLayoutPanel1);
            this.PanelRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelRecipients.Location = new System.Drawing.Point(244, 3);
            this.PanelRecipients.Name = "PanelRecipients";
            this.PanelRecipients.Size = new System.Drawing.Size(235, 194);
            this.PanelRecipients.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbTo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.bttnAddRecipient, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lvRecipients, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.bttnRemoveRecipient, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(235, 194);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // lvRecipients
            // 
            this.lvRecipients.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDisplayName,
            this.colEmailAddress});
            this.tableLayoutPanel1.SetColumnSpan(this.lvRecipients, 3);
            this.lvRecipients.CurrentSortColumn = 0;
            this.lvRecipients.CurrentSortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.lvRecipients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRecipients.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvRecipients.Location = new System.Drawing.Point(3, 19);
            this.lvRecipients.Name = "lvRecipients";
            this.lvRecipients.Size = new System.Drawing.Size(229, 142);
            this.lvRecipients.TabIndex = 7;
            this.lvRecipients.UseCompatibleStateImageBehavior = false;
            this.lvRecipients.View = System.Windows.Forms.View.Details;
            this.lvRecipients.SelectedIndexChanged += new System.EventHandler(this.lvRecipients_SelectedIndexChanged);
            // 
            // colDisplayName
            // 
            this.colDisplayName.Text = "Name";
            this.colDisplayName.Width = 120;
            // 
            // colEmailAddress
            // 
            this.colEmailAddress.Text = "Email";
            this.colEmailAddress.Width = 90;
            // 
            // PanelButtons
            // 
            this.PanelButtons.Controls.Add(this.ButtonsTableLayoutPanel);
            this.PanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelButtons.Location = new System.Drawing.Point(244, 421);
            this.PanelButtons.Name = "PanelButtons";
            this.PanelButtons.Size = new System.Drawing.Size(235, 34);
            this.PanelButtons.TabIndex = 2;
            // 
            // ButtonsTableLayoutPanel
            // 
            this.ButtonsTableLayoutPanel.ColumnCount = 3;
            this.ButtonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ButtonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.ButtonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.ButtonsTableLayoutPanel.Controls.Add(this.bttnSend, 1, 0);
            this.ButtonsTableLayoutPanel.Controls.Add(this.bttnCancel, 2, 0);
            this.ButtonsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonsTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.ButtonsTableLayoutPanel.Name = "ButtonsTableLayoutPanel";
            this.ButtonsTableLayoutPanel.RowCount = 1;
            this.ButtonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ButtonsTableLayoutPanel.Size = new System.Drawing.Size(235, 34);
            this.ButtonsTableLayoutPanel.TabIndex = 16;
            // 
            // SubjectBodyTableLayoutPanel
            // 
            this.SubjectBodyTableLayoutPanel.ColumnCount = 1;
            this.MainTableLayoutPanel.SetColumnSpan(this.SubjectBodyTableLayoutPanel, 2);
            this.SubjectBodyTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SubjectBodyTableLayoutPanel.Controls.Add(this.tbMessage, 0, 3);
            this.SubjectBodyTableLayoutPanel.Controls.Add(this.tbSubject, 0, 1);
            this.SubjectBodyTableLayoutPanel.Controls.Add(this.lbMessage, 0, 2);
            this.SubjectBodyTableLayoutPanel.Controls.Add(this.lbSubject, 0, 0);
            this.SubjectBodyTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SubjectBodyTableLayoutPanel.Location = new System.Drawing.Point(3, 203);
            this.SubjectBodyTableLayoutPanel.Name = "SubjectBodyTableLayoutPanel";
            this.SubjectBodyTableLayoutPanel.RowCount = 4;
            this.SubjectBodyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.SubjectBodyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.SubjectBodyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.SubjectBodyTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.SubjectBodyTableLayoutPanel.Size = new System.Drawing.Size(476, 212);
            this.SubjectBodyTableLayoutPanel.TabIndex = 3;
            // 
            // tbMessage
            // 
            this.tbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMessage.Location = new System.Drawing.Point(3, 65);
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.Size = new System.Drawing.Size(470, 144);
            this.tbMessage.TabIndex = 17;
            this.tbMessage.Text = "";
            this.tbMessage.WordWrap = false;
            this.tbMessage.TextChanged += new System.EventHandler(this.tbMessage_TextChanged);
            this.tbMessage.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.tbMessage_LinkClicked);
            // 
            // tbSubject
            // 
            this.tbSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSubject.Location = new System.Drawing.Point(3, 19);
            this.tbSubject.MaxLength = 255;
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new System.Drawing.Size(470, 20);
            this.tbSubject.TabIndex = 15;
            this.tbSubject.TextChanged += new System.EventHandler(this.tbSubject_TextChanged);
            // 
            // lbMessage
            // 
            this.lbMessage.AutoSize = true;
            this.lbMessage.Location = new System.Drawing.Point(3, 46);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(50, 13);
            this.lbMessage.TabIndex = 16;
            this.lbMessage.Text = "&Message";
            // 
            // lbSubject
            // 
            this.lbSubject.AutoSize = true;
            this.lbSubject.Location = new System.Drawing.Point(3, 0);
            this.lbSubject.Name = "lbSubject";
            this.lbSubject.Size = new System.Drawing.Size(43, 13);
            this.lbSubject.TabIndex = 14;
            this.lbSubject.Text = "S&ubject";
            // 
            // SendEmail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bttnCancel;
            this.ClientSize = new System.Drawing.Size(482, 458);
            this.Controls.Add(this.MainTableLayoutPanel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(498, 496);
            this.Name = "SendEmail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email";
            this.Load += new System.EventHandler(this.SendEmail_Load);
            this.MainTableLayoutPanel.ResumeLayout(false);
            this.PanelFromAttachments.ResumeLayout(false);
            this.FromAttachmentsTableLayoutPanel.ResumeLayout(false);
            this.FromAttachmentsTableLayoutPanel.PerformLayout();
            this.PanelRecipients.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.PanelButtons.ResumeLayout(false);
            this.ButtonsTableLayoutPanel.ResumeLayout(false);
            this.SubjectBodyTableLayoutPanel.ResumeLayout(false);
            this.SubjectBodyTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
