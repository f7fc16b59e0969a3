/*
 * Shows a report definition's properties in a fixed dialog, with a
 * ReportDefinitionPropertiesControl above an OK button that sets DialogResult.OK. The constructor
 * loads the control with the report's columns and mode. It then forwards the control's dirty and
 * updated events to this form's subscribers, with the form as sender.
 */
using System;
using System.Windows.Forms;
using SliQDataInterface;
using SliQReportingLibrary;
using ReportLookups;

namespace WeltaNo
{
	/// <summary>
	/// Dialog for customising the properties of a report definition
	/// </summary>
	public sealed class FormReportCustomisation : C1.Win.C1Ribbon.C1RibbonForm
	{
		private System.ComponentModel.IContainer components;
		private ReportDefinitionPropertiesControl reportDefinitionPropertiesControl;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private System.Windows.Forms.Button buttonOK;

		public event EventHandler PropertiesDirty;
		public event ReportDefinitionPropertiesControl.PropertiesUpdatedHandler PropertiesUpdated;

		public FormReportCustomisation(CDataAccess DataAccess, ReportDefinition Report, ReportDefinitionPropertiesControl.T_MODE Mode)
		{
			// Must run first: it creates reportDefinitionPropertiesControl, which the following
			// lines use.
			InitializeComponent();

			reportDefinitionPropertiesControl.SetReportColumns(DataAccess, Report);
			reportDefinitionPropertiesControl.SetMode(Mode);
			// Handlers are attached after SetReportColumns and SetMode, so events the control
			// raises during that setup are not forwarded.
			reportDefinitionPropertiesControl.PropertiesUpdated += new ReportDefinitionPropertiesControl.PropertiesUpdatedHandler(ReportDefinitionPropertiesControl_PropertiesUpdated);
			reportDefinitionPropertiesControl.PropertiesDirty += new EventHandler(ReportDefinitionPropertiesControl_PropertiesDirty);
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReportCustomisation));
			this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.reportDefinitionPropertiesControl = new ReportDefinitionPropertiesControl();
			this.tableLayoutPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelMain
			// 
			this.tableLayoutPanelMain.AutoSize = true;
			this.tableLayoutPanelMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanelMain.ColumnCount = 1;
			this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelMain.Controls.Add(this.buttonOK, 0, 1);
			this.tableLayoutPanelMain.Controls.Add(this.reportDefinitionPropertiesControl, 0, 0);
			this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelMain.Name = EmbeddedResourceLoader.GetString(1);
			this.tableLayoutPanelMain.RowCount = 2;
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
			this.tableLayoutPanelMain.Size = new System.Drawing.Size(645, 471);
			this.tableLayoutPanelMain.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Font = new System.Drawing.Font(EmbeddedResourceLoader.GetString(16558), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.buttonOK.Image = (System.Drawing.Image)resources.GetObject(EmbeddedResourceLoader.GetString(16571));
			this.buttonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonOK.Location = new System.Drawing.Point(276, 434);
			this.buttonOK.Name = EmbeddedResourceLoader.GetString(16600);
			this.buttonOK.Size = new System.Drawing.Size(93, 28);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = EmbeddedResourceLoader.GetString(16617);
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// reportDefinitionPropertiesControl
			// 
			this.reportDefinitionPropertiesControl.AutoSize = true;
			this.reportDefinitionPropertiesControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.reportDefinitionPropertiesControl.BackColor = System.Drawing.Color.Transparent;
			this.reportDefinitionPropertiesControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.reportDefinitionPropertiesControl.Font = new System.Drawing.Font(EmbeddedResourceLoader.GetString(16558), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.reportDefinitionPropertiesControl.Location = new System.Drawing.Point(0, 0);
			this.reportDefinitionPropertiesControl.Margin = new System.Windows.Forms.Padding(0);
			this.reportDefinitionPropertiesControl.Name = EmbeddedResourceLoader.GetString(26003);
			this.reportDefinitionPropertiesControl.Size = new System.Drawing.Size(645, 426);
			this.reportDefinitionPropertiesControl.TabIndex = 0;
			// 
			// FormReportCustomisation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(645, 471);
			this.Controls.Add(this.tableLayoutPanelMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = EmbeddedResourceLoader.GetString(26072);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = EmbeddedResourceLoader.GetString(17776);
			this.VisualStyleHolder = C1.Win.C1Ribbon.VisualStyle.Office2010Black;
			this.tableLayoutPanelMain.ResumeLayout(false);
			this.tableLayoutPanelMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Re-raised with this form as sender and a new EventArgs, only when something has
		/// subscribed.
		/// </summary>
		private void ReportDefinitionPropertiesControl_PropertiesDirty(object sender, EventArgs e)
		{
			if (PropertiesDirty != null)
				PropertiesDirty(this, new EventArgs());
		}

		/// <summary>
		/// Passes the control's event arguments through unchanged, replacing only the sender.
		/// </summary>
		private void ReportDefinitionPropertiesControl_PropertiesUpdated(object sender, ReportDefinitionPropertiesEventArgs e)
		{
			if (PropertiesUpdated != null)
				PropertiesUpdated(this, e);
		}
	}
}
