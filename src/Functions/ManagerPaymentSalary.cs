/*
 * Gives a module a function keyed by the id MD_06_08, with the name and description the module can
 * show; it keeps no state, so each start asks for the same form type again.
 */
using BaseImplementModule.Commons.Functions;
using ExpenseManager.Functions.Forms;

namespace ExpenseManager.Functions
{
    /// <summary>
    /// Registers the Chi lương function; start() opens PaymentSalaryForm through the module.
    /// </summary>
    public class ManagerPaymentSalary : AbsFunction
    {
        public override string Description
        {
            get { return "Quản lý chi lương"; }
        }

        public override string FunctionID
        {
            get { return "MD_06_08"; }
        }

        public override string FunctionName
        {
            get { return "Chi lương"; }
        }

        public override void start()
        {
            // If Module is still null here, this call throws a NullReferenceException.
            this.Module.Show(typeof(PaymentSalaryForm));
        }

        protected override void Init()
        {

        }
    }
}
