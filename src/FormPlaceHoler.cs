/*
 * Hosts function forms in a panel under a row of command-link buttons and a title label, and keeps
 * both in step with the module's active function. Each button click asks Module to activate a
 * function by id. Init stores each button in its function's Tag, so the activate and deactivate
 * handlers can find the button for the function that Module reports and switch its active state.
 * The title joins the module name and the function name, and module events update each of them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using Communication.Module;
using BaseImplementModule.Commons.Functions;
using Entities.IO;
using CommonVariables;
using SupportLibrary.Entities;
using GenericCommandLink;
using Communication;
using ISevicesLib.IModules;

namespace ExpenseManager
{
    public class FormPlaceHoler : BaseFormSpaceHolder
    {
        private Panel panel_FormHolder;
        private Label lb_FunctionTitle;
        private String functionName = "";
        private String moduleName = "";
        private IContainer components = null;

        public FormPlaceHoler()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Controls added through this go into panel_FormHolder, not onto the form itself.
        /// </summary>
        public override Control.ControlCollection FormContainer
        {
            get { return panel_FormHolder.Controls; }
        }

        /// <summary>
        /// Takes the module name from the sender and rebuilds the title, keeping the last function
        /// name.
        /// </summary>
        private void Module_OnActiveModule(object sender, EventArgs e)
        {
            IModule moduleObj = sender as IModule;
            moduleName = moduleObj.ModuleName;
            setModuleTitle();
        }

        public void setModuleTitle() 
        {
            // With moduleName "A" and no function yet, this shows "A - ".
            lb_FunctionTitle.Text = moduleName+" - "+functionName;
        }

        private void FormPlaceHoler_Load(object sender, EventArgs e)
        {
            // Removing before adding undoes one earlier subscription, such as the one Init makes.
            // If Init ran first, the handler is then attached once, not twice.
            Module.OnActiveFunction -= new EventHandler(Module_OnActiveFunction);
            Module.OnActiveFunction += new EventHandler(Module_OnActiveFunction);
            Module.OnActiveModule += new EventHandler(Module_OnActiveModule);
        }

        private CommandLink bt_ReceiveExamination;
        private CommandLink bt_PaymentSalary;
        private CommandLink bt_receiveOrther;
        private CommandLink bt_OrtherPayment;
        private GenericCommandLink.CommandLink cml_Materials;

        private void bt_PaymentPrescription_Click(object sender, EventArgs e)
        {
            Module.activeWithFunction("MD_06_03");
        }

        private void cml_Materials_Click(object sender, EventArgs e)
        {
            Module.activeWithFunction("MD_06_04");
        }

        private void bt_receiveOrther_Click(object sender, EventArgs e)
        {
            Module.activeWithFunction("MD_06_07");
        }

        private void bt_OrtherPayment_Click(object sender, EventArgs e)
        {
            Module.activeWithFunction("MD_06_06");
        }

        private void bt_PaymentSalary_Click(object sender, EventArgs e)
        {
            Module.activeWithFunction("MD_06_08");
        }

        /// <summary>
        /// Each Tag links a function id to its button so the activation handlers can read it back.
        /// A function whose Tag is not a CommandLink only changes the title.
        /// </summary>
        public override void Init()
        {
            Module.getFunctionWithId("MD_06_08").Tag = this.bt_PaymentSalary;
            Module.getFunctionWithId("MD_06_06").Tag = this.bt_OrtherPayment;
            Module.getFunctionWithId("MD_06_03").Tag = this.bt_ReceiveExamination;
            Module.getFunctionWithId("MD_06_07").Tag = this.bt_receiveOrther;
            Module.getFunctionWithId("MD_06_04").Tag = this.cml_Materials;
            Module.getFunctionWithId("MD_06_09").Tag = this.cmlExpenseLabo;

            Module.OnActiveFunction += new EventHandler(Module_OnActiveFunction);
            Module.OnUnActiveFunction += new EventHandler(Module_OnUnActiveFunction);
        }

        /// <summary>
        /// The title updates before the Tag check, so functions without a button still rename it.
        /// </summary>
        private void Module_OnActiveFunction(object sender, EventArgs e)
        {
            AbsFunction function = sender as AbsFunction;
            if (function == null) return;
            functionName = function.FunctionName;
            setModuleTitle();
            CommandLink cmd = function.Tag as CommandLink;
            if (cmd == null) return;
            cmd.setActive(true);
        }

        /// <summary>
        /// Only the button's active state is cleared; the title keeps the last function name.
        /// </summary>
        private void Module_OnUnActiveFunction(object sender, EventArgs e)
        {
            AbsFunction function = sender as AbsFunction;
            if (function == null) return;
            CommandLink cmd = function.Tag as CommandLink;
            if (cmd == null) return;
            cmd.setActive(false);
        }

        private CommandLink cmlExpenseLabo;
        private void cmlExpenseLabo_Click(object sender, EventArgs e)
        {
            Module.activeWithFunction("MD_06_09");
        }

        private void panel_FormHolder_Paint(object sender, PaintEventArgs e)
        {

        }

        private void headerPanel_FunctionButton_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// components is never assigned in this class, so only base disposal does work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// headerPanel_FunctionButton is not created here, since it comes from the base class.
        /// Three buttons start hidden. The final SetChildIndex calls put the header panel
        /// frontmost, ahead of the holder panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lb_FunctionTitle = new Label();
            this.panel_FormHolder = new Panel();
            this.bt_ReceiveExamination = new CommandLink();
            this.bt_receiveOrther = new CommandLink();
            this.bt_PaymentSalary = new CommandLink();
            this.bt_OrtherPayment = new CommandLink();
            this.cml_Materials = new CommandLink();
            this.cmlExpenseLabo = new CommandLink();
            this.headerPanel_FunctionButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel_FunctionButton
            // 
            this.headerPanel_FunctionButton.Controls.Add(this.cml_Materials);
            this.headerPanel_FunctionButton.Controls.Add(this.bt_OrtherPayment);
            this.headerPanel_FunctionButton.Controls.Add(this.cmlExpenseLabo);
            this.headerPanel_FunctionButton.Controls.Add(this.bt_PaymentSalary);
            this.headerPanel_FunctionButton.Controls.Add(this.bt_receiveOrther);
            this.headerPanel_FunctionButton.Controls.Add(this.bt_ReceiveExamination);
            this.headerPanel_FunctionButton.Paint += new PaintEventHandler(this.headerPanel_FunctionButton_Paint);
            // 
            // lb_FunctionTitle
            // 
            this.lb_FunctionTitle.AutoSize = true;
            this.lb_FunctionTitle.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lb_FunctionTitle.Location = new Point(34, 7);
            this.lb_FunctionTitle.Name = "lb_FunctionTitle";
            this.lb_FunctionTitle.Size = new Size(220, 16);
            this.lb_FunctionTitle.TabIndex = 0;
            this.lb_FunctionTitle.Text = "Module Name - Function Name";
            // 
            // panel_FormHolder
            // 
            this.panel_FormHolder.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel_FormHolder.BackColor = Color.WhiteSmoke;
            this.panel_FormHolder.Location = new Point(0, 72);
            this.panel_FormHolder.Name = "panel_FormHolder";
            this.panel_FormHolder.Size = new Size(858, 420);
            this.panel_FormHolder.TabIndex = 3;
            this.panel_FormHolder.Paint += new PaintEventHandler(this.panel_FormHolder_Paint);
            // 
            // bt_ReceiveExamination
            // 
            this.bt_ReceiveExamination.BackColor = Color.Transparent;
            this.bt_ReceiveExamination.DescriptionText = "";
            this.bt_ReceiveExamination.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bt_ReceiveExamination.HeaderText = "Thanh toán khám bệnh";
            this.bt_ReceiveExamination.Image = ExpenseManager.Properties.Resources.md_06_03_logo_on;
            this.bt_ReceiveExamination.ImageVerticalAlign = CommandLink.VerticalAlign.Middle;
            this.bt_ReceiveExamination.Location = new Point(4, 5);
            this.bt_ReceiveExamination.Name = "bt_ReceiveExamination";
            this.bt_ReceiveExamination.Size = new Size(183, 30);
            this.bt_ReceiveExamination.TabIndex = 2;
            this.bt_ReceiveExamination.Click += new EventHandler(this.bt_PaymentPrescription_Click);
            // 
            // bt_receiveOrther
            // 
            this.bt_receiveOrther.BackColor = Color.Transparent;
            this.bt_receiveOrther.DescriptionText = "";
            this.bt_receiveOrther.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bt_receiveOrther.HeaderText = "Thu khác";
            this.bt_receiveOrther.Image = ExpenseManager.Properties.Resources.md_06_07_logo_on;
            this.bt_receiveOrther.ImageVerticalAlign = CommandLink.VerticalAlign.Middle;
            this.bt_receiveOrther.Location = new Point(193, 5);
            this.bt_receiveOrther.Name = "bt_receiveOrther";
            this.bt_receiveOrther.Size = new Size(99, 30);
            this.bt_receiveOrther.TabIndex = 2;
            this.bt_receiveOrther.Click += new EventHandler(this.bt_receiveOrther_Click);
            // 
            // bt_PaymentSalary
            // 
            this.bt_PaymentSalary.BackColor = Color.Transparent;
            this.bt_PaymentSalary.DescriptionText = "";
            this.bt_PaymentSalary.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bt_PaymentSalary.HeaderText = "Chi lương";
            this.bt_PaymentSalary.Image = ExpenseManager.Properties.Resources.md_05_04_logo_on;
            this.bt_PaymentSalary.ImageVerticalAlign = CommandLink.VerticalAlign.Middle;
            this.bt_PaymentSalary.Location = new Point(409, 5);
            this.bt_PaymentSalary.Name = "bt_PaymentSalary";
            this.bt_PaymentSalary.Size = new Size(101, 30);
            this.bt_PaymentSalary.TabIndex = 2;
            this.bt_PaymentSalary.Visible = false;
            this.bt_PaymentSalary.Click += new EventHandler(this.bt_PaymentSalary_Click);
            // 
            // bt_OrtherPayment
            // 
            this.bt_OrtherPayment.BackColor = Color.Transparent;
            this.bt_OrtherPayment.DescriptionText = "";
            this.bt_OrtherPayment.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.bt_OrtherPayment.HeaderText = "Chi khác";
            this.bt_OrtherPayment.Image = ExpenseManager.Properties.Resources.md_06_06_logo_on;
            this.bt_OrtherPayment.ImageVerticalAlign = CommandLink.VerticalAlign.Middle;
            this.bt_OrtherPayment.Location = new Point(299, 5);
            this.bt_OrtherPayment.Name = "bt_OrtherPayment";
            this.bt_OrtherPayment.Size = new Size(102, 30);
            this.bt_OrtherPayment.TabIndex = 2;
            this.bt_OrtherPayment.Click += new EventHandler(this.bt_OrtherPayment_Click);
            // 
            // cml_Materials
            // 
            this.cml_Materials.BackColor = Color.Transparent;
            this.cml_Materials.DescriptionText = "";
            this.cml_Materials.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cml_Materials.HeaderText = "Vật liệu tiêu hao";
            this.cml_Materials.Image = ExpenseManager.Properties.Resources.md_06_05_logo_on;
            this.cml_Materials.ImageVerticalAlign = CommandLink.VerticalAlign.Middle;
            this.cml_Materials.Location = new Point(639, 5);
            this.cml_Materials.Name = "cml_Materials";
            this.cml_Materials.Size = new Size(140, 30);
            this.cml_Materials.TabIndex = 3;
            this.cml_Materials.Visible = false;
            this.cml_Materials.Click += new EventHandler(this.cml_Materials_Click);
            // 
            // cmlExpenseLabo
            // 
            this.cmlExpenseLabo.BackColor = Color.Transparent;
            this.cmlExpenseLabo.DescriptionText = "";
            this.cmlExpenseLabo.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmlExpenseLabo.HeaderText = "Chi vật liệu";
            this.cmlExpenseLabo.Image = ExpenseManager.Properties.Resources.md_06_05_logo_on;
            this.cmlExpenseLabo.ImageVerticalAlign = CommandLink.VerticalAlign.Middle;
            this.cmlExpenseLabo.Location = new Point(518, 5);
            this.cmlExpenseLabo.Name = "cmlExpenseLabo";
            this.cmlExpenseLabo.Size = new Size(115, 30);
            this.cmlExpenseLabo.TabIndex = 2;
            this.cmlExpenseLabo.Visible = false;
            this.cmlExpenseLabo.Click += new EventHandler(this.cmlExpenseLabo_Click);
            // 
            // FormPlaceHoler
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel_FormHolder);
            this.Controls.Add(this.lb_FunctionTitle);
            this.Name = "FormPlaceHoler";
            this.Load += new EventHandler(this.FormPlaceHoler_Load);
            this.Controls.SetChildIndex(this.panel_FormHolder, 0);
            this.Controls.SetChildIndex(this.headerPanel_FunctionButton, 0);
            this.headerPanel_FunctionButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
