using ReportLookups;

namespace WeltaNo
{
    partial class ReportControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportControl));
            this.tableLayoutPanelReports = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelReportsHeader = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.labelReports = new System.Windows.Forms.Label();
            this.listReports = new System.Windows.Forms.ListBox();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBoxBusy = new System.Windows.Forms.PictureBox();
            this.c1SuperTooltipInfo = new C1.Win.C1SuperTooltip.C1SuperTooltip(this.components);
            this.dbLayoutPanelFilters = new TaskPanelLibrary.DBLayoutPanel();
            this.labelFilterTertiaryTitle = new System.Windows.Forms.Label();
            this.labelFilterSecondaryTitle = new System.Windows.Forms.Label();
            this.labelFilterPrimaryTitle = new System.Windows.Forms.Label();
            this.p_DBLayoutPanel1 = new SliQReportingLibrary.ReportPaintControl();
            this.dbLayoutPanelReport = new TaskPanelLibrary.DBLayoutPanel();
            this.roundPanelFilters = new TaskPanelLibrary.RoundPanel();
            this.filterCriteriaControlPrimary = new FilterCriteriaControl();
            this.filterCriteriaControlSecondary = new FilterCriteriaControl();
            this.filterCriteriaControlTertiary = new FilterCriteriaControl();
            this.tableLayoutPanelReports.SuspendLayout();
            this.tableLayoutPanelReportsHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBusy)).BeginInit();
            this.dbLayoutPanelFilters.SuspendLayout();
            this.dbLayoutPanelReport.SuspendLayout();
            this.roundPanelFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelReports
            // 
            this.tableLayoutPanelReports.AutoSize = true;
            this.tableLayoutPanelReports.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelReports.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelReports.ColumnCount = 1;
            this.tableLayoutPanelReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelReports.Controls.Add(this.tableLayoutPanelReportsHeader, 0, 0);
            this.tableLayoutPanelReports.Controls.Add(this.listReports, 0, 1);
            this.tableLayoutPanelReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelReports.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelReports.Name = EmbeddedResourceLoader.GetString(24092);
            this.tableLayoutPanelReports.RowCount = 2;
            this.tableLayoutPanelReports.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelReports.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelReports.Size = new System.Drawing.Size(180, 483);
            this.tableLayoutPanelReports.TabIndex = 0;
            // 
            // tableLayoutPanelReportsHeader
            // 
            this.tableLayoutPanelReportsHeader.AutoSize = true;
            this.tableLayoutPanelReportsHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelReportsHeader.ColumnCount = 2;
            this.tableLayoutPanelReportsHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelReportsHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelReportsHeader.Controls.Add(this.pictureBoxInfo, 1, 0);
            this.tableLayoutPanelReportsHeader.Controls.Add(this.labelReports, 0, 0);
            this.tableLayoutPanelReportsHeader.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelReportsHeader.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tableLayoutPanelReportsHeader.Name = EmbeddedResourceLoader.GetString(24127);
            this.tableLayoutPanelReportsHeader.RowCount = 1;
            this.tableLayoutPanelReportsHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelReportsHeader.Size = new System.Drawing.Size(125, 28);
            this.tableLayoutPanelReportsHeader.TabIndex = 64;
            // 
            // pictureBoxInfo
            // 
            this.pictureBoxInfo.Image = ReportStrings.info_16;
            this.pictureBoxInfo.Location = new System.Drawing.Point(94, 3);
            this.pictureBoxInfo.Name = EmbeddedResourceLoader.GetString(17654);
            this.pictureBoxInfo.Size = new System.Drawing.Size(28, 22);
            this.pictureBoxInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxInfo.TabIndex = 111;
            this.pictureBoxInfo.TabStop = false;
            this.c1SuperTooltipInfo.SetToolTip(this.pictureBoxInfo, resources.GetString(EmbeddedResourceLoader.GetString(17677)));
            // 
            // labelReports
            // 
            this.labelReports.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelReports.AutoSize = true;
            this.labelReports.Location = new System.Drawing.Point(3, 7);
            this.labelReports.Name = EmbeddedResourceLoader.GetString(18636);
            this.labelReports.Size = new System.Drawing.Size(85, 13);
            this.labelReports.TabIndex = 112;
            this.labelReports.Text = EmbeddedResourceLoader.GetString(24162);
            // 
            // listReports
            // 
            this.listReports.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listReports.FormattingEnabled = true;
            this.listReports.Location = new System.Drawing.Point(5, 33);
            this.listReports.Margin = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.listReports.Name = EmbeddedResourceLoader.GetString(24195);
            this.listReports.Size = new System.Drawing.Size(170, 445);
            this.listReports.Sorted = true;
            this.listReports.TabIndex = 65;
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelMain.ColumnCount = 2;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelReports, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.dbLayoutPanelReport, 1, 0);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = EmbeddedResourceLoader.GetString(21123);
            this.tableLayoutPanelMain.RowCount = 1;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(880, 489);
            this.tableLayoutPanelMain.TabIndex = 1;
            // 
            // pictureBoxBusy
            // 
            this.pictureBoxBusy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxBusy.Image = ReportStrings.busy;
            this.pictureBoxBusy.Location = new System.Drawing.Point(61, 3);
            this.pictureBoxBusy.Name = EmbeddedResourceLoader.GetString(24224);
            this.pictureBoxBusy.Size = new System.Drawing.Size(136, 94);
            this.pictureBoxBusy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxBusy.TabIndex = 2;
            this.pictureBoxBusy.TabStop = false;
            // 
            // c1SuperTooltipInfo
            // 
            this.c1SuperTooltipInfo.Font = new System.Drawing.Font(EmbeddedResourceLoader.GetString(16558), 8F);
            // 
            // dbLayoutPanelFilters
            // 
            this.dbLayoutPanelFilters.AutoSize = true;
            this.dbLayoutPanelFilters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.dbLayoutPanelFilters.ColumnCount = 2;
            this.dbLayoutPanelFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbLayoutPanelFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbLayoutPanelFilters.Controls.Add(this.labelFilterPrimaryTitle, 0, 0);
            this.dbLayoutPanelFilters.Controls.Add(this.filterCriteriaControlPrimary, 1, 0);
            this.dbLayoutPanelFilters.Controls.Add(this.filterCriteriaControlSecondary, 1, 1);
            this.dbLayoutPanelFilters.Controls.Add(this.filterCriteriaControlTertiary, 1, 2);
            this.dbLayoutPanelFilters.Controls.Add(this.labelFilterSecondaryTitle, 0, 1);
            this.dbLayoutPanelFilters.Controls.Add(this.labelFilterTertiaryTitle, 0, 2);
            this.dbLayoutPanelFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbLayoutPanelFilters.Location = new System.Drawing.Point(0, 5);
            this.dbLayoutPanelFilters.Margin = new System.Windows.Forms.Padding(0);
            this.dbLayoutPanelFilters.Name = EmbeddedResourceLoader.GetString(24247);
            this.dbLayoutPanelFilters.RowCount = 3;
            this.dbLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dbLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dbLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dbLayoutPanelFilters.Size = new System.Drawing.Size(688, 393);
            this.dbLayoutPanelFilters.TabIndex = 2;
            // 
            // labelFilterTertiaryTitle
            // 
            this.labelFilterTertiaryTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFilterTertiaryTitle.AutoSize = true;
            this.labelFilterTertiaryTitle.Location = new System.Drawing.Point(6, 321);
            this.labelFilterTertiaryTitle.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelFilterTertiaryTitle.Name = EmbeddedResourceLoader.GetString(24276);
            this.labelFilterTertiaryTitle.Size = new System.Drawing.Size(35, 13);
            this.labelFilterTertiaryTitle.TabIndex = 5;
            this.labelFilterTertiaryTitle.Text = EmbeddedResourceLoader.GetString(18220);
            // 
            // labelFilterSecondaryTitle
            // 
            this.labelFilterSecondaryTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFilterSecondaryTitle.AutoSize = true;
            this.labelFilterSecondaryTitle.Location = new System.Drawing.Point(6, 190);
            this.labelFilterSecondaryTitle.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelFilterSecondaryTitle.Name = EmbeddedResourceLoader.GetString(24319);
            this.labelFilterSecondaryTitle.Size = new System.Drawing.Size(35, 13);
            this.labelFilterSecondaryTitle.TabIndex = 4;
            this.labelFilterSecondaryTitle.Text = EmbeddedResourceLoader.GetString(17809);
            // 
            // labelFilterPrimaryTitle
            // 
            this.labelFilterPrimaryTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFilterPrimaryTitle.AutoSize = true;
            this.labelFilterPrimaryTitle.Location = new System.Drawing.Point(6, 59);
            this.labelFilterPrimaryTitle.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.labelFilterPrimaryTitle.Name = EmbeddedResourceLoader.GetString(24364);
            this.labelFilterPrimaryTitle.Size = new System.Drawing.Size(35, 13);
            this.labelFilterPrimaryTitle.TabIndex = 0;
            this.labelFilterPrimaryTitle.Text = EmbeddedResourceLoader.GetString(17809);
            this.labelFilterPrimaryTitle.Visible = false;
            // 
            // p_DBLayoutPanel1
            // 
            this.p_DBLayoutPanel1.AutoScroll = true;
            this.p_DBLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.p_DBLayoutPanel1.Dirty = false;
            this.p_DBLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p_DBLayoutPanel1.Location = new System.Drawing.Point(8, 412);
            this.p_DBLayoutPanel1.Margin = new System.Windows.Forms.Padding(8, 3, 8, 8);
            this.p_DBLayoutPanel1.Name = EmbeddedResourceLoader.GetString(24405);
            this.p_DBLayoutPanel1.Size = new System.Drawing.Size(678, 69);
            this.p_DBLayoutPanel1.TabIndex = 1;
            // 
            // dbLayoutPanelReport
            // 
            this.dbLayoutPanelReport.ColumnCount = 1;
            this.dbLayoutPanelReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dbLayoutPanelReport.Controls.Add(this.p_DBLayoutPanel1, 0, 1);
            this.dbLayoutPanelReport.Controls.Add(this.roundPanelFilters, 0, 0);
            this.dbLayoutPanelReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dbLayoutPanelReport.Location = new System.Drawing.Point(186, 0);
            this.dbLayoutPanelReport.Margin = new System.Windows.Forms.Padding(0);
            this.dbLayoutPanelReport.Name = EmbeddedResourceLoader.GetString(24442);
            this.dbLayoutPanelReport.RowCount = 2;
            this.dbLayoutPanelReport.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.dbLayoutPanelReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.dbLayoutPanelReport.Size = new System.Drawing.Size(694, 489);
            this.dbLayoutPanelReport.TabIndex = 2;
            // 
            // roundPanelFilters
            // 
            this.roundPanelFilters.AutoSize = true;
            this.roundPanelFilters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.roundPanelFilters.BackColor = System.Drawing.Color.Transparent;
            this.roundPanelFilters.BorderColor = System.Drawing.Color.FromArgb(141, 178, 227);
            this.roundPanelFilters.BorderWidth = 1;
            this.roundPanelFilters.Controls.Add(this.dbLayoutPanelFilters);
            this.roundPanelFilters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.roundPanelFilters.FillColor = System.Drawing.Color.Transparent;
            this.roundPanelFilters.Location = new System.Drawing.Point(3, 3);
            this.roundPanelFilters.Name = EmbeddedResourceLoader.GetString(24471);
            this.roundPanelFilters.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.roundPanelFilters.Radius = 3;
            this.roundPanelFilters.RoundBottom = true;
            this.roundPanelFilters.Shadow = false;
            this.roundPanelFilters.ShadowColor = System.Drawing.Color.Black;
            this.roundPanelFilters.ShadowWidth = 10;
            this.roundPanelFilters.Size = new System.Drawing.Size(688, 403);
            this.roundPanelFilters.TabIndex = 2;
            // 
            // filterCriteriaControlPrimary
            // 
            this.filterCriteriaControlPrimary.AutoSize = true;
            this.filterCriteriaControlPrimary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filterCriteriaControlPrimary.BackColor = System.Drawing.Color.Transparent;
            this.filterCriteriaControlPrimary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterCriteriaControlPrimary.Font = new System.Drawing.Font(EmbeddedResourceLoader.GetString(16558), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterCriteriaControlPrimary.Location = new System.Drawing.Point(44, 0);
            this.filterCriteriaControlPrimary.Margin = new System.Windows.Forms.Padding(0);
            this.filterCriteriaControlPrimary.Name = EmbeddedResourceLoader.GetString(24494);
            this.filterCriteriaControlPrimary.Size = new System.Drawing.Size(644, 131);
            this.filterCriteriaControlPrimary.TabIndex = 1;
            this.filterCriteriaControlPrimary.Visible = false;
            this.filterCriteriaControlPrimary.PropertiesUpdated += new FilterCriteriaControl.PropertiesUpdatedHandler(this.filterCriteriaControl_PropertiesUpdated);
            // 
            // filterCriteriaControlSecondary
            // 
            this.filterCriteriaControlSecondary.AutoSize = true;
            this.filterCriteriaControlSecondary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filterCriteriaControlSecondary.BackColor = System.Drawing.Color.Transparent;
            this.filterCriteriaControlSecondary.Font = new System.Drawing.Font(EmbeddedResourceLoader.GetString(16558), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterCriteriaControlSecondary.Location = new System.Drawing.Point(44, 131);
            this.filterCriteriaControlSecondary.Margin = new System.Windows.Forms.Padding(0);
            this.filterCriteriaControlSecondary.Name = EmbeddedResourceLoader.GetString(24537);
            this.filterCriteriaControlSecondary.Size = new System.Drawing.Size(318, 131);
            this.filterCriteriaControlSecondary.TabIndex = 2;
            this.filterCriteriaControlSecondary.PropertiesUpdated += new FilterCriteriaControl.PropertiesUpdatedHandler(this.filterCriteriaControl_PropertiesUpdated);
            // 
            // filterCriteriaControlTertiary
            // 
            this.filterCriteriaControlTertiary.AutoSize = true;
            this.filterCriteriaControlTertiary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filterCriteriaControlTertiary.BackColor = System.Drawing.Color.Transparent;
            this.filterCriteriaControlTertiary.Font = new System.Drawing.Font(EmbeddedResourceLoader.GetString(16558), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterCriteriaControlTertiary.Location = new System.Drawing.Point(44, 262);
            this.filterCriteriaControlTertiary.Margin = new System.Windows.Forms.Padding(0);
            this.filterCriteriaControlTertiary.Name = EmbeddedResourceLoader.GetString(24584);
            this.filterCriteriaControlTertiary.Size = new System.Drawing.Size(318, 131);
            this.filterCriteriaControlTertiary.TabIndex = 3;
            this.filterCriteriaControlTertiary.PropertiesUpdated += new FilterCriteriaControl.PropertiesUpdatedHandler(this.filterCriteriaControl_PropertiesUpdated);
            // 
            // ReportControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Font = new System.Drawing.Font(EmbeddedResourceLoader.GetString(16558), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = EmbeddedResourceLoader.GetString(24629);
            this.Size = new System.Drawing.Size(880, 489);
            this.tableLayoutPanelReports.ResumeLayout(false);
            this.tableLayoutPanelReports.PerformLayout();
            this.tableLayoutPanelReportsHeader.ResumeLayout(false);
            this.tableLayoutPanelReportsHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBusy)).EndInit();
            this.dbLayoutPanelFilters.ResumeLayout(false);
            this.dbLayoutPanelFilters.PerformLayout();
            this.dbLayoutPanelReport.ResumeLayout(false);
            this.dbLayoutPanelReport.PerformLayout();
            this.roundPanelFilters.ResumeLayout(false);
            this.roundPanelFilters.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelReports;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelReportsHeader;
        private System.Windows.Forms.PictureBox pictureBoxInfo;
        private System.Windows.Forms.Label labelReports;
        private System.Windows.Forms.ListBox listReports;
        private System.Windows.Forms.PictureBox pictureBoxBusy;
        private C1.Win.C1SuperTooltip.C1SuperTooltip c1SuperTooltipInfo;
        private TaskPanelLibrary.DBLayoutPanel dbLayoutPanelReport;
        private SliQReportingLibrary.ReportPaintControl p_DBLayoutPanel1;
        private TaskPanelLibrary.DBLayoutPanel dbLayoutPanelFilters;
        private System.Windows.Forms.Label labelFilterPrimaryTitle;
        private FilterCriteriaControl filterCriteriaControlPrimary;
        private FilterCriteriaControl filterCriteriaControlSecondary;
        private FilterCriteriaControl filterCriteriaControlTertiary;
        private System.Windows.Forms.Label labelFilterSecondaryTitle;
        private System.Windows.Forms.Label labelFilterTertiaryTitle;
        private TaskPanelLibrary.RoundPanel roundPanelFilters;
    }
}
