using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalroTix
{
	/// <summary>
	/// Message window with a progress bar and no control box. The caller sets the label text,
	/// moves the bar from 0 to 100 while it works, and closes the window.
	/// </summary>
	public class ProgressMessageForm : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public System.Windows.Forms.ProgressBar progressBar;
		public System.Windows.Forms.Label label;

		public ProgressMessageForm()
		{
			InitializeComponent();
		}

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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(12, 32);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(119, 27);
			this.progressBar.TabIndex = 1;
			// 
			// label
			// 
			this.label.AutoSize = true;
			this.label.Location = new System.Drawing.Point(54, 14);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(40, 15);
			this.label.TabIndex = 0;
			this.label.Text = "LABEL";
			// 
			// ProgressMessageForm
			// 
			// The caption is set before the client size: Mono takes the caption's height out of
			// the client area when a form without control box gets its text afterwards.
			this.ControlBox = false;
			this.Text = "DalroTix";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(145, 71);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.label);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ProgressMessageForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
