namespace CalnoLia
{
    partial class Form_OneUnit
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
            UnitLayoutPanel = new TableLayoutPanel();
            lbl_SlaveId = new Label();
            lbl_DeviceName = new Label();
            lbl_Ch1 = new Label();
            lbl_RateCh1 = new Label();
            lbl_InitCh1 = new Label();
            lbl_OnCh1 = new Label();
            lbl_OffCh1 = new Label();
            lbl_Ch2 = new Label();
            lbl_RateCh2 = new Label();
            lbl_InitCh2 = new Label();
            lbl_OnCh2 = new Label();
            lbl_OffCh2 = new Label();
            UnitLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // UnitLayoutPanel
            // 
            UnitLayoutPanel.ColumnCount = 5;
            UnitLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            UnitLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            UnitLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
            UnitLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
            UnitLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18F));
            UnitLayoutPanel.Controls.Add(lbl_SlaveId, 0, 0);
            UnitLayoutPanel.Controls.Add(lbl_DeviceName, 1, 0);
            UnitLayoutPanel.Controls.Add(lbl_Ch1, 0, 1);
            UnitLayoutPanel.Controls.Add(lbl_RateCh1, 1, 1);
            UnitLayoutPanel.Controls.Add(lbl_InitCh1, 2, 1);
            UnitLayoutPanel.Controls.Add(lbl_OnCh1, 3, 1);
            UnitLayoutPanel.Controls.Add(lbl_OffCh1, 4, 1);
            UnitLayoutPanel.Controls.Add(lbl_Ch2, 0, 2);
            UnitLayoutPanel.Controls.Add(lbl_RateCh2, 1, 2);
            UnitLayoutPanel.Controls.Add(lbl_InitCh2, 2, 2);
            UnitLayoutPanel.Controls.Add(lbl_OnCh2, 3, 2);
            UnitLayoutPanel.Controls.Add(lbl_OffCh2, 4, 2);
            UnitLayoutPanel.SetColumnSpan(lbl_DeviceName, 4);
            UnitLayoutPanel.Dock = DockStyle.Fill;
            UnitLayoutPanel.Location = new Point(0, 0);
            UnitLayoutPanel.Name = "UnitLayoutPanel";
            UnitLayoutPanel.RowCount = 3;
            UnitLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 34F));
            UnitLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            UnitLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33F));
            UnitLayoutPanel.Size = new Size(300, 180);
            UnitLayoutPanel.TabIndex = 0;
            // 
            // lbl_SlaveId
            // 
            lbl_SlaveId.Dock = DockStyle.Fill;
            lbl_SlaveId.ForeColor = Color.White;
            lbl_SlaveId.Name = "lbl_SlaveId";
            lbl_SlaveId.TabIndex = 1;
            lbl_SlaveId.Text = "1";
            lbl_SlaveId.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_DeviceName
            // 
            lbl_DeviceName.Dock = DockStyle.Fill;
            lbl_DeviceName.ForeColor = Color.White;
            lbl_DeviceName.Name = "lbl_DeviceName";
            lbl_DeviceName.TabIndex = 2;
            lbl_DeviceName.Text = "Device Name";
            lbl_DeviceName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbl_Ch1
            // 
            lbl_Ch1.Dock = DockStyle.Fill;
            lbl_Ch1.ForeColor = Color.White;
            lbl_Ch1.Name = "lbl_Ch1";
            lbl_Ch1.TabIndex = 3;
            lbl_Ch1.Text = "Ch1";
            lbl_Ch1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_RateCh1
            // 
            lbl_RateCh1.Dock = DockStyle.Fill;
            lbl_RateCh1.ForeColor = Color.White;
            lbl_RateCh1.Name = "lbl_RateCh1";
            lbl_RateCh1.TabIndex = 4;
            lbl_RateCh1.Text = "― %";
            lbl_RateCh1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_InitCh1
            // 
            lbl_InitCh1.Anchor = AnchorStyles.None;
            lbl_InitCh1.BorderStyle = BorderStyle.FixedSingle;
            lbl_InitCh1.ForeColor = Color.Black;
            lbl_InitCh1.Size = new Size(56, 26);
            lbl_InitCh1.Name = "lbl_InitCh1";
            lbl_InitCh1.TabIndex = 5;
            lbl_InitCh1.Text = "INIT";
            lbl_InitCh1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_OnCh1
            // 
            lbl_OnCh1.Anchor = AnchorStyles.None;
            lbl_OnCh1.BorderStyle = BorderStyle.FixedSingle;
            lbl_OnCh1.ForeColor = Color.Black;
            lbl_OnCh1.Size = new Size(56, 26);
            lbl_OnCh1.Name = "lbl_OnCh1";
            lbl_OnCh1.TabIndex = 6;
            lbl_OnCh1.Text = "ON";
            lbl_OnCh1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_OffCh1
            // 
            lbl_OffCh1.Anchor = AnchorStyles.None;
            lbl_OffCh1.BorderStyle = BorderStyle.FixedSingle;
            lbl_OffCh1.ForeColor = Color.Black;
            lbl_OffCh1.Size = new Size(56, 26);
            lbl_OffCh1.Name = "lbl_OffCh1";
            lbl_OffCh1.TabIndex = 7;
            lbl_OffCh1.Text = "OFF";
            lbl_OffCh1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_Ch2
            // 
            lbl_Ch2.Dock = DockStyle.Fill;
            lbl_Ch2.ForeColor = Color.White;
            lbl_Ch2.Name = "lbl_Ch2";
            lbl_Ch2.TabIndex = 8;
            lbl_Ch2.Text = "Ch2";
            lbl_Ch2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_RateCh2
            // 
            lbl_RateCh2.Dock = DockStyle.Fill;
            lbl_RateCh2.ForeColor = Color.White;
            lbl_RateCh2.Name = "lbl_RateCh2";
            lbl_RateCh2.TabIndex = 9;
            lbl_RateCh2.Text = "― %";
            lbl_RateCh2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_InitCh2
            // 
            lbl_InitCh2.Anchor = AnchorStyles.None;
            lbl_InitCh2.BorderStyle = BorderStyle.FixedSingle;
            lbl_InitCh2.ForeColor = Color.Black;
            lbl_InitCh2.Size = new Size(56, 26);
            lbl_InitCh2.Name = "lbl_InitCh2";
            lbl_InitCh2.TabIndex = 10;
            lbl_InitCh2.Text = "INIT";
            lbl_InitCh2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_OnCh2
            // 
            lbl_OnCh2.Anchor = AnchorStyles.None;
            lbl_OnCh2.BorderStyle = BorderStyle.FixedSingle;
            lbl_OnCh2.ForeColor = Color.Black;
            lbl_OnCh2.Size = new Size(56, 26);
            lbl_OnCh2.Name = "lbl_OnCh2";
            lbl_OnCh2.TabIndex = 11;
            lbl_OnCh2.Text = "ON";
            lbl_OnCh2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbl_OffCh2
            // 
            lbl_OffCh2.Anchor = AnchorStyles.None;
            lbl_OffCh2.BorderStyle = BorderStyle.FixedSingle;
            lbl_OffCh2.ForeColor = Color.Black;
            lbl_OffCh2.Size = new Size(56, 26);
            lbl_OffCh2.Name = "lbl_OffCh2";
            lbl_OffCh2.TabIndex = 12;
            lbl_OffCh2.Text = "OFF";
            lbl_OffCh2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Form_OneUnit
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.Gray;
            BorderStyle = BorderStyle.FixedSingle;
            Controls.Add(UnitLayoutPanel);
            Font = new Font("Yu Gothic UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 128);
            Margin = new Padding(4);
            Name = "Form_OneUnit";
            Size = new Size(300, 180);
            UnitLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        private TableLayoutPanel UnitLayoutPanel;
        private Label lbl_SlaveId;
        private Label lbl_DeviceName;
        private Label lbl_Ch1;
        private Label lbl_RateCh1;
        private Label lbl_InitCh1;
        private Label lbl_OnCh1;
        private Label lbl_OffCh1;
        private Label lbl_Ch2;
        private Label lbl_RateCh2;
        private Label lbl_InitCh2;
        private Label lbl_OnCh2;
        private Label lbl_OffCh2;
    }
}
