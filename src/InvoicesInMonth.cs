using System;

namespace WeltaNo
{
	/// <summary>
	/// Totals of the invoices of one calendar month, keyed by its first day.
	/// </summary>
	public sealed class InvoicesInMonth
	{
		/// <summary>
		/// First day of the month.
		/// </summary>
		public DateTime MonthStart = DateTime.Today;

		public decimal Net = 0.0M;

		public decimal Tax = 0.0M;

		public decimal Gross = 0.0M;
	}
}
