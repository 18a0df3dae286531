namespace DalroTix
{
    partial class CueListForm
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
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CueListForm));
            this.script_dataGridView = new System.Windows.Forms.DataGridView();
            this.CUE_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TIME_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HH_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MM_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SS_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FF_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NEXT_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EventDescription_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PFT_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADDR_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CGHZ_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.POS_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ANGLE_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QTY_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CAL_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TYPE_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DUR_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EffectDescription_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REF_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MFG_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MAGAZINE_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRICE1_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRICE2_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRICE3_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM1_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CUSTOM2_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PAN_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TILT_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CAMERA_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISUALREFERENCE_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BEAM_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WORLD_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OBJECT_field = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refresh_button = new System.Windows.Forms.Button();
            this.export_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.script_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // script_dataGridView
            // 
            this.script_dataGridView.AllowUserToAddRows = false;
            this.script_dataGridView.AllowUserToDeleteRows = false;
            this.script_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.script_dataGridView.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.script_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.script_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CUE_field,
            this.TIME_field,
            this.HH_field,
            this.MM_field,
            this.SS_field,
            this.FF_field,
            this.NEXT_field,
            this.EventDescription_field,
            this.PFT_field,
            this.ADDR_field,
            this.CGHZ_field,
            this.POS_field,
            this.ANGLE_field,
            this.QTY_field,
            this.CAL_field,
            this.TYPE_field,
            this.DUR_field,
            this.EffectDescription_field,
            this.REF_field,
            this.MFG_field,
            this.MAGAZINE_field,
            this.PRICE1_field,
            this.PRICE2_field,
            this.PRICE3_field,
            this.CUSTOM1_field,
            this.CUSTOM2_field,
            this.PAN_field,
            this.TILT_field,
            this.CAMERA_field,
            this.VISUALREFERENCE_field,
            this.BEAM_field,
            this.WORLD_field,
            this.OBJECT_field});
            this.script_dataGridView.Location = new System.Drawing.Point(0, 0);
            this.script_dataGridView.Name = "script_dataGridView";
            this.script_dataGridView.ReadOnly = true;
            this.script_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.script_dataGridView.Size = new System.Drawing.Size(540, 385);
            this.script_dataGridView.TabIndex = 0;
            // 
            // CUE_field
            // 
            this.CUE_field.HeaderText = "CUE";
            this.CUE_field.Name = "CUE_field";
            this.CUE_field.ReadOnly = true;
            this.CUE_field.Width = 55;
            // 
            // TIME_field
            // 
            this.TIME_field.HeaderText = "TIME";
            this.TIME_field.Name = "TIME_field";
            this.TIME_field.ReadOnly = true;
            this.TIME_field.Width = 58;
            // 
            // HH_field
            // 
            this.HH_field.HeaderText = "HH";
            this.HH_field.Name = "HH_field";
            this.HH_field.ReadOnly = true;
            this.HH_field.Width = 48;
            // 
            // MM_field
            // 
            this.MM_field.HeaderText = "MM";
            this.MM_field.Name = "MM_field";
            this.MM_field.ReadOnly = true;
            this.MM_field.Width = 50;
            // 
            // SS_field
            // 
            this.SS_field.HeaderText = "SS";
            this.SS_field.Name = "SS_field";
            this.SS_field.ReadOnly = true;
            this.SS_field.Width = 46;
            // 
            // FF_field
            // 
            this.FF_field.HeaderText = "FF";
            this.FF_field.Name = "FF_field";
            this.FF_field.ReadOnly = true;
            this.FF_field.Width = 46;
            // 
            // NEXT_field
            // 
            this.NEXT_field.HeaderText = "NEXT";
            this.NEXT_field.Name = "NEXT_field";
            this.NEXT_field.ReadOnly = true;
            this.NEXT_field.Width = 61;
            // 
            // EventDescription_field
            // 
            this.EventDescription_field.HeaderText = "Event Description";
            this.EventDescription_field.Name = "EventDescription_field";
            this.EventDescription_field.ReadOnly = true;
            this.EventDescription_field.Width = 118;
            // 
            // PFT_field
            // 
            this.PFT_field.HeaderText = "PFT";
            this.PFT_field.Name = "PFT_field";
            this.PFT_field.ReadOnly = true;
            this.PFT_field.Width = 53;
            // 
            // ADDR_field
            // 
            this.ADDR_field.HeaderText = "ADDR";
            this.ADDR_field.Name = "ADDR_field";
            this.ADDR_field.ReadOnly = true;
            this.ADDR_field.Width = 63;
            // 
            // CGHZ_field
            // 
            this.CGHZ_field.HeaderText = "CGHZ";
            this.CGHZ_field.Name = "CGHZ_field";
            this.CGHZ_field.ReadOnly = true;
            this.CGHZ_field.Width = 64;
            // 
            // POS_field
            // 
            this.POS_field.HeaderText = "POS";
            this.POS_field.Name = "POS_field";
            this.POS_field.ReadOnly = true;
            this.POS_field.Width = 55;
            // 
            // ANGLE_field
            // 
            this.ANGLE_field.HeaderText = "ANGLE";
            this.ANGLE_field.Name = "ANGLE_field";
            this.ANGLE_field.ReadOnly = true;
            this.ANGLE_field.Width = 69;
            // 
            // QTY_field
            // 
            this.QTY_field.HeaderText = "QTY";
            this.QTY_field.Name = "QTY_field";
            this.QTY_field.ReadOnly = true;
            this.QTY_field.Width = 55;
            // 
            // CAL_field
            // 
            this.CAL_field.HeaderText = "CAL";
            this.CAL_field.Name = "CAL_field";
            this.CAL_field.ReadOnly = true;
            this.CAL_field.Width = 53;
            // 
            // TYPE_field
            // 
            this.TYPE_field.HeaderText = "TYPE";
            this.TYPE_field.Name = "TYPE_field";
            this.TYPE_field.ReadOnly = true;
            this.TYPE_field.Width = 60;
            // 
            // DUR_field
            // 
            this.DUR_field.HeaderText = "DUR";
            this.DUR_field.Name = "DUR_field";
            this.DUR_field.ReadOnly = true;
            this.DUR_field.Width = 56;
            // 
            // EffectDescription_field
            // 
            this.EffectDescription_field.HeaderText = "Effect Description";
            this.EffectDescription_field.Name = "EffectDescription_field";
            this.EffectDescription_field.ReadOnly = true;
            this.EffectDescription_field.Width = 118;
            // 
            // REF_field
            // 
            this.REF_field.HeaderText = "REF";
            this.REF_field.Name = "REF_field";
            this.REF_field.ReadOnly = true;
            this.REF_field.Width = 54;
            // 
            // MFG_field
            // 
            this.MFG_field.HeaderText = "MFG";
            this.MFG_field.Name = "MFG_field";
            this.MFG_field.ReadOnly = true;
            this.MFG_field.Width = 57;
            // 
            // MAGAZINE_field
            // 
            this.MAGAZINE_field.HeaderText = "MAGAZINE";
            this.MAGAZINE_field.Name = "MAGAZINE_field";
            this.MAGAZINE_field.ReadOnly = true;
            this.MAGAZINE_field.Width = 89;
            // 
            // PRICE1_field
            // 
            this.PRICE1_field.HeaderText = "PRICE1";
            this.PRICE1_field.Name = "PRICE1_field";
            this.PRICE1_field.ReadOnly = true;
            this.PRICE1_field.Width = 71;
            // 
            // PRICE2_field
            // 
            this.PRICE2_field.HeaderText = "PRICE2";
            this.PRICE2_field.Name = "PRICE2_field";
            this.PRICE2_field.ReadOnly = true;
            this.PRICE2_field.Width = 71;
            // 
            // PRICE3_field
            // 
            this.PRICE3_field.HeaderText = "PRICE3";
            this.PRICE3_field.Name = "PRICE3_field";
            this.PRICE3_field.ReadOnly = true;
            this.PRICE3_field.Width = 71;
            // 
            // CUSTOM1_field
            // 
            this.CUSTOM1_field.HeaderText = "CUSTOM1";
            this.CUSTOM1_field.Name = "CUSTOM1_field";
            this.CUSTOM1_field.ReadOnly = true;
            this.CUSTOM1_field.Width = 86;
            // 
            // CUSTOM2_field
            // 
            this.CUSTOM2_field.HeaderText = "CUSTOM2";
            this.CUSTOM2_field.Name = "CUSTOM2_field";
            this.CUSTOM2_field.ReadOnly = true;
            this.CUSTOM2_field.Width = 86;
            // 
            // PAN_field
            // 
            this.PAN_field.HeaderText = "PAN";
            this.PAN_field.Name = "PAN_field";
            this.PAN_field.ReadOnly = true;
            this.PAN_field.Width = 54;
            // 
            // TILT_field
            // 
            this.TILT_field.HeaderText = "TILT";
            this.TILT_field.Name = "TILT_field";
            this.TILT_field.ReadOnly = true;
            this.TILT_field.Width = 55;
            // 
            // CAMERA_field
            // 
            this.CAMERA_field.HeaderText = "CAMERA";
            this.CAMERA_field.Name = "CAMERA_field";
            this.CAMERA_field.ReadOnly = true;
            this.CAMERA_field.Width = 78;
            // 
            // VISUALREFERENCE_field
            // 
            this.VISUALREFERENCE_field.HeaderText = "VISUALREFERENCE";
            this.VISUALREFERENCE_field.Name = "VISUALREFERENCE_field";
            this.VISUALREFERENCE_field.ReadOnly = true;
            this.VISUALREFERENCE_field.Width = 137;
            // 
            // BEAM_field
            // 
            this.BEAM_field.HeaderText = "BEAM";
            this.BEAM_field.Name = "BEAM_field";
            this.BEAM_field.ReadOnly = true;
            this.BEAM_field.Width = 62;
            // 
            // WORLD_field
            // 
            this.WORLD_field.HeaderText = "WORLD";
            this.WORLD_field.Name = "WORLD_field";
            this.WORLD_field.ReadOnly = true;
            this.WORLD_field.Width = 73;
            // 
            // OBJECT_field
            // 
            this.OBJECT_field.HeaderText = "OBJECT";
            this.OBJECT_field.Name = "OBJECT_field";
            this.OBJECT_field.ReadOnly = true;
            this.OBJECT_field.Width = 76;
            // 
            // refresh_button
            // 
            this.refresh_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.refresh_button.Location = new System.Drawing.Point(0, 385);
            this.refresh_button.Name = "refresh_button";
            this.refresh_button.Size = new System.Drawing.Size(103, 27);
            this.refresh_button.TabIndex = 1;
            this.refresh_button.Text = "Refresh";
            this.refresh_button.UseVisualStyleBackColor = true;
            this.refresh_button.Click += new System.EventHandler(this.refresh_button_Click);
            // 
            // export_button
            // 
            this.export_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.export_button.Location = new System.Drawing.Point(109, 385);
            this.export_button.Name = "export_button";
            this.export_button.Size = new System.Drawing.Size(124, 27);
            this.export_button.TabIndex = 2;
            this.export_button.Text = "Export Script";
            this.export_button.UseVisualStyleBackColor = true;
            this.export_button.Click += new System.EventHandler(this.export_button_Click);
            // 
            // CueListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 411);
            this.Controls.Add(this.export_button);
            this.Controls.Add(this.refresh_button);
            this.Controls.Add(this.script_dataGridView);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CueListForm";
            this.ShowInTaskbar = false;
            this.Text = "Script";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CueListForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.script_dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView script_dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUE_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn TIME_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn HH_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn MM_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn SS_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn FF_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn NEXT_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn EventDescription_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn PFT_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADDR_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn CGHZ_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn POS_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn ANGLE_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn QTY_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn CAL_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn TYPE_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn DUR_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn EffectDescription_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn REF_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn MFG_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn MAGAZINE_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRICE1_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRICE2_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRICE3_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM1_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn CUSTOM2_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn PAN_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn TILT_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn CAMERA_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn VISUALREFERENCE_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn BEAM_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn WORLD_field;
        private System.Windows.Forms.DataGridViewTextBoxColumn OBJECT_field;
        private System.Windows.Forms.Button refresh_button;
        private System.Windows.Forms.Button export_button;
    }
}
