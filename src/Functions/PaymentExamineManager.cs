/*
 * Registers the payment-examination function under ID MD_06_03 with its name and description, and
 * opens PaymentExamineForm when started.
 */
using BaseImplementModule.Commons.Functions;
using System.Windows.Forms;
using ExpenseManager.Functions.Forms;

namespace ExpenseManager.Functions
{
    public class PaymentExamineManager : AbsFunction
    {
        public override string Description
        {
            get { return "Quản lý thanh toán khám bệnh"; }
        }

        public override string FunctionID
        {
            get { return "MD_06_03"; }
        }

        public override string FunctionName
        {
            get { return "Thanh toán khám bệnh"; }
        }

        public override void start()
        {
            // Opening is left to the module, which receives only the form's type.
            this.Module.Show(typeof(PaymentExamineForm));
        }

        protected override void Init()
        {

        }
    }
}
