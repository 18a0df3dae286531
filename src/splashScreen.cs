using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalroTix
{
	/// <summary>
	/// Borderless window shown in the middle of the screen while the main window loads. The main
	/// window shows it at the start of its Load handler and hides it at the end.
	/// </summary>
	public class splashScreen : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label title_label;
		private System.Windows.Forms.Label loading_label;

		public splashScreen()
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
			this.title_label = new System.Windows.Forms.Label();
			this.loading_label = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// title_label
			// 
			this.title_label.Font = new System.Drawing.Font("Arial Unicode MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.title_label.Location = new System.Drawing.Point(12, 50);
			this.title_label.Name = "title_label";
			this.title_label.Size = new System.Drawing.Size(336, 30);
			this.title_label.TabIndex = 0;
			this.title_label.Text = "DalroTix";
			this.title_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// loading_label
			// 
			this.loading_label.Location = new System.Drawing.Point(12, 100);
			this.loading_label.Name = "loading_label";
			this.loading_label.Size = new System.Drawing.Size(336, 20);
			this.loading_label.TabIndex = 1;
			this.loading_label.Text = "Loading...";
			this.loading_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// splashScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(360, 170);
			this.Controls.Add(this.loading_label);
			this.Controls.Add(this.title_label);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "splashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DalroTix";
			this.ResumeLayout(false);
		}
	}
}
