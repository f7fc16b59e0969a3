namespace ReportLookups {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ReportStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ReportStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ReportLookups.ReportStrings", typeof(ReportStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AGED_DEBTORS_TITLE {
            get {
                return ResourceManager.GetString("AGED_DEBTORS_TITLE", resourceCulture);
            }
        }
        
        internal static string ALIGN_CENTRE {
            get {
                return ResourceManager.GetString("ALIGN_CENTRE", resourceCulture);
            }
        }
        
        internal static string ALIGN_LEFT {
            get {
                return ResourceManager.GetString("ALIGN_LEFT", resourceCulture);
            }
        }
        
        internal static string ALIGN_RIGHT {
            get {
                return ResourceManager.GetString("ALIGN_RIGHT", resourceCulture);
            }
        }
        
        internal static string AMOUNT {
            get {
                return ResourceManager.GetString("AMOUNT", resourceCulture);
            }
        }
        
        internal static string AT_LEAST_ONE_COLUMN_MUST_BE_USED {
            get {
                return ResourceManager.GetString("AT_LEAST_ONE_COLUMN_MUST_BE_USED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap busy {
            get {
                object obj = ResourceManager.GetObject("busy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CREDIT_AVAILABLE {
            get {
                return ResourceManager.GetString("CREDIT_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string CREDIT_CLEARED {
            get {
                return ResourceManager.GetString("CREDIT_CLEARED", resourceCulture);
            }
        }
        
        internal static string CURRENT {
            get {
                return ResourceManager.GetString("CURRENT", resourceCulture);
            }
        }
        
        internal static string CUSTOMER_PRODUCT_SALES_TITLE {
            get {
                return ResourceManager.GetString("CUSTOMER_PRODUCT_SALES_TITLE", resourceCulture);
            }
        }
        
        internal static string CUSTOMER_SUMMARY_TITLE {
            get {
                return ResourceManager.GetString("CUSTOMER_SUMMARY_TITLE", resourceCulture);
            }
        }
        
        internal static string CUSTOMER_TITLE {
            get {
                return ResourceManager.GetString("CUSTOMER_TITLE", resourceCulture);
            }
        }
        
        internal static string DAYS {
            get {
                return ResourceManager.GetString("DAYS", resourceCulture);
            }
        }
        
        internal static string DEBTOR_REPORT_TITLE {
            get {
                return ResourceManager.GetString("DEBTOR_REPORT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ADDRESS_1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ADDRESS_1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ADDRESS_2_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ADDRESS_2_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ADDRESS_3_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ADDRESS_3_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ADDRESS_4_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ADDRESS_4_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ADDRESS_5_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ADDRESS_5_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ADDRESS_6_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ADDRESS_6_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ADDRESS_7_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ADDRESS_7_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ADDRESS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ADDRESS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_AGE_IN_DAYS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_AGE_IN_DAYS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_AMOUNT_DUE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_AMOUNT_DUE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_AMOUNT_OVERDUE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_AMOUNT_OVERDUE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_AMOUNT_PAID_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_AMOUNT_PAID_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CARRIAGE_GROSS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CARRIAGE_GROSS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CARRIAGE_NET_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CARRIAGE_NET_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_COST_OF_GOODS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_COST_OF_GOODS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CURRENT_BALANCE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CURRENT_BALANCE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOM_DATE1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOM_DATE1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOM_STRING1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOM_STRING1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOM_STRING2_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOM_STRING2_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_ACCOUNT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_ACCOUNT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_ADDRESS_1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_ADDRESS_1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_ADDRESS_2_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_ADDRESS_2_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_ADDRESS_3_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_ADDRESS_3_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_ADDRESS_4_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_ADDRESS_4_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_ADDRESS_5_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_ADDRESS_5_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_ADDRESS_6_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_ADDRESS_6_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_ADDRESS_7_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_ADDRESS_7_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_ADDRESS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_ADDRESS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_BANK_ACCOUNT_NAME_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_BANK_ACCOUNT_NAME_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_BANK_ACCOUNT_NUMBER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_BANK_ACCOUNT_NUMBER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_CONTACT_NAME_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_CONTACT_NAME_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_CREDIT_LIMIT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_CREDIT_LIMIT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_CUSTOM_DATE1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_CUSTOM_DATE1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_CUSTOM_STRING1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_CUSTOM_STRING1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_CUSTOM_STRING2_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_CUSTOM_STRING2_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_DELIVERY_ADDRESS_1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_DELIVERY_ADDRESS_1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_DELIVERY_ADDRESS_2_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_DELIVERY_ADDRESS_2_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_DELIVERY_ADDRESS_3_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_DELIVERY_ADDRESS_3_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_DELIVERY_ADDRESS_4_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_DELIVERY_ADDRESS_4_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_DELIVERY_ADDRESS_5_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_DELIVERY_ADDRESS_5_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_DELIVERY_ADDRESS_6_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_DELIVERY_ADDRESS_6_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_DELIVERY_ADDRESS_7_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_DELIVERY_ADDRESS_7_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_DELIVERY_ADDRESS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_DELIVERY_ADDRESS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_EMAIL_ADDRESS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_EMAIL_ADDRESS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_FAX_NUMBER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_FAX_NUMBER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_GROSS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_GROSS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_MAKE_CHEQUES_TO_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_MAKE_CHEQUES_TO_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_MOBILE_NUMBER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_MOBILE_NUMBER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_NAME_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_NAME_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_NET_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_NET_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_NOTES_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_NOTES_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_PAYMENT_TERM_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_PAYMENT_TERM_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_PERCENT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_PERCENT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_PHONE_NUMBER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_PHONE_NUMBER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_PRICE_BAND_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_PRICE_BAND_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_SORT_CODE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_SORT_CODE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_CUSTOMER_WEBSITE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_CUSTOMER_WEBSITE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DATE_PAID_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DATE_PAID_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DATE_RAISED_MONTH_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DATE_RAISED_MONTH_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DATE_RAISED_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DATE_RAISED_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DATE_RAISED_WEEK_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DATE_RAISED_WEEK_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DATE_RAISED_YEAR_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DATE_RAISED_YEAR_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DATE_REQUIRED_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DATE_REQUIRED_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DAYS_OVERDUE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DAYS_OVERDUE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DEBT_OUTSTANDING_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DEBT_OUTSTANDING_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DELIVERY_ADDRESS_1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DELIVERY_ADDRESS_1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DELIVERY_ADDRESS_2_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DELIVERY_ADDRESS_2_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DELIVERY_ADDRESS_3_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DELIVERY_ADDRESS_3_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DELIVERY_ADDRESS_4_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DELIVERY_ADDRESS_4_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DELIVERY_ADDRESS_5_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DELIVERY_ADDRESS_5_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DELIVERY_ADDRESS_6_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DELIVERY_ADDRESS_6_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DELIVERY_ADDRESS_7_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DELIVERY_ADDRESS_7_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DELIVERY_ADDRESS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DELIVERY_ADDRESS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_DUE_DATE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_DUE_DATE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ENABLED_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ENABLED_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_GROSS_TOTAL_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_GROSS_TOTAL_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ID_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ID_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_INVOICE_DATE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_INVOICE_DATE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_INVOICE_ID_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_INVOICE_ID_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_INVOICE_REFERENCE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_INVOICE_REFERENCE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_INVOICE_REPORT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_INVOICE_REPORT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ITEM_CODE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ITEM_CODE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ITEM_DATE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ITEM_DATE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ITEM_DESCRIPTION_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ITEM_DESCRIPTION_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ITEM_EACH_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ITEM_EACH_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ITEM_GROSS_TOTAL_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ITEM_GROSS_TOTAL_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ITEM_NET_TOTAL_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ITEM_NET_TOTAL_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ITEM_NUMBER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ITEM_NUMBER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ITEM_QUANTITY_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ITEM_QUANTITY_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ITEM_UNIT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ITEM_UNIT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_MONTH_RAISED_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_MONTH_RAISED_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_NET_TOTAL_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_NET_TOTAL_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_NOTES_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_NOTES_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ORDER_DATE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ORDER_DATE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_ORDER_REFERENCE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_ORDER_REFERENCE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_OUTSTANDING_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_OUTSTANDING_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PAID_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PAID_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PAYMENT_DATE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PAYMENT_DATE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PAYMENT_GROSS_AMOUNT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PAYMENT_GROSS_AMOUNT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PAYMENT_METHOD_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PAYMENT_METHOD_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PAYMENT_MONTH_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PAYMENT_MONTH_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PAYMENT_NET_AMOUNT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PAYMENT_NET_AMOUNT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PAYMENT_YEAR_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PAYMENT_YEAR_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PAYMENTS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PAYMENTS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PERIOD_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PERIOD_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_AVERAGE_PURCHASE_PRICE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_AVERAGE_PURCHASE_PRICE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_AVERAGE_SALES_PRICE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_AVERAGE_SALES_PRICE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_BELOW_STOCK_REORDER_LEVEL_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_BELOW_STOCK_REORDER_LEVEL_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_COST_PRICE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_COST_PRICE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_COUNT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_COUNT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_CUSTOM_DATE1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_CUSTOM_DATE1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_CUSTOM_STRING1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_CUSTOM_STRING1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_CUSTOM_STRING2_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_CUSTOM_STRING2_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_DESCRIPTION_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_DESCRIPTION_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_DISCOUNT_TYPE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_DISCOUNT_TYPE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_ITEM_CODE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_ITEM_CODE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_KIND_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_KIND_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_NOTES_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_NOTES_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_PERCENT_OF_TOTAL_PURCHASES_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_PERCENT_OF_TOTAL_PURCHASES_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_PERCENT_OF_TOTAL_SALES_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_PERCENT_OF_TOTAL_SALES_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_PREFERRED_SUPPLIER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_PREFERRED_SUPPLIER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_QUANTITY_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_QUANTITY_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_REORDER_STOCK_AMOUNT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_REORDER_STOCK_AMOUNT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_REORDER_STOCK_LEVEL_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_REORDER_STOCK_LEVEL_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_SALES_PRICE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_SALES_PRICE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_STOCK_COST_VALUE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_STOCK_COST_VALUE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_STOCK_LEVEL_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_STOCK_LEVEL_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_STOCK_SALES_VALUE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_STOCK_SALES_VALUE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PRODUCT_VALUE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PRODUCT_VALUE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_PROFIT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_PROFIT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_QUOTE_REFERENCE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_QUOTE_REFERENCE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_QUOTE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_QUOTE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_REF_QUOTE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_REF_QUOTE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_REPORT_DATE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_REPORT_DATE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_REPORT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_REPORT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SALES_PERSON_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SALES_PERSON_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SENT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SENT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SHIP_DATE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SHIP_DATE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SHIP_VIA_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SHIP_VIA_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_STATUS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_STATUS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_ACCOUNT_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_ACCOUNT_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_ADDRESS_1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_ADDRESS_1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_ADDRESS_2_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_ADDRESS_2_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_ADDRESS_3_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_ADDRESS_3_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_ADDRESS_4_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_ADDRESS_4_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_ADDRESS_5_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_ADDRESS_5_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_ADDRESS_6_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_ADDRESS_6_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_ADDRESS_7_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_ADDRESS_7_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_ADDRESS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_ADDRESS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_BANK_ACCOUNT_NAME_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_BANK_ACCOUNT_NAME_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_BANK_ACCOUNT_NUMBER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_BANK_ACCOUNT_NUMBER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_CONTACT_NAME_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_CONTACT_NAME_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_CUSTOM_DATE1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_CUSTOM_DATE1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_CUSTOM_STRING1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_CUSTOM_STRING1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_CUSTOM_STRING2_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_CUSTOM_STRING2_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_DELIVERY_ADDRESS_1_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_DELIVERY_ADDRESS_1_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_DELIVERY_ADDRESS_2_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_DELIVERY_ADDRESS_2_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_DELIVERY_ADDRESS_3_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_DELIVERY_ADDRESS_3_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_DELIVERY_ADDRESS_4_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_DELIVERY_ADDRESS_4_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_DELIVERY_ADDRESS_5_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_DELIVERY_ADDRESS_5_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_DELIVERY_ADDRESS_6_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_DELIVERY_ADDRESS_6_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_DELIVERY_ADDRESS_7_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_DELIVERY_ADDRESS_7_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_DELIVERY_ADDRESS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_DELIVERY_ADDRESS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_EMAIL_ADDRESS_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_EMAIL_ADDRESS_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_FAX_NUMBER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_FAX_NUMBER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_MAKE_CHEQUES_TO_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_MAKE_CHEQUES_TO_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_MOBILE_NUMBER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_MOBILE_NUMBER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_NAME_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_NAME_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_NOTES_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_NOTES_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_PAYMENT_TERM_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_PAYMENT_TERM_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_PHONE_NUMBER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_PHONE_NUMBER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_SORT_CODE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_SORT_CODE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_SUPPLIER_WEBSITE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_SUPPLIER_WEBSITE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_TAX_INCL_PRICES_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_TAX_INCL_PRICES_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_TERM_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_TERM_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_TYPE_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_TYPE_TITLE", resourceCulture);
            }
        }
        
        internal static string DEFAULT_YEAR_RAISED_TITLE {
            get {
                return ResourceManager.GetString("DEFAULT_YEAR_RAISED_TITLE", resourceCulture);
            }
        }
        
        internal static string DISCOUNT {
            get {
                return ResourceManager.GetString("DISCOUNT", resourceCulture);
            }
        }
        
        internal static string FILTER_BY {
            get {
                return ResourceManager.GetString("FILTER_BY", resourceCulture);
            }
        }
        
        internal static string GROUP_COLUMN_MUST_ALWAYS_BE_SORTED {
            get {
                return ResourceManager.GetString("GROUP_COLUMN_MUST_ALWAYS_BE_SORTED", resourceCulture);
            }
        }
        
        internal static string GROUP_COLUMN_MUST_ALWAYS_BE_VISIBLE {
            get {
                return ResourceManager.GetString("GROUP_COLUMN_MUST_ALWAYS_BE_VISIBLE", resourceCulture);
            }
        }
        
        internal static string INCLUDE_CUSTOMER {
            get {
                return ResourceManager.GetString("INCLUDE_CUSTOMER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap info_16 {
            get {
                object obj = ResourceManager.GetObject("info_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string INVOICE_INDEFINITELY_TITLE {
            get {
                return ResourceManager.GetString("INVOICE_INDEFINITELY_TITLE", resourceCulture);
            }
        }
        
        internal static string INVOICE_N_TIMES_TITLE {
            get {
                return ResourceManager.GetString("INVOICE_N_TIMES_TITLE", resourceCulture);
            }
        }
        
        internal static string NEXT_DATE_TITLE {
            get {
                return ResourceManager.GetString("NEXT_DATE_TITLE", resourceCulture);
            }
        }
        
        internal static string NO {
            get {
                return ResourceManager.GetString("NO", resourceCulture);
            }
        }
        
        internal static string NO_CREDIT_LIMIT {
            get {
                return ResourceManager.GetString("NO_CREDIT_LIMIT", resourceCulture);
            }
        }
        
        internal static string NO_TITLE_SPECIFIED {
            get {
                return ResourceManager.GetString("NO_TITLE_SPECIFIED", resourceCulture);
            }
        }
        
        internal static string NUMBER_OF_INVOICES_RAISED_TITLE {
            get {
                return ResourceManager.GetString("NUMBER_OF_INVOICES_RAISED_TITLE", resourceCulture);
            }
        }
        
        internal static string ORDERS_BY_MONTH_TITLE {
            get {
                return ResourceManager.GetString("ORDERS_BY_MONTH_TITLE", resourceCulture);
            }
        }
        
        internal static string OVER {
            get {
                return ResourceManager.GetString("OVER", resourceCulture);
            }
        }
        
        internal static string OVERDUE {
            get {
                return ResourceManager.GetString("OVERDUE", resourceCulture);
            }
        }
        
        internal static string OVERDUE_INVOICES_TITLE {
            get {
                return ResourceManager.GetString("OVERDUE_INVOICES_TITLE", resourceCulture);
            }
        }
        
        internal static string PAYMENT_SUMMARY_TITLE {
            get {
                return ResourceManager.GetString("PAYMENT_SUMMARY_TITLE", resourceCulture);
            }
        }
        
        internal static string PAYMENT_TITLE {
            get {
                return ResourceManager.GetString("PAYMENT_TITLE", resourceCulture);
            }
        }
        
        internal static string PAYMENTS_BY_MONTH_TITLE {
            get {
                return ResourceManager.GetString("PAYMENTS_BY_MONTH_TITLE", resourceCulture);
            }
        }
        
        internal static string PERCENTAGE {
            get {
                return ResourceManager.GetString("PERCENTAGE", resourceCulture);
            }
        }
        
        internal static string PRODUCT {
            get {
                return ResourceManager.GetString("PRODUCT", resourceCulture);
            }
        }
        
        internal static string PRODUCT_PURCHASES_TITLE {
            get {
                return ResourceManager.GetString("PRODUCT_PURCHASES_TITLE", resourceCulture);
            }
        }
        
        internal static string PRODUCT_SALES_TITLE {
            get {
                return ResourceManager.GetString("PRODUCT_SALES_TITLE", resourceCulture);
            }
        }
        
        internal static string PRODUCTS_ON_ORDER_TITLE {
            get {
                return ResourceManager.GetString("PRODUCTS_ON_ORDER_TITLE", resourceCulture);
            }
        }
        
        internal static string PURCHASE_ORDERS_BY_SUPPLIER_TITLE {
            get {
                return ResourceManager.GetString("PURCHASE_ORDERS_BY_SUPPLIER_TITLE", resourceCulture);
            }
        }
        
        internal static string PURCHASE_ORDERS_TITLE {
            get {
                return ResourceManager.GetString("PURCHASE_ORDERS_TITLE", resourceCulture);
            }
        }
        
        internal static string QUOTES_BY_CUSTOMER_TITLE {
            get {
                return ResourceManager.GetString("QUOTES_BY_CUSTOMER_TITLE", resourceCulture);
            }
        }
        
        internal static string QUOTES_BY_SALESPERSON_TITLE {
            get {
                return ResourceManager.GetString("QUOTES_BY_SALESPERSON_TITLE", resourceCulture);
            }
        }
        
        internal static string RECURRING_INVOICES_TITLE {
            get {
                return ResourceManager.GetString("RECURRING_INVOICES_TITLE", resourceCulture);
            }
        }
        
        internal static string REPORT_CREDIT_NOTE_TYPE {
            get {
                return ResourceManager.GetString("REPORT_CREDIT_NOTE_TYPE", resourceCulture);
            }
        }
        
        internal static string REPORT_INVOICE_TYPE {
            get {
                return ResourceManager.GetString("REPORT_INVOICE_TYPE", resourceCulture);
            }
        }
        
        internal static string SALES_BY_CUSTOMER_TITLE {
            get {
                return ResourceManager.GetString("SALES_BY_CUSTOMER_TITLE", resourceCulture);
            }
        }
        
        internal static string SALES_BY_DUE_DATE_TITLE {
            get {
                return ResourceManager.GetString("SALES_BY_DUE_DATE_TITLE", resourceCulture);
            }
        }
        
        internal static string SALES_BY_INVOICE_ITEM_TITLE {
            get {
                return ResourceManager.GetString("SALES_BY_INVOICE_ITEM_TITLE", resourceCulture);
            }
        }
        
        internal static string SALES_BY_INVOICE_TITLE {
            get {
                return ResourceManager.GetString("SALES_BY_INVOICE_TITLE", resourceCulture);
            }
        }
        
        internal static string SALES_BY_MONTH_TITLE {
            get {
                return ResourceManager.GetString("SALES_BY_MONTH_TITLE", resourceCulture);
            }
        }
        
        internal static string SALES_BY_ORDER_ITEM_TITLE {
            get {
                return ResourceManager.GetString("SALES_BY_ORDER_ITEM_TITLE", resourceCulture);
            }
        }
        
        internal static string SALES_BY_QUOTE_ITEM_TITLE {
            get {
                return ResourceManager.GetString("SALES_BY_QUOTE_ITEM_TITLE", resourceCulture);
            }
        }
        
        internal static string SALES_BY_SALESPERSON_TITLE {
            get {
                return ResourceManager.GetString("SALES_BY_SALESPERSON_TITLE", resourceCulture);
            }
        }
        
        internal static string SELECT_CUSTOMERS {
            get {
                return ResourceManager.GetString("SELECT_CUSTOMERS", resourceCulture);
            }
        }
        
        internal static string SELECT_SUPPLIERS {
            get {
                return ResourceManager.GetString("SELECT_SUPPLIERS", resourceCulture);
            }
        }
        
        internal static string SET_FILTER_FOR_COLUMN {
            get {
                return ResourceManager.GetString("SET_FILTER_FOR_COLUMN", resourceCulture);
            }
        }
        
        internal static string SORT_ASC {
            get {
                return ResourceManager.GetString("SORT_ASC", resourceCulture);
            }
        }
        
        internal static string SORT_DESC {
            get {
                return ResourceManager.GetString("SORT_DESC", resourceCulture);
            }
        }
        
        internal static string SORT_NONE {
            get {
                return ResourceManager.GetString("SORT_NONE", resourceCulture);
            }
        }
        
        internal static string SOURCE_CALCULATED {
            get {
                return ResourceManager.GetString("SOURCE_CALCULATED", resourceCulture);
            }
        }
        
        internal static string SOURCE_CUSTOMER {
            get {
                return ResourceManager.GetString("SOURCE_CUSTOMER", resourceCulture);
            }
        }
        
        internal static string SOURCE_CUSTOMER_STATEMENT {
            get {
                return ResourceManager.GetString("SOURCE_CUSTOMER_STATEMENT", resourceCulture);
            }
        }
        
        internal static string SOURCE_INVOICE {
            get {
                return ResourceManager.GetString("SOURCE_INVOICE", resourceCulture);
            }
        }
        
        internal static string SOURCE_INVOICE_ITEM {
            get {
                return ResourceManager.GetString("SOURCE_INVOICE_ITEM", resourceCulture);
            }
        }
        
        internal static string SOURCE_ORDER {
            get {
                return ResourceManager.GetString("SOURCE_ORDER", resourceCulture);
            }
        }
        
        internal static string SOURCE_ORDER_ITEM {
            get {
                return ResourceManager.GetString("SOURCE_ORDER_ITEM", resourceCulture);
            }
        }
        
        internal static string SOURCE_PAYMENT {
            get {
                return ResourceManager.GetString("SOURCE_PAYMENT", resourceCulture);
            }
        }
        
        internal static string SOURCE_PAYMENTS_IN_MONTH {
            get {
                return ResourceManager.GetString("SOURCE_PAYMENTS_IN_MONTH", resourceCulture);
            }
        }
        
        internal static string SOURCE_PRODUCT {
            get {
                return ResourceManager.GetString("SOURCE_PRODUCT", resourceCulture);
            }
        }
        
        internal static string SOURCE_PRODUCT_COUNT {
            get {
                return ResourceManager.GetString("SOURCE_PRODUCT_COUNT", resourceCulture);
            }
        }
        
        internal static string SOURCE_QUOTE {
            get {
                return ResourceManager.GetString("SOURCE_QUOTE", resourceCulture);
            }
        }
        
        internal static string SOURCE_QUOTE_ITEM {
            get {
                return ResourceManager.GetString("SOURCE_QUOTE_ITEM", resourceCulture);
            }
        }
        
        internal static string SOURCE_SALES_IN_MONTH {
            get {
                return ResourceManager.GetString("SOURCE_SALES_IN_MONTH", resourceCulture);
            }
        }
        
        internal static string SOURCE_SUPPLIER {
            get {
                return ResourceManager.GetString("SOURCE_SUPPLIER", resourceCulture);
            }
        }
        
        internal static string STOCK_VALUE_TITLE {
            get {
                return ResourceManager.GetString("STOCK_VALUE_TITLE", resourceCulture);
            }
        }
        
        internal static string TO {
            get {
                return ResourceManager.GetString("TO", resourceCulture);
            }
        }
        
        internal static string UNPAID_INVOICES_TITLE {
            get {
                return ResourceManager.GetString("UNPAID_INVOICES_TITLE", resourceCulture);
            }
        }
        
        internal static string VOID {
            get {
                return ResourceManager.GetString("VOID", resourceCulture);
            }
        }
        
        internal static string YES {
            get {
                return ResourceManager.GetString("YES", resourceCulture);
            }
        }
    }
}
