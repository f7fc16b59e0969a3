namespace WeltaNo
{
    partial class FormSelectContacts
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectContacts));
            this.OKButton = new System.Windows.Forms.Button();
            this.info_pbox = new System.Windows.Forms.PictureBox();
            this.InfoTooltip = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.SelectAllButton = new System.Windows.Forms.Button();
            this.ClearAllButton = new System.Windows.Forms.Button();
            this.ContactSelectPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.MainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SelectAllCheckbox = new System.Windows.Forms.CheckBox();
            this.TopLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ContactsList = new SliQUtilities.SimpleDataListView();
            this.info1_pbox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.info_pbox)).BeginInit();
            this.ContactSelectPanel.SuspendLayout();
            this.ButtonsLayoutPanel.SuspendLayout();
            this.MainLayoutPanel.SuspendLayout();
            this.TopLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.info1_pbox)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.OKButton.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OKButton.Image = ((System.Drawing.Image)(resources.GetObject("OKButton.Image")));
            this.OKButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OKButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.OKButton.Location = new System.Drawing.Point(150, 326);
            this.OKButton.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(102, 28);
            this.OKButton.TabIndex = 87;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // info_pbox
            // 
            this.info_pbox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.info_pbox.Image = ReportLookups.ReportStrings.info_16;
            this.info_pbox.Location = new System.Drawing.Point(379, 3);
            this.info_pbox.Name = "info_pbox";
            this.info_pbox.Size = new System.Drawing.Size(14, 22);
            this.info_pbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.info_pbox.TabIndex = 119;
            this.info_pbox.TabStop = false;
            this.InfoTooltip.SetToolTip(this.info_pbox, resources.GetString("info_pbox.ToolTip"));
            // 
            // InfoTooltip
            // 
            this.InfoTooltip.AutoPopDelay = 10000;
            this.InfoTooltip.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8F);
            this.InfoTooltip.Images.Add(new C1.Win.C1SuperTooltip.ImageEntry("info_16", ((System.Drawing.Image)(resources.GetObject("InfoTooltip.Images")))));
            this.InfoTooltip.IsBalloon = true;
            // 
            // SelectAllButton
            // 
            this.SelectAllButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SelectAllButton.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectAllButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SelectAllButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.SelectAllButton.Location = new System.Drawing.Point(3, 3);
            this.SelectAllButton.Name = "SelectAllButton";
            this.SelectAllButton.Size = new System.Drawing.Size(102, 28);
            this.SelectAllButton.TabIndex = 102;
            this.SelectAllButton.Text = "Select All";
            this.SelectAllButton.UseVisualStyleBackColor = true;
            this.SelectAllButton.Click += new System.EventHandler(this.SelectAllButton_Click);
            // 
            // ClearAllButton
            // 
            this.ClearAllButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ClearAllButton.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClearAllButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ClearAllButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ClearAllButton.Location = new System.Drawing.Point(3, 37);
            this.ClearAllButton.Name = "ClearAllButton";
            this.ClearAllButton.Size = new System.Drawing.Size(102, 28);
            this.ClearAllButton.TabIndex = 120;
            this.ClearAllButton.Text = "Clear All";
            this.ClearAllButton.UseVisualStyleBackColor = true;
            this.ClearAllButton.Click += new System.EventHandler(this.ClearAllButton_Click);
            // 
            // ContactSelectPanel
            // 
            this.ContactSelectPanel.ColumnCount = 2;
            this.ContactSelectPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ContactSelectPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ContactSelectPanel.Controls.Add(this.ContactsList, 0, 0);
            this.ContactSelectPanel.Controls.Add(this.ButtonsLayoutPanel, 1, 0);
            this.ContactSelectPanel.Location = new System.Drawing.Point(3, 37);
            this.ContactSelectPanel.Name = "ContactSelectPanel";
            this.ContactSelectPanel.RowCount = 1;
            this.ContactSelectPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ContactSelectPanel.Size = new System.Drawing.Size(396, 283);
            this.ContactSelectPanel.TabIndex = 121;
            // 
            // ButtonsLayoutPanel
            // 
            this.ButtonsLayoutPanel.AutoSize = true;
            this.ButtonsLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ButtonsLayoutPanel.ColumnCount = 1;
            this.ButtonsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ButtonsLayoutPanel.Controls.Add(this.ClearAllButton, 0, 2);
            this.ButtonsLayoutPanel.Controls.Add(this.SelectAllButton, 0, 1);
            this.ButtonsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonsLayoutPanel.Location = new System.Drawing.Point(285, 3);
            this.ButtonsLayoutPanel.Name = "ButtonsLayoutPanel";
            this.ButtonsLayoutPanel.RowCount = 4;
            this.ButtonsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ButtonsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ButtonsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ButtonsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ButtonsLayoutPanel.Size = new System.Drawing.Size(108, 277);
            this.ButtonsLayoutPanel.TabIndex = 1;
            // 
            // MainLayoutPanel
            // 
            this.MainLayoutPanel.AutoSize = true;
            this.MainLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MainLayoutPanel.ColumnCount = 1;
            this.MainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainLayoutPanel.Controls.Add(this.OKButton, 0, 2);
            this.MainLayoutPanel.Controls.Add(this.ContactSelectPanel, 0, 1);
            this.MainLayoutPanel.Controls.Add(this.TopLayoutPanel, 0, 0);
            this.MainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.MainLayoutPanel.Name = "MainLayoutPanel";
            this.MainLayoutPanel.RowCount = 3;
            this.MainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.MainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.MainLayoutPanel.Size = new System.Drawing.Size(402, 357);
            this.MainLayoutPanel.TabIndex = 122;
            // 
            // SelectAllCheckbox
            // 
            this.SelectAllCheckbox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SelectAllCheckbox.AutoSize = true;
            this.SelectAllCheckbox.Location = new System.Drawing.Point(3, 5);
            this.SelectAllCheckbox.Name = "SelectAllCheckbox";
            this.SelectAllCheckbox.Size = new System.Drawing.Size(66, 17);
            this.SelectAllCheckbox.TabIndex = 122;
            this.SelectAllCheckbox.Text = "All";
            this.SelectAllCheckbox.UseVisualStyleBackColor = true;
            // 
            // TopLayoutPanel
            // 
            this.TopLayoutPanel.AutoSize = true;
            this.TopLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TopLayoutPanel.ColumnCount = 3;
            this.TopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TopLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TopLayoutPanel.Controls.Add(this.info1_pbox, 0, 0);
            this.TopLayoutPanel.Controls.Add(this.SelectAllCheckbox, 0, 0);
            this.TopLayoutPanel.Controls.Add(this.info_pbox, 1, 0);
            this.TopLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.TopLayoutPanel.Name = "TopLayoutPanel";
            this.TopLayoutPanel.RowCount = 1;
            this.TopLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TopLayoutPanel.Size = new System.Drawing.Size(396, 28);
            this.TopLayoutPanel.TabIndex = 122;
            // 
            // ContactsList
            // 
            this.ContactsList.AllowMultiSelect = false;
            this.ContactsList.BackColor = System.Drawing.Color.White;
            this.ContactsList.BlockEvents = false;
            this.ContactsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContactsList.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContactsList.Location = new System.Drawing.Point(3, 3);
            this.ContactsList.Name = "ContactsList";
            this.ContactsList.SelectedIndex = -1;
            this.ContactsList.Size = new System.Drawing.Size(276, 277);
            this.ContactsList.TabIndex = 0;
            // 
            // info1_pbox
            // 
            this.info1_pbox.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.info1_pbox.Image = ReportLookups.ReportStrings.info_16;
            this.info1_pbox.Location = new System.Drawing.Point(352, 3);
            this.info1_pbox.Name = "info1_pbox";
            this.info1_pbox.Size = new System.Drawing.Size(21, 22);
            this.info1_pbox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.info1_pbox.TabIndex = 123;
            this.info1_pbox.TabStop = false;
            this.InfoTooltip.SetToolTip(this.info1_pbox, resources.GetString("info1_pbox.ToolTip"));
            // 
            // FormSelectContacts
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 357);
            this.Controls.Add(this.MainLayoutPanel);
            this.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectContacts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Contacts";
            this.VisualStyleHolder = C1.Win.C1Ribbon.VisualStyle.Office2010Silver;
            ((System.ComponentModel.ISupportInitialize)(this.info_pbox)).EndInit();
            this.ContactSelectPanel.ResumeLayout(false);
            this.ContactSelectPanel.PerformLayout();
            this.ButtonsLayoutPanel.ResumeLayout(false);
            this.MainLayoutPanel.ResumeLayout(false);
            this.MainLayoutPanel.PerformLayout();
            this.TopLayoutPanel.ResumeLayout(false);
            this.TopLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.info1_pbox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button OKButton;
        private C1.Win.C1SuperTooltip.C1SuperTooltip InfoTooltip;
        private System.Windows.Forms.PictureBox info_pbox;
        private System.Windows.Forms.Button SelectAllButton;
        private SliQUtilities.SimpleDataListView ContactsList;
        private System.Windows.Forms.Button ClearAllButton;
        private System.Windows.Forms.TableLayoutPanel ContactSelectPanel;
        private System.Windows.Forms.TableLayoutPanel ButtonsLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel MainLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel TopLayoutPanel;
        private System.Windows.Forms.CheckBox SelectAllCheckbox;
        private System.Windows.Forms.PictureBox info1_pbox;
    }
}
