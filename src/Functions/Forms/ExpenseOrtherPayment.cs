using BaseImplementModule.Commons.Forms;

namespace ExpenseManager.Functions.Forms
{
    public class ExpenseOrtherPayment : BaseForm
    {
        public ExpenseOrtherPayment()
        {
            FunctionID = "MD_06_06";
        }
    }
}
