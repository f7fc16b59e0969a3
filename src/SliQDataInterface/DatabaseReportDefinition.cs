namespace SliQDataInterface
{
    /// <summary>
    /// A report stored in the company file: its id and the XML text of its definition.
    /// </summary>
    public class DatabaseReportDefinition
    {
        /// <summary>
        /// An empty record, not stored yet.
        /// </summary>
        public DatabaseReportDefinition()
        {
        }

        /// <summary>
        /// Id of the stored record; 0 until CDataAccess.SaveReport stores it the first time.
        /// </summary>
        public int ID { get; internal set; }

        /// <summary>
        /// XML text of the report definition.
        /// </summary>
        public string Definition { get; set; }
    }
}
