using BaseImplementModule.Commons.Forms;

namespace ExpenseManager.Functions.Forms
{
    public class PaymentExamineForm : BaseForm
    {
        public PaymentExamineForm()
        {
            FunctionID = "MD_06_03";
        }
    }
}
