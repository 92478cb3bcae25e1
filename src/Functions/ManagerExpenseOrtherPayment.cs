using BaseImplementModule.Commons.Functions;
using ExpenseManager.Functions.Forms;

namespace ExpenseManager.Functions
{
    public class ManagerExpenseOrtherPayment : AbsFunction
    {

        #region IFunction

        /// <summary>
        /// Mô tả chi tiết
        /// </summary>
        public override string Description
        {
            get { return "Chi khác."; }
        }

        /// <summary>
        /// Mã hàm
        /// </summary>
        public override string FunctionID
        {
            get { return "MD_06_06"; }
        }

        /// <summary>
        /// Tên hàm
        /// </summary>
        public override string FunctionName
        {
            get { return "Chi khác"; }
        }

        /// <summary>
        /// Khởi động hàm
        /// </summary>
        public override void start()
        {
            // The form is passed as a type, not an instance, so Module decides how and when
            // ExpenseOrtherPayment is created.
            Module.Show(typeof(ExpenseOrtherPayment));
        }
        #endregion

        /// <summary>
        /// Left empty on purpose: this function needs no setup beyond the overridden members.
        /// </summary>
        protected override void Init()
        {
            
        }
    }
}
