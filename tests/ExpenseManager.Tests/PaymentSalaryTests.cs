/*
 * Tests the monthly payroll screen (menu MD_06_08) for 2026. It covers additions and deductions
 * for one employee, paying the net amount, editing and deleting a paid payroll, an empty note, and
 * a read-only user. OpenMonth opens the screen as the given user and requires that no message
 * appears. It then chooses year and month and pumps messages so the list loads. Pay clicks
 * bt_SavePayRoll and closes whatever modal form appears, without inspecting it.
 */
using System.Linq;
using System.Windows.Forms;
using Entities;
using Entities.IO;
using Xunit;

namespace ExpenseManager.Tests
{
    public class PaymentSalaryTests
    {
        private static SeedData Data { get { return SeedData.Load(); } }

        private static Ui OpenMonth(int month, string user = "admin")
        {
            Ui ui = new Ui(user);
            ui.Menu("MD_06_08");
            Assert.Empty(ui.Messages);
            ui.Get<ComboBox>("cboYear").SelectedItem = 2026;
            ui.Get<ComboBox>("cboMonth").SelectedItem = month;
            // Lets the selection handlers of both combo boxes run before the test reads the lists.
            Application.DoEvents();
            return ui;
        }

        private static void Pay(Ui ui)
        {
            // The empty inspect only confirms that a dialog appeared and closes it.
            Ui.Dialog<Form>(() => ui.Click("bt_SavePayRoll"), box => { });
        }

        [Fact]
        public void AdditionAndDeductionThenPayStoresTheNetPayroll()
        {
            using (Ui ui = OpenMonth(12))
            {
                ListViewItem row = ui.Select("lv_SalaryEmployee", "2");
                // Employee 2 has a base salary of 12,000,000 in the fourth column.
                Assert.Equal("12,000,000", row.SubItems[3].Text);

                ui.Click("bt_Add");
                ui.Type("txtAddDescription", "Thưởng");
                ui.Type("txtAddMoney", "300000");
                ui.Click("bt_Save");
                AdditionalPayrollEntity added = Data.AdditionalPayrolls.Last();
                // The new addition gets id 2 after the one seeded addition, and the addition list
                // selects it.
                Assert.Equal(2, added.Id);
                Assert.Same(added, ui.Get<ListView>("lv_AddSalary").SelectedItems[0].Tag);
                // The fifth column sums the employee's additions for the month.
                Assert.Equal("300,000", row.SubItems[4].Text);

                ui.Click("bt_Modify");
                ui.Type("txtAddMoney", "400000");
                ui.Click("bt_Save");
                // The seeded addition keeps 500000; only the selected new one changes to 400000.
                Assert.Equal(new[] { 500000m, 400000m }, Data.AdditionalPayrolls.Select(a => a.AdditionalAmount));

                // The second tab holds the deduction controls, whose names end in "1".
                ui.Get<TabControl>("tabControl1").SelectedIndex = 1;
                ui.Click("bt_Add1");
                ui.Type("txtSubDescription", "Đi muộn");
                ui.Type("txtSubMoney", "100000");
                ui.Click("bt_Save1");
                Assert.Equal(2, Data.SubtractPayrolls.Last().Id);
                Assert.Equal("100,000", row.SubItems[5].Text);
                // Net pay is 12,000,000 + 400,000 − 100,000 = 12,300,000.
                Assert.Equal("12300000", ui.Get<TextBox>("txtSumPayRoll").Text);

                Pay(ui);
                // Paying stores a payroll for month 12 that links to a Type 1 receipt, and that
                // receipt is added to the receipts and expenses.
                PayrollEntity payroll = Data.Payrolls.Single(p => p.Employee.Id == 2);
                Assert.Equal(12300000m, payroll.Amount);
                Assert.Equal(12, payroll.Id.MonthPayroll);
                Assert.Equal(1, payroll.Receipt_Expense.Type);
                Assert.Contains(payroll.Receipt_Expense, Data.Receipt_Expenses);
                Assert.Equal("12,300,000", row.SubItems[6].Text);
                // Once paid, the pay button hides and the edit and delete buttons appear.
                Assert.False(ui.Get<Button>("bt_SavePayRoll").Visible);
                Assert.True(ui.Get<Button>("btSuaLuong").Visible && ui.Get<Button>("bntDelete").Visible);
            }
        }

        [Fact]
        public void PaidPayrollLocksItsEntriesAndBtLuuRewritesItsAmount()
        {
            // November holds a paid payroll for employee 3, so its add and delete buttons start
            // disabled.
            using (Ui ui = OpenMonth(11))
            {
                ui.Select("lv_SalaryEmployee", "3");
                Assert.False(ui.Get<Button>("bt_Add").Enabled);
                Assert.False(ui.Get<Button>("bt_Delete1").Enabled);

                // btSuaLuong unlocks the entries; after a 100000 addition, btLuu stores the new
                // total of 8,400,000 on the existing payroll.
                ui.Click("btSuaLuong");
                ui.Click("bt_Add");
                ui.Type("txtAddDescription", "Làm thêm giờ");
                ui.Type("txtAddMoney", "100000");
                ui.Click("bt_Save");
                ui.Click("btLuu");
                Assert.Equal(8400000m, Data.Payrolls.Single().Amount);
            }
        }

        [Fact]
        public void DeletingAPaidPayrollRemovesItsReceiptAndTheMonthsEntries()
        {
            using (Ui ui = OpenMonth(11))
            {
                ui.Select("lv_SalaryEmployee", "3");
                // Deleting the paid payroll also removes receipt 3 and every addition and
                // deduction of the month.
                ui.Click("bntDelete");
                Assert.Empty(Data.Payrolls);
                Assert.DoesNotContain(Data.Receipt_Expenses, r => r.Id == 3);
                Assert.Empty(Data.AdditionalPayrolls);
                Assert.Empty(Data.SubtractPayrolls);
            }
        }

        [Fact]
        public void AnEmptyNoteIsRefusedAndAReadOnlyUserCannotWrite()
        {
            using (Ui ui = OpenMonth(12))
            {
                // Saving an addition with money but no note shows the message and keeps only the
                // seeded addition.
                ui.Click("bt_Add");
                ui.Type("txtAddMoney", "100000");
                ui.Click("bt_Save");
                Assert.Contains("Ghi chú cho các khoản cộng không được để trống!", ui.Messages);
                Assert.Single(Data.AdditionalPayrolls);
            }
            // For user "xem" every write button is disabled, even with an employee selected.
            using (Ui ui = OpenMonth(12, "xem"))
            {
                ui.Select("lv_SalaryEmployee", "2");
                Assert.All(new[] { "bt_Add", "bt_Add1", "bt_SavePayRoll", "bntDelete", "btLuu" }, b => Assert.False(ui.Get<Button>(b).Enabled));
            }
        }
    }
}
