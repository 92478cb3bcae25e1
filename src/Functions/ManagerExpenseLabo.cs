/*
 * Gives a module a function keyed by the id MD_06_09, with the name and description the module can
 * show; it keeps no state, so each start asks for the same form type again.
 */
using BaseImplementModule.Commons.Functions;
using ExpenseManager.Functions.Forms;

namespace ExpenseManager.Functions
{
    /// <summary>
    /// Registers the Chi vật liệu function; start() opens ExpenseLaboForm through the module.
    /// </summary>
    public class ManagerExpenseLabo : AbsFunction
    {
        public override string Description
        {
            get { return "Quản lý chi vật liệu"; }
        }

        public override string FunctionID
        {
            get { return "MD_06_09"; }
        }

        public override string FunctionName
        {
            get { return "Chi vật liệu"; }
        }

        public override void start()
        {
            // If Module is still null here, this call throws a NullReferenceException.
            this.Module.Show(typeof(ExpenseLaboForm));
        }

        protected override void Init()
        {

        }
    }
}
