namespace CalnoLia
{
    partial class Form_ComSetup
    {
        private System.ComponentModel.IContainer? components = null;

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
            lbl_BaudRate = new Label();
            cmb_BaudRate = new ComboBox();
            lbl_Parity = new Label();
            cmb_Parity = new ComboBox();
            lbl_SendWait = new Label();
            numUpDown_SendWait = new NumericUpDown();
            lbl_Timeout = new Label();
            numUpDown_Timeout = new NumericUpDown();
            btn_OK = new Button();
            btn_Cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)numUpDown_SendWait).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numUpDown_Timeout).BeginInit();
            SuspendLayout();
            // 
            // lbl_BaudRate
            // 
            lbl_BaudRate.AutoSize = true;
            lbl_BaudRate.Location = new Point(16, 20);
            lbl_BaudRate.Name = "lbl_BaudRate";
            lbl_BaudRate.Size = new Size(90, 19);
            lbl_BaudRate.TabIndex = 0;
            lbl_BaudRate.Text = "ボーレート[bps]";
            // 
            // cmb_BaudRate
            // 
            cmb_BaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_BaudRate.Location = new Point(176, 16);
            cmb_BaudRate.Name = "cmb_BaudRate";
            cmb_BaudRate.Size = new Size(120, 27);
            cmb_BaudRate.TabIndex = 1;
            // 
            // lbl_Parity
            // 
            lbl_Parity.AutoSize = true;
            lbl_Parity.Location = new Point(16, 56);
            lbl_Parity.Name = "lbl_Parity";
            lbl_Parity.Size = new Size(90, 19);
            lbl_Parity.TabIndex = 2;
            lbl_Parity.Text = "パリティ";
            // 
            // cmb_Parity
            // 
            cmb_Parity.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Parity.Location = new Point(176, 52);
            cmb_Parity.Name = "cmb_Parity";
            cmb_Parity.Size = new Size(120, 27);
            cmb_Parity.TabIndex = 3;
            // 
            // lbl_SendWait
            // 
            lbl_SendWait.AutoSize = true;
            lbl_SendWait.Location = new Point(16, 92);
            lbl_SendWait.Name = "lbl_SendWait";
            lbl_SendWait.Size = new Size(90, 19);
            lbl_SendWait.TabIndex = 4;
            lbl_SendWait.Text = "送信待ち時間[ms]";
            // 
            // numUpDown_SendWait
            // 
            numUpDown_SendWait.Location = new Point(176, 88);
            numUpDown_SendWait.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            numUpDown_SendWait.Name = "numUpDown_SendWait";
            numUpDown_SendWait.Size = new Size(120, 27);
            numUpDown_SendWait.TabIndex = 5;
            // 
            // lbl_Timeout
            // 
            lbl_Timeout.AutoSize = true;
            lbl_Timeout.Location = new Point(16, 128);
            lbl_Timeout.Name = "lbl_Timeout";
            lbl_Timeout.Size = new Size(90, 19);
            lbl_Timeout.TabIndex = 6;
            lbl_Timeout.Text = "応答タイムアウト[ms]";
            // 
            // numUpDown_Timeout
            // 
            numUpDown_Timeout.Increment = new decimal(new int[] { 100, 0, 0, 0 });
            numUpDown_Timeout.Location = new Point(176, 124);
            numUpDown_Timeout.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numUpDown_Timeout.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            numUpDown_Timeout.Name = "numUpDown_Timeout";
            numUpDown_Timeout.Size = new Size(120, 27);
            numUpDown_Timeout.TabIndex = 7;
            numUpDown_Timeout.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            // 
            // btn_OK
            // 
            btn_OK.DialogResult = DialogResult.OK;
            btn_OK.Location = new Point(96, 168);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(96, 32);
            btn_OK.TabIndex = 8;
            btn_OK.Text = "OK";
            btn_OK.UseVisualStyleBackColor = true;
            btn_OK.Click += btn_OK_Click;
            // 
            // btn_Cancel
            // 
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.Location = new Point(200, 168);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(96, 32);
            btn_Cancel.TabIndex = 9;
            btn_Cancel.Text = "キャンセル";
            btn_Cancel.UseVisualStyleBackColor = true;
            // 
            // Form_ComSetup
            // 
            AcceptButton = btn_OK;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = btn_Cancel;
            ClientSize = new Size(316, 216);
            Controls.Add(lbl_BaudRate);
            Controls.Add(cmb_BaudRate);
            Controls.Add(lbl_Parity);
            Controls.Add(cmb_Parity);
            Controls.Add(lbl_SendWait);
            Controls.Add(numUpDown_SendWait);
            Controls.Add(lbl_Timeout);
            Controls.Add(numUpDown_Timeout);
            Controls.Add(btn_OK);
            Controls.Add(btn_Cancel);
            Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_ComSetup";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "通信設定";
            FormClosed += Form_ComSetup_FormClosed;
            ((System.ComponentModel.ISupportInitialize)numUpDown_SendWait).EndInit();
            ((System.ComponentModel.ISupportInitialize)numUpDown_Timeout).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label lbl_BaudRate;
        private ComboBox cmb_BaudRate;
        private Label lbl_Parity;
        private ComboBox cmb_Parity;
        private Label lbl_SendWait;
        private NumericUpDown numUpDown_SendWait;
        private Label lbl_Timeout;
        private NumericUpDown numUpDown_Timeout;
        private Button btn_OK;
        private Button btn_Cancel;
    }
}
