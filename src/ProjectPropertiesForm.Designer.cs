namespace DalroTix
{
	partial class ProjectPropertiesForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.projectName_label = new System.Windows.Forms.Label();
			this.name_textBox = new System.Windows.Forms.TextBox();
			this.projectAuthor_label = new System.Windows.Forms.Label();
			this.author_textBox = new System.Windows.Forms.TextBox();
			this.projectDescription_label = new System.Windows.Forms.Label();
			this.description_textBox = new System.Windows.Forms.TextBox();
			this.musicFilename_label = new System.Windows.Forms.Label();
			this.musicFilename_textBox = new System.Windows.Forms.TextBox();
			this.effectsLibraryFilename_label = new System.Windows.Forms.Label();
			this.effectsLibraryFilename_textBox = new System.Windows.Forms.TextBox();
			this.effectManagerFilename_label = new System.Windows.Forms.Label();
			this.effectManagerFilename_textBox = new System.Windows.Forms.TextBox();
			this.projectPropertiesOK_button = new System.Windows.Forms.Button();
			this.projectPropertiesCancel_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// projectName_label
			// 
			this.projectName_label.AutoSize = true;
			this.projectName_label.Location = new System.Drawing.Point(12, 18);
			this.projectName_label.Name = "projectName_label";
			this.projectName_label.Size = new System.Drawing.Size(72, 15);
			this.projectName_label.TabIndex = 0;
			this.projectName_label.Text = "Project name:";
			// 
			// name_textBox
			// 
			this.name_textBox.Location = new System.Drawing.Point(160, 15);
			this.name_textBox.Name = "name_textBox";
			this.name_textBox.Size = new System.Drawing.Size(300, 22);
			this.name_textBox.TabIndex = 1;
			// 
			// projectAuthor_label
			// 
			this.projectAuthor_label.AutoSize = true;
			this.projectAuthor_label.Location = new System.Drawing.Point(12, 46);
			this.projectAuthor_label.Name = "projectAuthor_label";
			this.projectAuthor_label.Size = new System.Drawing.Size(42, 15);
			this.projectAuthor_label.TabIndex = 2;
			this.projectAuthor_label.Text = "Author:";
			// 
			// author_textBox
			// 
			this.author_textBox.Location = new System.Drawing.Point(160, 43);
			this.author_textBox.Name = "author_textBox";
			this.author_textBox.Size = new System.Drawing.Size(300, 22);
			this.author_textBox.TabIndex = 3;
			// 
			// projectDescription_label
			// 
			this.projectDescription_label.AutoSize = true;
			this.projectDescription_label.Location = new System.Drawing.Point(12, 74);
			this.projectDescription_label.Name = "projectDescription_label";
			this.projectDescription_label.Size = new System.Drawing.Size(64, 15);
			this.projectDescription_label.TabIndex = 4;
			this.projectDescription_label.Text = "Description:";
			// 
			// description_textBox
			// 
			this.description_textBox.Location = new System.Drawing.Point(160, 71);
			this.description_textBox.Name = "description_textBox";
			this.description_textBox.Size = new System.Drawing.Size(300, 22);
			this.description_textBox.TabIndex = 5;
			// 
			// musicFilename_label
			// 
			this.musicFilename_label.AutoSize = true;
			this.musicFilename_label.Location = new System.Drawing.Point(12, 102);
			this.musicFilename_label.Name = "musicFilename_label";
			this.musicFilename_label.Size = new System.Drawing.Size(82, 15);
			this.musicFilename_label.TabIndex = 6;
			this.musicFilename_label.Text = "Music filename:";
			// 
			// musicFilename_textBox
			// 
			this.musicFilename_textBox.Location = new System.Drawing.Point(160, 99);
			this.musicFilename_textBox.Name = "musicFilename_textBox";
			this.musicFilename_textBox.Size = new System.Drawing.Size(300, 22);
			this.musicFilename_textBox.TabIndex = 7;
			// 
			// effectsLibraryFilename_label
			// 
			this.effectsLibraryFilename_label.AutoSize = true;
			this.effectsLibraryFilename_label.Location = new System.Drawing.Point(12, 130);
			this.effectsLibraryFilename_label.Name = "effectsLibraryFilename_label";
			this.effectsLibraryFilename_label.Size = new System.Drawing.Size(124, 15);
			this.effectsLibraryFilename_label.TabIndex = 8;
			this.effectsLibraryFilename_label.Text = "Effect library filename:";
			// 
			// effectsLibraryFilename_textBox
			// 
			this.effectsLibraryFilename_textBox.Location = new System.Drawing.Point(160, 127);
			this.effectsLibraryFilename_textBox.Name = "effectsLibraryFilename_textBox";
			this.effectsLibraryFilename_textBox.Size = new System.Drawing.Size(300, 22);
			this.effectsLibraryFilename_textBox.TabIndex = 9;
			// 
			// effectManagerFilename_label
			// 
			this.effectManagerFilename_label.AutoSize = true;
			this.effectManagerFilename_label.Location = new System.Drawing.Point(12, 158);
			this.effectManagerFilename_label.Name = "effectManagerFilename_label";
			this.effectManagerFilename_label.Size = new System.Drawing.Size(134, 15);
			this.effectManagerFilename_label.TabIndex = 10;
			this.effectManagerFilename_label.Text = "Effect manager filename:";
			// 
			// effectManagerFilename_textBox
			// 
			this.effectManagerFilename_textBox.Location = new System.Drawing.Point(160, 155);
			this.effectManagerFilename_textBox.Name = "effectManagerFilename_textBox";
			this.effectManagerFilename_textBox.Size = new System.Drawing.Size(300, 22);
			this.effectManagerFilename_textBox.TabIndex = 11;
			// 
			// projectPropertiesOK_button
			// 
			this.projectPropertiesOK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.projectPropertiesOK_button.Location = new System.Drawing.Point(304, 192);
			this.projectPropertiesOK_button.Name = "projectPropertiesOK_button";
			this.projectPropertiesOK_button.Size = new System.Drawing.Size(75, 27);
			this.projectPropertiesOK_button.TabIndex = 12;
			this.projectPropertiesOK_button.Text = "OK";
			this.projectPropertiesOK_button.UseVisualStyleBackColor = true;
			// 
			// projectPropertiesCancel_button
			// 
			this.projectPropertiesCancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.projectPropertiesCancel_button.Location = new System.Drawing.Point(385, 192);
			this.projectPropertiesCancel_button.Name = "projectPropertiesCancel_button";
			this.projectPropertiesCancel_button.Size = new System.Drawing.Size(75, 27);
			this.projectPropertiesCancel_button.TabIndex = 13;
			this.projectPropertiesCancel_button.Text = "Cancel";
			this.projectPropertiesCancel_button.UseVisualStyleBackColor = true;
			// 
			// ProjectPropertiesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(472, 231);
			this.Controls.Add(this.projectPropertiesCancel_button);
			this.Controls.Add(this.projectPropertiesOK_button);
			this.Controls.Add(this.effectManagerFilename_textBox);
			this.Controls.Add(this.effectManagerFilename_label);
			this.Controls.Add(this.effectsLibraryFilename_textBox);
			this.Controls.Add(this.effectsLibraryFilename_label);
			this.Controls.Add(this.musicFilename_textBox);
			this.Controls.Add(this.musicFilename_label);
			this.Controls.Add(this.description_textBox);
			this.Controls.Add(this.projectDescription_label);
			this.Controls.Add(this.author_textBox);
			this.Controls.Add(this.projectAuthor_label);
			this.Controls.Add(this.name_textBox);
			this.Controls.Add(this.projectName_label);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectPropertiesForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Project Properties";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label projectName_label;
		private System.Windows.Forms.Label projectAuthor_label;
		private System.Windows.Forms.Label projectDescription_label;
		private System.Windows.Forms.Label musicFilename_label;
		private System.Windows.Forms.Label effectsLibraryFilename_label;
		private System.Windows.Forms.Label effectManagerFilename_label;
		private System.Windows.Forms.Button projectPropertiesOK_button;
		private System.Windows.Forms.Button projectPropertiesCancel_button;
		public System.Windows.Forms.TextBox name_textBox;
		public System.Windows.Forms.TextBox author_textBox;
		public System.Windows.Forms.TextBox description_textBox;
		public System.Windows.Forms.TextBox musicFilename_textBox;
		public System.Windows.Forms.TextBox effectsLibraryFilename_textBox;
		public System.Windows.Forms.TextBox effectManagerFilename_textBox;
	}
}
