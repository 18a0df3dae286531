namespace DalroTix
{
	partial class FilterForm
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
			this.applyFilter_checkBox = new System.Windows.Forms.CheckBox();
			this.selectFieldsToFilter_label = new System.Windows.Forms.Label();
			this.filterFrom_label = new System.Windows.Forms.Label();
			this.filterTo_label = new System.Windows.Forms.Label();
			this.fieldName_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.nameFrom_comboBox = new System.Windows.Forms.ComboBox();
			this.nameTo_comboBox = new System.Windows.Forms.ComboBox();
			this.fieldType_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.type_comboBox = new System.Windows.Forms.ComboBox();
			this.fieldCaliber_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.caliberFrom_textBox = new System.Windows.Forms.TextBox();
			this.caliberTo_textBox = new System.Windows.Forms.TextBox();
			this.fieldDuration_ultraCheckEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.durationFrom_textBox = new System.Windows.Forms.TextBox();
			this.durationTo_textBox = new System.Windows.Forms.TextBox();
			this.filterApply_button = new System.Windows.Forms.Button();
			this.filterCancel_button = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// applyFilter_checkBox
			// 
			this.applyFilter_checkBox.AutoSize = true;
			this.applyFilter_checkBox.Location = new System.Drawing.Point(12, 14);
			this.applyFilter_checkBox.Name = "applyFilter_checkBox";
			this.applyFilter_checkBox.Size = new System.Drawing.Size(80, 19);
			this.applyFilter_checkBox.TabIndex = 0;
			this.applyFilter_checkBox.Text = "Apply Filter";
			this.applyFilter_checkBox.UseVisualStyleBackColor = true;
			// 
			// selectFieldsToFilter_label
			// 
			this.selectFieldsToFilter_label.AutoSize = true;
			this.selectFieldsToFilter_label.Location = new System.Drawing.Point(34, 37);
			this.selectFieldsToFilter_label.Name = "selectFieldsToFilter_label";
			this.selectFieldsToFilter_label.Size = new System.Drawing.Size(125, 15);
			this.selectFieldsToFilter_label.TabIndex = 1;
			this.selectFieldsToFilter_label.Text = "Select the fields to filter:";
			// 
			// filterFrom_label
			// 
			this.filterFrom_label.AutoSize = true;
			this.filterFrom_label.Location = new System.Drawing.Point(130, 58);
			this.filterFrom_label.Name = "filterFrom_label";
			this.filterFrom_label.Size = new System.Drawing.Size(32, 15);
			this.filterFrom_label.TabIndex = 2;
			this.filterFrom_label.Text = "From";
			// 
			// filterTo_label
			// 
			this.filterTo_label.AutoSize = true;
			this.filterTo_label.Location = new System.Drawing.Point(220, 58);
			this.filterTo_label.Name = "filterTo_label";
			this.filterTo_label.Size = new System.Drawing.Size(19, 15);
			this.filterTo_label.TabIndex = 3;
			this.filterTo_label.Text = "To";
			// 
			// fieldName_ultraCheckEditor
			// 
			this.fieldName_ultraCheckEditor.Location = new System.Drawing.Point(37, 78);
			this.fieldName_ultraCheckEditor.Name = "fieldName_ultraCheckEditor";
			this.fieldName_ultraCheckEditor.Size = new System.Drawing.Size(85, 20);
			this.fieldName_ultraCheckEditor.TabIndex = 4;
			this.fieldName_ultraCheckEditor.Text = "Name";
			// 
			// nameFrom_comboBox
			// 
			this.nameFrom_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.nameFrom_comboBox.Location = new System.Drawing.Point(130, 77);
			this.nameFrom_comboBox.Name = "nameFrom_comboBox";
			this.nameFrom_comboBox.Size = new System.Drawing.Size(80, 23);
			this.nameFrom_comboBox.TabIndex = 5;
			// 
			// nameTo_comboBox
			// 
			this.nameTo_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.nameTo_comboBox.Location = new System.Drawing.Point(220, 77);
			this.nameTo_comboBox.Name = "nameTo_comboBox";
			this.nameTo_comboBox.Size = new System.Drawing.Size(80, 23);
			this.nameTo_comboBox.TabIndex = 6;
			// 
			// fieldType_ultraCheckEditor
			// 
			this.fieldType_ultraCheckEditor.Location = new System.Drawing.Point(37, 108);
			this.fieldType_ultraCheckEditor.Name = "fieldType_ultraCheckEditor";
			this.fieldType_ultraCheckEditor.Size = new System.Drawing.Size(85, 20);
			this.fieldType_ultraCheckEditor.TabIndex = 7;
			this.fieldType_ultraCheckEditor.Text = "Type";
			// 
			// type_comboBox
			// 
			this.type_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.type_comboBox.Items.AddRange(new object[] {
			"Aerial",
			"Ground"});
			this.type_comboBox.Location = new System.Drawing.Point(130, 107);
			this.type_comboBox.Name = "type_comboBox";
			this.type_comboBox.Size = new System.Drawing.Size(80, 23);
			this.type_comboBox.TabIndex = 8;
			// 
			// fieldCaliber_ultraCheckEditor
			// 
			this.fieldCaliber_ultraCheckEditor.Location = new System.Drawing.Point(37, 138);
			this.fieldCaliber_ultraCheckEditor.Name = "fieldCaliber_ultraCheckEditor";
			this.fieldCaliber_ultraCheckEditor.Size = new System.Drawing.Size(85, 20);
			this.fieldCaliber_ultraCheckEditor.TabIndex = 9;
			this.fieldCaliber_ultraCheckEditor.Text = "Caliber";
			// 
			// caliberFrom_textBox
			// 
			this.caliberFrom_textBox.Location = new System.Drawing.Point(130, 137);
			this.caliberFrom_textBox.Name = "caliberFrom_textBox";
			this.caliberFrom_textBox.Size = new System.Drawing.Size(80, 22);
			this.caliberFrom_textBox.TabIndex = 10;
			// 
			// caliberTo_textBox
			// 
			this.caliberTo_textBox.Location = new System.Drawing.Point(220, 137);
			this.caliberTo_textBox.Name = "caliberTo_textBox";
			this.caliberTo_textBox.Size = new System.Drawing.Size(80, 22);
			this.caliberTo_textBox.TabIndex = 11;
			// 
			// fieldDuration_ultraCheckEditor
			// 
			this.fieldDuration_ultraCheckEditor.Location = new System.Drawing.Point(37, 168);
			this.fieldDuration_ultraCheckEditor.Name = "fieldDuration_ultraCheckEditor";
			this.fieldDuration_ultraCheckEditor.Size = new System.Drawing.Size(85, 20);
			this.fieldDuration_ultraCheckEditor.TabIndex = 12;
			this.fieldDuration_ultraCheckEditor.Text = "Duration";
			// 
			// durationFrom_textBox
			// 
			this.durationFrom_textBox.Location = new System.Drawing.Point(130, 167);
			this.durationFrom_textBox.Name = "durationFrom_textBox";
			this.durationFrom_textBox.Size = new System.Drawing.Size(80, 22);
			this.durationFrom_textBox.TabIndex = 13;
			// 
			// durationTo_textBox
			// 
			this.durationTo_textBox.Location = new System.Drawing.Point(220, 167);
			this.durationTo_textBox.Name = "durationTo_textBox";
			this.durationTo_textBox.Size = new System.Drawing.Size(80, 22);
			this.durationTo_textBox.TabIndex = 14;
			// 
			// filterApply_button
			// 
			this.filterApply_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.filterApply_button.Location = new System.Drawing.Point(74, 205);
			this.filterApply_button.Name = "filterApply_button";
			this.filterApply_button.Size = new System.Drawing.Size(75, 27);
			this.filterApply_button.TabIndex = 15;
			this.filterApply_button.Text = "Apply";
			this.filterApply_button.UseVisualStyleBackColor = true;
			// 
			// filterCancel_button
			// 
			this.filterCancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.filterCancel_button.Location = new System.Drawing.Point(155, 205);
			this.filterCancel_button.Name = "filterCancel_button";
			this.filterCancel_button.Size = new System.Drawing.Size(75, 27);
			this.filterCancel_button.TabIndex = 16;
			this.filterCancel_button.Text = "Cancel";
			this.filterCancel_button.UseVisualStyleBackColor = true;
			// 
			// FilterForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(314, 245);
			this.Controls.Add(this.filterCancel_button);
			this.Controls.Add(this.filterApply_button);
			this.Controls.Add(this.durationTo_textBox);
			this.Controls.Add(this.durationFrom_textBox);
			this.Controls.Add(this.fieldDuration_ultraCheckEditor);
			this.Controls.Add(this.caliberTo_textBox);
			this.Controls.Add(this.caliberFrom_textBox);
			this.Controls.Add(this.fieldCaliber_ultraCheckEditor);
			this.Controls.Add(this.type_comboBox);
			this.Controls.Add(this.fieldType_ultraCheckEditor);
			this.Controls.Add(this.nameTo_comboBox);
			this.Controls.Add(this.nameFrom_comboBox);
			this.Controls.Add(this.fieldName_ultraCheckEditor);
			this.Controls.Add(this.filterTo_label);
			this.Controls.Add(this.filterFrom_label);
			this.Controls.Add(this.selectFieldsToFilter_label);
			this.Controls.Add(this.applyFilter_checkBox);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterForm";
			this.Text = "Filter";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label selectFieldsToFilter_label;
		private System.Windows.Forms.Label filterFrom_label;
		private System.Windows.Forms.Label filterTo_label;
		private System.Windows.Forms.Button filterApply_button;
		private System.Windows.Forms.Button filterCancel_button;
		public System.Windows.Forms.CheckBox applyFilter_checkBox;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor fieldName_ultraCheckEditor;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor fieldType_ultraCheckEditor;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor fieldCaliber_ultraCheckEditor;
		public Infragistics.Win.UltraWinEditors.UltraCheckEditor fieldDuration_ultraCheckEditor;
		public System.Windows.Forms.ComboBox nameFrom_comboBox;
		public System.Windows.Forms.ComboBox nameTo_comboBox;
		public System.Windows.Forms.ComboBox type_comboBox;
		public System.Windows.Forms.TextBox caliberFrom_textBox;
		public System.Windows.Forms.TextBox caliberTo_textBox;
		public System.Windows.Forms.TextBox durationFrom_textBox;
		public System.Windows.Forms.TextBox durationTo_textBox;
	}
}
