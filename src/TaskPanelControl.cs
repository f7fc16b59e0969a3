/*
 * A docking tab page titled Tasks holding four auto-sized, top-down, non-wrapping flow panels,
 * created in InitializeComponent and exposed as internal fields so other code in the assembly can
 * fill them.
 */
namespace WeltaNo 
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.ComponentModel;
	using System.Windows.Forms;

	internal sealed class TaskPanelControl : C1.Win.C1Command.C1DockingTabPage, System.IDisposable
	{
		public TaskPanelControl() { InitializeComponent(); }
		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SortOrderPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.QuickSearchPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ReportLayoutsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ControlsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // SortOrderPanel
            // 
            this.SortOrderPanel.AutoSize = true;
            this.SortOrderPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.SortOrderPanel.Location = new System.Drawing.Point(0, 0);
            this.SortOrderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.SortOrderPanel.Name = "SortOrderPanel";
            this.SortOrderPanel.Size = new System.Drawing.Size(64, 35);
            this.SortOrderPanel.TabIndex = 0;
            this.SortOrderPanel.WrapContents = false;
            // 
            // QuickSearchPanel
            // 
            this.QuickSearchPanel.AutoSize = true;
            this.QuickSearchPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.QuickSearchPanel.Location = new System.Drawing.Point(0, 35);
            this.QuickSearchPanel.Margin = new System.Windows.Forms.Padding(0);
            this.QuickSearchPanel.Name = "QuickSearchPanel";
            this.QuickSearchPanel.Size = new System.Drawing.Size(64, 0);
            this.QuickSearchPanel.TabIndex = 1;
            this.QuickSearchPanel.WrapContents = false;
            // 
            // ReportLayoutsPanel
            // 
            this.ReportLayoutsPanel.AutoSize = true;
            this.ReportLayoutsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ReportLayoutsPanel.Location = new System.Drawing.Point(0, 35);
            this.ReportLayoutsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ReportLayoutsPanel.Name = "ReportLayoutsPanel";
            this.ReportLayoutsPanel.Size = new System.Drawing.Size(64, 0);
            this.ReportLayoutsPanel.TabIndex = 2;
            this.ReportLayoutsPanel.WrapContents = false;
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.AutoSize = true;
            this.ControlsPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.ControlsPanel.Location = new System.Drawing.Point(0, 35);
            this.ControlsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ControlsPanel.Name = "ControlsPanel";
            this.ControlsPanel.Size = new System.Drawing.Size(64, 0);
            this.ControlsPanel.TabIndex = 3;
            this.ControlsPanel.WrapContents = false;
            // 
            // TaskPanelControl
            // 
            this.Controls.Add(this.SortOrderPanel);
            this.Controls.Add(this.QuickSearchPanel);
            this.Controls.Add(this.ReportLayoutsPanel);
            this.Controls.Add(this.ControlsPanel);
            this.Text = "Tasks";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        internal System.Windows.Forms.FlowLayoutPanel SortOrderPanel;
        internal System.Windows.Forms.FlowLayoutPanel QuickSearchPanel;
        internal System.Windows.Forms.FlowLayoutPanel ReportLayoutsPanel;
        internal System.Windows.Forms.FlowLayoutPanel ControlsPanel;
    } 
}
