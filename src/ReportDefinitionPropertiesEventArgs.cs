using System;
using SliQReportingLibrary;

namespace WeltaNo
{
    /// <summary>
    /// Event args of ReportDefinitionPropertiesControl.PropertiesUpdated: the report the edits were applied to.
    /// </summary>
    public sealed class ReportDefinitionPropertiesEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the updated report.
        /// </summary>
        public ReportDefinitionPropertiesEventArgs(ReportDefinition Report)
        {
            this.Report = Report;
        }

        /// <summary>
        /// The report definition that was updated.
        /// </summary>
        public ReportDefinition Report { get; private set; }
    }
}
