/*
 * Loads a company's XML file into memory once, in the constructor, and turns its sections into
 * settings, contacts, products and the invoice, quote, order and recurring lists that the reports
 * read. After that, only the stored report definitions are read from or written to the
 * XmlDocument. Missing sections, elements and attributes fall back to defaults through ReadText,
 * so a new or sparse file still loads, but a present value that will not parse throws. Products
 * are read before any invoice so that items can be linked to them. Invoices link to the same
 * contact objects that ContactsList hands out, so reference comparisons between the two hold.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace SliQDataInterface
{
    /// <summary>
    /// A company's data: one XML file, read whole when made and kept in memory. The stored
    /// reports are written back to the file on every SaveReport and DeleteReport. A file that
    /// does not exist is an empty company with default settings, created at the first save.
    /// </summary>
    public class CDataAccess
    {
        /// <summary>
        /// Kept after loading because DatabaseReports, SaveReport and DeleteReport work on it
        /// directly, and Save writes it whole, so the other sections of the file are written back
        /// as they were loaded.
        /// </summary>
        private readonly XmlDocument m_Document = new XmlDocument();
        /// <summary>
        /// All contacts of both types. ContactsList filters new lists from it but shares the
        /// contact objects, which is why Invoice.CustomerData and a customer from CustomerDataList
        /// compare equal by reference.
        /// </summary>
        private readonly List<CCustomerData> m_Contacts = new List<CCustomerData>();
        /// <summary>
        /// Kept apart from InvoiceDataList, so these templates are not counted in CCustomerStatus
        /// balances.
        /// </summary>
        private readonly List<CInvoiceData> m_RecurringTransactions;

        /// <summary>
        /// Reads the company file FileName.
        /// </summary>
        public CDataAccess(string FileName)
        {
            this.FileName = FileName;
            // A missing file gives an in-memory document with an empty Company root; nothing is
            // written until SaveReport, whose Save then creates the file.
            if (File.Exists(FileName))
            {
                // Load throws on malformed XML; the name of the root element is not checked.
                m_Document.Load(FileName);
            }
            else
            {
                m_Document.AppendChild(m_Document.CreateElement("Company"));
            }
            XmlElement Root = m_Document.DocumentElement;

            // Element may be null here; ReadText then returns every default, so a file without
            // ControlData gives CurrencySymbol "£" and TaxName "VAT".
            XmlElement Element = Root["ControlData"];
            ControlData = new CControlData();
            ControlData.CurrencySymbol = ReadText(Element, "CurrencySymbol", "£");
            ControlData.TaxName = ReadText(Element, "TaxName", "VAT");

            Element = Root["CompanyData"];
            CompanyData = new CCompanyData();
            CompanyData.CompanyName = ReadText(Element, "CompanyName", "");
            CompanyData.VATRegistered = ReadBool(Element, "VATRegistered", true);

            foreach (XmlElement ContactElement in Elements(Root["ContactsList"], "Contact"))
            {
                CCustomerData Contact = new CCustomerData();
                Contact.UniqueID = ReadText(ContactElement, "UniqueID", "");
                // Enum.Parse is case-sensitive and throws on a Type that is not a T_TYPE member,
                // so one bad contact stops the whole load.
                Contact.Type = (CCustomerData.T_TYPE)Enum.Parse(typeof(CCustomerData.T_TYPE), ReadText(ContactElement, "Type", "T_STANDARD"));
                Contact.CompanyName = ReadText(ContactElement, "CompanyName", "");
                Contact.ContactName = ReadText(ContactElement, "ContactName", "");
                Contact.Phone = ReadText(ContactElement, "Phone", "");
                Contact.Email = ReadText(ContactElement, "Email", "");
                Contact.Address = ReadText(ContactElement, "Address", "");
                m_Contacts.Add(Contact);
            }
            // A snapshot of customers only; suppliers are reached through
            // ContactsList(T_POTENTIAL).
            CustomerDataList = ContactsList(CCustomerData.T_TYPE.T_STANDARD);

            List<ProductData> Products = new List<ProductData>();
            foreach (XmlElement ProductElement in Elements(Root["ProductList"], "Product"))
            {
                ProductData Product = new ProductData();
                Product.UniqueID = ReadText(ProductElement, "UniqueID", "");
                Product.ItemCode = ReadText(ProductElement, "ItemCode", "");
                Product.Description = ReadText(ProductElement, "Description", "");
                // Missing prices and stock levels read as 0 rather than failing.
                Product.SalesPrice = ReadDecimal(ProductElement, "SalesPrice");
                Product.CostPrice = ReadDecimal(ProductElement, "CostPrice");
                Product.StockLevel = ReadDecimal(ProductElement, "StockLevel");
                Product.ItemKind = (ProductData.T_ITEM_KIND)Enum.Parse(typeof(ProductData.T_ITEM_KIND), ReadText(ProductElement, "ItemKind", "IT_PRODUCT"));
                Product.IsProduct = ReadBool(ProductElement, "IsProduct", true);
                Products.Add(Product);
            }
            // ProductList must be assigned before the ReadInvoices calls below, because they look
            // up each item's product through it.
            ProductList = new ProductDataList(Products);

            // The list fixes only the default Kind; an explicit Kind attribute overrides it, so an
            // Invoice element carrying Kind="QUOTE" becomes a quote inside InvoiceDataList.
            InvoiceDataList = new CInvoiceDataList(ReadInvoices(Root["InvoiceDataList"], "Invoice", CInvoiceData.T_KIND.INVOICE));
            QuoteDataList = new CInvoiceDataList(ReadInvoices(Root["QuoteDataList"], "Quote", CInvoiceData.T_KIND.QUOTE));
            OrdersDataList = new CInvoiceDataList(ReadInvoices(Root["OrdersDataList"], "Order", CInvoiceData.T_KIND.ORDER));
            // Recurring templates use Invoice elements and the INVOICE default kind, but under
            // their own parent element.
            m_RecurringTransactions = ReadInvoices(Root["RecurringTransactions"], "Invoice", CInvoiceData.T_KIND.INVOICE);
        }

        /// <summary>
        /// The company file.
        /// </summary>
        public string FileName { get; }

        /// <summary>
        /// Control settings (currency symbol, tax name).
        /// </summary>
        public CControlData ControlData { get; }

        /// <summary>
        /// Company details.
        /// </summary>
        public CCompanyData CompanyData { get; }

        /// <summary>
        /// Invoices and credit notes.
        /// </summary>
        public CInvoiceDataList InvoiceDataList { get; }

        /// <summary>
        /// Quotes.
        /// </summary>
        public CInvoiceDataList QuoteDataList { get; }

        /// <summary>
        /// Purchase orders.
        /// </summary>
        public CInvoiceDataList OrdersDataList { get; }

        /// <summary>
        /// Customers (not suppliers).
        /// </summary>
        public CCustomerDataList CustomerDataList { get; }

        /// <summary>
        /// Products.
        /// </summary>
        public ProductDataList ProductList { get; }

        /// <summary>
        /// The stored reports, read afresh from the document (an empty list when none).
        /// </summary>
        public List<DatabaseReportDefinition> DatabaseReports
        {
            get
            {
                List<DatabaseReportDefinition> Reports = new List<DatabaseReportDefinition>();
                // Parsed again on every read, so each call returns new objects, and changing them
                // does not touch the document until SaveReport.
                foreach (XmlElement Element in Elements(m_Document.DocumentElement["DatabaseReports"], "Report"))
                {
                    DatabaseReportDefinition Report = new DatabaseReportDefinition();
                    // A missing or non-integer ID attribute makes int.Parse throw, which fails the
                    // whole list.
                    Report.ID = int.Parse(Element.GetAttribute("ID"), CultureInfo.InvariantCulture);
                    Report.Definition = Element.InnerText;
                    Reports.Add(Report);
                }
                return Reports;
            }
        }

        /// <summary>
        /// Stores Report (a new one gets the next free ID) and writes the file.
        /// </summary>
        public void SaveReport(DatabaseReportDefinition Report)
        {
            XmlElement Reports = m_Document.DocumentElement["DatabaseReports"];
            if (Reports == null)
            {
                // The DatabaseReports section is created on the first save.
                Reports = (XmlElement)m_Document.DocumentElement.AppendChild(m_Document.CreateElement("DatabaseReports"));
            }
            // Looked up by ID only after the section exists; a match is an update that keeps the
            // element and its position.
            XmlElement Element = ReportElement(Report);
            if (Element == null)
            {
                // An ID of 0 marks a new report. It takes one more than the highest stored ID:
                // stored IDs 3 and 7 give 8, and an empty section gives 1. The new ID is written
                // back into Report, so saving the same object again updates it rather than
                // duplicating it.
                if (Report.ID == 0)
                {
                    foreach (XmlElement Stored in Elements(Reports, "Report"))
                    {
                        Report.ID = Math.Max(Report.ID, int.Parse(Stored.GetAttribute("ID"), CultureInfo.InvariantCulture));
                    }
                    Report.ID++;
                }
                // A non-zero ID with no stored match is appended under that ID as given.
                Element = (XmlElement)Reports.AppendChild(m_Document.CreateElement("Report"));
                Element.SetAttribute("ID", Report.ID.ToString(CultureInfo.InvariantCulture));
            }
            // InnerText stores the definition as escaped text, replacing any earlier content, so
            // it is never parsed as XML.
            Element.InnerText = Report.Definition;
            // Every save writes the whole document, including the loaded sections, to FileName.
            m_Document.Save(FileName);
        }

        /// <summary>
        /// Removes the stored Report and writes the file.
        /// </summary>
        public void DeleteReport(DatabaseReportDefinition Report)
        {
            XmlElement Element = ReportElement(Report);
            if (Element != null)
            {
                // A report whose ID is not stored is ignored and the file is not written.
                Element.ParentNode.RemoveChild(Element);
                m_Document.Save(FileName);
            }
        }

        /// <summary>
        /// Nothing to do: the whole file is read when the data access is made.
        /// </summary>
        public void EnsureAllInvoiceDataLoaded()
        {
        }

        /// <summary>
        /// The recurring invoice templates.
        /// </summary>
        public List<CInvoiceData> GetRecurringTransactions()
        {
            // Returns the list itself, so a caller that changes it changes what later calls see.
            return m_RecurringTransactions;
        }

        /// <summary>
        /// The contacts of one type: customers (T_STANDARD) or suppliers (T_POTENTIAL).
        /// </summary>
        public CCustomerDataList ContactsList(CCustomerData.T_TYPE Type)
        {
            // FindAll builds a new list on each call, in file order; the contact objects inside
            // are shared with m_Contacts.
            return new CCustomerDataList(m_Contacts.FindAll(Contact => Contact.Type == Type));
        }

        private XmlElement ReportElement(DatabaseReportDefinition Report)
        {
            // Matching is on the invariant-culture text of the ID, so a stored attribute written
            // another way, such as "07" for 7, is not found.
            string ID = Report.ID.ToString(CultureInfo.InvariantCulture);
            foreach (XmlElement Element in Elements(m_Document.DocumentElement["DatabaseReports"], "Report"))
            {
                if (Element.GetAttribute("ID") == ID)
                {
                    return Element;
                }
            }
            return null;
        }

        private List<CInvoiceData> ReadInvoices(XmlElement Parent, string Name, CInvoiceData.T_KIND Kind)
        {
            List<CInvoiceData> Result = new List<CInvoiceData>();
            foreach (XmlElement Element in Elements(Parent, Name))
            {
                CInvoiceData Invoice = new CInvoiceData();
                Invoice.DataAccess = this;
                Invoice.Kind = (CInvoiceData.T_KIND)Enum.Parse(typeof(CInvoiceData.T_KIND), ReadText(Element, "Kind", Kind.ToString()));
                Invoice.UniqueID = ReadText(Element, "UniqueID", "");
                Invoice.Number = ReadText(Element, "Number", "");
                Invoice.Reference = ReadText(Element, "Reference", "");
                Invoice.Date = ReadDate(Element, "Date");
                Invoice.DueDate = ReadDate(Element, "DueDate");
                Invoice.SalesPerson = ReadText(Element, "SalesPerson", "");
                Invoice.Status = ReadText(Element, "Status", "");
                Invoice.Void = ReadBool(Element, "Void", false);
                Invoice.TaxInclusivePrices = ReadBool(Element, "TaxInclusivePrices", false);
                string CustomerID = ReadText(Element, "CustomerID", "");
                // Searches contacts of both types by UniqueID and takes the first match; an ID
                // with no match leaves CustomerData null, and such an invoice belongs to no
                // customer's status.
                Invoice.CustomerData = m_Contacts.Find(Contact => Contact.UniqueID == CustomerID);
                Invoice.Frequency = ReadText(Element, "Frequency", "");
                Invoice.NextDate = ReadDate(Element, "NextDate");
                Invoice.Enabled = ReadBool(Element, "Enabled", false);
                foreach (XmlElement ItemElement in Elements(Element, "Item"))
                {
                    CInvoiceItem Item = new CInvoiceItem();
                    Item.ProductID = ReadText(ItemElement, "ProductID", "");
                    // The item keeps ProductID as read, whatever the lookup returns.
                    Item.Product = ProductList.ProductWithID(Item.ProductID);
                    Item.Description = ReadText(ItemElement, "Description", "");
                    Item.Quantity = ReadDecimal(ItemElement, "Quantity");
                    Item.UnitPrice = ReadDecimal(ItemElement, "UnitPrice");
                    Item.TaxRate = ReadDecimal(ItemElement, "TaxRate");
                    Item.IsCarriageInvoiceItem = ReadBool(ItemElement, "IsCarriageInvoiceItem", false);
                    Item.IsSubTotal = ReadBool(ItemElement, "IsSubTotal", false);
                    Invoice.Items.Add(Item);
                }
                foreach (XmlElement PaymentElement in Elements(Element, "Payment"))
                {
                    CPayment Payment = new CPayment();
                    Payment.Date = ReadDate(PaymentElement, "Date");
                    Payment.Amount = ReadDecimal(PaymentElement, "Amount");
                    Payment.Method = ReadText(PaymentElement, "Method", "");
                    Invoice.Payments.Add(Payment);
                }
                Result.Add(Invoice);
            }
            return Result;
        }

        /// <summary>
        /// The child elements of Parent named Name (none when Parent is null).
        /// </summary>
        private static List<XmlElement> Elements(XmlElement Parent, string Name)
        {
            List<XmlElement> Children = new List<XmlElement>();
            // A null Parent, which is a missing section, gives an empty list, and this lets every
            // caller treat missing sections as empty.
            if (Parent != null)
            {
                // Only direct children are searched; text, comments and other non-element nodes
                // are skipped.
                foreach (XmlNode Node in Parent.ChildNodes)
                {
                    if (Node is XmlElement && Node.Name == Name)
                    {
                        Children.Add((XmlElement)Node);
                    }
                }
            }
            return Children;
        }

        private static string ReadText(XmlElement Element, string Name, string Default)
        {
            // The default is used only when the attribute is absent. A present but empty attribute
            // returns "", which ReadBool and ReadDecimal then fail to parse.
            if (Element != null && Element.HasAttribute(Name))
            {
                return Element.GetAttribute(Name);
            }
            return Default;
        }

        private static bool ReadBool(XmlElement Element, string Name, bool Default)
        {
            // XmlConvert accepts the XML Schema forms "true", "false", "1" and "0", not "True" or
            // "yes".
            return XmlConvert.ToBoolean(ReadText(Element, Name, Default ? "true" : "false"));
        }

        private static decimal ReadDecimal(XmlElement Element, string Name)
        {
            // The invariant culture makes '.' the decimal separator on every machine, so "12.50"
            // reads as 12.50.
            return decimal.Parse(ReadText(Element, Name, "0"), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A yyyy-MM-dd date; DateTime.MinValue when the attribute is missing.
        /// </summary>
        private static DateTime ReadDate(XmlElement Element, string Name)
        {
            string Value = ReadText(Element, Name, "");
            // An empty attribute is treated the same as a missing one.
            if (Value == "")
            {
                return DateTime.MinValue;
            }
            // Any value with a time part or another layout throws.
            return DateTime.ParseExact(Value, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}
