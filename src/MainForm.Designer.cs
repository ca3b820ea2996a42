using System;
using System.Windows.Forms;

namespace AldaLix
{
	partial class MainForm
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
			this.bttnSendEmail = new System.Windows.Forms.Button();
			this.bttnCheckForUpdates = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bttnSendEmail
			// 
			this.bttnSendEmail.Location = new System.Drawing.Point(12, 12);
			this.bttnSendEmail.Name = "bttnSendEmail";
			this.bttnSendEmail.Size = new System.Drawing.Size(140, 23);
			this.bttnSendEmail.TabIndex = 0;
			this.bttnSendEmail.Text = "Send &Email...";
			this.bttnSendEmail.UseVisualStyleBackColor = true;
			this.bttnSendEmail.Click += new System.EventHandler(this.bttnSendEmail_Click);
			// 
			// bttnCheckForUpdates
			// 
			this.bttnCheckForUpdates.Location = new System.Drawing.Point(158, 12);
			this.bttnCheckForUpdates.Name = "bttnCheckForUpdates";
			this.bttnCheckForUpdates.Size = new System.Drawing.Size(140, 23);
			this.bttnCheckForUpdates.TabIndex = 1;
			this.bttnCheckForUpdates.Text = "Check for &Updates...";
			this.bttnCheckForUpdates.UseVisualStyleBackColor = true;
			this.bttnCheckForUpdates.Click += new System.EventHandler(this.bttnCheckForUpdates_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(310, 47);
			this.Controls.Add(this.bttnSendEmail);
			this.Controls.Add(this.bttnCheckForUpdates);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AldaLix";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.ResumeLayout(false);

		}

		#endregion

		#region Controls

		private System.Windows.Forms.Button bttnSendEmail;
		private System.Windows.Forms.Button bttnCheckForUpdates;
		#endregion
	}
}
