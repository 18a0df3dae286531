namespace DalroTix
{
    partial class SortForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SortForm));
            this.selectFieldsToSort_label = new System.Windows.Forms.Label();
            this.fieldName_checkBox = new System.Windows.Forms.CheckBox();
            this.fieldType_checkBox = new System.Windows.Forms.CheckBox();
            this.fieldCaliber_checkBox = new System.Windows.Forms.CheckBox();
            this.fieldDuration_checkBox = new System.Windows.Forms.CheckBox();
            this.sortApply_button = new System.Windows.Forms.Button();
            this.sortCancel_button = new System.Windows.Forms.Button();
            this.applySort_checkBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // selectFieldsToSort_label
            // 
            this.selectFieldsToSort_label.AutoSize = true;
            this.selectFieldsToSort_label.Location = new System.Drawing.Point(34, 37);
            this.selectFieldsToSort_label.Name = "selectFieldsToSort_label";
            this.selectFieldsToSort_label.Size = new System.Drawing.Size(120, 15);
            this.selectFieldsToSort_label.TabIndex = 0;
            this.selectFieldsToSort_label.Text = "Select the fields to sort:";
            // 
            // fieldName_checkBox
            // 
            this.fieldName_checkBox.AutoSize = true;
            this.fieldName_checkBox.Location = new System.Drawing.Point(37, 55);
            this.fieldName_checkBox.Name = "fieldName_checkBox";
            this.fieldName_checkBox.Size = new System.Drawing.Size(54, 19);
            this.fieldName_checkBox.TabIndex = 1;
            this.fieldName_checkBox.Text = "Name";
            this.fieldName_checkBox.UseVisualStyleBackColor = true;
            // 
            // fieldType_checkBox
            // 
            this.fieldType_checkBox.AutoSize = true;
            this.fieldType_checkBox.Location = new System.Drawing.Point(37, 82);
            this.fieldType_checkBox.Name = "fieldType_checkBox";
            this.fieldType_checkBox.Size = new System.Drawing.Size(51, 19);
            this.fieldType_checkBox.TabIndex = 2;
            this.fieldType_checkBox.Text = "Type";
            this.fieldType_checkBox.UseVisualStyleBackColor = true;
            // 
            // fieldCaliber_checkBox
            // 
            this.fieldCaliber_checkBox.AutoSize = true;
            this.fieldCaliber_checkBox.Location = new System.Drawing.Point(37, 108);
            this.fieldCaliber_checkBox.Name = "fieldCaliber_checkBox";
            this.fieldCaliber_checkBox.Size = new System.Drawing.Size(60, 19);
            this.fieldCaliber_checkBox.TabIndex = 3;
            this.fieldCaliber_checkBox.Text = "Caliber";
            this.fieldCaliber_checkBox.UseVisualStyleBackColor = true;
            // 
            // fieldDuration_checkBox
            // 
            this.fieldDuration_checkBox.AutoSize = true;
            this.fieldDuration_checkBox.Location = new System.Drawing.Point(37, 135);
            this.fieldDuration_checkBox.Name = "fieldDuration_checkBox";
            this.fieldDuration_checkBox.Size = new System.Drawing.Size(67, 19);
            this.fieldDuration_checkBox.TabIndex = 4;
            this.fieldDuration_checkBox.Text = "Duration";
            this.fieldDuration_checkBox.UseVisualStyleBackColor = true;
            // 
            // sortApply_button
            // 
            this.sortApply_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sortApply_button.Location = new System.Drawing.Point(61, 165);
            this.sortApply_button.Name = "sortApply_button";
            this.sortApply_button.Size = new System.Drawing.Size(75, 27);
            this.sortApply_button.TabIndex = 5;
            this.sortApply_button.Text = "Apply";
            this.sortApply_button.UseVisualStyleBackColor = true;
            // 
            // sortCancel_button
            // 
            this.sortCancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sortCancel_button.Location = new System.Drawing.Point(142, 165);
            this.sortCancel_button.Name = "sortCancel_button";
            this.sortCancel_button.Size = new System.Drawing.Size(75, 27);
            this.sortCancel_button.TabIndex = 6;
            this.sortCancel_button.Text = "Cancel";
            this.sortCancel_button.UseVisualStyleBackColor = true;
            // 
            // applySort_checkBox
            // 
            this.applySort_checkBox.AutoSize = true;
            this.applySort_checkBox.Location = new System.Drawing.Point(12, 14);
            this.applySort_checkBox.Name = "applySort_checkBox";
            this.applySort_checkBox.Size = new System.Drawing.Size(76, 19);
            this.applySort_checkBox.TabIndex = 7;
            this.applySort_checkBox.Text = "Apply Sort";
            this.applySort_checkBox.UseVisualStyleBackColor = true;
            this.applySort_checkBox.CheckedChanged += new System.EventHandler(this.applySort_checkBox_CheckedChanged);
            // 
            // SortForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 205);
            this.Controls.Add(this.applySort_checkBox);
            this.Controls.Add(this.sortCancel_button);
            this.Controls.Add(this.sortApply_button);
            this.Controls.Add(this.fieldDuration_checkBox);
            this.Controls.Add(this.fieldCaliber_checkBox);
            this.Controls.Add(this.fieldType_checkBox);
            this.Controls.Add(this.fieldName_checkBox);
            this.Controls.Add(this.selectFieldsToSort_label);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SortForm";
            this.Text = "Sort";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label selectFieldsToSort_label;
        private System.Windows.Forms.Button sortApply_button;
        private System.Windows.Forms.Button sortCancel_button;
        public System.Windows.Forms.CheckBox fieldName_checkBox;
        public System.Windows.Forms.CheckBox fieldType_checkBox;
        public System.Windows.Forms.CheckBox fieldCaliber_checkBox;
        public System.Windows.Forms.CheckBox fieldDuration_checkBox;
        public System.Windows.Forms.CheckBox applySort_checkBox;
    }
}
