/*
 * Checks the module's header buttons, starting from the examination payment screen that the window
 * shows first. The test clicks three buttons in turn. After each click, the form holder must
 * contain exactly one BaseForm with the expected FunctionID. The clicked button must be
 * highlighted and the one clicked before it back to transparent. The title must read "Thu chi - "
 * followed by the button's text.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using GenericCommandLink;
using Xunit;

namespace ExpenseManager.Tests
{
    public class ModuleTests
    {
        [Fact]
        public void EachHeaderButtonShowsItsFunctionHighlightedWithTheTitle()
        {
            using (Ui ui = new Ui())
            {
                Panel header = (Panel)ui.Get<CommandLink>("bt_ReceiveExamination").Parent;
                Control panel = ui.Get<Panel>("panel_FormHolder");
                Label title = ui.Get<Label>("lb_FunctionTitle");
                Assert.Equal("Thu chi - Thanh toán khám bệnh", title.Text);
                // Starts as bt_ReceiveExamination because that screen is already shown and
                // highlighted when the window opens.
                CommandLink previous = ui.Get<CommandLink>("bt_ReceiveExamination");
                // The last entry returns to the starting button, so switching back also clears the
                // highlight of the button used before it.
                foreach (var button in new[] { new { Name = "bt_receiveOrther", Id = "MD_06_07", Text = "Thu khác" },
                                               new { Name = "bt_OrtherPayment", Id = "MD_06_06", Text = "Chi khác" },
                                               new { Name = "bt_ReceiveExamination", Id = "MD_06_03", Text = "Thanh toán khám bệnh" } })
                {
                    ui.Click(button.Name);
                    Assert.Equal(button.Id, ((BaseForm)panel.Controls.Cast<Control>().Single()).FunctionID);
                    Assert.NotEqual(Color.Transparent, ui.Get<CommandLink>(button.Name).BackColor);
                    Assert.Equal(Color.Transparent, previous.BackColor);
                    Assert.Equal("Thu chi - " + button.Text, title.Text);
                    previous = ui.Get<CommandLink>(button.Name);
                }
                // Exactly three controls in the header panel are visible.
                Assert.Equal(3, header.Controls.Cast<Control>().Count(c => c.Visible));
            }
        }
    }
}
