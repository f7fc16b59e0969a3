using System;
using System.Collections.Generic;
using SliQDataInterface;
using SliQReportingLibrary;
using System.Windows.Forms;

namespace WeltaNo
{
	/// <summary>
	/// This class represents all paid invoices and associated payments. 
	/// </summary>
	/// 
	public sealed class PaymentReportData : List<InterfaceReportColumnData>
	{
        #region Sorted Payments

        /// <summary>
        /// Working list used only while building the report rows. It is emptied once the rows have
        /// been created.
        /// </summary>
        private List<PaymentInvoiceDetails> mPayments;

        private List<PaymentInvoiceDetails> Payments
        {
		    get { return mPayments; }
		    set { mPayments = value; }
        }

        #endregion

        /// <summary>
		/// This method creates a list of payments sorted by date (reverse chronological order). Only payments that match the report filter will be part of the list.
		/// </summary>
		///<param name="DataAccess">Database</param>
		///<param name="Report">ReportDefinition</param>
		///<returns>None</returns>
		/// 
		public PaymentReportData(CDataAccess DataAccess, ReportDefinition Report)
		{
		    // When Report is null, every payment on a non-void, non-credit-note invoice is
		    // included.
		    CreateList(DataAccess, DataAccess.InvoiceDataList, Report);
		}

        /// <summary>
        /// Payments is the same list that CreateList clears, so this leaves it empty too.
        /// </summary>
        public void TidyUp()
        {
            Payments.Clear();
        }

        private void AddPayment(CDataAccess DataAccess, CPayment Payment, CInvoiceData Invoice, ReportDefinition Report)
        {
			PaymentReportColumnData PD=new PaymentReportColumnData(DataAccess, Invoice, Payment);

			// A null report means no filter, so every payment passed in is kept.
			bool Include=false;
			if(Report==null)
			    Include=true;
			else
			    Include=DataMatchReportFilter.Match(PD, Report);
			
			if(Include)
			{
				PaymentInvoiceDetails PID=new PaymentInvoiceDetails();
				PID.Payment=Payment;
				PID.Invoice=Invoice;

				// Insertion sort keeps Payments newest first. Payments sharing a date go after the
				// ones already present, so ties keep the order they were added in.
				if(Payments.Count==0) {
					Payments.Add(PID);
					return;
				}

				PaymentInvoiceDetails P=Payments[0];
				// A date later than the current head becomes the new first entry.
				if(Payment.Date.CompareTo(P.Payment.Date)>0) {//bigger date
					Payments.Insert(0, PID);//Add at start
					return;
				}

				bool bIsInserted=false;
				// Index 0 was already compared above, so the scan starts at 1.
				for(int i=1; i<Payments.Count; i++) {
					P=Payments[i];
					if(Payment.Date.CompareTo(P.Payment.Date)>0) {//bigger date
						Payments.Insert(i, PID);//Add at index which has smaller date
						bIsInserted=true;
						break;
					}
				}

				if(bIsInserted==false) {
					Payments.Add(PID);//Schedule at end as no other item with smaller date was found earlier
				}
			}
        }

		private void CreateList(CDataAccess DataAccess, CInvoiceDataList InvoiceList, ReportDefinition Report)
		{
			Payments=new List<PaymentInvoiceDetails>();
            for (int i = 0; i < InvoiceList.NumberOfInvoices; i++)
            {
                CInvoiceData TheInvoiceData = InvoiceList.InvoiceAtIndex(i);
                // Void invoices and credit notes add no payments to the report.
                if (TheInvoiceData.Void)
                    continue;

                if (TheInvoiceData.IsCreditNote)
                    continue;

                foreach (CPayment Payment in TheInvoiceData.Payments)
                    AddPayment(DataAccess, Payment, TheInvoiceData, Report);
            }

            // Rows are built only after sorting, so they come out newest first.
            foreach (PaymentInvoiceDetails PID in Payments)
            {
                Add(new PaymentReportColumnData(DataAccess, PID.Invoice, PID.Payment));
            }

			// Only the ordered rows in this list are kept. The working pairs are dropped.
			Payments.Clear();
		}

        /// <summary>
        /// Pairs a payment with the invoice it was recorded against.
        /// </summary>
        public sealed class PaymentInvoiceDetails
        {
            #region Payment

            private CPayment mPayment;

            public CPayment Payment
            {
                get { return mPayment; }
                set { mPayment = value; }
            }
            #endregion

            #region Invoice

            private CInvoiceData mInvoice;

            public CInvoiceData Invoice
            {
                get { return mInvoice; }
                set { mInvoice = value; }
            }
            #endregion        
        }
    }
}
