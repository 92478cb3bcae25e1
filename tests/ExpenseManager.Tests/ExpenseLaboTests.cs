/*
 * UI tests that drive the labo expense screen, opened through function MD_06_09 of a Ui helper,
 * and check both what the list shows and what ends up in the in-memory SeedData. Every test reads
 * and changes the same process-wide data from SeedData.Load(), so each one expects the four seeded
 * expenses with ids 1 to 4 and the seeded suppliers and materials at open. Rows are identified by
 * the ExpenseLaboEntity kept in each ListViewItem's Tag, not by their text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Entities;
using Entities.IO;
using ExControls;
using Xunit;

namespace ExpenseManager.Tests
{
    public class ExpenseLaboTests
    {
        /// <summary>
        /// The same object the screen's services change, so a save or delete on screen is visible
        /// here at once.
        /// </summary>
        private static SeedData Data { get { return SeedData.Load(); } }

        private static Ui Open()
        {
            Ui ui = new Ui();
            ui.Menu("MD_06_09");
            return ui;
        }

        /// <summary>
        /// A text with no exact item gives -1 from FindStringExact, which leaves the box with no
        /// selection; DoEvents lets queued window messages run before the next step reads the
        /// screen.
        /// </summary>
        private static void Choose(Ui ui, string combo, string text)
        {
            ComboBox box = ui.Get<ComboBox>(combo);
            box.SelectedIndex = box.FindStringExact(text);
            Application.DoEvents();
        }

        private static ListView List(Ui ui) { return ui.Get<ListView>("lv_ExpenseLabo"); }

        /// <summary>
        /// Sorted by id so the assertions do not depend on the order in which the screen lists
        /// rows.
        /// </summary>
        private static int[] Listed(Ui ui)
        {
            return List(ui).Items.Cast<ListViewItem>().Select(i => ((ExpenseLaboEntity)i.Tag).Id).OrderBy(id => id).ToArray();
        }

        /// <summary>
        /// Throws if no row is selected, so each use also asserts that some row is selected.
        /// </summary>
        private static int Selected(Ui ui) { return ((ExpenseLaboEntity)List(ui).SelectedItems[0].Tag).Id; }

        private static void SelectId(Ui ui, int id)
        {
            List(ui).Items.Cast<ListViewItem>().Single(i => ((ExpenseLaboEntity)i.Tag).Id == id).Selected = true;
            Application.DoEvents();
        }

        [Fact]
        public void AddModifyAndDeleteAnExpense()
        {
            using (Ui ui = Open())
            {
                Assert.Equal(new[] { 1, 2, 3, 4 }, Listed(ui));
                ui.Click("bt_Add");
                // The new entry is numbered 5, one past the highest seeded id.
                Assert.Equal("5", ui.Get<TextBox>("txtExpenseLaboId").Text);
                Choose(ui, "cboSupplier", "Labo Việt Mỹ");
                Choose(ui, "cboMaterialLabo", "Răng sứ Titan");
                // Choosing the material fills its price and unit.
                Assert.Equal("1500000", ui.Get<TextBox>("txtPrice").Text);
                Assert.Equal("Răng", ui.Get<TextBox>("txtUnit").Text);
                ui.Type("txtQuantity", "3");
                ui.Click("bt_Save");

                ExpenseLaboEntity added = Data.ExpenseLabos.Single(e => e.Id == 5);
                // 1,500,000 per unit times 3 units gives 4,500,000.
                Assert.Equal(4500000m, added.Amount);
                Assert.Equal(5, Selected(ui));
                ListViewItem row = List(ui).SelectedItems[0];
                // Columns in order: material, labo, today's date, price, quantity, amount.
                Assert.Equal(new[] { "Răng sứ Titan", "Labo Việt Mỹ", DateTime.Now.ToString("dd-MM-yyyy"), "1,500,000", "3", "4,500,000" },
                             row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                ui.Click("bt_Modify");
                ui.Type("txtQuantity", "2");
                ui.Click("bt_Save");
                // After the quantity changes to 2, the amount becomes 1,500,000 × 2 = 3,000,000.
                Assert.Equal(3000000m, Data.ExpenseLabos.Single(e => e.Id == 5).Amount);
                Assert.Equal("3,000,000", List(ui).SelectedItems[0].SubItems[5].Text);

                ui.Click("bt_Delete");
                Assert.Equal(new[] { 1, 2, 3, 4 }, Data.ExpenseLabos.Select(e => e.Id));
                // Deleting id 5 leaves the data as seeded and moves the selection to id 4.
                Assert.Equal(4, Selected(ui));
            }
        }

        [Fact]
        public void ThePanelShowsTheStoredDateAndCancelRestoresTheQuantity()
        {
            using (Ui ui = Open())
            {
                ExpenseLaboEntity shown = (ExpenseLaboEntity)List(ui).SelectedItems[0].Tag;
                // At open a row is already selected, and the date picker shows that row's stored
                // date.
                Assert.Equal(shown.Expense_Date, ui.Get<ExDateTimePicker>("dtExpenseLabo").Value);
                SelectId(ui, 4);
                ui.Click("bt_Modify");
                ui.Type("txtQuantity", "5");
                ui.Click("bt_Cancel");
                // Expense 4 holds quantity 3, so Cancel drops the typed 5.
                Assert.Equal("3", ui.Get<TextBox>("txtQuantity").Text);
            }
        }

        [Fact]
        public void DeletingSelectsTheNearestLowerIdOrElseTheFirst()
        {
            using (Ui ui = Open())
            {
                SelectId(ui, 3);
                ui.Click("bt_Delete");
                // With ids 1, 2 and 4 left, deleting 3 selects 2, the nearest lower id.
                Assert.Equal(2, Selected(ui));
                SelectId(ui, 1);
                ui.Click("bt_Delete");
                // Id 1 has no lower id, so the selection goes to the first remaining row, which is
                // 2.
                Assert.Equal(2, Selected(ui));
            }
        }

        [Fact]
        public void EachSearchListsOnlyItsMatches()
        {
            using (Ui ui = new Ui())
            {
                // Added before the screen opens, so that it appears in the labo search box; it has
                // no expenses, which makes it the case that matches nothing.
                Data.Suppliers.Add(new SupplierEntity { Id = 4, Supplier_Name = "Labo Mới", IsLabo = 1 });
                ui.Menu("MD_06_09");
                Choose(ui, "cboLaboSearch", "Labo Ánh Dương");
                ui.Click("bt_Search");
                // Searching by labo alone gives 3 and 4, and adding the material narrows that to
                // 4.
                Assert.Equal(new[] { 3, 4 }, Listed(ui));
                Choose(ui, "cboMaterialLaboSearch", "Răng sứ Zirconia");
                ui.Click("bt_Search");
                Assert.Equal(new[] { 4 }, Listed(ui));
                Choose(ui, "cboLaboSearch", "Labo Mới");
                ui.Click("bt_Search");
                Assert.Empty(Listed(ui));
                Choose(ui, "cboLaboSearch", "Labo Ánh Dương");
                Choose(ui, "cboMaterialLaboSearch", "Răng sứ Zirconia");

                ui.Get<CheckBox>("chkDate").Checked = true;
                ui.Get<ExDateTimePicker>("dtFromDate").Value = new DateTime(2026, 11, 25);
                ui.Get<ExDateTimePicker>("dtToDate").Value = new DateTime(2026, 12, 2);
                ui.Click("bt_Search");
                // Between 25 November and 2 December 2026 no Ánh Dương Zirconia expense is found,
                // while the Việt Mỹ one with id 2 is.
                Assert.Empty(Listed(ui));
                Choose(ui, "cboLaboSearch", "Labo Việt Mỹ");
                ui.Click("bt_Search");
                Assert.Equal(new[] { 2 }, Listed(ui));
                Choose(ui, "cboMaterialLaboSearch", "Răng sứ Titan");
                ui.Get<ExDateTimePicker>("dtFromDate").Value = new DateTime(2026, 11, 10);
                ui.Click("bt_Search");
                Assert.Equal(new[] { 1 }, Listed(ui));
                Choose(ui, "cboLaboSearch", "Labo Mới");
                ui.Click("bt_Search");
                Assert.Empty(Listed(ui));
                Choose(ui, "cboLaboSearch", "");
                ui.Click("bt_Search");
                // With no labo chosen, the search lists 1, 2 and 3, even though the material and
                // date filters are still set.
                Assert.Equal(new[] { 1, 2, 3 }, Listed(ui));
            }
        }

        [Fact]
        public void AnEmptyPriceOrNoMaterialIsRefusedAndTheEntryStaysOpen()
        {
            using (Ui ui = Open())
            {
                ui.Click("bt_Add");
                Choose(ui, "cboSupplier", "Labo Ánh Dương");
                ui.Type("txtPrice", "");
                ui.Click("bt_Save");
                // Both refusals show a message.
                Assert.Contains("Giá vật liệu không được để trống.!", ui.Messages);
                Choose(ui, "cboSupplier", "");
                ui.Type("txtPrice", "100");
                ui.Click("bt_Save");
                Assert.Contains("Bạn phải thêm vật liệu,chọn nhà cung cấp vật liệu Labo, trong danh mục tham số 'Nhà cung cấp'.!", ui.Messages);
                // Save stays visible and the quantity stays editable, so the entry is still open,
                // and no expense was stored.
                Assert.True(ui.Get<Button>("bt_Save").Visible && ui.Get<TextBox>("txtQuantity").Enabled);
                Assert.Equal(4, Data.ExpenseLabos.Count);
            }
        }
    }
}
