namespace CalnoLia
{
    partial class Form_SoftVersion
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
            pictureBox_Icon = new PictureBox();
            lbl_ProductName = new Label();
            lbl_Version = new Label();
            btn_OK = new Button();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Icon).BeginInit();
            SuspendLayout();
            // 
            // pictureBox_Icon
            // 
            pictureBox_Icon.Image = Properties.Resources.monitor_icon;
            pictureBox_Icon.Location = new Point(16, 16);
            pictureBox_Icon.Name = "pictureBox_Icon";
            pictureBox_Icon.Size = new Size(64, 64);
            pictureBox_Icon.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_Icon.TabIndex = 0;
            pictureBox_Icon.TabStop = false;
            // 
            // lbl_ProductName
            // 
            lbl_ProductName.AutoSize = true;
            lbl_ProductName.Font = new Font("Yu Gothic UI", 12F, FontStyle.Bold, GraphicsUnit.Point, 128);
            lbl_ProductName.Location = new Point(96, 20);
            lbl_ProductName.Name = "lbl_ProductName";
            lbl_ProductName.Size = new Size(120, 23);
            lbl_ProductName.TabIndex = 1;
            lbl_ProductName.Text = "Product Name";
            // 
            // lbl_Version
            // 
            lbl_Version.AutoSize = true;
            lbl_Version.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            lbl_Version.Location = new Point(96, 52);
            lbl_Version.Name = "lbl_Version";
            lbl_Version.Size = new Size(100, 19);
            lbl_Version.TabIndex = 2;
            lbl_Version.Text = "Version";
            // 
            // btn_OK
            // 
            btn_OK.DialogResult = DialogResult.OK;
            btn_OK.Font = new Font("Yu Gothic UI", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 128);
            btn_OK.Location = new Point(196, 96);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(90, 30);
            btn_OK.TabIndex = 3;
            btn_OK.Text = "OK";
            btn_OK.UseVisualStyleBackColor = true;
            // 
            // Form_SoftVersion
            // 
            AcceptButton = btn_OK;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(302, 140);
            Controls.Add(pictureBox_Icon);
            Controls.Add(lbl_ProductName);
            Controls.Add(lbl_Version);
            Controls.Add(btn_OK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form_SoftVersion";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "バージョン情報";
            ((System.ComponentModel.ISupportInitialize)pictureBox_Icon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private PictureBox pictureBox_Icon;
        private Label lbl_ProductName;
        private Label lbl_Version;
        private Button btn_OK;
    }
}
