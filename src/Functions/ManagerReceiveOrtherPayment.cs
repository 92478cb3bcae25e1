/*
 * Gives a module a function keyed by the id MD_06_07, with the name and description the module can
 * show; it keeps no state, so each start asks for the same form type again.
 */
using BaseImplementModule.Commons.Functions;
using ExpenseManager.Functions.Forms;

namespace ExpenseManager.Functions
{
    /// <summary>
    /// Registers the Thu khác function; start() opens ReceiveOrtherPayment through the module.
    /// </summary>
    public class ManagerReceiveOrtherPayment : AbsFunction
    {
        public override string Description
        {
            get { return "Thu khác."; }
        }

        public override string FunctionID
        {
            get { return "MD_06_07"; }
        }

        public override string FunctionName
        {
            get { return "Thu khác"; }
        }

        public override void start()
        {
            // If Module is still null here, this call throws a NullReferenceException.
            this.Module.Show(typeof(ReceiveOrtherPayment));
        }

        protected override void Init()
        {

        }
    }
}
