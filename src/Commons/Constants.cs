/*
 * Defines shared constant identifier strings under the MD_06 prefix, one integer constant, and one
 * mutable static integer that any code can overwrite.
 */
namespace ExpenseManager.Commons
{
    public class Constants
    {
        public const string MODULE_ID = "MD_06";
        public const string PAYMENT_EXAMINE_ID = "MD_06_03";
        public const string MANAGER_MATERIAL_ID = "MD_06_04";
        public const int DoctorGroupID = 2;
        public const string PAYMENT_EXPENSSE_ORTHER_ID = "MD_06_06";
        public const string PAYMENT_RECEIVE_ORTHER_ID = "MD_06_07";
        public const string PAYMENT_SALARY_ID="MD_06_08";
        public const string EXPENSE_LABO_ID = "MD_06_09";

        /// <summary>
        /// Unlike the constants, this static field is writable process-wide and starts at zero
        /// until assigned.
        /// </summary>
        public static int idExamination;
    }
}
