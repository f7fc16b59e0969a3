/*
 * Works the filter panel's editors through their controls, as a user would, and checks the
 * criterion they set and the invoices that remain. Date editing goes through a live ReportControl,
 * so each change rebuilds the shown report. The other editor tests host a FilterCriteriaControl on
 * its own through Window, and build rows with SortedInvoiceReportData.SetupData from the edited
 * definition. The contact picker is tested both through the panel's button and directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ReportLookups;
using SliQDataInterface;
using SliQReportingLibrary;
using Xunit;
using static WeltaNo.Tests.ReportControlTests;

namespace WeltaNo.Tests
{
    /// <summary>
    /// The filter panel's editors, worked as a user works them, narrow the report's rows.
    /// </summary>
    [Collection("WinForms")]
    public class FilterEditorTests
    {
        [Fact]
        public void DateEditorRebuildsWithTheDatesJustChosen()
        {
            ReportControl Reports = Open(Company(), out _);
            Select(Reports, SalesByInvoice);
            // The date panel is picked out among the report's filter panels by the data name of
            // its column.
            FilterCriteriaControl Panel = Find<FilterCriteriaControl>(Reports, P => P.FilterColumn != null && P.FilterColumn.DataName == EmbeddedResourceLoader.GetString(306));
            FilterDateControl Editor = Find<FilterDateControl>(Panel);
            DateTimePicker First = Find<DateTimePicker>(Editor, P => P.Name == "dtFirstDate");
            DateTimePicker Last = Find<DateTimePicker>(Editor, P => P.Name == "dtLastDate");

            // Choosing "between" before any date is picked leaves no invoices.
            Built(Reports, () => Find<ComboBox>(Editor).SelectedIndex = (int)FilterDate.T_DATE_CONDITION.DATE_BETWEEN);
            Assert.Empty(Numbers(Shown(Reports)));
            List<DateTime> Seen = new List<DateTime>();
            // The handler is added after the condition change, so Seen holds only the picks. Each
            // Updated adds the From and To values then in force.
            Editor.Updated += delegate { Seen.Add(Editor.Filter.FromValue); Seen.Add(Editor.Filter.ToValue); };
            // A day picked in the calendar sets the picker's Value; each pick rebuilds the report.
            Built(Reports, () => First.Value = DateTime.Today.AddDays(-50));
            Assert.Equal(new[] { "INV-2", "INV-3" }, Numbers(Shown(Reports)));
            Built(Reports, () => Last.Value = DateTime.Today.AddDays(-30));

            // Subscribers see each picked date from the first Updated on, raised once a pick.
            Assert.Equal(new[] { DateTime.Today.AddDays(-50), DateTime.Today, DateTime.Today.AddDays(-50), DateTime.Today.AddDays(-30) }, Seen);
            Assert.Equal(new[] { "INV-3" }, Numbers(Shown(Reports)));

            // 'Dated before' takes its date from the second picker.
            Built(Reports, () => Find<ComboBox>(Editor).SelectedIndex = (int)FilterDate.T_DATE_CONDITION.DATE_BEFORE);
            // The date of 30 days ago still in the second picker now acts as the only bound.
            Assert.True(Last.Visible);
            Assert.Equal(new[] { "INV-1", "INV-3" }, Numbers(Shown(Reports)));
        }

        [Theory]
        [InlineData(22024, -1, "2", new[] { "INV-2" })]             // text: number contains "2"
        [InlineData(1154, 1, "30", new[] { "INV-3" })]              // int: days overdue greater than 30
        [InlineData(697, 1, "100", new[] { "INV-2" })]              // decimal: outstanding greater than 100
        [InlineData(22012, 2, null, new[] { "INV-2", "INV-3" })]    // paid: unpaid only
        public void EditorChangesTheCriterionAndTheRows(int Name, int Condition, string Value, string[] Expected)
        {
            CDataAccess DataAccess = new CDataAccess(Company());
            ReportDefinition Report = new DefaultReportDefinitions(DataAccess).SalesByInvoiceReportDefinition;
            // Name is the resource ID of the column's data name. A column without a criterion gets
            // the default one, so the panel has something to edit.
            ReportColumn Column = Report.Columns.ColumnWithDataName(EmbeddedResourceLoader.GetString(Name));
            if (Column.FilterCriterion == null)
                Column.CreateDefaultFilterCriterion();
            FilterCriteriaControl Panel = new FilterCriteriaControl();
            Window(Panel);
            // The panel shows the editor that suits the column's criterion.
            Panel.ShowFilterControl(DataAccess, Column);
            int Updates = 0;
            Panel.PropertiesUpdated += delegate { Updates++; };

            // The first visible UserControl in the panel is the editor, and its kind decides which
            // inputs exist.
            Control Editor = Find<UserControl>(Panel, E => E.Visible);
            // A Condition of -1 leaves the condition combo as it is, as in the text case.
            if (Condition >= 0)
                Find<ComboBox>(Editor).SelectedIndex = Condition;
            // A numeric editor parses Value as a decimal, so a case with a NumericUpDown must pass
            // a number. Otherwise a non-null Value is typed into the text box.
            if (Find<NumericUpDown>(Editor) != null)
                Find<NumericUpDown>(Editor).Value = decimal.Parse(Value);
            else if (Value != null)
                Find<TextBox>(Editor).Text = Value;

            // At least one PropertiesUpdated shows that the edit reached the criterion before the
            // rows are built.
            Assert.True(Updates > 0);
            // The rows come straight from SetupData on the edited definition, without a
            // ReportControl.
            Assert.Equal(Expected, Numbers(SortedInvoiceReportData.SetupData(DataAccess, Report)));
        }

        [Theory]
        [InlineData(true, new[] { "INV-2" })]
        [InlineData(false, new[] { "INV-1", "INV-2", "INV-3" })]
        public void ContactEditorTakesTheTickedCustomersOnlyOnOk(bool Ok, string[] Expected)
        {
            CDataAccess DataAccess = new CDataAccess(Company());
            ReportDefinition Report = new DefaultReportDefinitions(DataAccess).SalesByInvoiceReportDefinition;
            FilterCriteriaControl Panel = new FilterCriteriaControl();
            Window(Panel);
            Panel.ShowFilterControl(DataAccess, Report.PrimaryFilterColumn);
            int Updates = 0;
            Panel.PropertiesUpdated += delegate { Updates++; };

            // The panel's button opens the picker. Dialog clicks it and then works the picker
            // window.
            Button Pick = Find<Button>(Find<FilterContactsControl>(Panel));
            Dialog(() => { Pick.PerformClick(); return DialogResult.None; }, Picker =>
            {
                // The check box is unticked first, because while it is ticked the picker returns
                // an empty list rather than the ticked names.
                Find<CheckBox>(Picker).Checked = false;
                Find<ListView>(Picker).Items.Cast<ListViewItem>().First(I => I.Text == "Beacon").Checked = true;
                if (Ok)
                    Find<Button>(Picker, B => B.Text == "OK").PerformClick();
                else
                    Picker.Close();
            });

            // Closing the picker raises no update and keeps all three invoices. OK raises exactly
            // one update and leaves only Beacon's INV-2.
            Assert.Equal(Ok ? 1 : 0, Updates);
            Assert.Equal(Expected, Numbers(SortedInvoiceReportData.SetupData(DataAccess, Report)));

            // A cleared filter shows as no filter.
            Find<FilterContactsControl>(Panel).Filter = null;
            Assert.Equal("(No Filter)", Find<Label>(Find<FilterContactsControl>(Panel)).Text);
        }

        [Fact]
        public void ContactPickerReturnsTheTickedNamesAndAllAsEmpty()
        {
            CDataAccess DataAccess = new CDataAccess(Company());
            using (FormSelectContacts Picker = new FormSelectContacts(DataAccess, CCustomerData.T_TYPE.T_STANDARD, new List<string> { "Beacon" }))
            {
                Picker.Show();
                // The names passed in come back ticked. Ticking the check box then makes the list
                // empty, which is how "all contacts" is returned.
                Assert.Equal(new[] { "Beacon" }, Picker.SelectedContacts);
                Find<CheckBox>(Picker).Checked = true;
                Assert.Empty(Picker.SelectedContacts);
            }
            // With type T_POTENTIAL the list holds potential contacts, so after the check box is
            // unticked, Select All yields Greenline alone.
            using (FormSelectContacts Picker = new FormSelectContacts(DataAccess, CCustomerData.T_TYPE.T_POTENTIAL, null))
            {
                Picker.Show();
                Find<CheckBox>(Picker).Checked = false;
                Find<Button>(Picker, B => B.Text == "Select All").PerformClick();
                Assert.Equal(new[] { "Greenline" }, Picker.SelectedContacts);
            }
        }
    }
}
