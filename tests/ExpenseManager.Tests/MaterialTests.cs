/*
 * Tests the materials screen opened from menu item MD_06_04. It checks the material rows, then
 * opens the usage detail dialog with bt_Detail and checks its rows. After the dialog is closed, it
 * confirms that the material form is still the control in the host's form holder.
 */
using System.Linq;
using System.Windows.Forms;
using ExpenseManager.Functions.Forms;
using Xunit;

namespace ExpenseManager.Tests
{
    public class MaterialTests
    {
        /// <summary>
        /// Flattens each item into its sub-item texts joined by " | ", so a whole row can be
        /// compared as one string in order.
        /// </summary>
        private static string[] Rows(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => string.Join(" | ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        [Fact]
        public void MaterialsWithTheirUsesThenTheDetailOfEachUse()
        {
            using (Ui ui = new Ui())
            {
                ui.Menu("MD_06_04");
                Assert.Equal(new[] { "Composite trám | Tuýp | 250,000 | 3", "Hàm tháo lắp nhựa | Hàm | 2,000,000 | 0",
                                     "Răng sứ Titan | Răng | 1,500,000 | 1", "Răng sứ Zirconia | Răng | 3,500,000 | 0" },
                             Rows(ui.Get<ListView>("lv_Material")));

                Ui.Dialog<DetailUserMaterialInExaminationForm>(() => ui.Click("bt_Detail"), dialog =>
                {
                    // The use with quantity 0 (second in the service's list) is left out but keeps
                    // its number; the act with no start time shows "--- ---".
                    Assert.Equal(new[] { "1 | Composite trám | 2 | 03-12-2026", "3 | Răng sứ Titan | 1 | --- ---", "4 | Composite trám | 1 | 05-12-2026" },
                                 Rows((ListView)dialog.Controls["lv_Material"]));
                    ((Button)dialog.Controls["bt_Close"]).PerformClick();
                });
                // Closing the detail dialog must leave MaterialManagerForm as the first control of
                // panel_FormHolder.
                Assert.IsType<MaterialManagerForm>(ui.Get<Panel>("panel_FormHolder").Controls[0]);
            }
        }
    }
}
