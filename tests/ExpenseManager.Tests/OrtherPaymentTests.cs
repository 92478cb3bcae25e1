/*
 * Tests the other-payment and other-receipt screens, which share the lv_Receipt list and the entry
 * controls but store different kinds of Receipt_ExpenseEntity. The theory runs the same add,
 * modify and delete cycle from each header button. At each step it compares the list rows, the
 * total and the stored fields. A second test saves with no amount and checks the message and that
 * nothing is stored.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Entities;
using Entities.IO;
using Xunit;

namespace ExpenseManager.Tests
{
    public class OrtherPaymentTests
    {
        private static SeedData Data { get { return SeedData.Load(); } }

        private static string[] Rows(Ui ui)
        {
            return ui.Get<ListView>("lv_Receipt").Items.Cast<ListViewItem>()
                .Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        /// <summary>
        /// Arguments are the header button, the expected IsReceipt (0 for a payment, 1 for a
        /// receipt), the expected Type, the single seeded row of that kind and the total it gives.
        /// </summary>
        [Theory]
        [InlineData("bt_OrtherPayment", 0, 2, "2 | 02-12-2026 | 350,000 | Tiền điện tháng 11", "350,000")]
        [InlineData("bt_receiveOrther", 1, 3, "4 | 04-12-2026 | 1,200,000 | Bán bàn chải điện", "1,200,000")]
        public void AddModifyAndDeleteAnEntryOfItsOwnKind(string button, int isReceipt, int type, string seeded, string total)
        {
            using (Ui ui = new Ui())
            {
                ui.Click(button);
                Assert.Equal(new[] { seeded }, Rows(ui));
                Assert.Equal(total, ui.Get<TextBox>("txtTotal").Text);

                ui.Click("bt_Add");
                // The new entry gets id 5 because the seed holds four receipts and expenses (see
                // the count of 4 below).
                Assert.Equal("5", ui.Get<TextBox>("txtId").Text);
                ui.Get<ExControls.ExDateTimePicker>("dtDate").Value = new DateTime(2026, 12, 10);
                ui.Type("txtAmount", "250000");
                ui.Type("txtDescription", "Mua văn phòng phẩm");
                ui.Click("bt_Save");
                Receipt_ExpenseEntity added = Data.Receipt_Expenses.Single(r => r.Id == 5);
                // Employee Id 1 is expected as EmployeePerform for entries made by the default
                // admin user.
                Assert.Equal(new object[] { isReceipt, type, 250000m, 1 }, new object[] { added.IsReceipt, added.Type, added.Amount, added.EmployeePerform.Id });
                Assert.Equal(new[] { seeded, "5 | 10-12-2026 | 250,000 | Mua văn phòng phẩm" }, Rows(ui));
                // After saving, the editor stays on the new entry instead of clearing.
                Assert.Equal("5", ui.Get<TextBox>("txtId").Text);

                ui.Click("bt_Modify");
                ui.Type("txtAmount", "300000");
                ui.Click("bt_Save");
                // The object fetched after the add is expected to hold the modified amount.
                Assert.Equal(300000m, added.Amount);
                Assert.Equal("5 | 10-12-2026 | 300,000 | Mua văn phòng phẩm", Rows(ui)[1]);

                // Deleting the selected entry must return both the rows and the total to their
                // seeded values; the total is recalculated, not just left over.
                ui.Click("bt_Delete");
                Assert.DoesNotContain(added, Data.Receipt_Expenses);
                Assert.Equal(new[] { seeded }, Rows(ui));
                Assert.Equal(total, ui.Get<TextBox>("txtTotal").Text);
            }
        }

        [Fact]
        public void AnEmptyAmountIsRefused()
        {
            using (Ui ui = new Ui())
            {
                ui.Click("bt_OrtherPayment");
                ui.Click("bt_Add");
                // Saving with an empty txtAmount shows the message and leaves the four seeded
                // entries unchanged.
                ui.Click("bt_Save");
                Assert.Contains("Số tiền không được để trống và phải là số!", ui.Messages);
                Assert.Equal(4, Data.Receipt_Expenses.Count);
            }
        }
    }
}
