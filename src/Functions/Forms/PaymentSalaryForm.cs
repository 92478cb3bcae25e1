/*
 * Pays monthly salaries: for the month and year chosen in the combo boxes it lists each employee's
 * salary with that month's addition, deduction and payroll sums, and a side panel edits the
 * selected employee's addition and deduction entries. Reads and writes go through a business
 * service object from AbstractServiceFactory, and Monitor change events re-query sums and rewrite
 * the affected row. The fields valMonth, valYear and entityEmployee carry the chosen period and
 * employee between handlers, so a row must be selected and loaded before editing, paying or
 * deleting. Paying inserts an expense record and a payroll record; bntDelete removes them along
 * with that month's entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using ISevicesLib.Factories;
using ISevicesLib;
using AppcationExceptions;
using Translator;

using SupportLibrary.Forms;
using Communication.Commons.Defines;
using Entities;
using Entities.PrimaryKeys;

namespace ExpenseManager.Functions.Forms
{
	/// <summary>
	/// Relies on BaseForm for FunctionID, IsReadOnly, Monitor and the connectHandler and LoadData
	/// overrides; the form's own state lives in the period, employee and edit-flag fields at the
	/// end of the field list.
	/// </summary>
	public class PaymentSalaryForm : BaseForm
	{				
		private System.Windows.Forms.ComboBox cboYear;
		private System.Windows.Forms.ComboBox cboMonth;
		private System.Windows.Forms.Button bt_SavePayRoll;
		/// <summary>
		/// Holds the selected employee's salary as an unformatted number, so the Monitor handlers
		/// and LoadSalaryInfor can parse it back with Convert.ToDecimal.
		/// </summary>
		private TextBoxEditorControl.TextBoxEditor txtSalary;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtEmployeeName;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Net amount for the selected employee (salary plus additions minus deductions); payment,
		/// btLuu_Click and AutoUpdatePayroll all read this text as the amount to store, so it must
		/// stay a parseable number.
		/// </summary>
		private TextBoxEditorControl.TextBoxEditor txtSumPayRoll;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtEmployeeId;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Main employee list; each item's Tag is the SalaryEntity it was built from, and its seven
		/// cells are filled by ViewData in the order id, name, birthday, salary, additions,
		/// deductions, payroll.
		/// </summary>
		private ListViewSorter.ExListViewSorter lv_SalaryEmployee;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private TextBoxEditorControl.TextBoxEditor txtSumAddSalary;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bt_Delete;
		private System.Windows.Forms.Button bt_Add;
		private System.Windows.Forms.Button bt_Modify;
		private System.Windows.Forms.Button bt_Delete1;
		private System.Windows.Forms.Button bt_Add1;
		private System.Windows.Forms.Button bt_Modify1;
		private TextBoxEditorControl.TextBoxEditor txtSumSubtract;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button bt_Cancel;
		private System.Windows.Forms.Button bt_Save;
		private System.Windows.Forms.Button bt_Cancel1;
		private System.Windows.Forms.Button bt_Save1;
        /// <summary>
        /// Additions for the selected employee and period; each item's Tag is an
        /// AdditionalPayrollEntity, and the selected item decides whether saving updates that entry
        /// or inserts a new one.
        /// </summary>
        private ListViewSorter.ListViewEx lv_AddSalary;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        /// <summary>
        /// Deductions for the selected employee and period; each item's Tag is a
        /// SubtractPayrollEntity and the selection plays the same insert-or-update role as in
        /// lv_AddSalary.
        /// </summary>
        private ListViewSorter.ListViewEx lv_SubSalary;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox txtAddDescription;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox4;
		private TextBoxEditorControl.TextBoxEditor txtSubMoney;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox txtSubDescription;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.Label label10;
        private TextBoxEditorControl.TextBoxEditor txtAddMoney;
        /// <summary>
        /// btSuaLuong, btHuy and btLuu are placed at the same spot next to bt_SavePayRoll, so the
        /// handlers switch between them by toggling Visible rather than by moving them.
        /// </summary>
        private System.Windows.Forms.Button btSuaLuong;
        private System.Windows.Forms.Button btHuy;
        private System.Windows.Forms.Button btLuu;
		private System.Windows.Forms.Button bntDelete;
		private System.ComponentModel.IContainer components = null;
	    /// <summary>
	    /// Cell indices into a lv_SalaryEmployee row, matching the order ViewData builds: 4 is the
	    /// additions sum, 5 the deductions sum, 6 the payroll sum; RewriteListView uses them to
	    /// rewrite one cell.
	    /// </summary>
	    private int ADDPAYROLL_COLUMN = 4;
        private int SUBPAYROLL_COLUMN = 5;
        private int PAYROLL_COLUMN = 6;
        /// <summary>
        /// The period currently chosen; set only by the combo box handlers and read by every load,
        /// sum, save and payment step instead of their own parameters or the entity's period.
        /// </summary>
        private int			valMonth,			valYear;
        /// <summary>
        /// Set after an addition or deduction is saved or deleted and cleared by btLuu_Click;
        /// btHuy_Click checks it to refuse leaving edit mode without saving.
        /// </summary>
        private bool edit_addsub = false;
		/// <summary>
		/// Employee of the row shown in the side panel; LoadSalaryInfor sets it to null first and
		/// only refills it when the list has rows, and all entry loads, saves and payments use it.
		/// </summary>
		private EmployeeEntity entityEmployee = new EmployeeEntity(); 	
		
		/// <summary>
		/// Builds the controls first so the FunctionID assignment and later handlers find every
		/// control created.
		/// </summary>
		public PaymentSalaryForm()
		{
			InitializeComponent();
			this.FunctionID = "MD_06_08";
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets BaseForm release
		/// the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the control tree and wires every handler. bt_Add and bt_Save share one position,
		/// as do bt_Modify and bt_Cancel (and their deduction-tab counterparts), so EnableControls
		/// and EnableControls1 show one of each pair at a time. The combo boxes' and list views'
		/// SelectedIndexChanged events are what drive reloading.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.cboYear = new System.Windows.Forms.ComboBox();
			this.cboMonth = new System.Windows.Forms.ComboBox();
			this.bt_SavePayRoll = new System.Windows.Forms.Button();
			this.txtSalary = new TextBoxEditorControl.TextBoxEditor();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtEmployeeName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtSumPayRoll = new TextBoxEditorControl.TextBoxEditor();
			this.label5 = new System.Windows.Forms.Label();
			this.txtEmployeeId = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lv_SalaryEmployee = new ListViewSorter.ExListViewSorter();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.label12 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label10 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtAddMoney = new TextBoxEditorControl.TextBoxEditor();
			this.label14 = new System.Windows.Forms.Label();
			this.txtAddDescription = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lv_AddSalary = new ListViewSorter.ListViewEx();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.bt_Cancel = new System.Windows.Forms.Button();
			this.bt_Delete = new System.Windows.Forms.Button();
			this.bt_Modify = new System.Windows.Forms.Button();
			this.bt_Add = new System.Windows.Forms.Button();
			this.bt_Save = new System.Windows.Forms.Button();
			this.txtSumAddSalary = new TextBoxEditorControl.TextBoxEditor();
			this.label11 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtSubMoney = new TextBoxEditorControl.TextBoxEditor();
			this.label18 = new System.Windows.Forms.Label();
			this.txtSubDescription = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.lv_SubSalary = new ListViewSorter.ListViewEx();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.bt_Modify1 = new System.Windows.Forms.Button();
			this.bt_Delete1 = new System.Windows.Forms.Button();
			this.bt_Add1 = new System.Windows.Forms.Button();
			this.txtSumSubtract = new TextBoxEditorControl.TextBoxEditor();
			this.bt_Save1 = new System.Windows.Forms.Button();
			this.bt_Cancel1 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btSuaLuong = new System.Windows.Forms.Button();
			this.btHuy = new System.Windows.Forms.Button();
			this.btLuu = new System.Windows.Forms.Button();
			this.bntDelete = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboYear
			// 
			this.cboYear.FormattingEnabled = true;
			this.cboYear.Location = new System.Drawing.Point(175, 16);
			this.cboYear.Name = "cboYear";
			this.cboYear.Size = new System.Drawing.Size(84, 21);
			this.cboYear.TabIndex = 1;
			this.cboYear.SelectedIndexChanged += new System.EventHandler(this.cboYear_SelectedIndexChanged);
			// 
			// cboMonth
			// 
			this.cboMonth.FormattingEnabled = true;
			this.cboMonth.Location = new System.Drawing.Point(50, 16);
			this.cboMonth.Name = "cboMonth";
			this.cboMonth.Size = new System.Drawing.Size(84, 21);
			this.cboMonth.TabIndex = 0;
			this.cboMonth.SelectedIndexChanged += new System.EventHandler(this.cboMonth_SelectedIndexChanged);
			// 
			// bt_SavePayRoll
			// 
			this.bt_SavePayRoll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bt_SavePayRoll.Image = global::ExpenseManager.Properties.Resources.edit1;
			this.bt_SavePayRoll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_SavePayRoll.Location = new System.Drawing.Point(781, 504);
			this.bt_SavePayRoll.Name = "bt_SavePayRoll";
			this.bt_SavePayRoll.Size = new System.Drawing.Size(98, 23);
			this.bt_SavePayRoll.TabIndex = 8;
			this.bt_SavePayRoll.Text = "&Thanh toán";
			this.bt_SavePayRoll.UseVisualStyleBackColor = true;
			this.bt_SavePayRoll.Click += new System.EventHandler(this.bt_SavePayRoll_Click);
			// 
			// txtSalary
			// 
			this.txtSalary.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.txtSalary.Location = new System.Drawing.Point(84, 32);
			this.txtSalary.Name = "txtSalary";
			this.txtSalary.ReadOnly = true;
			this.txtSalary.Size = new System.Drawing.Size(100, 20);
			this.txtSalary.TabIndex = 1;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(190, 35);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(36, 13);
			this.label6.TabIndex = 18;
			this.label6.Text = "(VNĐ)";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(81, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 13);
			this.label4.TabIndex = 13;
			this.label4.Text = "Mức lương";
			// 
			// txtEmployeeName
			// 
			this.txtEmployeeName.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.txtEmployeeName.Location = new System.Drawing.Point(9, 76);
			this.txtEmployeeName.Name = "txtEmployeeName";
			this.txtEmployeeName.ReadOnly = true;
			this.txtEmployeeName.Size = new System.Drawing.Size(219, 20);
			this.txtEmployeeName.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 13);
			this.label3.TabIndex = 14;
			this.label3.Text = "Họ và tên nhân viên";
			// 
			// txtSumPayRoll
			// 
			this.txtSumPayRoll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSumPayRoll.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.txtSumPayRoll.Location = new System.Drawing.Point(649, 506);
			this.txtSumPayRoll.Name = "txtSumPayRoll";
			this.txtSumPayRoll.ReadOnly = true;
			this.txtSumPayRoll.Size = new System.Drawing.Size(110, 20);
			this.txtSumPayRoll.TabIndex = 4;
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(649, 489);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(82, 13);
			this.label5.TabIndex = 15;
			this.label5.Text = "Tổng được lĩnh";
			// 
			// txtEmployeeId
			// 
			this.txtEmployeeId.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.txtEmployeeId.Location = new System.Drawing.Point(9, 32);
			this.txtEmployeeId.Name = "txtEmployeeId";
			this.txtEmployeeId.ReadOnly = true;
			this.txtEmployeeId.Size = new System.Drawing.Size(69, 20);
			this.txtEmployeeId.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 13);
			this.label2.TabIndex = 17;
			this.label2.Text = "Mã nhân viên";
			// 
			// lv_SalaryEmployee
			// 
			this.lv_SalaryEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lv_SalaryEmployee.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader5,
				this.columnHeader6,
				this.columnHeader1,
				this.columnHeader4,
				this.columnHeader11});
			this.lv_SalaryEmployee.FullRowSelect = true;
			this.lv_SalaryEmployee.GridLines = true;
			this.lv_SalaryEmployee.HideSelection = false;
			this.lv_SalaryEmployee.Location = new System.Drawing.Point(3, 56);
			this.lv_SalaryEmployee.MultiSelect = false;
			this.lv_SalaryEmployee.Name = "lv_SalaryEmployee";
			this.lv_SalaryEmployee.ShowItemToolTips = true;
			this.lv_SalaryEmployee.Size = new System.Drawing.Size(640, 470);
			this.lv_SalaryEmployee.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lv_SalaryEmployee.TabIndex = 1;
			this.lv_SalaryEmployee.UseCompatibleStateImageBehavior = false;
			this.lv_SalaryEmployee.View = System.Windows.Forms.View.Details;
			this.lv_SalaryEmployee.SelectedIndexChanged += new System.EventHandler(this.lv_SalaryEmployee_SelectedIndexChanged);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Mã";
			this.columnHeader2.Width = 30;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Họ và tên";
			this.columnHeader3.Width = 135;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Ngày sinh";
			this.columnHeader5.Width = 90;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Mức lương";
			this.columnHeader6.Width = 95;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Khoản cộng";
			this.columnHeader1.Width = 95;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Khoản trừ";
			this.columnHeader4.Width = 95;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "Thực lĩnh";
			this.columnHeader11.Width = 95;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(140, 19);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(29, 13);
			this.label12.TabIndex = 9;
			this.label12.Text = "Năm";
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(649, 159);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(232, 327);
			this.tabControl1.TabIndex = 3;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.lv_AddSalary);
			this.tabPage1.Controls.Add(this.bt_Cancel);
			this.tabPage1.Controls.Add(this.bt_Delete);
			this.tabPage1.Controls.Add(this.bt_Modify);
			this.tabPage1.Controls.Add(this.bt_Add);
			this.tabPage1.Controls.Add(this.bt_Save);
			this.tabPage1.Controls.Add(this.txtSumAddSalary);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(224, 301);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Các khoản cộng lương";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(182, 278);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(36, 13);
			this.label10.TabIndex = 32;
			this.label10.Text = "(VNĐ)";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtAddMoney);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.txtAddDescription);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Location = new System.Drawing.Point(6, 37);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(222, 105);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			// 
			// txtAddMoney
			// 
			this.txtAddMoney.Location = new System.Drawing.Point(64, 72);
			this.txtAddMoney.Name = "txtAddMoney";
			this.txtAddMoney.ReadOnly = false;
			this.txtAddMoney.Size = new System.Drawing.Size(110, 20);
			this.txtAddMoney.TabIndex = 1;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(3, 13);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(44, 13);
			this.label14.TabIndex = 3;
			this.label14.Text = "Ghi chú";
			// 
			// txtAddDescription
			// 
			this.txtAddDescription.Location = new System.Drawing.Point(6, 29);
			this.txtAddDescription.Multiline = true;
			this.txtAddDescription.Name = "txtAddDescription";
			this.txtAddDescription.Size = new System.Drawing.Size(204, 37);
			this.txtAddDescription.TabIndex = 0;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(3, 75);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(55, 13);
			this.label15.TabIndex = 4;
			this.label15.Text = "Tiền cộng";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(174, 75);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(36, 13);
			this.label16.TabIndex = 5;
			this.label16.Text = "(VNĐ)";
			// 
			// lv_AddSalary
			// 
			this.lv_AddSalary.AllowColumnReorder = true;
			this.lv_AddSalary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lv_AddSalary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader9,
				this.columnHeader10});
			this.lv_AddSalary.DoubleClickActivation = false;
			this.lv_AddSalary.FullRowSelect = true;
			this.lv_AddSalary.GridLines = true;
			this.lv_AddSalary.HideSelection = false;
			this.lv_AddSalary.Location = new System.Drawing.Point(6, 148);
			this.lv_AddSalary.MultiSelect = false;
			this.lv_AddSalary.Name = "lv_AddSalary";
			this.lv_AddSalary.ShowItemToolTips = true;
			this.lv_AddSalary.Size = new System.Drawing.Size(215, 121);
			this.lv_AddSalary.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lv_AddSalary.TabIndex = 4;
			this.lv_AddSalary.UseCompatibleStateImageBehavior = false;
			this.lv_AddSalary.View = System.Windows.Forms.View.Details;
			this.lv_AddSalary.SelectedIndexChanged += new System.EventHandler(this.lv_AddSalary_SelectedIndexChanged);
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Ghi chú";
			this.columnHeader9.Width = 130;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "Số tiền cộng";
			this.columnHeader10.Width = 81;
			// 
			// bt_Cancel
			// 
			this.bt_Cancel.Image = global::ExpenseManager.Properties.Resources.Cancel_16x16;
			this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Cancel.Location = new System.Drawing.Point(66, 6);
			this.bt_Cancel.Name = "bt_Cancel";
			this.bt_Cancel.Size = new System.Drawing.Size(54, 23);
			this.bt_Cancel.TabIndex = 1;
			this.bt_Cancel.Text = "&Hủy";
			this.bt_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bt_Cancel.UseVisualStyleBackColor = true;
			this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
			// 
			// bt_Delete
			// 
			this.bt_Delete.Image = global::ExpenseManager.Properties.Resources.Delete_16x16;
			this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Delete.Location = new System.Drawing.Point(126, 6);
			this.bt_Delete.Name = "bt_Delete";
			this.bt_Delete.Size = new System.Drawing.Size(54, 23);
			this.bt_Delete.TabIndex = 2;
			this.bt_Delete.Text = "&Xóa";
			this.bt_Delete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bt_Delete.UseVisualStyleBackColor = true;
			this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
			// 
			// bt_Modify
			// 
			this.bt_Modify.Image = global::ExpenseManager.Properties.Resources.Pen_16x16;
			this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Modify.Location = new System.Drawing.Point(66, 6);
			this.bt_Modify.Name = "bt_Modify";
			this.bt_Modify.Size = new System.Drawing.Size(54, 23);
			this.bt_Modify.TabIndex = 15;
			this.bt_Modify.Text = "&Sửa";
			this.bt_Modify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bt_Modify.UseVisualStyleBackColor = true;
			this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
			// 
			// bt_Add
			// 
			this.bt_Add.Image = global::ExpenseManager.Properties.Resources.Add_16x16;
			this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Add.Location = new System.Drawing.Point(6, 6);
			this.bt_Add.Name = "bt_Add";
			this.bt_Add.Size = new System.Drawing.Size(54, 23);
			this.bt_Add.TabIndex = 0;
			this.bt_Add.Text = "&Thêm";
			this.bt_Add.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bt_Add.UseVisualStyleBackColor = true;
			this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
			// 
			// bt_Save
			// 
			this.bt_Save.Image = global::ExpenseManager.Properties.Resources._3floppy_unmount_16x16;
			this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Save.Location = new System.Drawing.Point(6, 6);
			this.bt_Save.Name = "bt_Save";
			this.bt_Save.Size = new System.Drawing.Size(54, 23);
			this.bt_Save.TabIndex = 17;
			this.bt_Save.Text = "&Lưu";
			this.bt_Save.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bt_Save.UseVisualStyleBackColor = true;
			this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
			// 
			// txtSumAddSalary
			// 
			this.txtSumAddSalary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtSumAddSalary.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.txtSumAddSalary.Location = new System.Drawing.Point(42, 275);
			this.txtSumAddSalary.Name = "txtSumAddSalary";
			this.txtSumAddSalary.ReadOnly = true;
			this.txtSumAddSalary.Size = new System.Drawing.Size(137, 20);
			this.txtSumAddSalary.TabIndex = 5;
			// 
			// label11
			// 
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(3, 278);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(32, 13);
			this.label11.TabIndex = 11;
			this.label11.Text = "Tổng";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.groupBox4);
			this.tabPage2.Controls.Add(this.lv_SubSalary);
			this.tabPage2.Controls.Add(this.bt_Modify1);
			this.tabPage2.Controls.Add(this.bt_Delete1);
			this.tabPage2.Controls.Add(this.bt_Add1);
			this.tabPage2.Controls.Add(this.txtSumSubtract);
			this.tabPage2.Controls.Add(this.bt_Save1);
			this.tabPage2.Controls.Add(this.bt_Cancel1);
			this.tabPage2.Controls.Add(this.label8);
			this.tabPage2.Controls.Add(this.label9);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(224, 301);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Các khoản trừ lương";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.txtSubMoney);
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.txtSubDescription);
			this.groupBox4.Controls.Add(this.label19);
			this.groupBox4.Controls.Add(this.label20);
			this.groupBox4.Location = new System.Drawing.Point(6, 37);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(215, 106);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			// 
			// txtSubMoney
			// 
			this.txtSubMoney.Location = new System.Drawing.Point(78, 72);
			this.txtSubMoney.Name = "txtSubMoney";
			this.txtSubMoney.ReadOnly = false;
			this.txtSubMoney.Size = new System.Drawing.Size(93, 20);
			this.txtSubMoney.TabIndex = 1;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(3, 13);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(44, 13);
			this.label18.TabIndex = 3;
			this.label18.Text = "Ghi chú";
			// 
			// txtSubDescription
			// 
			this.txtSubDescription.Location = new System.Drawing.Point(6, 29);
			this.txtSubDescription.Multiline = true;
			this.txtSubDescription.Name = "txtSubDescription";
			this.txtSubDescription.Size = new System.Drawing.Size(203, 37);
			this.txtSubDescription.TabIndex = 0;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(3, 75);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(66, 13);
			this.label19.TabIndex = 4;
			this.label19.Text = "Số tiền bị trừ";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(173, 75);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(36, 13);
			this.label20.TabIndex = 2;
			this.label20.Text = "(VNĐ)";
			// 
			// lv_SubSalary
			// 
			this.lv_SubSalary.AllowColumnReorder = true;
			this.lv_SubSalary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lv_SubSalary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader7,
				this.columnHeader8});
			this.lv_SubSalary.DoubleClickActivation = false;
			this.lv_SubSalary.FullRowSelect = true;
			this.lv_SubSalary.GridLines = true;
			this.lv_SubSalary.HideSelection = false;
			this.lv_SubSalary.Location = new System.Drawing.Point(6, 149);
			this.lv_SubSalary.MultiSelect = false;
			this.lv_SubSalary.Name = "lv_SubSalary";
			this.lv_SubSalary.Size = new System.Drawing.Size(215, 120);
			this.lv_SubSalary.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lv_SubSalary.TabIndex = 4;
			this.lv_SubSalary.UseCompatibleStateImageBehavior = false;
			this.lv_SubSalary.View = System.Windows.Forms.View.Details;
			this.lv_SubSalary.SelectedIndexChanged += new System.EventHandler(this.lv_SubSalary_SelectedIndexChanged);
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Ghi chú";
			this.columnHeader7.Width = 130;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Số tiền bị trừ";
			this.columnHeader8.Width = 81;
			// 
			// bt_Modify1
			// 
			this.bt_Modify1.Image = global::ExpenseManager.Properties.Resources.Pen_16x16;
			this.bt_Modify1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Modify1.Location = new System.Drawing.Point(66, 6);
			this.bt_Modify1.Name = "bt_Modify1";
			this.bt_Modify1.Size = new System.Drawing.Size(54, 23);
			this.bt_Modify1.TabIndex = 1;
			this.bt_Modify1.Text = "&Sửa";
			this.bt_Modify1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bt_Modify1.UseVisualStyleBackColor = true;
			this.bt_Modify1.Click += new System.EventHandler(this.bt_Modify1_Click);
			// 
			// bt_Delete1
			// 
			this.bt_Delete1.Image = global::ExpenseManager.Properties.Resources.Delete_16x16;
			this.bt_Delete1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Delete1.Location = new System.Drawing.Point(126, 6);
			this.bt_Delete1.Name = "bt_Delete1";
			this.bt_Delete1.Size = new System.Drawing.Size(54, 23);
			this.bt_Delete1.TabIndex = 2;
			this.bt_Delete1.Text = "&Xóa";
			this.bt_Delete1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bt_Delete1.UseVisualStyleBackColor = true;
			this.bt_Delete1.Click += new System.EventHandler(this.bt_Delete1_Click);
			// 
			// bt_Add1
			// 
			this.bt_Add1.Image = global::ExpenseManager.Properties.Resources.Add_16x16;
			this.bt_Add1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Add1.Location = new System.Drawing.Point(6, 6);
			this.bt_Add1.Name = "bt_Add1";
			this.bt_Add1.Size = new System.Drawing.Size(54, 23);
			this.bt_Add1.TabIndex = 0;
			this.bt_Add1.Text = "&Thêm";
			this.bt_Add1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bt_Add1.UseVisualStyleBackColor = true;
			this.bt_Add1.Click += new System.EventHandler(this.bt_Add1_Click);
			// 
			// txtSumSubtract
			// 
			this.txtSumSubtract.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtSumSubtract.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.txtSumSubtract.Location = new System.Drawing.Point(41, 275);
			this.txtSumSubtract.Name = "txtSumSubtract";
			this.txtSumSubtract.ReadOnly = true;
			this.txtSumSubtract.Size = new System.Drawing.Size(138, 20);
			this.txtSumSubtract.TabIndex = 5;
			// 
			// bt_Save1
			// 
			this.bt_Save1.Image = global::ExpenseManager.Properties.Resources._3floppy_unmount_16x16;
			this.bt_Save1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Save1.Location = new System.Drawing.Point(6, 6);
			this.bt_Save1.Name = "bt_Save1";
			this.bt_Save1.Size = new System.Drawing.Size(54, 23);
			this.bt_Save1.TabIndex = 24;
			this.bt_Save1.Text = "&Lưu";
			this.bt_Save1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bt_Save1.UseVisualStyleBackColor = true;
			this.bt_Save1.Click += new System.EventHandler(this.bt_Save1_Click);
			// 
			// bt_Cancel1
			// 
			this.bt_Cancel1.Image = global::ExpenseManager.Properties.Resources.Cancel_16x16;
			this.bt_Cancel1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bt_Cancel1.Location = new System.Drawing.Point(66, 6);
			this.bt_Cancel1.Name = "bt_Cancel1";
			this.bt_Cancel1.Size = new System.Drawing.Size(54, 23);
			this.bt_Cancel1.TabIndex = 25;
			this.bt_Cancel1.Text = "&Hủy";
			this.bt_Cancel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bt_Cancel1.UseVisualStyleBackColor = true;
			this.bt_Cancel1.Click += new System.EventHandler(this.bt_Cancel1_Click);
			// 
			// label8
			// 
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(185, 278);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(36, 13);
			this.label8.TabIndex = 6;
			this.label8.Text = "(VNĐ)";
			// 
			// label9
			// 
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(3, 278);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(32, 13);
			this.label9.TabIndex = 7;
			this.label9.Text = "Tổng";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 10;
			this.label1.Text = "Tháng";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cboYear);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.cboMonth);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(3, 7);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(268, 43);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Thanh toán lương trong";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.txtSalary);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.txtEmployeeId);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.txtEmployeeName);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Location = new System.Drawing.Point(649, 49);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(232, 104);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			// 
			// btSuaLuong
			// 
			this.btSuaLuong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btSuaLuong.Image = global::ExpenseManager.Properties.Resources.Pen_16x16;
			this.btSuaLuong.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btSuaLuong.Location = new System.Drawing.Point(773, 504);
			this.btSuaLuong.Name = "btSuaLuong";
			this.btSuaLuong.Size = new System.Drawing.Size(50, 23);
			this.btSuaLuong.TabIndex = 7;
			this.btSuaLuong.Text = "&Sửa";
			this.btSuaLuong.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btSuaLuong.UseVisualStyleBackColor = true;
			this.btSuaLuong.Click += new System.EventHandler(this.btSuaLuong_Click);
			// 
			// btHuy
			// 
			this.btHuy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btHuy.Enabled = false;
			this.btHuy.Image = global::ExpenseManager.Properties.Resources.Delete_16x16;
			this.btHuy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btHuy.Location = new System.Drawing.Point(773, 504);
			this.btHuy.Name = "btHuy";
			this.btHuy.Size = new System.Drawing.Size(50, 23);
			this.btHuy.TabIndex = 6;
			this.btHuy.Text = "&Hủy";
			this.btHuy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btHuy.UseVisualStyleBackColor = true;
			this.btHuy.Visible = false;
			this.btHuy.Click += new System.EventHandler(this.btHuy_Click);
			// 
			// btLuu
			// 
			this.btLuu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btLuu.Image = global::ExpenseManager.Properties.Resources._3floppy_unmount_16x16;
			this.btLuu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btLuu.Location = new System.Drawing.Point(773, 504);
			this.btLuu.Name = "btLuu";
			this.btLuu.Size = new System.Drawing.Size(50, 23);
			this.btLuu.TabIndex = 5;
			this.btLuu.Text = "&Lưu";
			this.btLuu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btLuu.UseVisualStyleBackColor = true;
			this.btLuu.Click += new System.EventHandler(this.btLuu_Click);
			// 
			// bntDelete
			// 
			this.bntDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bntDelete.Image = global::ExpenseManager.Properties.Resources.delete1;
			this.bntDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bntDelete.Location = new System.Drawing.Point(829, 504);
			this.bntDelete.Name = "bntDelete";
			this.bntDelete.Size = new System.Drawing.Size(50, 23);
			this.bntDelete.TabIndex = 16;
			this.bntDelete.Text = "&Xóa";
			this.bntDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bntDelete.UseVisualStyleBackColor = true;
			this.bntDelete.Click += new System.EventHandler(this.bntDelete_Click);
			// 
			// PaymentSalaryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bntDelete);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btLuu);
			this.Controls.Add(this.btSuaLuong);
			this.Controls.Add(this.btHuy);
			this.Controls.Add(this.bt_SavePayRoll);
			this.Controls.Add(this.txtSumPayRoll);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.lv_SalaryEmployee);
			this.Controls.Add(this.tabControl1);
			this.Name = "PaymentSalaryForm";
			this.Size = new System.Drawing.Size(899, 537);
			this.Load += new System.EventHandler(this.PaymentSalaryForm_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Sets up sorting before subscribing, then listens for entry and payroll changes so the
		/// list and sums follow changes made through the services.
		/// </summary>
		public override void connectHandler()
		{
			// Must run before rows are loaded so the sorter knows how to compare each column when
			// ReSort is called.
			Setting();

			// Additions: each handler recomputes the net amount and rewrites the additions cell of
			// the matching employee row.
			this.Monitor.OnInsertAdditionalPayroll += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertAdditionalPayroll);
			this.Monitor.OnUpdateAdditionalPayroll += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdateAdditionalPayroll);
			this.Monitor.OnDeleteAdditionalPayroll += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteAdditionalPayroll);

			// Deductions: same pattern as additions, writing the deductions cell instead.
			this.Monitor.OnInsertSubtractPayroll += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertSubtractPayroll);
			this.Monitor.OnUpdateSubtractPayroll += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdateSubtractPayroll);
			this.Monitor.OnDeleteSubtractPayroll += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteSubtractPayroll);

			// Payroll inserts and updates only rewrite the payroll cell; they do not touch the
			// side panel.
			this.Monitor.OnInsertPayroll += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertPayroll);
			this.Monitor.OnUpdatePayroll += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdatePayroll);
		}

		/// <summary>
		/// Column 0 and columns 3 to 6 are compared as text, column 2 as dates parsed with the
		/// application's culture, matching the string produced by FunctionCommon.DateTimeToString;
		/// column 1 keeps the sorter's default.
		/// </summary>
		private void Setting()
		{
			this.lv_SalaryEmployee.setColumnStyle(0, ListViewSorter.HeaderStyles.Text);
			this.lv_SalaryEmployee.setDateColumnStyle(2, CommonVariables.EnvironmentVars.getCultureInfo());
			this.lv_SalaryEmployee.setColumnStyle(3, ListViewSorter.HeaderStyles.Text);
			this.lv_SalaryEmployee.setColumnStyle(4, ListViewSorter.HeaderStyles.Text);
			this.lv_SalaryEmployee.setColumnStyle(5, ListViewSorter.HeaderStyles.Text);
			this.lv_SalaryEmployee.setColumnStyle(6, ListViewSorter.HeaderStyles.Text);

            // Column 1 of each side list holds the formatted amount.
            this.lv_AddSalary.setColumnStyle(1, ListViewSorter.HeaderStyles.Text);
            this.lv_SubSalary.setColumnStyle(1, ListViewSorter.HeaderStyles.Text);
		}

		/// <summary>
		/// Fills the period pickers, puts both entry panels in browse mode, loads the list for the
		/// period and then applies read-only access and the window caption. bntDelete_Click calls
		/// this again to reload everything after removing a payment.
		/// </summary>
		public override void LoadData()
		{
			// Đổ dữ liệu cho comboBox
			ArrayList listMonth = new ArrayList();
			// Months 1 to 12 as boxed ints, so SelectedValue later converts straight to int in
			// cboMonth_SelectedIndexChanged.
			for (int i = 1; i <= 12; i++)
				listMonth.Add(i);
			this.cboMonth.DataSource = listMonth;
			// Selects the item whose text equals the current month number, which moves the
			// selection and so sets valMonth through the handler.
			this.cboMonth.Text = DateTime.Now.Month.ToString();

			ArrayList listYear = new ArrayList();
			// Years 2008 to 2030; the current year is then chosen the same way as the month.
			for (int i = 2008; i <= 2030; i++)
				listYear.Add(i);
			this.cboYear.DataSource = listYear;
			this.cboYear.Text = DateTime.Now.Year.ToString();

			// Đenable add, modify, delete
			this.EnableControls(false);
            this.EnableControls1(false);
            // Hidden here so that LoadSalaryInfor, run inside LoadSalary, alone decides which
            // payroll buttons appear for the first employee.
            this.btSuaLuong.Visible = false;
            this.btLuu.Visible = false;
			// Load Salary
			this.LoadSalary();			
						
			// Read-only access disables every button that writes data, and LoadSalaryInfor keeps
			// the add, modify and delete buttons disabled for it.
			if(this.IsReadOnly)
			{
				this.bt_Add.Enabled = false;				
				this.bt_Delete.Enabled = false;
				this.bt_Modify.Enabled = false;
				this.bt_Cancel.Enabled = false;
				this.bt_Save.Enabled = false;

				this.bt_Add1.Enabled = false;
				this.bt_Delete1.Enabled = false;
				this.bt_Modify1.Enabled = false;
				this.bt_Cancel1.Enabled = false;
				this.bt_Save1.Enabled = false;
                this.btLuu.Enabled = false;
                this.btSuaLuong.Enabled = false;
				this.bntDelete.Enabled = false;
				this.bt_SavePayRoll.Enabled = false;
                this.btHuy.Enabled = false;
			}			

			// Clears the form's own caption and puts the logged-in user's name and group on the
			// main window; skipped when no user is logged in.
			if(Module.Mainframe.getUser()!=null)
			{
				this.Text = "";
				Module.Mainframe.setCaptionWindow("Tài khoản: "+Module.Mainframe.getUser().Employee.FullName + "(" + Module.Mainframe.getUser().Group.GroupName + ")");
			}
		}

		/// <summary>
		/// The row is refreshed with sums for the form's current valMonth and valYear, not the
		/// period stored on the payroll entity; add_sub 2 selects the payroll cell.
		/// </summary>
		private void Monitor_OnInsertPayroll(Monitors.Events.DataChangedEvent e)
		{
			PayrollEntity entity = e.Entity as PayrollEntity;
			EmployeeEntity employee = entity.Employee;
			RewriteListView(employee, valMonth, valYear, 2);
		}

		/// <summary>
		/// Same refresh as an insert: only the payroll cell of the employee's row changes.
		/// </summary>
		private void Monitor_OnUpdatePayroll(Monitors.Events.DataChangedEvent e)
		{
			PayrollEntity entity = e.Entity as PayrollEntity;
			EmployeeEntity employee = entity.Employee;
			RewriteListView(employee, valMonth, valYear, 2);
		}

		/// <summary>
		/// Recomputes the net amount as salary + additions - deductions with fresh sums from the
		/// service, e.g. 5000000 + 500000 - 200000 gives 5300000 in txtSumPayRoll. It then rewrites
		/// the additions cell, which selects that employee's row, reloads the addition list and
		/// reselects the changed entry by Id.
		/// </summary>
		private void Monitor_OnInsertAdditionalPayroll(Monitors.Events.DataChangedEvent e)
		{							

			AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
			try
			{				
				IBusinessServices business = abstractService.CreateBusinessServices();

				AdditionalPayrollEntity entity = e.Entity as AdditionalPayrollEntity;
				EmployeeEntity employee = entity.Employee;
				// Parses the salary of the employee currently shown in the panel; this succeeds
				// because LoadSalaryInfor stores the unformatted value.
				decimal salaryEntity = Convert.ToDecimal(this.txtSalary.Text);
				decimal value = business.SumAdditionalPayroll(employee, valMonth, valYear);
				decimal subValue = business.SumSubtractPayroll(employee, valMonth, valYear);

				this.txtSumPayRoll.Text = Convert.ToString(salaryEntity + value - subValue);

				// add_sub 0 writes the additions column; selecting the row raises the list's
				// SelectedIndexChanged when it was not already selected.
				this.RewriteListView(employee, valMonth, valYear, 0);
                
                // Reloading clears the list, so the changed entry is found again by Id in the next
                // call rather than kept as a reference.
                this.LoadAdditionalSalary();
				this.RewriteListViewAddPayroll(entity);
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}						
		}

		/// <summary>
		/// Handles an updated addition exactly as an insert: new net amount, rewritten additions
		/// cell, reloaded list and reselected entry.
		/// </summary>
		private void Monitor_OnUpdateAdditionalPayroll(Monitors.Events.DataChangedEvent e)
		{
			AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
			IBusinessServices business = abstractService.CreateBusinessServices();

			try
			{								
				AdditionalPayrollEntity entity = e.Entity as AdditionalPayrollEntity;
				EmployeeEntity employee = entity.Employee;
				decimal salaryEntity = Convert.ToDecimal(this.txtSalary.Text);
				decimal value = business.SumAdditionalPayroll(employee, valMonth, valYear);
				decimal subValue = business.SumSubtractPayroll(employee, valMonth, valYear);

				this.txtSumPayRoll.Text = Convert.ToString(salaryEntity + value - subValue);

				this.RewriteListView(employee, valMonth, valYear, 0);
                
                this.LoadAdditionalSalary();
				this.RewriteListViewAddPayroll(entity);
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
		}

		/// <summary>
		/// After a deleted addition only the net amount and the additions cell are refreshed; the
		/// addition list is left as it was.
		/// </summary>
		private void Monitor_OnDeleteAdditionalPayroll(Monitors.Events.DataChangedEvent e)
		{
			AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
			IBusinessServices business = abstractService.CreateBusinessServices();

			try
			{		
			 
				AdditionalPayrollEntity entity = e.Entity as AdditionalPayrollEntity;
				EmployeeEntity employee = entity.Employee;
				decimal salaryEntity = Convert.ToDecimal(this.txtSalary.Text);
				decimal value = business.SumAdditionalPayroll(employee, valMonth, valYear);
				decimal subValue = business.SumSubtractPayroll(employee, valMonth, valYear);

				this.txtSumPayRoll.Text =Convert.ToString(salaryEntity + value - subValue);
				this.RewriteListView(employee, valMonth, valYear, 0);
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Deduction counterpart of the insert handler: the net formula is the same, but add_sub 1
		/// rewrites the deductions cell and the deduction list is reloaded and reselected.
		/// </summary>
		private void Monitor_OnInsertSubtractPayroll(Monitors.Events.DataChangedEvent e)
		{
			AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
			IBusinessServices business = abstractService.CreateBusinessServices();

			try
			{				
				SubtractPayrollEntity entity = e.Entity as SubtractPayrollEntity;
				EmployeeEntity employee = entity.Employee;
				decimal salaryEntity = Convert.ToDecimal(this.txtSalary.Text);
				decimal value = business.SumAdditionalPayroll(employee, valMonth, valYear);
				decimal subValue = business.SumSubtractPayroll(employee, valMonth, valYear);

				this.txtSumPayRoll.Text =Convert.ToString(salaryEntity + value - subValue);

				this.RewriteListView(employee, valMonth, valYear, 1);
                
                this.LoadSubtractSalary();
				this.RewriteListViewSubPayroll(entity);
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Handles an updated deduction exactly as an inserted one.
		/// </summary>
		private void Monitor_OnUpdateSubtractPayroll(Monitors.Events.DataChangedEvent e)
		{
			AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
			IBusinessServices business = abstractService.CreateBusinessServices();

			try
			{				
				SubtractPayrollEntity entity = e.Entity as SubtractPayrollEntity;
				EmployeeEntity employee = entity.Employee;
				decimal salaryEntity = Convert.ToDecimal(this.txtSalary.Text);
				decimal value = business.SumAdditionalPayroll(employee, valMonth, valYear);
				decimal subValue = business.SumSubtractPayroll(employee, valMonth, valYear);

				this.txtSumPayRoll.Text =Convert.ToString(salaryEntity + value - subValue);


				this.RewriteListView(employee, valMonth, valYear, 1);
                
                this.LoadSubtractSalary();
				this.RewriteListViewSubPayroll(entity);
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// After a deleted deduction only the net amount and the deductions cell are refreshed.
		/// </summary>
		private void Monitor_OnDeleteSubtractPayroll(Monitors.Events.DataChangedEvent e)
		{
			AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
			IBusinessServices business = abstractService.CreateBusinessServices();

			try
			{	
				SubtractPayrollEntity entity = e.Entity as SubtractPayrollEntity;
				EmployeeEntity employee = entity.Employee;
				decimal salaryEntity = Convert.ToDecimal(this.txtSalary.Text);
				decimal value = business.SumAdditionalPayroll(employee, valMonth, valYear);
				decimal subValue = business.SumSubtractPayroll(employee, valMonth, valYear);

				this.txtSumPayRoll.Text = Convert.ToString(salaryEntity + value - subValue);

				this.RewriteListView(employee, valMonth, valYear, 1);                
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Finds the row whose SalaryEntity belongs to the given employee by comparing Ids, then
		/// replaces one cell chosen by add_sub: 0 additions, 1 deductions, 2 payroll. Any other
		/// value only selects the row. The scan stops at the first match, and nothing happens when
		/// no row matches or the list is empty.
		/// </summary>
		private void RewriteListView(EmployeeEntity entity, int month, int year, int add_sub)
		{
			AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
			IBusinessServices business = abstractService.CreateBusinessServices();

			SalaryEntity salaryEntity = null;
			// Placeholders; each one is overwritten with a fresh sum before it is written to a
			// cell.
			string valSub = "0", valAdd = "0", valPayroll = "0";
			try
			{	
				if(this.lv_SalaryEmployee.Items.Count > 0)
				{
					for(int i = 0; i < this.lv_SalaryEmployee.Items.Count; i++)
					{
						salaryEntity = this.lv_SalaryEmployee.Items[i].Tag as SalaryEntity;
						if(salaryEntity.Employee.Id == entity.Id)
						{
							if(add_sub == 0)
							{
								// The sum is taken for valMonth and valYear, then formatted in
								// place by ModifyNumber so the cell matches what ViewData shows.
								valAdd = business.SumAdditionalPayroll(entity, valMonth, valYear).ToString();
								FunctionCommon.ModifyNumber(valAdd, ref valAdd);

								this.lv_SalaryEmployee.Items[i].SubItems[this.ADDPAYROLL_COLUMN].Text = valAdd;
							}
							else if(add_sub == 1)
							{
								valSub = business.SumSubtractPayroll(entity, valMonth, valYear).ToString();
								FunctionCommon.ModifyNumber(valSub, ref valSub);

								this.lv_SalaryEmployee.Items[i].SubItems[this.SUBPAYROLL_COLUMN].Text = valSub;
							}
							else if(add_sub == 2)
							{
								valPayroll = business.SumPayroll(entity, valMonth, valYear).ToString();
								FunctionCommon.ModifyNumber(valPayroll, ref valPayroll);

								this.lv_SalaryEmployee.Items[i].SubItems[this.PAYROLL_COLUMN].Text = valPayroll;
							}							

							// Selecting the rewritten row keeps the changed employee highlighted
							// after the update.
							this.lv_SalaryEmployee.Items[i].Selected = true;

							return;
						}
					}					
				}												
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Selects the addition with the same Id as the changed entity; selecting it raises
		/// lv_AddSalary's SelectedIndexChanged, which copies its description and amount into the
		/// edit boxes.
		/// </summary>
		private void RewriteListViewAddPayroll(AdditionalPayrollEntity entity)
		{			
            AdditionalPayrollEntity addEntity = null;
			try
			{	
				if(this.lv_AddSalary.Items.Count > 0)
				{
					for(int i = 0; i < this.lv_AddSalary.Items.Count; i++)
					{
						addEntity = this.lv_AddSalary.Items[i].Tag as AdditionalPayrollEntity;
						if(addEntity.Id == entity.Id)
						{
							this.lv_AddSalary.Items[i].Selected = true;							
							return;
						}
					}					
				}												
			}
			catch (CommonException cex)
			{
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same reselection for deductions, which fills the deduction edit boxes through
		/// lv_SubSalary_SelectedIndexChanged.
		/// </summary>
		private void RewriteListViewSubPayroll(SubtractPayrollEntity entity)
		{			
            SubtractPayrollEntity subEntity = null;
			try
			{	
				if(this.lv_SubSalary.Items.Count > 0)
				{
					for(int i = 0; i < this.lv_SubSalary.Items.Count; i++)
					{
						subEntity = this.lv_SubSalary.Items[i].Tag as SubtractPayrollEntity;
						if(subEntity.Id == entity.Id)
						{
							this.lv_SubSalary.Items[i].Selected = true;							
							return;
						}
					}					
				}												
			}
			catch (CommonException cex)
			{
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Asks the service whether the employee's payroll for the month is already paid; if the
		/// call fails the error is shown and false is returned, so the form treats the period as
		/// unpaid.
		/// </summary>
		public bool CheckIsPayOfPayRoll(int month, int year, EmployeeEntity employeeEntity)
		{
			bool find = false;
			AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
			IBusinessServices business = abstractService.CreateBusinessServices();
			try
			{
				find = business.CheckIsPayOfPayRoll(month, year, employeeEntity);
				if(find == true) return find; 
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return find;
		}

		#region cboMonth, cboYear
		/// <summary>
		/// SelectedValue is one of the boxed ints from LoadData; the list is refilled for the new
		/// month with the year currently held in valYear.
		/// </summary>
		private void cboMonth_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			valMonth = Convert.ToInt32(cboMonth.SelectedValue.ToString());
			SearchSalary(valMonth, valYear);			
		}

		/// <summary>
		/// Same as the month handler, for the year.
		/// </summary>
		private void cboYear_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			valYear = Convert.ToInt32(cboYear.SelectedValue.ToString());
			SearchSalary(valMonth, valYear);			
		}
		#endregion cboMonth, cboYear

		#region Load, Search Salary
		/// <summary>
		/// Clears and refills the employee list for valMonth and valYear, then loads the side panel
		/// for the selected or first row and re-sorts; any service error is shown as a message box.
		/// </summary>
		public void LoadSalary()
		{
			try
			{
				this.lv_SalaryEmployee.Items.Clear();
				AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
				IBusinessServices business = abstractService.CreateBusinessServices();
				IList<SalaryEntity>		list = business.SelectAllSalaryOfEmployeeByDateTime(valMonth, valYear);
				
				this.ViewData(list);
				LoadSalaryInfor();				
				this.lv_SalaryEmployee.ReSort();
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Shows the selected row, or the first row when none is selected, in the side panel:
		/// employee fields, both entry lists, their sums and the net amount. It then shows either
		/// the payment button or the paid-state buttons. With an empty list it returns with
		/// entityEmployee null and the panel unchanged; any error is swallowed.
		/// </summary>
		public void LoadSalaryInfor()
		{
			try
			{
				SalaryEntity entity = null;
				// Cleared first so an empty list leaves no employee from an earlier period for
				// saves and payments to use.
				entityEmployee= null;

                if (this.lv_SalaryEmployee.Items.Count == 0)
                    return;

				if(this.lv_SalaryEmployee.SelectedItems.Count > 0)
				{
					entity = this.lv_SalaryEmployee.SelectedItems[0].Tag as SalaryEntity;
				}
				else
				{
					entity = this.lv_SalaryEmployee.Items[0].Tag as SalaryEntity;
				}
								
				this.txtEmployeeId.Text = entity.Employee.Id.ToString();
				this.txtEmployeeName.Text = entity.Employee.FirstName + " " + entity.Employee.Name;
				this.txtSalary.Text = entity.Salary.ToString();
				this.entityEmployee = entity.Employee;

				// Sums are reset to "0" because LoadAdditionalSalary and LoadSubtractSalary only
				// write a sum when their list has entries; without this an employee with no
				// entries would keep the previous employee's totals.
				this.txtAddDescription.Text = "";
				this.txtAddMoney.Text = "";
				this.txtSumAddSalary.Text = "0";
				this.txtSubDescription.Text = "";
				this.txtSubMoney.Text = "";
				this.txtSumSubtract.Text = "0";

				this.txtSumPayRoll.Text = "0";
				
				// Loading selects each list's first entry, which refills the edit boxes that were
				// just cleared.
				this.LoadSubtractSalary();
				this.LoadAdditionalSalary();

				// Parses the three boxes, which hold unformatted numbers, e.g. salary 4000000,
				// additions 0 and deductions 150000 give 3850000.
				decimal thanhtien = Convert.ToDecimal(this.txtSalary.Text) +
					Convert.ToDecimal(this.txtSumAddSalary.Text) - 
					Convert.ToDecimal(this.txtSumSubtract.Text); 

				this.txtSumPayRoll.Text = thanhtien.ToString();

                // A paid period hides the payment button, shows btSuaLuong and bntDelete and locks
                // entry editing; an unpaid one shows the payment button and unlocks editing unless
                // the form is read-only.
                if (CheckIsPayOfPayRoll(this.valMonth, this.valYear, this.entityEmployee) == true)
                {
                    this.bt_SavePayRoll.Visible = false;
                    this.btSuaLuong.Visible = true;

					this.bntDelete.Visible = true;

                    bt_Add.Enabled = false;
                    bt_Add1.Enabled = false;
                    bt_Modify.Enabled = false;
                    bt_Modify1.Enabled = false;
                    bt_Delete.Enabled = false;
                    bt_Delete1.Enabled = false;
                }
                else
                {
                    this.bt_SavePayRoll.Visible = true;
                    this.btSuaLuong.Visible = false;

					this.bntDelete.Visible = false;

                    bt_Add.Enabled = !this.IsReadOnly;
                    bt_Add1.Enabled = !this.IsReadOnly;
                    bt_Modify.Enabled = !this.IsReadOnly;
                    bt_Modify1.Enabled = !this.IsReadOnly;
                    bt_Delete.Enabled = !this.IsReadOnly;
                    bt_Delete1.Enabled = !this.IsReadOnly;
                }

				
			}
			catch{}
		}

		/// <summary>
		/// Lists the selected employee's additions for the period and, only when there are any,
		/// writes the service's sum (unformatted) into txtSumAddSalary.
		/// </summary>
		public void LoadAdditionalSalary()
		{
			try
			{
				// Cleared before the query so an empty result leaves an empty list.
				this.lv_AddSalary.Items.Clear();
				AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
				IBusinessServices business = abstractService.CreateBusinessServices();
				IList<AdditionalPayrollEntity> list = business.SelectAllAdditionalPayrollByEmployeeAndDatetime(this.entityEmployee, valMonth, valYear);

				if(list.Count > 0)
				{
					this.ViewAdditionalSalary(list);					
					this.txtSumAddSalary.Text = business.SumAdditionalPayroll(this.entityEmployee, valMonth, valYear).ToString();
				}

				this.lv_AddSalary.ReSort();				
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Deduction counterpart of LoadAdditionalSalary, writing txtSumSubtract.
		/// </summary>
		public void LoadSubtractSalary()
		{
			try
			{
				this.lv_SubSalary.Items.Clear();
				AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
				IBusinessServices business = abstractService.CreateBusinessServices();
				IList<SubtractPayrollEntity> list = business.SelectAllSubtractPayrollByEmployeeAndDatetime(this.entityEmployee, valMonth, valYear);

				if(list.Count > 0)
				{
					this.ViewSubtractSalary(list);					
					this.txtSumSubtract.Text = business.SumSubtractPayroll(this.entityEmployee, valMonth, valYear).ToString();
				}

				this.lv_SubSalary.ReSort();				
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Refills only the employee list; the side panel is updated through the selection that
		/// ViewData makes.
		/// </summary>
		public void SearchSalary(int month, int year)
		{
			try
			{
				this.lv_SalaryEmployee.Items.Clear();
				AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
				IBusinessServices business = abstractService.CreateBusinessServices();
				IList<SalaryEntity>		list = business.SelectAllSalaryOfEmployeeByDateTime(month, year);
				
				this.ViewData(list);				
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Builds one row per SalaryEntity, calling the service three times per employee for the
		/// addition, deduction and payroll sums of valMonth and valYear. Amounts are formatted for
		/// display; the raw salary stays reachable through the item's Tag. When rows exist and none
		/// is selected, the first row is selected, which raises SelectedIndexChanged and loads the
		/// side panel.
		/// </summary>
		public void ViewData(IList<SalaryEntity> list)
		{		
			AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
			IBusinessServices business = abstractService.CreateBusinessServices();

			try
			{
				this.lv_SalaryEmployee.Items.Clear();
				SalaryEntity entity = null;
				ListViewItem item = null;
				// Each sum is fetched as its raw string and formatted into a separate display
				// string below.
				string additionalpayroll = "0", 
					subtractpayroll = "0",
					payroll = "0";
				for(int i = 0; i < list.Count; i++)
				{
					additionalpayroll = business.SumAdditionalPayroll(list[i].Employee, valMonth, valYear).ToString();
					subtractpayroll = business.SumSubtractPayroll(list[i].Employee, valMonth, valYear).ToString();
					payroll = business.SumPayroll(list[i].Employee, valMonth, valYear).ToString();
					
					entity = list[i];
					string salaryStr = "0";
					FunctionCommon.ModifyNumber(entity.Salary.ToString(), ref salaryStr);
					string additionalpayrollStr = "0";
					FunctionCommon.ModifyNumber(additionalpayroll.ToString(), ref additionalpayrollStr);
					string subtractpayrollStr = "0";
					FunctionCommon.ModifyNumber(subtractpayroll.ToString(), ref subtractpayrollStr);
					string payrollStr = "0";
					FunctionCommon.ModifyNumber(payroll.ToString(), ref payrollStr);

					// Cell order must match the column headers and ADDPAYROLL_COLUMN,
					// SUBPAYROLL_COLUMN and PAYROLL_COLUMN.
					item = new ListViewItem(new string[] {entity.Employee.Id.ToString(), 
															 entity.Employee.FirstName + " " + entity.Employee.Name,
															 FunctionCommon.DateTimeToString(entity.Employee.Birthday),
															 salaryStr, 
															 additionalpayrollStr,
															 subtractpayrollStr,
															 payrollStr
														});
					item.Tag = entity;
					this.lv_SalaryEmployee.Items.Add(item);
				}				

				if(this.lv_SalaryEmployee.Items.Count > 0)
				{
					if(this.lv_SalaryEmployee.SelectedItems.Count == 0)
						this.lv_SalaryEmployee.Items[0].Selected = true;
				}
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}			
		}

		/// <summary>
		/// Fills the addition list with description and formatted amount, keeping each entity in
		/// the Tag. Selecting the first item loads it into the edit boxes; on an empty list that
		/// index throws and the inner catch ignores it.
		/// </summary>
		public void ViewAdditionalSalary(IList<AdditionalPayrollEntity> list)
		{
			try
			{
				this.lv_AddSalary.Items.Clear();
                
				AdditionalPayrollEntity entity = null;
				ListViewItem item = null;
				for(int i = 0; i < list.Count; i++)
				{
					entity = list[i];
                    string val = "0";
                    FunctionCommon.ModifyNumber(entity.AdditionalAmount.ToString(), ref val);
					item = new ListViewItem(new string[] {entity.Description, 
                                                             val.ToString()
														 });
					item.Tag = entity;
					this.lv_AddSalary.Items.Add(item);
				}

				try
				{
					this.lv_AddSalary.Items[0].Selected = true;
				}
				catch{}
			}
			catch{}
		}

		/// <summary>
		/// Deduction counterpart of ViewAdditionalSalary.
		/// </summary>
		public void ViewSubtractSalary(IList<SubtractPayrollEntity> list)
		{
			try
			{
				this.lv_SubSalary.Items.Clear();

				SubtractPayrollEntity entity = null;
				ListViewItem item = null;
				for(int i = 0; i < list.Count; i++)
				{
					entity = list[i];
                    string val = "0";
                    FunctionCommon.ModifyNumber(entity.SubtractAmount.ToString(), ref val);
					item = new ListViewItem(new string[] {entity.Description, 
                                                             val.ToString()
														 });
					item.Tag = entity;
					this.lv_SubSalary.Items.Add(item);
				}

				try
				{
					this.lv_SubSalary.Items[0].Selected = true;
				}
				catch{}
			}
			catch{}
		}

		#endregion Load, Search Salary		

		/// <summary>
		/// The event also fires when the old row is deselected, with nothing selected; the guard
		/// reloads the panel only once a row is actually selected.
		/// </summary>
		private void lv_SalaryEmployee_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.lv_SalaryEmployee.Items.Count == 0)
				return;

			if(this.lv_SalaryEmployee.SelectedItems.Count > 0)
			{
				LoadSalaryInfor();
			}
		}
		#region Enable Controls

		/// <summary>
		/// true enters edit mode on the additions tab: Save and Cancel shown and enabled, Add,
		/// Modify and Delete hidden, input boxes enabled. false is the reverse. Because each pair
		/// shares one position, exactly one button of each pair shows.
		/// </summary>
		public void EnableControls(bool enable)
		{
			this.bt_Add.Enabled = !enable;
			this.bt_Add.Visible = !enable;
			this.bt_Modify.Enabled = !enable;
			this.bt_Modify.Visible = !enable;
			this.bt_Delete.Enabled = !enable;
			this.bt_Delete.Visible = !enable;
			this.bt_Cancel.Enabled = enable;
			this.bt_Cancel.Visible = enable;
			this.bt_Save.Enabled = enable;
			this.bt_Save.Visible = enable;	

			this.txtAddDescription.Enabled = enable;
			this.txtAddMoney.Enabled = enable;			
			this.txtSumAddSalary.Enabled = enable;
		}

		/// <summary>
		/// Same as EnableControls for the deductions tab.
		/// </summary>
		public void EnableControls1(bool enable)
		{
			this.bt_Add1.Enabled = !enable;
			this.bt_Add1.Visible = !enable;
			this.bt_Modify1.Enabled = !enable;
			this.bt_Modify1.Visible = !enable;
			this.bt_Delete1.Enabled = !enable;
			this.bt_Delete1.Visible = !enable;
			this.bt_Cancel1.Enabled = enable;
			this.bt_Cancel1.Visible = enable;
			this.bt_Save1.Enabled = enable;
			this.bt_Save1.Visible = enable;	

			this.txtSubDescription.Enabled = enable;
			this.txtSubMoney.Enabled = enable;			
			this.txtSumSubtract.Enabled = enable;
		}
		#endregion Enable Controls

		#region Add, Cancel, Modify, Save
		/// <summary>
		/// Starts a new addition: edit mode, then the current entry is deselected so
		/// InsertOrUpdateAddSalary finds no selection and inserts.
		/// </summary>
		private void bt_Add_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.EnableControls(true);

				try
				{
					// Throws when nothing is selected, which the empty catch absorbs. Deselecting
					// fires LoadAddSalaryInfor, which refills the boxes from the first entry, so
					// the boxes are cleared only after this step.
					this.lv_AddSalary.SelectedItems[0].Selected = false;
				}
				catch{}

				this.txtAddDescription.Text = "";
				this.txtAddMoney.Text = "";
				
				this.txtAddDescription.Focus();
			}
			catch{}
		}

		/// <summary>
		/// Editing needs at least one entry; the current selection is kept so saving updates that
		/// entry.
		/// </summary>
		private void bt_Modify_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.lv_AddSalary.Items.Count == 0)
				{
					ExMessageBox.Show("Không có một khoản cộng lương nào được chọn.!", "Thông báo.",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					this.EnableControls(true);
					this.txtAddDescription.Focus();
				}
			}
			catch{}
		}

		/// <summary>
		/// Leaves edit mode, then deletes the selected addition after confirmation and reloads both
		/// lists when it succeeded. edit_addsub is set whether or not an entry was deleted.
		/// </summary>
		private void bt_Delete_Click(object sender, System.EventArgs e)
		{
			try
			{				
				this.EnableControls(false);

				if(this.DeleteAddSalary())
				{
                    this.LoadAdditionalSalary();
                    this.LoadSubtractSalary();
				}

                this.edit_addsub = true;
			}
			catch{}
		}

        /// <summary>
        /// Returns true only when an entry was selected, the user confirmed and the service call
        /// did not throw; a missing selection or "No" gives false with nothing deleted.
        /// </summary>
        public bool DeleteAddSalary()
		{
			bool result = false;
			try
			{
				AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
				IBusinessServices business = abstractService.CreateBusinessServices();

				if(this.lv_AddSalary.SelectedItems.Count <= 0)
				{
					ExMessageBox.Show("Bạn hãy chọn lần cộng lương cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					AdditionalPayrollEntity entity = null;
					entity = (this.lv_AddSalary.SelectedItems[0].Tag as AdditionalPayrollEntity);
					DialogResult result1 = ExMessageBox.Show("Bạn chắc chắn muốn xóa lần cộng lương này không ?",
						"Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if(result1 == DialogResult.Yes)
					{
						business.DeleteAdditionalPayroll(entity);					
						result = true;
					}
				}
				
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
			return result;
		}

        /// <summary>
        /// Deduction counterpart of DeleteAddSalary.
        /// </summary>
        public bool DeleteSubSalary()
		{
			bool result = false;
			try
			{
				AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
				IBusinessServices business = abstractService.CreateBusinessServices();

				if(this.lv_SubSalary.SelectedItems.Count <= 0)
				{
					ExMessageBox.Show("Bạn hãy chọn lần trừ lương cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					SubtractPayrollEntity entity = null;
					entity = (this.lv_SubSalary.SelectedItems[0].Tag as SubtractPayrollEntity);
					DialogResult result1 = ExMessageBox.Show("Bạn chắc chắn muốn xóa lần trừ lương này không ?",
						"Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if(result1 == DialogResult.Yes)
					{
						business.DeleteSubtractPayroll(entity);					
						result = true;
					}
				}
				
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
			return result;
		}

		/// <summary>
		/// Validates the addition input; on success inserts or updates it, and when that worked
		/// also pushes txtSumPayRoll into an existing payroll record, then returns to browse mode.
		/// On failed validation the tab stays in edit mode.
		/// </summary>
		private void bt_Save_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.EnableControls(true);

				if(this.CheckDataInput() == true)
				{
					if(this.InsertOrUpdateAddSalary())
					{
						this.AutoUpdatePayroll();
					}
					this.EnableControls(false);

                    this.edit_addsub = true;
				}
				else
				{
					this.EnableControls(true);
				}
			}
			catch{}
		}

		/// <summary>
		/// Checks in order: the list has rows, a row is selected, the description is non-empty, the
		/// amount is non-empty. The first failure shows a warning, focuses that control and returns
		/// false. A non-numeric amount passes here and is reported later when Convert.ToDecimal
		/// throws in InsertOrUpdateAddSalary.
		/// </summary>
		public bool CheckDataInput()
		{
			bool ret = false;
			try
			{
                if (this.lv_SalaryEmployee.Items.Count == 0)
                {
                    ExMessageBox.Show("Chưa có nhân viên nào được thiết lập lương!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                if (this.lv_SalaryEmployee.SelectedItems.Count == 0)
                {
                    ExMessageBox.Show("Chưa có nhân viên nào được chọn trên danh sách!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.lv_SalaryEmployee.Focus();
                }
                else
                {
                    if (this.txtAddDescription.Text == "")
                    {
                        ExMessageBox.Show("Ghi chú cho các khoản cộng không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtAddDescription.TabIndex = 0;
                        this.txtAddDescription.Focus();
                    }
                    else
                    {
                        if (this.txtAddMoney.Text == "")
                        {
                            ExMessageBox.Show("Số tiền được cộng không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.txtAddMoney.TabIndex = 0;
                            this.txtAddMoney.Focus();
                        }
                        else
                            ret = true;
                    }
                }
			}
			catch{}
			return ret;
		}

        /// <summary>
        /// Same checks as CheckDataInput against the deduction boxes.
        /// </summary>
        public bool CheckDataInput1()
        {
            bool ret = false;
            try
            {
                if (this.lv_SalaryEmployee.Items.Count == 0)
                {
                    ExMessageBox.Show("Chưa có nhân viên nào được thiết lập lương!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }

                if (this.lv_SalaryEmployee.SelectedItems.Count == 0)
                {
                    ExMessageBox.Show("Chưa có nhân viên nào được chọn trên danh sách!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.lv_SalaryEmployee.Focus();
                }
                else
                {
                    if (this.txtSubDescription.Text == "")
                    {
                        ExMessageBox.Show("Ghi chú các khoản trừ lương, không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.txtSubDescription.TabIndex = 0;
                        this.txtSubDescription.Focus();
                    }
                    else
                    {
                        if (this.txtSubMoney.Text == "")
                        {
                            ExMessageBox.Show("Số tiền trừ lương, không được để trống!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.txtSubMoney.TabIndex = 0;
                            this.txtSubMoney.Focus();
                        }
                        else
                            ret = true;
                    }
                }
            }
            catch{}
            return ret;
        }

		/// <summary>
		/// With an entry selected, the Tag entity itself is changed and sent as an update;
		/// otherwise a new entity gets the next Id and is inserted. Either way the amount,
		/// description, form period and entityEmployee are copied in. Returns false when a parse or
		/// service error was shown.
		/// </summary>
		public bool InsertOrUpdateAddSalary()
		{
			bool result = false;
			try
			{
				AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
				IBusinessServices business = abstractService.CreateBusinessServices();

				AdditionalPayrollEntity entity = new AdditionalPayrollEntity();

				if(this.lv_AddSalary.SelectedItems.Count > 0)
				{
					// The object in the item's Tag is changed before the service call, so the list
					// row reflects the edit even if the update then fails.
					entity = this.lv_AddSalary.SelectedItems[0].Tag as AdditionalPayrollEntity;
					
					entity.AdditionalAmount = Convert.ToDecimal(txtAddMoney.Text);
					entity.Description = txtAddDescription.Text;
					entity.YearPayroll = this.valYear;
					entity.MonthPayroll = this.valMonth;
					entity.Employee = this.entityEmployee;
					
					business.UpdateAdditionalPayroll(entity);
					result = true;
				}
				else
				{
					entity.Id = this.CreateNewAdditionalPayroll();
					entity.AdditionalAmount = Convert.ToDecimal(txtAddMoney.Text);
					entity.Description = txtAddDescription.Text;
					entity.YearPayroll = this.valYear;
					entity.MonthPayroll = this.valMonth;
					entity.Employee = this.entityEmployee;

					business.InsertAdditionalPayroll(entity);
					result = true;
				}				
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
			return result;
		}

        /// <summary>
        /// Deduction counterpart of InsertOrUpdateAddSalary.
        /// </summary>
        public bool InsertOrUpdateSubSalary()
        {
            bool result = false;
            try
            {
                AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
                IBusinessServices business = abstractService.CreateBusinessServices();

                SubtractPayrollEntity entity = new SubtractPayrollEntity();

                if (this.lv_SubSalary.SelectedItems.Count > 0)
                {
                    entity = this.lv_SubSalary.SelectedItems[0].Tag as SubtractPayrollEntity;

                    entity.SubtractAmount = Convert.ToDecimal(txtSubMoney.Text);
                    entity.Description = txtSubDescription.Text;
                    entity.YearPayroll = this.valYear;
                    entity.MonthPayroll = this.valMonth;
                    entity.Employee = this.entityEmployee;

                    business.UpdateSubtractPayroll(entity);
                    result = true;
                }
                else
                {
                    entity.Id = this.CreateNewSubtractPayroll();
                    entity.SubtractAmount = Convert.ToDecimal(txtSubMoney.Text);
                    entity.Description = txtSubDescription.Text;
                    entity.YearPayroll = this.valYear;
                    entity.MonthPayroll = this.valMonth;
                    entity.Employee = this.entityEmployee;

                    business.InsertSubtractPayroll(entity);
                    result = true;
                }
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// Next Id is the largest existing Id plus one, e.g. Ids 3, 7 and 5 give 8; an empty table
        /// gives 1. If the list cannot be read, the error is shown and 0 is returned.
        /// </summary>
        public int CreateNewAdditionalPayroll()
        {
            AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
            IBusinessServices business = abstractService.CreateBusinessServices();

            int id = 0;
            try
            {
                IList<AdditionalPayrollEntity> list = business.SelectAllAdditionalPayroll();

                try
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (id <= list[i].Id)
                            id = list[i].Id;
                    }
                    id += 1;
                }
                catch { }
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return id;
        }

        /// <summary>
        /// Same max-plus-one rule over all deductions.
        /// </summary>
        public int CreateNewSubtractPayroll()
        {
            AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
            IBusinessServices business = abstractService.CreateBusinessServices();

            int id = 0;
            try
            {
                IList<SubtractPayrollEntity> list = business.SelectAllSubtractPayroll();

                try
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (id <= list[i].Id)
                            id = list[i].Id;
                    }
                    id += 1;
                }
                catch { }
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return id;
        }

		/// <summary>
		/// Returns to browse mode; the edit boxes keep whatever was typed until another entry is
		/// selected.
		/// </summary>
		private void bt_Cancel_Click(object sender, System.EventArgs e)
		{
            try
            {
                this.EnableControls(false);
            }
            catch { }
		}
        
        private void bt_Cancel1_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.EnableControls1(false);
			}
			catch{}
		}

		/// <summary>
		/// Deduction counterpart of bt_Add_Click; the boxes are cleared after the deselection for
		/// the same reason.
		/// </summary>
		private void bt_Add1_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.EnableControls1(true);

				try
				{
					this.lv_SubSalary.SelectedItems[0].Selected = false;
				}
				catch{}

				this.txtSubDescription.Text = "";
				this.txtSubMoney.Text = "";
				
				this.txtSubDescription.Focus();
			}
			catch{}
		}
		
		/// <summary>
		/// Deduction counterpart of bt_Modify_Click.
		/// </summary>
		private void bt_Modify1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.lv_SubSalary.Items.Count == 0)
				{
					ExMessageBox.Show("Không có một khoản trừ lương nào được chọn.!", "Thông báo.",
						MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					this.EnableControls1(true);
					this.txtSubDescription.Focus();
				}
			}
			catch{}
		}	
	
		private void lv_AddSalary_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadAddSalaryInfor();
		}

		/// <summary>
		/// Copies the selected entry, or the first one when none is selected, into the edit boxes.
		/// The amount is written unformatted so saving can parse it back; on an empty list the
		/// index throws and the catch leaves the boxes unchanged.
		/// </summary>
		public void LoadAddSalaryInfor()
		{
			try
			{
				AdditionalPayrollEntity entity = null;

				if(this.lv_AddSalary.SelectedItems.Count > 0)
				{
					entity = this.lv_AddSalary.SelectedItems[0].Tag as AdditionalPayrollEntity;
				}
				else
				{
					entity = this.lv_AddSalary.Items[0].Tag as AdditionalPayrollEntity;
				}
				
				
				this.txtAddDescription.Text = entity.Description;
				this.txtAddMoney.Text = entity.AdditionalAmount.ToString();
				
			}
			catch{}
		}

        /// <summary>
        /// Deduction counterpart of LoadAddSalaryInfor.
        /// </summary>
        public void LoadSubSalaryInfor()
        {
            try
            {
                SubtractPayrollEntity entity = null;

                if (this.lv_SubSalary.SelectedItems.Count > 0)
                {
                    entity = this.lv_SubSalary.SelectedItems[0].Tag as SubtractPayrollEntity;
                }
                else
                {
                    entity = this.lv_SubSalary.Items[0].Tag as SubtractPayrollEntity;
                }


                this.txtSubDescription.Text = entity.Description;
                this.txtSubMoney.Text = entity.SubtractAmount.ToString();

            }
            catch { }
        }

		/// <summary>
		/// Deduction counterpart of bt_Delete_Click: leaves edit mode, deletes after confirmation,
		/// reloads both lists and sets edit_addsub.
		/// </summary>
		private void bt_Delete1_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.EnableControls1(false);

				if(this.DeleteSubSalary())
				{
                    this.LoadAdditionalSalary();
                    this.LoadSubtractSalary();
				}

                this.edit_addsub = true;
			}
			catch{}
		}
		
		/// <summary>
		/// Unlike bt_Save_Click, browse mode is set before validating; a failed check switches back
		/// to edit mode and refocuses the description.
		/// </summary>
		private void bt_Save1_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.EnableControls1(false);

				if(this.CheckDataInput1() == true)
				{
					if(this.InsertOrUpdateSubSalary())
					{
						this.AutoUpdatePayroll();
					}
					this.EnableControls1(false);
                    
                    this.edit_addsub = true;
				}
				else
				{
					this.EnableControls1(true);
					this.txtSubDescription.TabIndex = 0;
					this.txtSubDescription.Focus();
				}
			}
			catch{}
		}
		
		private void lv_SubSalary_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadSubSalaryInfor();
		}
		
		#endregion Add, Cancel, Modify, Save

		/// <summary>
		/// Records a payment for the selected employee and period after a row check and
		/// confirmation. An expense record is inserted first with a new Id and the net amount, then
		/// a payroll record keyed by employee, month and year that points to it. The paid check is
		/// run again to switch the buttons, and a success message is shown.
		/// </summary>
		private void bt_SavePayRoll_Click(object sender, System.EventArgs e)
		{
			try
			{
                if (this.lv_SalaryEmployee.Items.Count == 0)
                {
                    ExMessageBox.Show("Chưa có nhân viên nào được thiết lập lương!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (this.lv_SalaryEmployee.SelectedItems.Count == 0)
                {
                    ExMessageBox.Show("Chưa có nhân viên nào được chọn trên danh sách!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                DialogResult result = ExMessageBox.Show("Bạn có chắc chắn muốn thanh toán lương không ?", 
                            "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (DialogResult.Yes == result)
                {
                    AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
                    IBusinessServices business = abstractService.CreateBusinessServices();

                    // Phiếu thu/chi
                    Receipt_ExpenseEntity receiptEntity = new Receipt_ExpenseEntity();
                    // Save Payroll
                    PayrollEntity payrollEntity = new PayrollEntity();
                    // Tạo thông tin cho PRIMARY_KEY
                    PayrollPK pk = new PayrollPK();

                    UserEntity userEntity = Module.Mainframe.getUser();
                    // A negative Id means the Id lookup failed and already showed an error, so the
                    // payment stops before anything is written.
                    int receipt_expense_id = this.CreateNewReciept_ExpenseID();
                    if (receipt_expense_id < 0)
                        return;

                    #region Save Receipt_Expense
                    receiptEntity.Id = receipt_expense_id;
                    receiptEntity.OccurringDate = DateTime.Now;
                    // EmployeePerform is the logged-in user's employee and EmployeeCreating is the
                    // selected employee, as assigned here.
                    receiptEntity.EmployeePerform = userEntity.Employee;
                    receiptEntity.Amount = Convert.ToDecimal(txtSumPayRoll.Text);
                    receiptEntity.CreateDate = DateTime.Now;
                    receiptEntity.LastEditDate = DateTime.Now;
                    receiptEntity.EmployeeCreating = this.entityEmployee;
                    receiptEntity.IsReceipt = 1;
                    receiptEntity.Type = 1;	// Chi lương
                    // Inserted before the payroll because payrollEntity.Receipt_Expense refers to
                    // this record.
                    business.InsertReceipt_Expense(receiptEntity);
                    #endregion Save Receipt_Expense

                    #region Save Payroll
                    // The composite key repeats the employee Id and period that are also set on
                    // the entity below.
                    pk.EmployeeID = this.entityEmployee.Id;
                    pk.MonthPayroll = this.valMonth;
                    pk.YearPayroll = this.valYear;

                    payrollEntity.Id = pk;
                    payrollEntity.Employee = this.entityEmployee;
                    payrollEntity.MonthPayroll = this.valMonth;
                    payrollEntity.YearPayroll = this.valYear;
                    payrollEntity.Receipt_Expense = receiptEntity;
                    payrollEntity.Amount = Convert.ToDecimal(txtSumPayRoll.Text);
                    payrollEntity.IsPay = 1;	// Đã thanh toán
                    business.InsertPayroll(payrollEntity);
                    #endregion Save Payroll

                    //Re-check payroll
                    if (CheckIsPayOfPayRoll(this.valMonth, this.valYear, this.entityEmployee) == true)
                    {
                        this.bt_SavePayRoll.Visible = false;
                        this.btSuaLuong.Visible = true;

						this.bntDelete.Visible = true;

                        bt_Add.Enabled = false;
                        bt_Add1.Enabled = false;
                        bt_Modify.Enabled = false;
                        bt_Modify1.Enabled = false;
                        bt_Delete.Enabled = false;
                        bt_Delete1.Enabled = false;
                    }
                    else
                    {
                        this.bt_SavePayRoll.Visible = true;
                        this.btSuaLuong.Visible = false;

						this.bntDelete.Visible = false;

                        bt_Add.Enabled = true;
                        bt_Add1.Enabled = true;
                        bt_Modify.Enabled = true;
                        bt_Modify1.Enabled = true;
                        bt_Delete.Enabled = true;
                        bt_Delete1.Enabled = true;
                    }
                    
                    MessageBox.Show("Thanh toán lương thành công !", "Thông báo.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        /// <summary>
        /// Max-plus-one over all expense records, but returns -1 on a service error so
        /// bt_SavePayRoll_Click can stop.
        /// </summary>
        public int CreateNewReciept_ExpenseID()
        {
            AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
            IBusinessServices business = abstractService.CreateBusinessServices();

            int id = 0;
            try
            {
                IList<Receipt_ExpenseEntity> list = business.SelectAllReceipt_Expense();

                try
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (id <= list[i].Id)
                            id = list[i].Id;
                    }
                    id += 1;
                }
                catch { }
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            return id;
        }
        
        /// <summary>
        /// Locks or unlocks the period pickers so the period cannot change while a paid payroll is
        /// being edited.
        /// </summary>
        private void EnableCombobox(bool enable)
        {
            this.cboMonth.Enabled = enable;
            this.cboYear.Enabled = enable;
        }

        /// <summary>
        /// Enables or disables the Add, Modify and Delete buttons on both tabs together.
        /// </summary>
        private void EnableAddSub(bool enable)
        {
            this.bt_Add.Enabled = enable;
            this.bt_Add1.Enabled = enable;
            this.bt_Modify.Enabled = enable;
            this.bt_Modify1.Enabled = enable;
            this.bt_Delete.Enabled = enable;
            this.bt_Delete1.Enabled = enable;
        }

        /// <summary>
        /// Enters editing of an already paid payroll: entry buttons are enabled, while the employee
        /// list and period pickers are locked so entityEmployee, valMonth and valYear stay fixed
        /// until btLuu_Click, and btSuaLuong is swapped for btLuu.
        /// </summary>
        private void btSuaLuong_Click(object sender, System.EventArgs e)
        {
            if (this.lv_SalaryEmployee.Items.Count == 0)
            {
                ExMessageBox.Show("Chưa có nhân viên nào được thiết lập lương!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (this.lv_SalaryEmployee.SelectedItems.Count == 0)
            {
                ExMessageBox.Show("Chưa có nhân viên nào được chọn trên danh sách!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            bt_Add.Enabled = true;
            bt_Add1.Enabled = true;
            bt_Modify.Enabled = true;
            bt_Modify1.Enabled = true;
            bt_Delete.Enabled = true;
            bt_Delete1.Enabled = true;
            
            this.lv_SalaryEmployee.Enabled = false;
            this.EnableCombobox(false);
            this.btSuaLuong.Visible = false;
            this.btLuu.Visible = true;
        }
        
        /// <summary>
        /// While edit_addsub is set, leaving is refused and focus moves to btLuu. Otherwise the
        /// later EnableAddSub(false) and Visible assignments override the earlier ones, leaving
        /// entry buttons disabled, list and pickers unlocked, btSuaLuong and bntDelete shown, btLuu
        /// and bt_SavePayRoll hidden.
        /// </summary>
        private void btHuy_Click(object sender, System.EventArgs e)
        {
            if (this.edit_addsub == true)
            {
                ExMessageBox.Show("Bạn đã thay đổi dữ liệu, do vậy bạn phải lưu lại!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btLuu.Focus();
            }
            else
            {
                this.bt_SavePayRoll.Visible = false;
                this.btSuaLuong.Visible = false;
                this.bntDelete.Visible = false;

                bt_Add.Enabled = true;
                bt_Add1.Enabled = true;
                bt_Modify.Enabled = true;
                bt_Modify1.Enabled = true;
                bt_Delete.Enabled = true;
                bt_Delete1.Enabled = true;
            
                this.lv_SalaryEmployee.Enabled = true;
                this.EnableCombobox(true);
                this.EnableAddSub(false);
                this.btSuaLuong.Visible = true;
				this.bntDelete.Visible = true;
                this.btLuu.Visible = false;

                this.edit_addsub = false;
            }
        }
        
        /// <summary>
        /// After the two warnings, browse state is restored in every case (pickers and list
        /// unlocked, entry buttons disabled, btSuaLuong and bntDelete shown). Only when a row is
        /// selected is the stored payroll for the period re-read and its Amount set from
        /// txtSumPayRoll, after which edit_addsub is cleared.
        /// </summary>
        private void btLuu_Click(object sender, System.EventArgs e)
        {
            AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
            IBusinessServices business = abstractService.CreateBusinessServices();

			if(this.lv_SalaryEmployee.Items.Count == 0)
			{
				ExMessageBox.Show("Chưa có nhân viên nào được thiết lập lương!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			if(this.lv_SalaryEmployee.SelectedItems.Count == 0)
			{
				ExMessageBox.Show("Chưa có nhân viên nào được chọn trên danh sách!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

            try
            {
                this.EnableCombobox(true);
                this.EnableControls(false);
                this.EnableControls1(false);

                bt_Add.Enabled = false;
                bt_Add1.Enabled = false;
                bt_Modify.Enabled = false;
                bt_Modify1.Enabled = false;
                bt_Delete.Enabled = false;
                bt_Delete1.Enabled = false;

                this.lv_SalaryEmployee.Enabled = true;

                this.btSuaLuong.Visible = true;
				this.bntDelete.Visible = true;
                this.btLuu.Visible = false;
                
                // The earlier warnings do not return; these checks end the handler after the
                // buttons are reset.
                if (this.lv_SalaryEmployee.Items.Count == 0)
                    return;

                if (this.lv_SalaryEmployee.SelectedItems.Count == 0)
                    return;

                SalaryEntity salaryEntity = this.lv_SalaryEmployee.SelectedItems[0].Tag as SalaryEntity;
                EmployeeEntity employeeEntity = salaryEntity.Employee;
                PayrollEntity entity = business.SelectPayrollById(valMonth, valYear, employeeEntity);

                entity.Amount = Convert.ToDecimal(txtSumPayRoll.Text);

                business.UpdatePayroll(entity);

                this.edit_addsub = false;
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region AutoUpdatePayroll

        /// <summary>
        /// Keeps a paid payroll's amount in line with the net amount after an entry is saved.
        /// Nothing happens without a selected row, or when SelectPayrollById finds no payroll for
        /// the period, so saving entries for an unpaid month writes no payroll.
        /// </summary>
        private void AutoUpdatePayroll()
        {
            AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
            IBusinessServices business = abstractService.CreateBusinessServices();

            try
            {
                if (this.lv_SalaryEmployee.Items.Count == 0)
                    return;

                if (this.lv_SalaryEmployee.SelectedItems.Count == 0)
                    return;

                SalaryEntity salaryEntity = this.lv_SalaryEmployee.SelectedItems[0].Tag as SalaryEntity;
                EmployeeEntity employeeEntity = salaryEntity.Employee;
                PayrollEntity entity = business.SelectPayrollById(valMonth, valYear, employeeEntity);

                if (entity == null)
                    return;
                
                entity.Amount = Convert.ToDecimal(txtSumPayRoll.Text);

                business.UpdatePayroll(entity);
            }
            catch (CommonException cex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion AutoUpdatePayroll

        private void PaymentSalaryForm_Load(object sender, System.EventArgs e)
        {
            
        }

		/// <summary>
		/// Removes a paid payroll after confirmation: all of the employee's additions and
		/// deductions for the period are deleted one by one, then the payroll, then the expense
		/// record it refers to. The whole form is reloaded and the payroll buttons are reset. The
		/// warnings do not return; the checks inside the try end the handler.
		/// </summary>
		private void bntDelete_Click(object sender, System.EventArgs e)
		{
			AbstractServiceFactory abstractService = AbstractServiceFactory.getServiceFactory();
			IBusinessServices business = abstractService.CreateBusinessServices();

			if(this.lv_SalaryEmployee.Items.Count == 0)
			{
				ExMessageBox.Show("Chưa có nhân viên nào được thiết lập lương!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			if(this.lv_SalaryEmployee.SelectedItems.Count == 0)
			{
				ExMessageBox.Show("Chưa có nhân viên nào được chọn trên danh sách!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			try
			{
				if(this.lv_SalaryEmployee.Items.Count == 0)
					return;

				if(this.lv_SalaryEmployee.SelectedItems.Count == 0)
					return;

				DialogResult result = ExMessageBox.Show("Bạn chắc chắn muốn xóa khoản lương đã được thanh toán này không ?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				if(DialogResult.Yes == result)
				{
					SalaryEntity salaryEntity = this.lv_SalaryEmployee.SelectedItems[0].Tag as SalaryEntity;
					EmployeeEntity employeeEntity = salaryEntity.Employee;
					// Read before anything is deleted because its Receipt_Expense reference is
					// needed for the last delete.
					PayrollEntity payrollEntity = business.SelectPayrollById(valMonth, valYear, employeeEntity);

					IList<AdditionalPayrollEntity> AdLst = business.SelectAllAdditionalPayrollByEmployeeAndDatetime(employeeEntity, valMonth, valYear);

					if(AdLst.Count != 0)
					{
						for(int i=0; i < AdLst.Count; i++)
						{
							AdditionalPayrollEntity entity = new AdditionalPayrollEntity();
							entity = AdLst[i];
							business.DeleteAdditionalPayroll(entity);
						}
					}

					IList<SubtractPayrollEntity> SubLst = business.SelectAllSubtractPayrollByEmployeeAndDatetime(employeeEntity, valMonth, valYear);

					if(SubLst.Count != 0)
					{
						for(int i=0; i < SubLst.Count; i++)
						{
							SubtractPayrollEntity entity = new SubtractPayrollEntity();
							entity = SubLst[i];
							business.DeleteSubtractPayroll(entity);
						}
					}

					// The expense record is taken from the payroll read earlier, so the payroll is
					// deleted first and the record it pointed to afterwards.
					business.DeletePayroll(payrollEntity);
					business.DeleteReceipt_Expense(payrollEntity.Receipt_Expense);

					// Reloads the period and the list, which re-runs the paid check in
					// LoadSalaryInfor; the assignments after it override that check's button
					// states.
					LoadData();
				
					bt_Add.Enabled = false;				
					bt_Add1.Enabled = false;
					bt_Modify.Enabled = false;
					bt_Modify1.Enabled = false;
					bt_Delete.Enabled = false;
					bt_Delete1.Enabled = false;
				
					this.lv_SalaryEmployee.Enabled = true;

					// The later assignment wins, so btSuaLuong ends hidden together with bntDelete
					// and btLuu.
					this.btSuaLuong.Visible = true;
					this.bntDelete.Visible = false;
					this.btLuu.Visible = false;
					this.btSuaLuong.Visible = false;
				}
			}
			catch (CommonException cex)
			{
				ExMessageBox.Show(ExceptionTranslator.Translate(cex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
    }
}
