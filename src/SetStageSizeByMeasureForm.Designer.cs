namespace DalroTix
{
    partial class SetStageSizeByMeasureForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetStageSizeByMeasureForm));
            this.specifyMeasure_label = new System.Windows.Forms.Label();
            this.measure_textBox = new System.Windows.Forms.TextBox();
            this.stageSizeCancel_button = new System.Windows.Forms.Button();
            this.stageSizeApply_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // specifyMeasure_label
            // 
            this.specifyMeasure_label.AutoSize = true;
            this.specifyMeasure_label.Location = new System.Drawing.Point(33, 10);
            this.specifyMeasure_label.Name = "specifyMeasure_label";
            this.specifyMeasure_label.Size = new System.Drawing.Size(270, 15);
            this.specifyMeasure_label.TabIndex = 0;
            this.specifyMeasure_label.Text = "Specify the measure to assign to established segment:";
            // 
            // measure_textBox
            // 
            this.measure_textBox.Location = new System.Drawing.Point(109, 29);
            this.measure_textBox.Name = "measure_textBox";
            this.measure_textBox.Size = new System.Drawing.Size(100, 22);
            this.measure_textBox.TabIndex = 1;
            // 
            // stageSizeCancel_button
            // 
            this.stageSizeCancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stageSizeCancel_button.Location = new System.Drawing.Point(163, 59);
            this.stageSizeCancel_button.Name = "stageSizeCancel_button";
            this.stageSizeCancel_button.Size = new System.Drawing.Size(75, 27);
            this.stageSizeCancel_button.TabIndex = 2;
            this.stageSizeCancel_button.Text = "Cancel";
            this.stageSizeCancel_button.UseVisualStyleBackColor = true;
            // 
            // stageSizeApply_button
            // 
            this.stageSizeApply_button.Location = new System.Drawing.Point(82, 59);
            this.stageSizeApply_button.Name = "stageSizeApply_button";
            this.stageSizeApply_button.Size = new System.Drawing.Size(75, 27);
            this.stageSizeApply_button.TabIndex = 3;
            this.stageSizeApply_button.Text = "Apply";
            this.stageSizeApply_button.UseVisualStyleBackColor = true;
            this.stageSizeApply_button.Click += new System.EventHandler(this.stageSizeApply_button_Click);
            // 
            // SetStageSizeByMeasureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 91);
            this.Controls.Add(this.stageSizeApply_button);
            this.Controls.Add(this.stageSizeCancel_button);
            this.Controls.Add(this.measure_textBox);
            this.Controls.Add(this.specifyMeasure_label);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetStageSizeByMeasureForm";
            this.Text = "Stage Size Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label specifyMeasure_label;
        public System.Windows.Forms.TextBox measure_textBox;
        private System.Windows.Forms.Button stageSizeCancel_button;
        private System.Windows.Forms.Button stageSizeApply_button;
    }
}
