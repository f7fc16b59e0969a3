/*
 * Builds the standard set of 27 report definitions for one data source and lets callers fetch them
 * singly, as a list, or by matching a report's unique ID. The constructor stores the data-access
 * object and at once runs InitialiseDefaultReports, so every definition exists when construction
 * returns and none is rebuilt later. Each report is made in two stages. First a static factory
 * fills its column set from lookup helpers and sets the data type, date filters, title and ID.
 * Then instance helpers recolour it, choose and order the visible columns, and attach sorts and
 * contact, date and paid filters. Several visible-column lists depend on CompanyData.VATRegistered
 * as read during construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using SliQDataInterface;
using SliQReportingLibrary;
using ReportLookups;

namespace WeltaNo
{
    public sealed class DefaultReportDefinitions
    {
        /// <summary>
        /// Read only by InitialiseDefaultReports, which passes it to every factory and checks
        /// CompanyData.VATRegistered on it. Nothing checks it for null, so a null argument makes
        /// construction throw, at the latest when that property is first read.
        /// </summary>
        private CDataAccess m_DataAccess;

        /// <summary>
        /// Each ReportDefinition field is assigned exactly once, inside InitialiseDefaultReports,
        /// through its property's private setter, and is never replaced afterwards.
        /// </summary>
        private ReportDefinition m_SalesByInvoice;

        private ReportDefinition m_Customer;

        private ReportDefinition m_RecurringInvoices;

        private ReportDefinition m_SalesByDueDate;

        private ReportDefinition m_SalesBySalesPerson;

        private ReportDefinition m_OverdueInvoices;

        private ReportDefinition m_UnpaidInvoices;

        private ReportDefinition m_QuotesByCustomer;

        private ReportDefinition m_QuotesBySalesPerson;

        private ReportDefinition m_SalesByCustomer;

        private ReportDefinition m_PurchaseOrders;

        private ReportDefinition m_PurchaseOrdersBySupplier;

        private ReportDefinition m_CustomerProductSales;

        private ReportDefinition m_ProductSales;

        private ReportDefinition m_ProductPurchases;

        private ReportDefinition m_SalesByMonth;

        private ReportDefinition m_OrdersByMonth;

        private ReportDefinition m_PaymentsByMonth;

        private ReportDefinition m_PaymentSummary;

        private ReportDefinition m_Debtor;

        private ReportDefinition m_SalesByInvoiceItem;

        private ReportDefinition m_SalesByQuoteItem;

        private ReportDefinition m_SalesByOrderItem;

        private ReportDefinition m_ProductsOnOrder;

        private ReportDefinition m_StockValue;

        private ReportDefinition m_CustomerSummary;

        private ReportDefinition m_AgedDebtors;

        public DefaultReportDefinitions(CDataAccess DataAccess)
        {
            m_DataAccess = DataAccess;
            // Every definition is built inside the constructor, so an exception from a lookup
            // helper or from the data access escapes from here and no half-initialised instance
            // reaches the caller.
            InitialiseDefaultReports();
        }

        /// <summary>
        /// Returns the stored instance, not a copy: ReportDefinition is a reference type, since
        /// DefaultForReport can return null for it. A caller that edits the result also changes
        /// what DefaultReports and DefaultForReport hand out later.
        /// </summary>
        public ReportDefinition SalesByInvoiceReportDefinition
        {
            get
            {
                return m_SalesByInvoice;
            }
            // Private so that only InitialiseDefaultReports can assign it; every property below
            // follows the same pattern.
            private set
            {
                m_SalesByInvoice = value;
            }
        }

        public ReportDefinition CustomerReportDefinition
        {
            get
            {
                return m_Customer;
            }
            private set
            {
                m_Customer = value;
            }
        }

        public ReportDefinition RecurringInvoicesReportDefinition
        {
            get
            {
                return m_RecurringInvoices;
            }
            private set
            {
                m_RecurringInvoices = value;
            }
        }

        public ReportDefinition SalesByDueDateReportDefinition
        {
            get
            {
                return m_SalesByDueDate;
            }
            private set
            {
                m_SalesByDueDate = value;
            }
        }

        public ReportDefinition SalesBySalesPersonReportDefinition
        {
            get
            {
                return m_SalesBySalesPerson;
            }
            private set
            {
                m_SalesBySalesPerson = value;
            }
        }

        public ReportDefinition OverdueInvoicesReportDefinition
        {
            get
            {
                return m_OverdueInvoices;
            }
            private set
            {
                m_OverdueInvoices = value;
            }
        }

        public ReportDefinition UnpaidInvoicesReportDefinition
        {
            get
            {
                return m_UnpaidInvoices;
            }
            private set
            {
                m_UnpaidInvoices = value;
            }
        }

        public ReportDefinition QuotesByCustomerReportDefinition
        {
            get
            {
                return m_QuotesByCustomer;
            }
            private set
            {
                m_QuotesByCustomer = value;
            }
        }

        public ReportDefinition QuotesBySalesPersonReportDefinition
        {
            get
            {
                return m_QuotesBySalesPerson;
            }
            private set
            {
                m_QuotesBySalesPerson = value;
            }
        }

        public ReportDefinition SalesByCustomerReportDefinition
        {
            get
            {
                return m_SalesByCustomer;
            }
            private set
            {
                m_SalesByCustomer = value;
            }
        }

        public ReportDefinition PurchaseOrdersReportDefinition
        {
            get
            {
                return m_PurchaseOrders;
            }
            private set
            {
                m_PurchaseOrders = value;
            }
        }

        public ReportDefinition PurchaseOrdersBySupplierReportDefinition
        {
            get
            {
                return m_PurchaseOrdersBySupplier;
            }
            private set
            {
                m_PurchaseOrdersBySupplier = value;
            }
        }

        public ReportDefinition CustomerProductSalesReportDefinition
        {
            get
            {
                return m_CustomerProductSales;
            }
            private set
            {
                m_CustomerProductSales = value;
            }
        }

        public ReportDefinition ProductSalesReportDefinition
        {
            get
            {
                return m_ProductSales;
            }
            private set
            {
                m_ProductSales = value;
            }
        }

        public ReportDefinition ProductPurchasesReportDefinition
        {
            get
            {
                return m_ProductPurchases;
            }
            private set
            {
                m_ProductPurchases = value;
            }
        }

        public ReportDefinition SalesByMonthReportDefinition
        {
            get
            {
                return m_SalesByMonth;
            }
            private set
            {
                m_SalesByMonth = value;
            }
        }

        public ReportDefinition OrdersByMonthReportDefinition
        {
            get
            {
                return m_OrdersByMonth;
            }
            private set
            {
                m_OrdersByMonth = value;
            }
        }

        public ReportDefinition PaymentsByMonthReportDefinition
        {
            get
            {
                return m_PaymentsByMonth;
            }
            private set
            {
                m_PaymentsByMonth = value;
            }
        }

        public ReportDefinition PaymentSummaryReportDefinition
        {
            get
            {
                return m_PaymentSummary;
            }
            private set
            {
                m_PaymentSummary = value;
            }
        }

        public ReportDefinition DebtorReportDefinition
        {
            get
            {
                return m_Debtor;
            }
            private set
            {
                m_Debtor = value;
            }
        }

        public ReportDefinition SalesByInvoiceItemReportDefinition
        {
            get
            {
                return m_SalesByInvoiceItem;
            }
            private set
            {
                m_SalesByInvoiceItem = value;
            }
        }

        public ReportDefinition SalesByQuoteItemReportDefinition
        {
            get
            {
                return m_SalesByQuoteItem;
            }
            private set
            {
                m_SalesByQuoteItem = value;
            }
        }

        public ReportDefinition SalesByOrderItemReportDefinition
        {
            get
            {
                return m_SalesByOrderItem;
            }
            private set
            {
                m_SalesByOrderItem = value;
            }
        }

        public ReportDefinition ProductsOnOrderReportDefinition
        {
            get
            {
                return m_ProductsOnOrder;
            }
            private set
            {
                m_ProductsOnOrder = value;
            }
        }

        public ReportDefinition StockValueReportDefinition
        {
            get
            {
                return m_StockValue;
            }
            private set
            {
                m_StockValue = value;
            }
        }

        public ReportDefinition CustomerSummaryReportDefinition
        {
            get
            {
                return m_CustomerSummary;
            }
            private set
            {
                m_CustomerSummary = value;
            }
        }

        public ReportDefinition AgedDebtorsReportDefinition
        {
            get
            {
                return m_AgedDebtors;
            }
            private set
            {
                m_AgedDebtors = value;
            }
        }

        /// <summary>
        /// Builds a fresh list on every read. Adding, removing or reordering entries in the
        /// returned list never affects this object, but the entries themselves are the shared
        /// stored definitions.
        /// </summary>
        public List<ReportDefinition> DefaultReports
        {
            get
            {
                // The order here differs from the field order, and it is the order
                // DefaultForReport searches in. After construction all 27 entries are non-null,
                // because each factory always returns a new definition.
                List<ReportDefinition> Reports = new List<ReportDefinition>();
                Reports.Add(SalesByInvoiceReportDefinition);
                Reports.Add(RecurringInvoicesReportDefinition);
                Reports.Add(CustomerReportDefinition);
                Reports.Add(SalesByDueDateReportDefinition);
                Reports.Add(OverdueInvoicesReportDefinition);
                Reports.Add(SalesBySalesPersonReportDefinition);
                Reports.Add(UnpaidInvoicesReportDefinition);
                Reports.Add(QuotesByCustomerReportDefinition);
                Reports.Add(QuotesBySalesPersonReportDefinition);
                Reports.Add(SalesByCustomerReportDefinition);
                Reports.Add(PurchaseOrdersReportDefinition);
                Reports.Add(PurchaseOrdersBySupplierReportDefinition);
                Reports.Add(CustomerProductSalesReportDefinition);
                Reports.Add(ProductSalesReportDefinition);
                Reports.Add(SalesByMonthReportDefinition);
                Reports.Add(PaymentSummaryReportDefinition);
                Reports.Add(DebtorReportDefinition);
                Reports.Add(ProductPurchasesReportDefinition);
                Reports.Add(PaymentsByMonthReportDefinition);
                Reports.Add(OrdersByMonthReportDefinition);
                Reports.Add(SalesByInvoiceItemReportDefinition);
                Reports.Add(SalesByQuoteItemReportDefinition);
                Reports.Add(SalesByOrderItemReportDefinition);
                Reports.Add(ProductsOnOrderReportDefinition);
                Reports.Add(StockValueReportDefinition);
                Reports.Add(CustomerSummaryReportDefinition);
                Reports.Add(AgedDebtorsReportDefinition);
                
                return Reports;
            }
        }

        /// <summary>
        /// Matches on UniqueID alone, so any definition carrying one of the 27 default IDs maps
        /// back to the stored default with that ID. The result is null when no default uses the
        /// given ID.
        /// </summary>
        public ReportDefinition DefaultForReport(ReportDefinition Report)
        {
            // Each call rebuilds the 27-entry list through DefaultReports and scans it linearly.
            // The first equal ID wins, so if two defaults ever shared an ID, the one earlier in
            // DefaultReports order would always be returned.
            foreach (ReportDefinition Default in DefaultReports)
            {
                // Report is dereferenced without a check, and the list is never empty, so passing
                // null throws NullReferenceException on the first iteration.
                if (Default.UniqueID == Report.UniqueID) return Default;
            }
            return null;
        }

        // Recurring invoices

        private static ReportDefinition CreateRecurringInvoiceReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
            // The column set starts as the invoice lookup's columns followed by the customer name
            // columns; SetVisibleColumns later pulls the chosen ones to the front. This is the
            // only factory that passes true as InvoiceLookup's third argument; the others pass
            // false.
            ReportColumns Columns = new ReportColumns();
            InvoiceLookup.AddColumns(DataAccess, Columns.Columns, true);
            CustomerNameKeys.AddColumns(DataAccess, Columns.Columns);

            ReportDefinition ReportDef = new ReportDefinition();
            ReportDef.Columns = Columns;
            ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_RECURRING;

            // Only a sort is applied here, with no filter. If the lookup produced no column with
            // the GetString(21779) data name, the report is simply left without this sort.
            ReportColumn Column = ReportDef.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(21779));
            if (Column != null)
            {
                Column.SortDirection = ReportColumn.T_SORT_DIRECTION.SD_ASCENDING;
            }

            // Title, ID and StandardReport are copied straight from the arguments. Every call in
            // InitialiseDefaultReports passes true for StandardReport and an ID loaded from the
            // resource loader.
            ReportDef.Title = sTitle;
            ReportDef.UniqueID = sID;
            ReportDef.StandardReport = StandardReport;

            return ReportDef;
        }

        // Invoices

        private static ReportDefinition CreateInvoiceReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
            // Payment amount columns are appended after the invoice and customer columns. This
            // starting order only matters for columns that SetVisibleColumns does not name: those
            // keep their relative order behind the visible ones.
            ReportColumns Columns = new ReportColumns();
            InvoiceLookup.AddColumns(DataAccess, Columns.Columns, false);
            CustomerNameKeys.AddColumns(DataAccess, Columns.Columns);
            PaymentAmountLookup.AddColumns(DataAccess, Columns.Columns);

            ReportDefinition ReportDef = new ReportDefinition();
            ReportDef.Columns = Columns;
            // All six invoice-based defaults (by invoice, by due date, overdue, by customer, by
            // salesperson and unpaid) come from this factory and share this data type.
            ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_SALES_ORDERS;

            // The date filter and the report-level PrimaryFilterDataName are set together and only
            // when the GetString(306) column exists. Otherwise PrimaryFilterDataName keeps
            // whatever a new ReportDefinition starts with. Reports that later call
            // SetCustomerFilters have this FilterDate replaced by one with condition DC_NONE.
            ReportColumn Column = ReportDef.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
            if (Column != null)
            {
                Column.FilterCriterion = new FilterDate();
                ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(306);
            }

            ReportDef.Title = sTitle;
            ReportDef.UniqueID = sID;
            ReportDef.StandardReport = StandardReport;

            return ReportDef;
        }

        // Quotations

        private static ReportDefinition CreateQuotationReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // Same shape as CreateInvoiceReport but with quote columns and no payment columns;
	        // QuotesByCustomer and QuotesBySalesPerson are built from it.
	        ReportColumns Columns = new ReportColumns();

	        QuoteFieldLookup.AddColumns(DataAccess, Columns.Columns);
	        CustomerNameKeys.AddColumns(DataAccess, Columns.Columns);

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_QUOTATIONS;

	        // Both quote defaults call SetCustomerFilters afterwards, so this default-constructed
	        // FilterDate on GetString(306) is replaced there by a DC_NONE one.
	        ReportColumn Column = ReportDef.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.FilterCriterion = new FilterDate();
		        ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(306);
	        }

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Orders

        private static ReportDefinition CreateOrderReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
            // Uses CustomerValues rather than CustomerNameKeys. Both order defaults built here
            // later receive SetSupplierFilters, which looks for GetString(1225) rather than the
            // GetString(416) column used by the customer filters.
            ReportColumns Columns = new ReportColumns();
            OrderLookup.AddColumns(DataAccess, Columns.Columns);
            CustomerValues.AddColumns(DataAccess, Columns.Columns);

            ReportDefinition ReportDef = new ReportDefinition();
            ReportDef.Columns = Columns;
            ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_PURCHASE_ORDERS;

            // As in the invoice factory, the filter and PrimaryFilterDataName are skipped together
            // when GetString(306) is absent; SetSupplierFilters later replaces this filter with a
            // DC_NONE date filter.
            ReportColumn Column = ReportDef.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
            if (Column != null)
            {
                Column.FilterCriterion = new FilterDate();
                ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(306);
            }

            ReportDef.Title = sTitle;
            ReportDef.UniqueID = sID;
            ReportDef.StandardReport = StandardReport;

            return ReportDef;
        }

        // Customer

        private static ReportDefinition CreateCustomerReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // Holds only customer name columns and sets no sort or filter.
	        // InitialiseDefaultReports only recolours it and picks five visible columns.
	        ReportColumns Columns = new ReportColumns();
	
	        CustomerNameKeys.AddColumns(DataAccess, Columns.Columns);

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_CUSTOMERS;

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Aged debtors

        private static ReportDefinition CreateAgedDebtorsReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // Customer status columns come first, then customer name columns. No filter is set
	        // here, because InitialiseDefaultReports attaches the contact filter on GetString(416)
	        // directly.
	        ReportColumns Columns = new ReportColumns();
	        CustomerStatusFieldLookup.AddColumns(DataAccess, Columns.Columns);
	        CustomerNameKeys.AddColumns(DataAccess, Columns.Columns);

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_AGED_DEBTORS;

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Customer product sales

        private static ReportDefinition CreateCustomerProductSalesReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // The two collected columns sit between the product columns and the customer name
	        // columns. Quantity (GetString(21368)) is DK_FLOAT and value (GetString(21399)) is
	        // DK_DECIMAL, and both get the same 0.2f argument and SRC_COLLECTED source.
	        ReportColumns Columns = new ReportColumns();
	        ProductFieldLookup.AddColumns(DataAccess, Columns.Columns);
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_PRODUCT_QUANTITY_TITLE, ReportStrings.DEFAULT_PRODUCT_QUANTITY_TITLE, EmbeddedResourceLoader.GetString(21368), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_FLOAT, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_PRODUCT_VALUE_TITLE, ReportStrings.DEFAULT_PRODUCT_VALUE_TITLE, EmbeddedResourceLoader.GetString(21399), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        CustomerNameKeys.AddColumns(DataAccess, Columns.Columns);

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_PRODUCT_CUSTOMER;

	        // ExtraFilter is a separate ReportColumn that is never added to Columns, so
	        // SetVisibleColumns, MoveColumn and AdjustColumnWidths never touch it. It carries a
	        // new FilterDate starting at DC_DOESNT_MATTER, keyed on GetString(261) with source
	        // SRC_INVOICE.
	        ReportDef.ExtraFilter = new ReportColumn();
	        FilterDate PrimaryProductFilter = new FilterDate();
	        PrimaryProductFilter.Condition = FilterDate.T_DATE_CONDITION.DC_DOESNT_MATTER;
	        ReportDef.ExtraFilter.Title = ReportStrings.DEFAULT_INVOICE_DATE_TITLE;
	        ReportDef.ExtraFilter.DataKind = ReportColumn.T_DATA_KIND.DK_DATE;
	        ReportDef.ExtraFilter.DataName = EmbeddedResourceLoader.GetString(261);
	        ReportDef.ExtraFilter.FilterCriterion = PrimaryProductFilter;
	        ReportDef.ExtraFilter.Source = ReportColumn.T_SOURCE.SRC_INVOICE;

	        // The report-level primary filter names the same GetString(261) data name as
	        // ExtraFilter, which ties the two together; CreateCustomerSummaryReport,
	        // CreateProductSalesReport and CreateProductsOnOrderReport repeat this pairing.
	        ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(261);

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Customer Summary

        private static ReportDefinition CreateCustomerSummaryReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // Customer name columns come first here, whereas the product-based factories add their
	        // lookup columns before the collected ones.
	        ReportColumns Columns = new ReportColumns();
            CustomerNameKeys.AddColumns(DataAccess, Columns.Columns);

	        // Of the four collected columns added here, InitialiseDefaultReports lists only
	        // GetString(21869) and GetString(21823), so the GetString(21796) and GetString(21846)
	        // columns stay in the set but end up hidden.
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_CUSTOMER_GROSS_TITLE, ReportStrings.DEFAULT_CUSTOMER_GROSS_TITLE, EmbeddedResourceLoader.GetString(21796), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_FLOAT, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_CUSTOMER_NET_TITLE, ReportStrings.DEFAULT_CUSTOMER_NET_TITLE, EmbeddedResourceLoader.GetString(21823), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_FLOAT, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        // Title and header use ControlData.TaxName as it reads during construction. The string
	        // is captured then, so a later change to that setting reaches only definitions built
	        // by a new instance.
	        Columns.Columns.Add(new ReportColumn(DataAccess.ControlData.TaxName, DataAccess.ControlData.TaxName, EmbeddedResourceLoader.GetString(21846), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_FLOAT, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_CUSTOMER_PERCENT_TITLE, ReportStrings.DEFAULT_CUSTOMER_PERCENT_TITLE, EmbeddedResourceLoader.GetString(21869), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_FLOAT, ReportColumn.T_SOURCE.SRC_COLLECTED, true));

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_CUSTOMER_SUMMARY;

	        // Same standalone invoice-date ExtraFilter as the product factories, with a fresh
	        // FilterDate object, so filter state is never shared between reports.
	        ReportDef.ExtraFilter = new ReportColumn();
	        FilterDate PrimaryReportFilter = new FilterDate();
	        PrimaryReportFilter.Condition = FilterDate.T_DATE_CONDITION.DC_DOESNT_MATTER;
	        ReportDef.ExtraFilter.Title = ReportStrings.DEFAULT_INVOICE_DATE_TITLE;
	        ReportDef.ExtraFilter.DataKind = ReportColumn.T_DATA_KIND.DK_DATE;
	        ReportDef.ExtraFilter.DataName = EmbeddedResourceLoader.GetString(261);
	        ReportDef.ExtraFilter.FilterCriterion = PrimaryReportFilter;
	        ReportDef.ExtraFilter.Source = ReportColumn.T_SOURCE.SRC_INVOICE;

	        ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(261);

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Product Sales

        private static ReportDefinition CreateProductSalesReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // Four collected columns follow the product columns. GetString(21900) and
	        // GetString(21935) are the same data names that CreateProductPurchasesReport uses
	        // under its purchase titles, so only the titles tell the two reports apart on those
	        // columns.
	        ReportColumns Columns = new ReportColumns();
	        ProductFieldLookup.AddColumns(DataAccess, Columns.Columns);
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_PRODUCT_QUANTITY_TITLE, ReportStrings.DEFAULT_PRODUCT_QUANTITY_TITLE, EmbeddedResourceLoader.GetString(21368), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_FLOAT, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_PRODUCT_VALUE_TITLE, ReportStrings.DEFAULT_PRODUCT_VALUE_TITLE, EmbeddedResourceLoader.GetString(21399), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_PRODUCT_AVERAGE_SALES_PRICE_TITLE, ReportStrings.DEFAULT_PRODUCT_AVERAGE_SALES_PRICE_TITLE, EmbeddedResourceLoader.GetString(21900), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_FLOAT, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_PRODUCT_PERCENT_OF_TOTAL_SALES_TITLE, ReportStrings.DEFAULT_PRODUCT_PERCENT_OF_TOTAL_SALES_TITLE, EmbeddedResourceLoader.GetString(21935), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_FLOAT, ReportColumn.T_SOURCE.SRC_COLLECTED, true));

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_PRODUCTS;

	        // ExtraFilter and PrimaryFilterDataName repeat the GetString(261)/SRC_INVOICE pairing
	        // used for product and customer summary reports.
	        ReportDef.ExtraFilter = new ReportColumn();
	        FilterDate PrimaryProductFilter = new FilterDate();
	        PrimaryProductFilter.Condition = FilterDate.T_DATE_CONDITION.DC_DOESNT_MATTER;
	        ReportDef.ExtraFilter.Title = ReportStrings.DEFAULT_INVOICE_DATE_TITLE;
	        ReportDef.ExtraFilter.DataKind = ReportColumn.T_DATA_KIND.DK_DATE;
	        ReportDef.ExtraFilter.DataName = EmbeddedResourceLoader.GetString(261);
	        ReportDef.ExtraFilter.FilterCriterion = PrimaryProductFilter;
	        ReportDef.ExtraFilter.Source = ReportColumn.T_SOURCE.SRC_INVOICE;

	        ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(261);

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Products on order

        private static ReportDefinition CreateProductsOnOrderReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // Four column sources are combined: product, ReportColumnHelpers, order and
	        // CustomerValues. Their order decides how the columns that are not listed as visible
	        // trail behind the visible ones.
	        ReportColumns Columns = new ReportColumns();
	        ProductFieldLookup.AddColumns(DataAccess, Columns.Columns);
	        ReportColumnHelpers.AddColumns(DataAccess, Columns.Columns);
	        OrderLookup.AddColumns(DataAccess, Columns.Columns);
	        CustomerValues.AddColumns(DataAccess, Columns.Columns);

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_ORDERED;

	        // The extra filter here has the invoice-date title and SRC_INVOICE source.
	        // InitialiseDefaultReports later also sets Columns.PrimaryFilterDataName to
	        // GetString(22101), which is written through Columns rather than through the
	        // report-level PrimaryFilterDataName set below.
	        ReportDef.ExtraFilter = new ReportColumn();
	        FilterDate PrimaryProductFilter = new FilterDate();
	        PrimaryProductFilter.Condition = FilterDate.T_DATE_CONDITION.DC_DOESNT_MATTER;
	        ReportDef.ExtraFilter.Title = ReportStrings.DEFAULT_INVOICE_DATE_TITLE;
	        ReportDef.ExtraFilter.DataKind = ReportColumn.T_DATA_KIND.DK_DATE;
	        ReportDef.ExtraFilter.DataName = EmbeddedResourceLoader.GetString(261);
	        ReportDef.ExtraFilter.FilterCriterion = PrimaryProductFilter;
	        ReportDef.ExtraFilter.Source = ReportColumn.T_SOURCE.SRC_INVOICE;

	        ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(261);

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Product Purchases

        private static ReportDefinition CreateProductPurchasesReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // Same four-column collected layout as CreateProductSalesReport, with purchase titles
	        // on the GetString(21900) and GetString(21935) columns.
	        ReportColumns Columns = new ReportColumns();
	        ProductFieldLookup.AddColumns(DataAccess, Columns.Columns);
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_PRODUCT_QUANTITY_TITLE, ReportStrings.DEFAULT_PRODUCT_QUANTITY_TITLE, EmbeddedResourceLoader.GetString(21368), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_FLOAT, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_PRODUCT_VALUE_TITLE, ReportStrings.DEFAULT_PRODUCT_VALUE_TITLE, EmbeddedResourceLoader.GetString(21399), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_PRODUCT_AVERAGE_PURCHASE_PRICE_TITLE, ReportStrings.DEFAULT_PRODUCT_AVERAGE_PURCHASE_PRICE_TITLE, EmbeddedResourceLoader.GetString(21900), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_FLOAT, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_PRODUCT_PERCENT_OF_TOTAL_PURCHASES_TITLE, ReportStrings.DEFAULT_PRODUCT_PERCENT_OF_TOTAL_PURCHASES_TITLE, EmbeddedResourceLoader.GetString(21935), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_FLOAT, ReportColumn.T_SOURCE.SRC_COLLECTED, true));

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_PRODUCT_PURCHASES;

	        ReportDef.ExtraFilter = new ReportColumn();
	        FilterDate PrimaryProductFilter = new FilterDate();
	        PrimaryProductFilter.Condition = FilterDate.T_DATE_CONDITION.DC_DOESNT_MATTER;
	        // Only the title differs from the product sales extra filter; the data name
	        // GetString(261) and the source SRC_INVOICE are the same.
	        ReportDef.ExtraFilter.Title = ReportStrings.DEFAULT_ORDER_DATE_TITLE;
	        ReportDef.ExtraFilter.DataKind = ReportColumn.T_DATA_KIND.DK_DATE;
	        ReportDef.ExtraFilter.DataName = EmbeddedResourceLoader.GetString(261);
	        ReportDef.ExtraFilter.FilterCriterion = PrimaryProductFilter;
	        ReportDef.ExtraFilter.Source = ReportColumn.T_SOURCE.SRC_INVOICE;

	        ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(261);

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Sales by month

        private static ReportDefinition CreateSalesByMonthReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
            // Every column here has source SRC_MONTHLY and the same 0.2f argument. The year and
            // month columns are DK_DATE; the net, tax-titled and gross columns are DK_DECIMAL.
            ReportColumns Columns = new ReportColumns();
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_YEAR_RAISED_TITLE, ReportStrings.DEFAULT_YEAR_RAISED_TITLE, EmbeddedResourceLoader.GetString(358), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DATE, ReportColumn.T_SOURCE.SRC_MONTHLY, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_MONTH_RAISED_TITLE, ReportStrings.DEFAULT_MONTH_RAISED_TITLE, EmbeddedResourceLoader.GetString(327), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DATE, ReportColumn.T_SOURCE.SRC_MONTHLY, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_NET_TOTAL_TITLE, ReportStrings.DEFAULT_NET_TOTAL_TITLE, EmbeddedResourceLoader.GetString(452), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_MONTHLY, true));
	        // The header comes from ControlData.TaxName at construction while the data name
	        // GetString(284) is fixed; the VATRegistered branch in InitialiseDefaultReports
	        // decides whether this column is shown.
	        Columns.Columns.Add(new ReportColumn(DataAccess.ControlData.TaxName, DataAccess.ControlData.TaxName, EmbeddedResourceLoader.GetString(284), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_MONTHLY, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_GROSS_TOTAL_TITLE, ReportStrings.DEFAULT_GROSS_TOTAL_TITLE, EmbeddedResourceLoader.GetString(469), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_MONTHLY, true));

            ReportDefinition ReportDef = new ReportDefinition();
            ReportDef.Columns = Columns;
            ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_SALES_BY_MONTH;

            ReportDef.Title = sTitle;

            // Same invoice-date extra filter pairing as the product factories;
            // PrimaryFilterDataName is set to GetString(261) a few lines below.
            ReportDef.ExtraFilter = new ReportColumn();
            FilterDate PrimaryReportFilter = new FilterDate();
            PrimaryReportFilter.Condition = FilterDate.T_DATE_CONDITION.DC_DOESNT_MATTER;
            ReportDef.ExtraFilter.Title = ReportStrings.DEFAULT_INVOICE_DATE_TITLE;
            ReportDef.ExtraFilter.DataKind = ReportColumn.T_DATA_KIND.DK_DATE;
            ReportDef.ExtraFilter.DataName = EmbeddedResourceLoader.GetString(261);
            ReportDef.ExtraFilter.FilterCriterion = PrimaryReportFilter;
            ReportDef.ExtraFilter.Source = ReportColumn.T_SOURCE.SRC_INVOICE;

            ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(261);

            ReportDef.UniqueID = sID;
            ReportDef.StandardReport = StandardReport;

            return ReportDef;
        }

        // Orders by month

        private static ReportDefinition CreateOrdersByMonthReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
            // The columns match CreateSalesByMonthReport exactly; only the data type and the extra
            // filter differ.
            ReportColumns Columns = new ReportColumns();
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_YEAR_RAISED_TITLE, ReportStrings.DEFAULT_YEAR_RAISED_TITLE, EmbeddedResourceLoader.GetString(358), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DATE, ReportColumn.T_SOURCE.SRC_MONTHLY, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_MONTH_RAISED_TITLE, ReportStrings.DEFAULT_MONTH_RAISED_TITLE, EmbeddedResourceLoader.GetString(327), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DATE, ReportColumn.T_SOURCE.SRC_MONTHLY, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_NET_TOTAL_TITLE, ReportStrings.DEFAULT_NET_TOTAL_TITLE, EmbeddedResourceLoader.GetString(452), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_MONTHLY, true));
	        Columns.Columns.Add(new ReportColumn(DataAccess.ControlData.TaxName, DataAccess.ControlData.TaxName, EmbeddedResourceLoader.GetString(284), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_MONTHLY, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_GROSS_TOTAL_TITLE, ReportStrings.DEFAULT_GROSS_TOTAL_TITLE, EmbeddedResourceLoader.GetString(469), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_MONTHLY, true));

            ReportDefinition ReportDef = new ReportDefinition();
            ReportDef.Columns = Columns;
            ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_ORDERS_BY_MONTH;
            ReportDef.Title = sTitle;

            ReportDef.ExtraFilter = new ReportColumn();
            FilterDate PrimaryReportFilter = new FilterDate();

            PrimaryReportFilter.Condition = FilterDate.T_DATE_CONDITION.DC_DOESNT_MATTER;
            ReportDef.ExtraFilter.Title = ReportStrings.DEFAULT_ORDER_DATE_TITLE;
            ReportDef.ExtraFilter.DataKind = ReportColumn.T_DATA_KIND.DK_DATE;
            // The extra filter and PrimaryFilterDataName use GetString(21970) with source
            // SRC_ORDER_SC, instead of the GetString(261) and SRC_INVOICE pair used by the
            // sales-by-month report.
            ReportDef.ExtraFilter.DataName = EmbeddedResourceLoader.GetString(21970);
            ReportDef.ExtraFilter.FilterCriterion = PrimaryReportFilter;
            ReportDef.ExtraFilter.Source = ReportColumn.T_SOURCE.SRC_ORDER_SC;

            ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(21970);

            ReportDef.UniqueID = sID;
            ReportDef.StandardReport = StandardReport;

            return ReportDef;
        }

        // Payment summary

        private static ReportDefinition CreatePaymentSummaryReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
            // Payment amount columns come first here, the reverse of CreateInvoiceReport, so any
            // columns not named in SetVisibleColumns trail in payment, invoice, customer order.
            ReportColumns Columns = new ReportColumns();
            PaymentAmountLookup.AddColumns(DataAccess, Columns.Columns);
            InvoiceLookup.AddColumns(DataAccess, Columns.Columns, false);
            CustomerNameKeys.AddColumns(DataAccess, Columns.Columns);

            ReportDefinition ReportDef = new ReportDefinition();
            ReportDef.Columns = Columns;
            ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_PAYMENT_SUMMARY;

            // The date filter and primary filter name use GetString(21989) rather than
            // GetString(306). The debtor and payments-by-month extra filters key on the same data
            // name.
            ReportColumn Column = ReportDef.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(21989));
            if (Column != null)
            {
                Column.FilterCriterion = new FilterDate();
                ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(21989);
            }

            ReportDef.Title = sTitle;
            ReportDef.UniqueID = sID;
            ReportDef.StandardReport = StandardReport;

            return ReportDef;
        }

        // Invoice items

        private static ReportDefinition CreateInvoiceItemReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // ReportHelper.AddColumns is given SRC_INVOICE_ITEM here; the quote and order item
	        // factories call the same helper with SRC_QUOTE_DATE and SRC_ORDER.
	        ReportColumns Columns = new ReportColumns();
	        InvoiceLookup.AddColumns(DataAccess, Columns.Columns, false);
	        ReportHelper.AddColumns(DataAccess, Columns.Columns, ReportColumn.T_SOURCE.SRC_INVOICE_ITEM);
	        ProductFieldLookup.AddColumns(DataAccess, Columns.Columns);
	        CustomerNameKeys.AddColumns(DataAccess, Columns.Columns);
	        PaymentAmountLookup.AddColumns(DataAccess, Columns.Columns);

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_SALES_ITEMS;

	        // The conditional pairing of a default FilterDate and PrimaryFilterDataName on
	        // GetString(306) is the same as in CreateInvoiceReport; SetCustomerFilters later swaps
	        // the filter for a DC_NONE one.
	        ReportColumn Column = ReportDef.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.FilterCriterion = new FilterDate();
		        ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(306);
	        }

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Quote items

        private static ReportDefinition CreateQuoteItemReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // Quote columns replace invoice columns and there are no payment columns. Otherwise
	        // this mirrors CreateInvoiceItemReport, including the later customer filters.
	        ReportColumns Columns = new ReportColumns();
	        QuoteFieldLookup.AddColumns(DataAccess, Columns.Columns);
	        ReportHelper.AddColumns(DataAccess, Columns.Columns, ReportColumn.T_SOURCE.SRC_QUOTE_DATE);
	        ProductFieldLookup.AddColumns(DataAccess, Columns.Columns);
	        CustomerNameKeys.AddColumns(DataAccess, Columns.Columns);

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_QUOTE_ITEMS;

	        ReportColumn Column = ReportDef.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.FilterCriterion = new FilterDate();
		        ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(306);
	        }

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Order items

        private static ReportDefinition CreateOrderItemReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // CustomerValues replaces CustomerNameKeys, matching the SetSupplierFilters call this
	        // report receives in InitialiseDefaultReports.
	        ReportColumns Columns = new ReportColumns();
	        OrderLookup.AddColumns(DataAccess, Columns.Columns);
	        ReportHelper.AddColumns(DataAccess, Columns.Columns, ReportColumn.T_SOURCE.SRC_ORDER);
	        ProductFieldLookup.AddColumns(DataAccess, Columns.Columns);
	        CustomerValues.AddColumns(DataAccess, Columns.Columns);

            ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_ORDER_ITEMS;

	        ReportColumn Column = ReportDef.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.FilterCriterion = new FilterDate();
		        ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(306);
	        }

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Stock value

        private static ReportDefinition CreateStockValueReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // Only product columns, with no sort or filter. InitialiseDefaultReports adds a text
	        // filter on GetString(22101) and turns totals off on two columns.
	        ReportColumns Columns = new ReportColumns();
	        ProductFieldLookup.AddColumns(DataAccess, Columns.Columns);

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_STOCK_VALUE;

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;
	
	        return ReportDef;
        }

        // Debtors

        private static ReportDefinition CreateDebtorReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // The two collected decimal columns are added before the invoice and customer columns.
	        // Because the visible list later names GetString(21455) before GetString(21424), the
	        // two swap places when shown.
	        ReportColumns Columns = new ReportColumns();
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_DEBT_OUTSTANDING_TITLE, ReportStrings.DEFAULT_DEBT_OUTSTANDING_TITLE, EmbeddedResourceLoader.GetString(21424), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_PAYMENTS_TITLE, ReportStrings.DEFAULT_PAYMENTS_TITLE, EmbeddedResourceLoader.GetString(21455), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_COLLECTED, true));
	        InvoiceLookup.AddColumns(DataAccess, Columns.Columns, false);
	        CustomerNameKeys.AddColumns(DataAccess, Columns.Columns);

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;

	        // The column is sorted ascending but, unlike in CreateInvoiceReport, given no filter.
	        // SetVisibleColumns later also sorts the prepended group column GetString(416)
	        // ascending.
	        ReportColumn Column = ReportDef.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.SortDirection = ReportColumn.T_SORT_DIRECTION.SD_ASCENDING;
	        }

	        // ExtraFilter keys on GetString(21989) with source SRC_PAYMENT under
	        // DEFAULT_REPORT_DATE_TITLE, and PrimaryFilterDataName names the same data name below.
	        ReportDef.ExtraFilter = new ReportColumn();
	        FilterDate PrimaryReportFilter = new FilterDate();
	        PrimaryReportFilter.Condition = FilterDate.T_DATE_CONDITION.DC_DOESNT_MATTER;
	        ReportDef.ExtraFilter.Title = ReportStrings.DEFAULT_REPORT_DATE_TITLE;
	        ReportDef.ExtraFilter.DataKind = ReportColumn.T_DATA_KIND.DK_DATE;
	        ReportDef.ExtraFilter.DataName = EmbeddedResourceLoader.GetString(21989);
	        ReportDef.ExtraFilter.FilterCriterion = PrimaryReportFilter;
	        ReportDef.ExtraFilter.Source = ReportColumn.T_SOURCE.SRC_PAYMENT;

	        // Here the data type is assigned after the filter setup; the other factories assign it
	        // straight after Columns.
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_DEBTORS_CREDITORS;

	        ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(21989);

	        ReportDef.Title = sTitle;
	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        // Payments by month

        private static ReportDefinition CreatePaymentsByMonthReport(CDataAccess DataAccess, String sTitle, String sID, bool StandardReport)
        {
	        // Year and month use GetString(1202) and GetString(1177) rather than the
	        // GetString(358) and GetString(327) pair of the other month reports, and every column
	        // is SRC_PAID_IN. Net, tax-titled and gross reuse the same data names as those
	        // reports.
	        ReportColumns Columns = new ReportColumns();

	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_YEAR_RAISED_TITLE, ReportStrings.DEFAULT_YEAR_RAISED_TITLE, EmbeddedResourceLoader.GetString(1202), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DATE, ReportColumn.T_SOURCE.SRC_PAID_IN, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_MONTH_RAISED_TITLE, ReportStrings.DEFAULT_MONTH_RAISED_TITLE, EmbeddedResourceLoader.GetString(1177), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DATE, ReportColumn.T_SOURCE.SRC_PAID_IN, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_NET_TOTAL_TITLE, ReportStrings.DEFAULT_NET_TOTAL_TITLE, EmbeddedResourceLoader.GetString(452), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_PAID_IN, true));
	        Columns.Columns.Add(new ReportColumn(DataAccess.ControlData.TaxName, DataAccess.ControlData.TaxName, EmbeddedResourceLoader.GetString(284), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_PAID_IN, true));
	        Columns.Columns.Add(new ReportColumn(ReportStrings.DEFAULT_GROSS_TOTAL_TITLE, ReportStrings.DEFAULT_GROSS_TOTAL_TITLE, EmbeddedResourceLoader.GetString(469), ReportColumn.T_SORT_DIRECTION.SD_NONE, false, 0.2f, ReportColumn.T_DATA_KIND.DK_DECIMAL, ReportColumn.T_SOURCE.SRC_PAID_IN, true));

	        ReportDefinition ReportDef = new ReportDefinition();
	        ReportDef.Columns = Columns;
	        ReportDef.ReportDataType = ReportDefinition.T_REPORT_DATA_TYPE.RDT_PAYMENTS_BY_MONTH;
	        ReportDef.Title = sTitle;

	        // The payment-date extra filter uses the same GetString(21989) and SRC_PAYMENT pairing
	        // as the debtor report, under DEFAULT_PAYMENT_DATE_TITLE.
	        ReportDef.ExtraFilter = new ReportColumn();
	        FilterDate PrimaryReportFilter = new FilterDate();

	        PrimaryReportFilter.Condition = FilterDate.T_DATE_CONDITION.DC_DOESNT_MATTER;
	        ReportDef.ExtraFilter.Title = ReportStrings.DEFAULT_PAYMENT_DATE_TITLE;
	        ReportDef.ExtraFilter.DataKind = ReportColumn.T_DATA_KIND.DK_DATE;
	        ReportDef.ExtraFilter.DataName = EmbeddedResourceLoader.GetString(21989);
	        ReportDef.ExtraFilter.FilterCriterion = PrimaryReportFilter;
	        ReportDef.ExtraFilter.Source = ReportColumn.T_SOURCE.SRC_PAYMENT;

	        ReportDef.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(21989);

	        ReportDef.UniqueID = sID;
	        ReportDef.StandardReport = StandardReport;

	        return ReportDef;
        }

        /// <summary>
        /// Moves the first column whose DataName equals the given name to index iPosition and makes
        /// it visible; the other columns keep their relative order. For example, [A, B, C, D] with
        /// C moved to 0 gives [C, A, B, D]. A name with no match changes nothing.
        /// </summary>
        private static void MoveColumn(ReportDefinition ReportDef, String sColumnDataName, int iPosition)
        { 
            for (int iLoop = 0; iLoop < ReportDef.Columns.Columns.Count; iLoop++)
            {
                ReportColumn Column = ReportDef.Columns.Columns[iLoop];
                // Equals is called on the column's own DataName, so a column whose DataName is
                // null throws here before any match is found.
                if (Column.DataName.Equals(sColumnDataName))
                {
                    // Removal happens before insertion, so iPosition indexes a list one shorter. A
                    // value equal to the original count minus one puts the column last; anything
                    // larger throws ArgumentOutOfRangeException.
                    ReportDef.Columns.Columns.RemoveAt(iLoop);
                    ReportDef.Columns.Columns.Insert(iPosition, Column);
                    // Visibility is switched on here and not by the caller, so after
                    // SetVisibleColumns has hidden everything, only the columns actually found
                    // come back.
                    Column.Visible = true;
                    // Leaving at the first match keeps the loop safe after the list was modified,
                    // and means a duplicated data name moves only its first column.
                    break;
                }
            }
        }

        /// <summary>
        /// Sets the sort on the first column with the given data name only; an unknown name is
        /// ignored. Several calls, as for the due-date and month reports, leave each column with
        /// its own direction, and how those combine is left to the reporting library.
        /// </summary>
        private static void SetColumnSort(ReportDefinition ReportDef, String sColumnDataName, ReportColumn.T_SORT_DIRECTION eSortDirection)
        { 
	        for (int iLoop = 0; iLoop < ReportDef.Columns.Columns.Count; iLoop++)
            {
		        ReportColumn Column = ReportDef.Columns.Columns[iLoop];
		        if (Column.DataName.Equals(sColumnDataName))
                {
			        // Indexing back into the list reaches the same object as Column, since
			        // ReportColumn is a reference type.
			        ReportDef.Columns.Columns[iLoop].SortDirection = eSortDirection;
			        break;
		        }
	        }
	        return;
        }

        /// <summary>
        /// Replaces any existing filter on the first matching column, or does nothing if none
        /// matches. Unlike the customer and supplier helpers, it does not record the column as a
        /// primary, secondary or tertiary filter.
        /// </summary>
        private static void SetColumnFilter(ReportDefinition ReportDef, String sColumnDataName, Filter Filter)
        {
	        for (int iLoop = 0; iLoop < ReportDef.Columns.Columns.Count; iLoop++)
            {
		        ReportColumn Column = ReportDef.Columns.Columns[iLoop];
		        if (Column.DataName.Equals(sColumnDataName))
                {
			        ReportDef.Columns.Columns[iLoop].FilterCriterion = Filter;
			        break;
		        }
	        }
	        return;
        }

        /// <summary>
        /// Hides every column, then moves the listed ones to the front in list order and shows
        /// them; an empty grouping name means no grouping. Trace: list [X, Y] with grouping G not
        /// in it becomes [G, X, Y], so G lands at index 0 and only these three are visible.
        /// </summary>
        private static void SetVisibleColumns(ReportDefinition ReportDef, String[] arrVisibleColumns, String sGroupByColumnDataName)
        {
            // Hiding everything first means no visibility left from the lookups or from earlier
            // calls carries through; only MoveColumn switches columns back on.
            foreach (ReportColumn Column in ReportDef.Columns.Columns)
                Column.Visible = false;

            // Copying into a list lets the grouping name be inserted without changing the caller's
            // array.
            List<String> lsVisibleColumns = new List<String>();
            lsVisibleColumns.AddRange(arrVisibleColumns);

            if (sGroupByColumnDataName != "")
            {
                // grouping column first
                if (!lsVisibleColumns.Contains(sGroupByColumnDataName))
                {
                    // A grouping column already in the list keeps its listed position. Every call
                    // in InitialiseDefaultReports either lists it first or leaves it out, so it
                    // ends at index 0 whenever it exists.
                    lsVisibleColumns.Insert(0, sGroupByColumnDataName);
                }
            }
        
            // The i-th name is moved to index i. Each found column sits at i or later, so removing
            // it and inserting at i only shifts the entries from i onward, and earlier moves stay
            // in place.
            for (int iLoop = 0; iLoop < lsVisibleColumns.Count; iLoop++)
            {
		        MoveColumn(ReportDef,lsVisibleColumns[iLoop],iLoop);
	        }

	        // Widths are balanced over the first lsVisibleColumns.Count entries. If a listed name
	        // was missing, that count still includes the hidden column sitting in its slot.
	        AdjustColumnWidths(ReportDef,lsVisibleColumns.Count);
	
	        // GroupBy and the ascending sort go to index 0 after reordering, which relies on the
	        // grouping column having been moved there. If that column is missing, they land on
	        // whatever column happens to be first.
	        if (sGroupByColumnDataName != "")
            {
                ReportDef.Columns.Columns[0].GroupBy = true;
		        ReportDef.Columns.Columns[0].SortDirection = ReportColumn.T_SORT_DIRECTION.SD_ASCENDING;
	        }

            return;
        }

        /// <summary>
        /// Tops up the first iVisibleColumns widths so that together they reach 1.0. The shortfall
        /// is shared equally. For example, three columns at 0.2 each total 0.6, so each gains 0.4 /
        /// 3 ≈ 0.133 and ends near 0.333. Five columns at 0.2 already total 1.0 and stay unchanged.
        /// A total above 1.0 is left as it is, and widths are never reduced.
        /// </summary>
        private static void AdjustColumnWidths(ReportDefinition ReportDef, int iVisibleColumns)
        {
	        // Only the leading iVisibleColumns entries are summed, which SetVisibleColumns has
	        // just made the visible ones; hidden columns further back keep their widths.
	        float fTotal = 0;

	        // An iVisibleColumns larger than the column count throws from the list indexer.
	        for (int iLoop = 0; iLoop < iVisibleColumns; iLoop++)
            {
		        ReportColumn Column = ReportDef.Columns.Columns[iLoop];
		        fTotal += Column.PreferredProportionalWidth;
	        }

	        // ReportGrid needs total to be 1.0f
	        if (fTotal < 1)
            {
		        // With iVisibleColumns at zero the total is 0 and this divides by zero. For float
		        // that gives infinity rather than throwing, and the loop below then runs no times,
		        // so nothing changes.
		        float fAdd = (1 - fTotal) / iVisibleColumns;
		        for (int iLoop = 0; iLoop < iVisibleColumns; iLoop++)
                {
			        ReportColumn Column = ReportDef.Columns.Columns[iLoop];
			        Column.PreferredProportionalWidth += fAdd;
		        }
	        }
	        return;
        }

        /// <summary>
        /// Applies one fixed colour scheme. InitialiseDefaultReports calls it for all 27
        /// definitions, so changing a colour here changes every default report.
        /// </summary>
        private void SetReportColours(ReportDefinition ReportDef)
        {
	        // Report Title
	        ReportDef.Options.ReportTitleColour = Color.Navy;

	        // column titles and line totals
	        ReportDef.Options.ColumnTitleColour = Color.DarkBlue;

	        ReportDef.Options.AlternateLineColour = Color.Cornsilk;

	        // group totals
	        ReportDef.Options.GroupTotalsColour = Color.DarkBlue;

	        // report totals
	        ReportDef.Options.OverallTotalsColour = Color.DarkBlue;

	        ReportDef.Options.GroupTitleColour = Color.DarkBlue;
        }

        /// <summary>
        /// Attaches up to three filters by data name and records each one on Columns as the
        /// primary, secondary or tertiary filter; each step is skipped when its column is absent.
        /// These names are written through Columns, not through the report-level
        /// PrimaryFilterDataName the factories set, so a report can carry both.
        /// </summary>
        private void SetCustomerFilters(ReportDefinition ReportDefinition, bool bTertiary = true, bool bSecondary = true)
        {
	        // The contact filter on GetString(416) is always tried; only the date and paid steps
	        // can be turned off. PaymentSummary passes (false, true) to skip the paid filter, and
	        // Debtor passes (false, false) to keep only this one.
	        ReportColumn NamedColumn = ReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(416));
	        if (NamedColumn != null)
	        {
		        FilterContact ContactFilter = new FilterContact(Filter.T_FILTER_KIND.FT_CONTACT);
		        NamedColumn.FilterCriterion = ContactFilter;
		        ReportDefinition.Columns.PrimaryFilterDataName = NamedColumn.DataName;
	        }
	        if (bSecondary)
            {
		        // On invoice, quote and item reports this replaces the default-constructed
		        // FilterDate the factory put on GetString(306) with one whose condition is set
		        // explicitly to DC_NONE.
		        NamedColumn = ReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
		        if (NamedColumn != null)
		        {
			        FilterDate DateFilter = new FilterDate();
			        DateFilter.Condition = FilterDate.T_DATE_CONDITION.DC_NONE;
			        NamedColumn.FilterCriterion = DateFilter;
			        ReportDefinition.Columns.SecondaryFilterDataName = NamedColumn.DataName;
		        }
	        }

	        if (bTertiary)
            {
		        // The paid filter on GetString(22012) starts at PC_DOESNT_MATTER and becomes the
		        // Columns-level tertiary filter.
		        NamedColumn = ReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22012));
		        if (NamedColumn != null)
		        {
			        FilterPaid YesNoFilter = new FilterPaid();
			        YesNoFilter.Condition = FilterPaid.T_PAID_CONDITION.PC_DOESNT_MATTER;
			        NamedColumn.FilterCriterion = YesNoFilter;
			        ReportDefinition.Columns.TertiaryFilterDataName = NamedColumn.DataName;
		        }
	        }
        }

        /// <summary>
        /// Supplier counterpart of SetCustomerFilters: the contact filter is FT_CONTACT_SUPPLIER on
        /// GetString(1225), and the date and paid steps cannot be switched off. It is used for
        /// purchase orders, orders by supplier, product purchases, orders by month and order items.
        /// </summary>
        private void SetSupplierFilters(ReportDefinition ReportDefinition)
        {
	        ReportColumn NamedColumn = ReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(1225));
	        if (NamedColumn != null)
	        {
		        FilterContact ContactFilter = new FilterContact(Filter.T_FILTER_KIND.FT_CONTACT_SUPPLIER);
		        NamedColumn.FilterCriterion = ContactFilter;
		        ReportDefinition.Columns.PrimaryFilterDataName = NamedColumn.DataName;
	        }

	        // Replaces the default FilterDate that CreateOrderReport and CreateOrderItemReport put
	        // on GetString(306) with a DC_NONE one recorded as the secondary filter.
	        NamedColumn = ReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (NamedColumn != null)
	        {
		        FilterDate DateFilter = new FilterDate();
		        DateFilter.Condition = FilterDate.T_DATE_CONDITION.DC_NONE;
		        NamedColumn.FilterCriterion = DateFilter;
		        ReportDefinition.Columns.SecondaryFilterDataName = NamedColumn.DataName;
	        }

	        NamedColumn = ReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22012));
	        if (NamedColumn != null)
	        {
		        FilterPaid YesNoFilter = new FilterPaid();
		        YesNoFilter.Condition = FilterPaid.T_PAID_CONDITION.PC_DOESNT_MATTER;
		        NamedColumn.FilterCriterion = YesNoFilter;
		        ReportDefinition.Columns.TertiaryFilterDataName = NamedColumn.DataName;
	        }
        }

        /// <summary>
        /// Builds all 27 definitions in a fixed sequence. Most follow the steps create, recolour,
        /// mark ExtraPrimaryMerged, choose the visible columns, then set sorts and filters.
        /// SetVisibleColumns touches only visibility, order, widths and the first column's grouping
        /// and sort, so factory sorts and filters survive it. Customer, RecurringInvoices and
        /// AgedDebtors are the only three not marked ExtraPrimaryMerged.
        /// </summary>
        private void InitialiseDefaultReports()
        {
	        // The SetCustomerFilters call below swaps this report's factory date filter on
	        // GetString(306) for a DC_NONE one and adds the contact and paid filters.
	        SalesByInvoiceReportDefinition = CreateInvoiceReport(m_DataAccess,ReportStrings.SALES_BY_INVOICE_TITLE,EmbeddedResourceLoader.GetString(22021),true);

	        SetReportColours(SalesByInvoiceReportDefinition);

	        SalesByInvoiceReportDefinition.ExtraPrimaryMerged = true;

            // VATRegistered is read for each report during construction, so a later change to it
            // needs a new instance to take effect. The registered list adds GetString(452) and
            // GetString(284) between GetString(416) and GetString(469).
            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        // An empty grouping name means no group column, so these seven names simply become
		        // the first seven columns in this order.
		        SetVisibleColumns(SalesByInvoiceReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(452), EmbeddedResourceLoader.GetString(284), EmbeddedResourceLoader.GetString(469) },"");
	        }
	        else
	        {
		        SetVisibleColumns(SalesByInvoiceReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(469) },"");
	        }

	        SetCustomerFilters(SalesByInvoiceReportDefinition);

	        SalesByDueDateReportDefinition = CreateInvoiceReport(m_DataAccess,ReportStrings.SALES_BY_DUE_DATE_TITLE,EmbeddedResourceLoader.GetString(22052),true);
	        SalesByDueDateReportDefinition.ExtraPrimaryMerged = true;

	        // The factory's date filter on GetString(306) is cleared, and the primary filter moves
	        // to GetString(503) below. This report never calls SetCustomerFilters, so nothing puts
	        // a filter back on GetString(306).
	        ReportColumn Column = SalesByDueDateReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.FilterCriterion = null;
	        }

	        Column = SalesByDueDateReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(503));
	        if (Column != null)
	        {
		        Column.FilterCriterion = new FilterDate();
		        // The cast cannot fail, because the line above has just stored a FilterDate there.
		        FilterDate DueDateFilter = (FilterDate)(Column.FilterCriterion);
		        DueDateFilter.Condition = FilterDate.T_DATE_CONDITION.DC_DOESNT_MATTER;
		        SalesByDueDateReportDefinition.PrimaryFilterDataName = EmbeddedResourceLoader.GetString(503);
	        }

	        SetReportColours(SalesByDueDateReportDefinition);

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        SetVisibleColumns(SalesByDueDateReportDefinition,new String[] { EmbeddedResourceLoader.GetString(503), EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(452), EmbeddedResourceLoader.GetString(284), EmbeddedResourceLoader.GetString(469) }, "");
	        }
	        else
	        {
		        SetVisibleColumns(SalesByDueDateReportDefinition,new String[] { EmbeddedResourceLoader.GetString(503), EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(469) }, "");
	        }
	
	        // Two ascending sorts are set, on GetString(503) and GetString(22033); both are in the
	        // visible list just chosen.
	        SetColumnSort(SalesByDueDateReportDefinition,EmbeddedResourceLoader.GetString(503),ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);
	        SetColumnSort(SalesByDueDateReportDefinition,EmbeddedResourceLoader.GetString(22033),ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);

	        OverdueInvoicesReportDefinition = CreateInvoiceReport(m_DataAccess,ReportStrings.OVERDUE_INVOICES_TITLE,EmbeddedResourceLoader.GetString(22055),true);
	        SetReportColours(OverdueInvoicesReportDefinition);
	        OverdueInvoicesReportDefinition.ExtraPrimaryMerged = true;
	        // GetString(416) is the grouping column and is not in the list, so SetVisibleColumns
	        // prepends it: seven visible columns, with GetString(416) first, grouped and sorted
	        // ascending.
	        SetVisibleColumns(OverdueInvoicesReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(503),
			        EmbeddedResourceLoader.GetString(1154), EmbeddedResourceLoader.GetString(697) }, EmbeddedResourceLoader.GetString(416));
	
	        // An integer filter with IC_GREATER_THAN and value 1 goes on GetString(1154), which is
	        // among the visible columns; SetColumnFilter does not register it as a primary,
	        // secondary or tertiary filter.
	        FilterInt DaysOverdueFilter = new FilterInt();
	        DaysOverdueFilter.Condition = FilterInt.T_INT_CONDITION.IC_GREATER_THAN;
	        DaysOverdueFilter.Value = 1;
	        SetColumnFilter(OverdueInvoicesReportDefinition,EmbeddedResourceLoader.GetString(1154),DaysOverdueFilter);

	        // No customer filter helper is called for overdue invoices, so GetString(306) keeps
	        // the factory's default FilterDate; only an ascending sort is added here.
	        Column = OverdueInvoicesReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.SortDirection = ReportColumn.T_SORT_DIRECTION.SD_ASCENDING;
	        }

	        // GetString(416) ends up both as the prepended grouping column and, through
	        // SetCustomerFilters, as the contact filter column.
	        SalesByCustomerReportDefinition = CreateInvoiceReport(m_DataAccess,ReportStrings.SALES_BY_CUSTOMER_TITLE,EmbeddedResourceLoader.GetString(22058),true);
	        SetReportColours(SalesByCustomerReportDefinition);
	        SalesByCustomerReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        SetVisibleColumns(SalesByCustomerReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(452), EmbeddedResourceLoader.GetString(284), EmbeddedResourceLoader.GetString(469) } ,EmbeddedResourceLoader.GetString(416));
	        }
	        else
	        {
		        SetVisibleColumns(SalesByCustomerReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(469) } ,EmbeddedResourceLoader.GetString(416));
	        }
	
	        Column = SalesByCustomerReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.SortDirection = ReportColumn.T_SORT_DIRECTION.SD_ASCENDING;
	        }

	        SetCustomerFilters(SalesByCustomerReportDefinition);

	        // Grouped on GetString(653), which is prepended ahead of the seven or five listed
	        // columns; GetString(306) gets its ascending sort just after.
	        SalesBySalesPersonReportDefinition = CreateInvoiceReport(m_DataAccess,ReportStrings.SALES_BY_SALESPERSON_TITLE,EmbeddedResourceLoader.GetString(22061),true);
	        SetReportColours(SalesBySalesPersonReportDefinition);
	        SalesBySalesPersonReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        SetVisibleColumns(SalesBySalesPersonReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(452), EmbeddedResourceLoader.GetString(284), EmbeddedResourceLoader.GetString(469) }, EmbeddedResourceLoader.GetString(653));
	        }
	        else
	        {
		        SetVisibleColumns(SalesBySalesPersonReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(469) }, EmbeddedResourceLoader.GetString(653));
	        }

	        SetColumnSort(SalesBySalesPersonReportDefinition,EmbeddedResourceLoader.GetString(306),ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);

	        SetCustomerFilters(SalesBySalesPersonReportDefinition);

	        UnpaidInvoicesReportDefinition = CreateInvoiceReport(m_DataAccess,ReportStrings.UNPAID_INVOICES_TITLE,EmbeddedResourceLoader.GetString(22064),true);
	        SetReportColours(UnpaidInvoicesReportDefinition);
	        UnpaidInvoicesReportDefinition.ExtraPrimaryMerged = true;
	        SetVisibleColumns(UnpaidInvoicesReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(469), EmbeddedResourceLoader.GetString(676), EmbeddedResourceLoader.GetString(697) }, EmbeddedResourceLoader.GetString(416));

	        // The decimal filter uses FilterDecimal's own DC_GREATER_THAN with 0.0M on
	        // GetString(697), which is visible here. No customer filters are added to the unpaid
	        // report, so GetString(306) keeps its factory filter.
	        FilterDecimal AmountDueFilter = new FilterDecimal();
	        AmountDueFilter.Condition = FilterDecimal.T_DECIMAL_CONDITION.DC_GREATER_THAN;
	        AmountDueFilter.Value = 0.0M;
	        SetColumnFilter(UnpaidInvoicesReportDefinition,EmbeddedResourceLoader.GetString(697),AmountDueFilter);

	        SetColumnSort(UnpaidInvoicesReportDefinition,EmbeddedResourceLoader.GetString(306),ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);

	        // Quote Reports

	        QuotesByCustomerReportDefinition = CreateQuotationReport(m_DataAccess,ReportStrings.QUOTES_BY_CUSTOMER_TITLE,EmbeddedResourceLoader.GetString(22067),true);
	        // The quote reports list GetString(291) where the invoice reports list
	        // GetString(22024), and include GetString(490) and GetString(747), which the invoice
	        // lists do not name.
	        SetReportColours(QuotesByCustomerReportDefinition);
	        QuotesByCustomerReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        SetVisibleColumns(QuotesByCustomerReportDefinition,new String[] { EmbeddedResourceLoader.GetString(291), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(490), EmbeddedResourceLoader.GetString(747), EmbeddedResourceLoader.GetString(452), EmbeddedResourceLoader.GetString(284), EmbeddedResourceLoader.GetString(469) } ,EmbeddedResourceLoader.GetString(416));
	        }
	        else
	        {
		        SetVisibleColumns(QuotesByCustomerReportDefinition,new String[] { EmbeddedResourceLoader.GetString(291), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(490), EmbeddedResourceLoader.GetString(747), EmbeddedResourceLoader.GetString(469) } ,EmbeddedResourceLoader.GetString(416));
	        }
	
	        Column = QuotesByCustomerReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.SortDirection = ReportColumn.T_SORT_DIRECTION.SD_ASCENDING;
	        }

	        SetCustomerFilters(QuotesByCustomerReportDefinition);

	        QuotesBySalesPersonReportDefinition = CreateQuotationReport(m_DataAccess,ReportStrings.QUOTES_BY_SALESPERSON_TITLE,EmbeddedResourceLoader.GetString(22070),true);
	        // Grouped on GetString(653) like the salesperson invoice report; GetString(306) is
	        // sorted ascending afterwards.
	        SetReportColours(QuotesBySalesPersonReportDefinition);
	        QuotesBySalesPersonReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        SetVisibleColumns(QuotesBySalesPersonReportDefinition,new String[] { EmbeddedResourceLoader.GetString(291), EmbeddedResourceLoader.GetString(490), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(452), EmbeddedResourceLoader.GetString(284), EmbeddedResourceLoader.GetString(469) }, EmbeddedResourceLoader.GetString(653));
	        }
	        else
	        {
		        SetVisibleColumns(QuotesBySalesPersonReportDefinition,new String[] { EmbeddedResourceLoader.GetString(291), EmbeddedResourceLoader.GetString(490), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(469) }, EmbeddedResourceLoader.GetString(653));
	        }
	        
	        Column = QuotesBySalesPersonReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.SortDirection = ReportColumn.T_SORT_DIRECTION.SD_ASCENDING;
	        }

	        SetCustomerFilters(QuotesBySalesPersonReportDefinition);

	        // Order Reports

	        PurchaseOrdersReportDefinition = CreateOrderReport(m_DataAccess,ReportStrings.PURCHASE_ORDERS_TITLE,EmbeddedResourceLoader.GetString(22073),true);
	        // Purchase orders list GetString(22076) and GetString(1225) where the invoice reports
	        // list GetString(22033) and GetString(416), and use SetSupplierFilters, so the contact
	        // filter lands on GetString(1225).
	        SetReportColours(PurchaseOrdersReportDefinition);
	        PurchaseOrdersReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        {
			        SetVisibleColumns(PurchaseOrdersReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22076), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(1225), EmbeddedResourceLoader.GetString(490), EmbeddedResourceLoader.GetString(452), EmbeddedResourceLoader.GetString(284), EmbeddedResourceLoader.GetString(469) },"");
		        }
	        }
	        else
	        {
		        SetVisibleColumns(PurchaseOrdersReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22076), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(1225), EmbeddedResourceLoader.GetString(490), EmbeddedResourceLoader.GetString(469) },"");
	        }
	
	        Column = PurchaseOrdersReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.SortDirection = ReportColumn.T_SORT_DIRECTION.SD_ASCENDING;
	        }

	        SetSupplierFilters(PurchaseOrdersReportDefinition);

	        PurchaseOrdersBySupplierReportDefinition = CreateOrderReport(m_DataAccess,ReportStrings.PURCHASE_ORDERS_BY_SUPPLIER_TITLE,EmbeddedResourceLoader.GetString(22091),true);
	        // Grouped on GetString(1225), the same column SetSupplierFilters then gives the
	        // supplier contact filter.
	        SetReportColours(PurchaseOrdersBySupplierReportDefinition);
	        PurchaseOrdersBySupplierReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        {
			        SetVisibleColumns(PurchaseOrdersBySupplierReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22076), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(490), EmbeddedResourceLoader.GetString(452), EmbeddedResourceLoader.GetString(284), EmbeddedResourceLoader.GetString(469) }, EmbeddedResourceLoader.GetString(1225));
		        }
	        }
	        else
	        {
		        SetVisibleColumns(PurchaseOrdersBySupplierReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22076), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(490), EmbeddedResourceLoader.GetString(469) }, EmbeddedResourceLoader.GetString(1225));
	        }

	        Column = PurchaseOrdersBySupplierReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(306));
	        if (Column != null)
	        {
		        Column.SortDirection = ReportColumn.T_SORT_DIRECTION.SD_ASCENDING;
	        }

	        SetSupplierFilters(PurchaseOrdersBySupplierReportDefinition);

	        CustomerProductSalesReportDefinition = CreateCustomerProductSalesReport(m_DataAccess,ReportStrings.CUSTOMER_PRODUCT_SALES_TITLE,EmbeddedResourceLoader.GetString(22096),true);
	        // There is no grouping here, though GetString(416) is listed first, so it leads the
	        // visible columns without GroupBy; SetCustomerFilters only adds the filters whose
	        // columns this product-based set contains.
	        SetReportColours(CustomerProductSalesReportDefinition);
	        CustomerProductSalesReportDefinition.ExtraPrimaryMerged = true;

	        SetVisibleColumns(CustomerProductSalesReportDefinition,new String[] { EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(22101), EmbeddedResourceLoader.GetString(21368), EmbeddedResourceLoader.GetString(21399) },"");

	        SetCustomerFilters(CustomerProductSalesReportDefinition);

	        ProductSalesReportDefinition = CreateProductSalesReport(m_DataAccess,ReportStrings.PRODUCT_SALES_TITLE,EmbeddedResourceLoader.GetString(22132),true);
	        // The list names GetString(21935) before GetString(21900), the reverse of the order
	        // CreateProductSalesReport adds them, so they swap places when shown.
	        SetReportColours(ProductSalesReportDefinition);
	        ProductSalesReportDefinition.ExtraPrimaryMerged = true;

	        SetVisibleColumns(ProductSalesReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22101), EmbeddedResourceLoader.GetString(21368), EmbeddedResourceLoader.GetString(21399), EmbeddedResourceLoader.GetString(21935), EmbeddedResourceLoader.GetString(21900) },"");

	        SetCustomerFilters(ProductSalesReportDefinition);

	        SalesByMonthReportDefinition = CreateSalesByMonthReport(m_DataAccess,ReportStrings.SALES_BY_MONTH_TITLE,EmbeddedResourceLoader.GetString(22137),true);
	        // Grouped on GetString(358), which is also listed first, so it stays at index 0 and is
	        // not inserted a second time.
	        SetReportColours(SalesByMonthReportDefinition);
	        SalesByMonthReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        SetVisibleColumns(SalesByMonthReportDefinition,new String[] { EmbeddedResourceLoader.GetString(358), EmbeddedResourceLoader.GetString(327), EmbeddedResourceLoader.GetString(452), EmbeddedResourceLoader.GetString(284), EmbeddedResourceLoader.GetString(469) },EmbeddedResourceLoader.GetString(358));
	        }
	        else
	        {
		        SetVisibleColumns(SalesByMonthReportDefinition,new String[] { EmbeddedResourceLoader.GetString(358), EmbeddedResourceLoader.GetString(327), EmbeddedResourceLoader.GetString(469) },EmbeddedResourceLoader.GetString(358));
	        }
	
	        // The group column already got an ascending sort from SetVisibleColumns, so this call
	        // sets the same value again; the month column GetString(327) gets its own ascending
	        // sort next.
	        SetColumnSort(SalesByMonthReportDefinition,EmbeddedResourceLoader.GetString(358),ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);
	        SetColumnSort(SalesByMonthReportDefinition,EmbeddedResourceLoader.GetString(327),ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);

	        SetCustomerFilters(SalesByMonthReportDefinition);

	        PaymentSummaryReportDefinition = CreatePaymentSummaryReport(m_DataAccess,ReportStrings.PAYMENT_SUMMARY_TITLE,EmbeddedResourceLoader.GetString(22142),true);
	        // The non-registered list drops GetString(22174) and GetString(22195) rather than the
	        // GetString(452) and GetString(284) pair dropped by the invoice reports.
	        SetReportColours(PaymentSummaryReportDefinition);
	        PaymentSummaryReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        SetVisibleColumns(PaymentSummaryReportDefinition,new String[] { EmbeddedResourceLoader.GetString(21989), EmbeddedResourceLoader.GetString(22147), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(22174), EmbeddedResourceLoader.GetString(22195), EmbeddedResourceLoader.GetString(22216)  },"");
	        }
	        else
	        {
		        SetVisibleColumns(PaymentSummaryReportDefinition,new String[] { EmbeddedResourceLoader.GetString(21989), EmbeddedResourceLoader.GetString(22147), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(22216)  },"");
	        }
	
	        // bTertiary comes first in the signature, so (false, true) skips the paid filter and
	        // keeps the DC_NONE date filter on GetString(306) if that column exists.
	        SetCustomerFilters(PaymentSummaryReportDefinition,false,true);

	        DebtorReportDefinition = CreateDebtorReport(m_DataAccess,ReportStrings.DEBTOR_REPORT_TITLE,EmbeddedResourceLoader.GetString(22241),true);
	        // Grouped on the prepended GetString(416). With both flags false, SetCustomerFilters
	        // only adds the contact filter there, leaving the factory's ascending sort on
	        // GetString(306) and its payment-date extra filter in place.
	        SetReportColours(DebtorReportDefinition);
	        DebtorReportDefinition.ExtraPrimaryMerged = true;
	        SetVisibleColumns(DebtorReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(469), EmbeddedResourceLoader.GetString(21455), EmbeddedResourceLoader.GetString(21424) },EmbeddedResourceLoader.GetString(416));
	        SetCustomerFilters(DebtorReportDefinition,false,false);

	        ProductPurchasesReportDefinition = CreateProductPurchasesReport(m_DataAccess,ReportStrings.PRODUCT_PURCHASES_TITLE,EmbeddedResourceLoader.GetString(22246),true);
	        // Uses supplier filters and no grouping, with the same five visible data names as the
	        // product sales report.
	        SetReportColours(ProductPurchasesReportDefinition);
	        ProductPurchasesReportDefinition.ExtraPrimaryMerged = true;

	        SetVisibleColumns(ProductPurchasesReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22101), EmbeddedResourceLoader.GetString(21368), EmbeddedResourceLoader.GetString(21399), EmbeddedResourceLoader.GetString(21935), EmbeddedResourceLoader.GetString(21900) },"");
	        SetSupplierFilters(ProductPurchasesReportDefinition);

            PaymentsByMonthReportDefinition = CreatePaymentsByMonthReport(m_DataAccess, ReportStrings.PAYMENTS_BY_MONTH_TITLE, EmbeddedResourceLoader.GetString(22251), true);
	        // Grouped on GetString(1202), which is listed first. This month report uses
	        // SetCustomerFilters, while OrdersByMonth below uses SetSupplierFilters.
	        SetReportColours(PaymentsByMonthReportDefinition);
	        PaymentsByMonthReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        SetVisibleColumns(PaymentsByMonthReportDefinition,new String[] { EmbeddedResourceLoader.GetString(1202), EmbeddedResourceLoader.GetString(1177), EmbeddedResourceLoader.GetString(452), EmbeddedResourceLoader.GetString(284), EmbeddedResourceLoader.GetString(469) },EmbeddedResourceLoader.GetString(1202));
	        }
	        else
	        {
		        SetVisibleColumns(PaymentsByMonthReportDefinition,new String[] { EmbeddedResourceLoader.GetString(1202), EmbeddedResourceLoader.GetString(1177), EmbeddedResourceLoader.GetString(469) }, EmbeddedResourceLoader.GetString(1202));
	        }
	
	        SetColumnSort(PaymentsByMonthReportDefinition,EmbeddedResourceLoader.GetString(1202),ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);
	        SetColumnSort(PaymentsByMonthReportDefinition,EmbeddedResourceLoader.GetString(1177),ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);

	        SetCustomerFilters(PaymentsByMonthReportDefinition);

	        OrdersByMonthReportDefinition = CreateOrdersByMonthReport(m_DataAccess,ReportStrings.ORDERS_BY_MONTH_TITLE,EmbeddedResourceLoader.GetString(22256),true);
	        // Same visible layout and sorts as SalesByMonth, but with supplier filters; its extra
	        // filter was keyed on GetString(21970) by the factory.
	        SetReportColours(OrdersByMonthReportDefinition);
	        OrdersByMonthReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        SetVisibleColumns(OrdersByMonthReportDefinition,new String[] { EmbeddedResourceLoader.GetString(358), EmbeddedResourceLoader.GetString(327), EmbeddedResourceLoader.GetString(452), EmbeddedResourceLoader.GetString(284), EmbeddedResourceLoader.GetString(469) },EmbeddedResourceLoader.GetString(358));
	        }
	        else
	        {
		        SetVisibleColumns(OrdersByMonthReportDefinition,new String[] { EmbeddedResourceLoader.GetString(358), EmbeddedResourceLoader.GetString(327), EmbeddedResourceLoader.GetString(469) }, EmbeddedResourceLoader.GetString(358));
	        }

	        SetColumnSort(OrdersByMonthReportDefinition,EmbeddedResourceLoader.GetString(358),ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);
	        SetColumnSort(OrdersByMonthReportDefinition,EmbeddedResourceLoader.GetString(327),ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);

	        SetSupplierFilters(OrdersByMonthReportDefinition);

	        SalesByInvoiceItemReportDefinition = CreateInvoiceItemReport(m_DataAccess,ReportStrings.SALES_BY_INVOICE_ITEM_TITLE,EmbeddedResourceLoader.GetString(22261),true);
	        // VAT registration adds GetString(22345) and GetString(22372) to the item list; the
	        // quote and order item reports below follow the same rule.
	        SetReportColours(SalesByInvoiceItemReportDefinition);
	        SalesByInvoiceItemReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        {
			        SetVisibleColumns(SalesByInvoiceItemReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(22266), EmbeddedResourceLoader.GetString(22299), EmbeddedResourceLoader.GetString(22326), EmbeddedResourceLoader.GetString(22345), EmbeddedResourceLoader.GetString(22372), EmbeddedResourceLoader.GetString(22389) }, "");
		        }
	        }
	        else
	        {
		        SetVisibleColumns(SalesByInvoiceItemReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22024), EmbeddedResourceLoader.GetString(22033), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(22266), EmbeddedResourceLoader.GetString(22299), EmbeddedResourceLoader.GetString(22326), EmbeddedResourceLoader.GetString(22389) }, "");
	        }

	        SetCustomerFilters(SalesByInvoiceItemReportDefinition);

	        SalesByQuoteItemReportDefinition = CreateQuoteItemReport(m_DataAccess,ReportStrings.SALES_BY_QUOTE_ITEM_TITLE,EmbeddedResourceLoader.GetString(22420),true);
	        // The quote item list starts with GetString(291) and has no GetString(22033); the
	        // customer filters then apply.
	        SetReportColours(SalesByQuoteItemReportDefinition);
	        SalesByQuoteItemReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        {
			        SetVisibleColumns(SalesByQuoteItemReportDefinition,new String[] { EmbeddedResourceLoader.GetString(291), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(22266), EmbeddedResourceLoader.GetString(22299), EmbeddedResourceLoader.GetString(22326), EmbeddedResourceLoader.GetString(22345), EmbeddedResourceLoader.GetString(22372), EmbeddedResourceLoader.GetString(22389) }, "");
		        }
	        }
	        else
	        {
		        SetVisibleColumns(SalesByQuoteItemReportDefinition,new String[] { EmbeddedResourceLoader.GetString(291), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(22266), EmbeddedResourceLoader.GetString(22299), EmbeddedResourceLoader.GetString(22326), EmbeddedResourceLoader.GetString(22389) }, "");
	        }

	        SetCustomerFilters(SalesByQuoteItemReportDefinition);

	        SalesByOrderItemReportDefinition = CreateOrderItemReport(m_DataAccess,ReportStrings.SALES_BY_ORDER_ITEM_TITLE,EmbeddedResourceLoader.GetString(22425),true);
	        // The order item list uses GetString(22076) and GetString(1225) in place of the
	        // invoice identifiers and the customer column, matching the supplier filters applied
	        // after.
	        SetReportColours(SalesByOrderItemReportDefinition);
	        SalesByOrderItemReportDefinition.ExtraPrimaryMerged = true;

            if (m_DataAccess.CompanyData.VATRegistered)
            {
		        {
			        SetVisibleColumns(SalesByOrderItemReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22076), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(1225), EmbeddedResourceLoader.GetString(22266), EmbeddedResourceLoader.GetString(22299), EmbeddedResourceLoader.GetString(22326), EmbeddedResourceLoader.GetString(22345), EmbeddedResourceLoader.GetString(22372), EmbeddedResourceLoader.GetString(22389) }, "");
		        }
	        }
	        else
	        {
		        SetVisibleColumns(SalesByOrderItemReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22076), EmbeddedResourceLoader.GetString(306), EmbeddedResourceLoader.GetString(1225), EmbeddedResourceLoader.GetString(22266), EmbeddedResourceLoader.GetString(22299), EmbeddedResourceLoader.GetString(22326), EmbeddedResourceLoader.GetString(22389) }, "");
	        }

	        SetSupplierFilters(SalesByOrderItemReportDefinition);

	        ProductsOnOrderReportDefinition = CreateProductsOnOrderReport(m_DataAccess,ReportStrings.PRODUCTS_ON_ORDER_TITLE,EmbeddedResourceLoader.GetString(22430),true);
	        // There is no grouping. GetString(22101) is listed first and later gets a text filter,
	        // an ascending sort and the Columns-level primary filter name, next to the factory's
	        // report-level PrimaryFilterDataName of GetString(261).
	        SetReportColours(ProductsOnOrderReportDefinition);
	        ProductsOnOrderReportDefinition.ExtraPrimaryMerged = true;

	        SetVisibleColumns(ProductsOnOrderReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22101), EmbeddedResourceLoader.GetString(22076), EmbeddedResourceLoader.GetString(22435), EmbeddedResourceLoader.GetString(1225), EmbeddedResourceLoader.GetString(306) },"");

	        // Turning ShowTotal on is guarded like the other column tweaks, so a missing
	        // GetString(22435) column leaves the definition as the lookups built it.
	        Column = ProductsOnOrderReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22435));
	        if (Column != null)
	        {
		        Column.ShowTotal = true;
	        }
	
	        Column = ProductsOnOrderReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22101));
	        if (Column != null)
	        {
		        FilterText ProductCodeFilter = new FilterText();
		        Column.FilterCriterion = ProductCodeFilter;
		        Column.SortDirection = ReportColumn.T_SORT_DIRECTION.SD_ASCENDING;
		        ProductsOnOrderReportDefinition.Columns.PrimaryFilterDataName = Column.DataName;
	        }

	        StockValueReportDefinition = CreateStockValueReport(m_DataAccess,ReportStrings.STOCK_VALUE_TITLE,EmbeddedResourceLoader.GetString(22462),true);
	        // Six visible columns. GetString(22101) becomes the Columns-level primary filter with
	        // a text filter, and totals are switched off for GetString(22467) and GetString(22500)
	        // if those columns exist.
	        SetReportColours(StockValueReportDefinition);
	        StockValueReportDefinition.ExtraPrimaryMerged = true;

	        SetVisibleColumns(StockValueReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22101), EmbeddedResourceLoader.GetString(22467), EmbeddedResourceLoader.GetString(22500), EmbeddedResourceLoader.GetString(22533), EmbeddedResourceLoader.GetString(22568), EmbeddedResourceLoader.GetString(22611) },"");

	        Column = StockValueReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22101));
	        if (Column != null)
	        {
		        FilterText ProductCodeFilter = new FilterText();
		        Column.FilterCriterion = ProductCodeFilter;
		        StockValueReportDefinition.Columns.PrimaryFilterDataName = Column.DataName;
	        }

	        Column = StockValueReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22467));
	        if (Column != null)
	        {
		        Column.ShowTotal = false;
	        }

	        Column = StockValueReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(22500));
	        if (Column != null)
	        {
		        Column.ShowTotal = false;
	        }

	        CustomerReportDefinition = CreateCustomerReport(m_DataAccess,ReportStrings.CUSTOMER_TITLE,EmbeddedResourceLoader.GetString(22656),true);
	        // Only recoloured and given five visible columns: it is not marked ExtraPrimaryMerged
	        // and has no filters.
	        SetReportColours(CustomerReportDefinition);
	        SetVisibleColumns(CustomerReportDefinition,new String[] { EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(22661), EmbeddedResourceLoader.GetString(22700), EmbeddedResourceLoader.GetString(22739), EmbeddedResourceLoader.GetString(22780)  },"");

	        RecurringInvoicesReportDefinition = CreateRecurringInvoiceReport(m_DataAccess,ReportStrings.RECURRING_INVOICES_TITLE,EmbeddedResourceLoader.GetString(22811),true);
	        // The factory's ascending sort on GetString(21779) survives SetVisibleColumns, and
	        // that column becomes the second visible one.
	        SetReportColours(RecurringInvoicesReportDefinition);
	        SetVisibleColumns(RecurringInvoicesReportDefinition,new String[] { EmbeddedResourceLoader.GetString(22816), EmbeddedResourceLoader.GetString(21779), EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(22831), EmbeddedResourceLoader.GetString(22850), EmbeddedResourceLoader.GetString(469)  },"");

	        CustomerSummaryReportDefinition = CreateCustomerSummaryReport(m_DataAccess,ReportStrings.CUSTOMER_SUMMARY_TITLE,EmbeddedResourceLoader.GetString(22863),true);
	        // Only three of the factory's columns are shown, so the GetString(21796) and
	        // tax-titled GetString(21846) columns remain in the set but hidden.
	        SetReportColours(CustomerSummaryReportDefinition);
	        CustomerSummaryReportDefinition.ExtraPrimaryMerged = true;
	        SetVisibleColumns(CustomerSummaryReportDefinition,new String[] { EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(21869), EmbeddedResourceLoader.GetString(21823) },"");
	        SetCustomerFilters(CustomerSummaryReportDefinition);

	        AgedDebtorsReportDefinition = CreateAgedDebtorsReport(m_DataAccess,ReportStrings.AGED_DEBTORS_TITLE,EmbeddedResourceLoader.GetString(22868),true);
	        SetReportColours(AgedDebtorsReportDefinition);
	        // Seven visible columns with GetString(416) first and sorted ascending by the next
	        // call, but not grouped, because the grouping name is empty.
	        SetVisibleColumns(AgedDebtorsReportDefinition,new String[] { EmbeddedResourceLoader.GetString(416), EmbeddedResourceLoader.GetString(22873), EmbeddedResourceLoader.GetString(22902), EmbeddedResourceLoader.GetString(22919), EmbeddedResourceLoader.GetString(22936), EmbeddedResourceLoader.GetString(22953), EmbeddedResourceLoader.GetString(22978) },"");
	        SetColumnSort(AgedDebtorsReportDefinition,EmbeddedResourceLoader.GetString(416),ReportColumn.T_SORT_DIRECTION.SD_ASCENDING);

	        // The contact filter is set directly instead of through SetCustomerFilters, so this
	        // report gets no date or paid filter and no Columns-level secondary or tertiary filter
	        // name.
	        Column = AgedDebtorsReportDefinition.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(416));
	        if (Column != null)
	        {
		        FilterContact ContactFilter = new FilterContact(Filter.T_FILTER_KIND.FT_CONTACT);
		        Column.FilterCriterion = ContactFilter;
		        AgedDebtorsReportDefinition.Columns.PrimaryFilterDataName = Column.DataName;
	        }
        }
    }
}
