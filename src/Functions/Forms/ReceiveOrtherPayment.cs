using BaseImplementModule.Commons.Forms;

namespace ExpenseManager.Functions.Forms
{
    public class ReceiveOrtherPayment : BaseForm
    {
        public ReceiveOrtherPayment()
        {
            FunctionID = "MD_06_07";
        }
    }
}
