/*
 * Describes one menu function to its module with fixed strings for its ID, name and description.
 * Starting it passes the MaterialManagerForm type to Show on the owning module.
 */
using BaseImplementModule.Commons.Functions;
using ExpenseManager.Functions.Forms;

namespace ExpenseManager.Functions
{
    /// <summary>
    /// Registers the Vật liệu tiêu hao function; start() opens MaterialManagerForm through the module.
    /// </summary>
    public class ManagerMaterial : AbsFunction
    {
        public override string Description
        {
            get { return "Quản lý vật liệu tiêu hao"; }
        }

        public override string FunctionID
        {
            get { return "MD_06_04"; }
        }

        public override string FunctionName
        {
            get { return "Vật liệu tiêu hao"; }
        }

        public override void start()
        {
            this.Module.Show(typeof(MaterialManagerForm));
        }

        /// <summary>
        /// Left empty, so the function keeps no state of its own before start() is called.
        /// </summary>
        protected override void Init()
        {

        }
    }
}
