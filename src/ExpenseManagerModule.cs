using BaseImplementModule.Base;
using ExpenseManager.Commons;
using ExpenseManager.Functions;

namespace ExpenseManager
{
    /// <summary>
    /// The income and expense module as the host loads it: its functions and the placeholder that
    /// shows them.
    /// </summary>
    public class ExpenseManagerModule : BaseModule
    {
        public ExpenseManagerModule() : base(Constants.MODULE_ID, "Thu chi")
        {
            addFunction(new PaymentExamineManager());
            addFunction(new ManagerMaterial());
            addFunction(new ManagerExpenseOrtherPayment());
            addFunction(new ManagerReceiveOrtherPayment());
            addFunction(new ManagerPaymentSalary());
            addFunction(new ManagerExpenseLabo());
            setSpaceHolder(new FormPlaceHoler());
        }
    }
}
