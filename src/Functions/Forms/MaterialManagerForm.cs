using BaseImplementModule.Commons.Forms;

namespace ExpenseManager.Functions.Forms
{
    public class MaterialManagerForm : BaseForm
    {
        public MaterialManagerForm()
        {
            FunctionID = "MD_06_04";
        }
    }
}
