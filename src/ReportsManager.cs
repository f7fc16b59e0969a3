/*
 * Builds the list of available reports from the database's stored report definitions. When the
 * database has none, every default definition is saved first. Otherwise, defaults missing by
 * UniqueID are added and changed ones are merged into the stored copies. The list is re-read from
 * the database whenever anything was saved. Static helpers recognise and advance the numbered
 * "(n)" suffix used for copied report names.
 */
using System;
using System.Text.RegularExpressions;
using SliQDataInterface;
using System.Collections.Generic;
using SliQReportingLibrary;

namespace WeltaNo
{
	public sealed	class ReportsManager
	{
		private DefaultReportDefinitions m_StandardReportDefinitions;

		/// <summary>
		///System.Collections.Generic.List of SliQReports available for use 
		/// </summary>
		private List<SliQReport> m_Reports=new List<SliQReport>();

		public List<SliQReport> TheReports
		{
			get { return m_Reports; }
		}

		/// <summary>
		/// StandardReports manager provides access to standard database reports defined.
		/// </summary>
		///<param name="DataAccess">Database</param>
		///<param name="StandardReportDefinitions">System.Collections.Generic.List of standard reports available.</param>
		///<returns>None</returns>
		/// 
		public ReportsManager(CDataAccess DataAccess, DefaultReportDefinitions StandardReportDefinitions)
		{
			m_StandardReportDefinitions=StandardReportDefinitions;
			SetReports(DataAccess, StandardReportDefinitions.DefaultReports);
		}

		/// <summary>
		/// A name is copied only if it ends in "(digits)". For "Sales (2)", NameMinusIterator is
		/// "Sales " with its trailing space and Iterator is "(2)". Null, empty or unsuffixed names
		/// return false with both outputs empty.
		/// </summary>
		public static bool IsCopiedName(string Name, out string NameMinusIterator, out string Iterator)
		{
			if(Name!=null && Name!="")
			{
				// At least one digit is needed, so "X ()" is not a copied name.
				System.Text.RegularExpressions.Regex CopySuffix=new System.Text.RegularExpressions.Regex(@"\([0-9]+\)$");
				System.Text.RegularExpressions.Match SuffixMatch=CopySuffix.Match(Name);

				if(SuffixMatch.Success)
				{
					NameMinusIterator=Name.Substring(0, SuffixMatch.Index);
					Iterator=Name.Substring(SuffixMatch.Index);
					return true;
				}

				NameMinusIterator=""; 
				Iterator="";
				return false;
			}

			NameMinusIterator=""; 
			Iterator="";
			return false;
		}

		public static string NextCopiedIteration(string Name)
		{
			string NameMinusIterator;
			string Iterator;
			if(IsCopiedName(Name, out NameMinusIterator, out Iterator))
			{
				// Strips the parentheses, so "(2)" becomes 2, then 3, giving "Sales (3)". A digit
				// run too large for int makes int.Parse throw.
				string SubI=Iterator.Substring(1, Iterator.Length-2);
				int Number=int.Parse(SubI);
				Number+=1;
				SubI="("+Number.ToString()+")";
				Name=NameMinusIterator+SubI;
			}
			else
				Name+=" (1)";

			return Name;
		}

		private void SetReports(CDataAccess DataAccess, List<ReportDefinition> DefaultReports)
		{
			List<DatabaseReportDefinition> l_DatabaseReports=DataAccess.DatabaseReports;
			bool l_DatabaseStandardReportUpdate=false;

			// No stored reports, or a null list, means the database is seeded from the defaults.
			if(l_DatabaseReports==null || l_DatabaseReports.Count==0) {
				//Create fresh report definitions in database
				foreach(ReportDefinition Default in DefaultReports)
				{
					SliQReport NewReport=new SliQReport(Default);
					DataAccess.SaveReport(NewReport.DBReport);
				}

				// Re-read so m_Reports reflects what the database now holds; a null read leaves an
				// empty list.
				l_DatabaseReports=DataAccess.DatabaseReports;
				if(l_DatabaseReports!=null)
					m_Reports=SliQReport.FromDatabaseReports(l_DatabaseReports);
				else
				    m_Reports.Clear();
			}
			else{ //Database already has some reports
				List<SliQReport> NewReports=new List<SliQReport>();
				List<SliQReport> OldReports=SliQReport.FromDatabaseReports(l_DatabaseReports);

				//Update old reports
				foreach(ReportDefinition L_DefaultReport in DefaultReports) {
					// Stored reports are matched to defaults by UniqueID; unmatched defaults
					// become new reports saved below.
					SliQReport OldReport=SliQReport.ReportWithUniqueID(OldReports, L_DefaultReport.UniqueID);
					if(OldReport==null)
						NewReports.Add(new SliQReport(L_DefaultReport));
					else {
				        // A different data type or column set causes a merge from the default and
				        // a save.
				        if (OldReport.Definition.ReportDataType!=L_DefaultReport.ReportDataType || OldReport.Definition.Columns.SetMatch(L_DefaultReport.Columns)==false)
						{
							OldReport.Definition.Merge(L_DefaultReport);
							DataAccess.SaveReport(OldReport.DBReport);
							l_DatabaseStandardReportUpdate=true;
						}
				        //Merge any extra columns and make changes to Priority status
				        if (OldReport.Definition.MergeExtraPrimary(L_DefaultReport))
				        {
				            DataAccess.SaveReport(OldReport.DBReport);
				            l_DatabaseStandardReportUpdate = true;
				        }
					}
				}

				foreach(SliQReport L_New in NewReports)
				{
					DataAccess.SaveReport(L_New.DBReport);
					l_DatabaseStandardReportUpdate=true;
				}

				// Reload only after a save; otherwise the already-parsed OldReports are used,
				// avoiding another database read.
				if(l_DatabaseStandardReportUpdate)
				{
					l_DatabaseReports=DataAccess.DatabaseReports;
					if(l_DatabaseReports!=null)
						m_Reports=SliQReport.FromDatabaseReports(l_DatabaseReports);
					else
					    m_Reports.Clear();
				}
				else
					m_Reports=OldReports;
			}
		}

		/// <summary>
		/// Null gives null; otherwise the matching default comes from the standard definitions.
		/// </summary>
		public ReportDefinition DefaultReport(ReportDefinition Def)
		{
			if(Def!=null)
			{
				return m_StandardReportDefinitions.DefaultForReport(Def);
			}
			return null;
		}
	}
}
