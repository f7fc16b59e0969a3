/*
 * Pairs a report definition with its database record and converts between the two through XML
 * text. When built from a record, the record's text is parsed into a definition. Each read of
 * DBReport writes the current definition back into that record's text. Static helpers turn a list
 * of records into reports, dropping those whose text did not load, and find a report by its unique
 * ID.
 */
using System;
using System.Collections.Generic;
using SliQDataInterface;
using SliQReportingLibrary;
using ReportLookups;

namespace WeltaNo
{
    public sealed class SliQReport
    {
        // member variables

        private DatabaseReportDefinition DBReportDefinition;
        private ReportDefinition ReportDef;

		// ctor

        public SliQReport(DatabaseReportDefinition DBReport)
        {
            DBReportDefinition = DBReport;
            // Null here when the text is not valid XML, fails to load, or has an empty title.
            ReportDef = ReportFromString(DBReport.Definition);
            // The text is cleared once it has been parsed. The DBReport getter rebuilds it from
            // the current definition.
            DBReport.Definition = "";
        }

        public SliQReport(ReportDefinition Report)
        {
            // A fresh record is made here; its text is filled in only when DBReport is read.
            DBReportDefinition = new DatabaseReportDefinition();
            ReportDef = Report;
        }

        // Properties

        public DatabaseReportDefinition DBReport
        {
            get
            {
                if (DBReportDefinition == null)
                {
                    DBReportDefinition = new DatabaseReportDefinition();
                }

                // Serialised on every read, so changes made through Definition since construction
                // are included in the record.
                DBReportDefinition.Definition = ReportToString(ReportDef);

                return DBReportDefinition;
            }
        }

        ///  ---------------------------------------------------------

        public override string ToString()
        {
            // A definition that failed to load falls back to the fixed no-title string.
            if (Definition != null)
                return Definition.Title;

            return ReportStrings.NO_TITLE_SPECIFIED;
        }

        ///  ---------------------------------------------------------

        public ReportDefinition Definition
        {
            get
            {
                return ReportDef;
            }
            set
            {
                ReportDef = value;
            }
        }

        /// <summary>
        /// Method to convert a report definition to a string
        /// </summary>
        public static string ReportToString(ReportDefinition Definition)
        {
            // The named element is the root. Save writes the definition's contents beneath it, and
            // the resulting XML text is returned.
            SliQUtilities.CSimpleXmlElement XmlReport = new SliQUtilities.CSimpleXmlElement("OnLineReportDefinition");
            Definition.Save(XmlReport);
            return XmlReport.TheXml;
        }

        /// <summary>
        /// Returns null rather than throwing: for unparsable text, when LoadXml gives null, when
        /// loading throws, or when the loaded title is empty.
        /// </summary>
        public static ReportDefinition ReportFromString(string Data)
        {
            ReportDefinition OnlineReport = null;

            try
            {
                SliQUtilities.CSimpleXmlElement XmlReport = SliQUtilities.CSimpleXmlElement.LoadXml(Data);
                if (XmlReport != null)
                {
                    OnlineReport = new ReportDefinition();
                    OnlineReport.Load(XmlReport);

                    // A definition without a title counts as not loaded.
                    if (OnlineReport.Title == "")
                        OnlineReport = null;
                }
            }
            catch (Exception)
            {
                // if it bombs just ignore the report..
            }


            return OnlineReport;
        }

        /// <summary>
        /// Method to convert a list of database reports to a list of online reports..
        /// </summary>
    	public static List<SliQReport> FromDatabaseReports(List<DatabaseReportDefinition> Reports)
    	{
    		List<SliQReport> Online = new List<SliQReport>() ;
    		
    		foreach (DatabaseReportDefinition Def in Reports)
    		{
    			SliQReport OnlineReport = new SliQReport(Def) ;
    			// A constructor never yields null, so the test that decides is Definition, which
    			// is null when the record's text did not load.
    			if ((OnlineReport != null) && (OnlineReport.Definition != null))
    				Online.Add(OnlineReport) ;
    		}
    		
    		return Online ;
    	}
    	
    	/// <summary>
    	/// Method to identify report with a given UniqueID
    	/// </summary>
        public static SliQReport ReportWithUniqueID(List<SliQReport> Reports, string UniqueID)
    	{
    		foreach (SliQReport Report in Reports)
    		{
    			try
    			{
    				// The comparison is exact and case-sensitive, and the first report with that
    				// ID is returned.
    				if (Report.Definition.UniqueID.Equals(UniqueID))
    					return Report ;
    			}
    			catch (Exception)
    			{
    				return null ;
    			}
    		}
    		
    		// Null when no report carries the ID, including when the list is empty.
    		return null ;     	    		
    	}
    }
}
