/*
 * Keeps a list of one kind of clinic money entry, other expenses by default, with their total and
 * an edit panel beside it. Entries are receipts filtered by IsReceipt and Type; subclasses pick
 * the kind and titles through the protected constructor. The form has a view mode and an edit
 * mode, which EnableControls switches. The adding flag set by Thêm or Sửa tells Lưu whether to
 * insert or update. Saves and deletes do not refill the list themselves: the monitor events wired
 * in connectHandler call LoadReceipt, which also refills the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppcationExceptions;
using Communication.Commons.Defines;
using Entities;
using ISevicesLib;
using ISevicesLib.Factories;
using SupportLibrary.Forms;
using Translator;

namespace ExpenseManager.Functions.Forms
{
    /// <summary>
    /// Other expenses (Chi khác): the clinic's other money paid out, kept as receipts with
    /// IsReceipt 0 and Type 2. ReceiveOrtherPayment is the same screen for money taken in.
    /// </summary>
    public class ExpenseOrtherPayment : BaseImplementModule.Commons.Forms.BaseForm
    {
        private GroupBox groupBox1;
        private ListViewSorter.ExListViewSorter lv_Receipt;
        private ColumnHeader colId;
        private ColumnHeader colDate;
        private ColumnHeader colAmount;
        private ColumnHeader colDescription;
        private Label label5;
        private TextBoxEditorControl.TextBoxEditor txtTotal;
        private GroupBox groupBox2;
        private Label label1;
        private TextBox txtId;
        private Label label2;
        private ExControls.ExDateTimePicker dtDate;
        private Label label3;
        private TextBoxEditorControl.TextBoxEditor txtAmount;
        private Label label4;
        private TextBox txtDescription;
        private GroupBox grbSave;
        private Button bt_Add;
        private Button bt_Modify;
        private Button bt_Delete;
        private Button bt_Save;
        private Button bt_Cancel;

        /// <summary>
        /// The kind of entry this screen keeps, and whether Lưu adds a new one rather than changing
        /// the selected one.
        /// </summary>
        private readonly int isReceipt, type;
        private bool adding;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Default kind: IsReceipt 0 and Type 2, under function MD_06_06.
        /// </summary>
        public ExpenseOrtherPayment() : this("MD_06_06", 0, 2, "Danh sách các khoản chi khác", "Thông tin khoản chi")
        {
        }

        /// <summary>
        /// The kind passed here does two jobs: LoadReceipt filters the list by it, and
        /// bt_Save_Click stamps it on new entries.
        /// </summary>
        protected ExpenseOrtherPayment(string functionId, int isReceipt, int type, string listTitle, string detailTitle)
        {
            InitializeComponent();
            FunctionID = functionId;
            this.isReceipt = isReceipt;
            this.type = type;
            groupBox1.Text = listTitle;
            groupBox2.Text = detailTitle;
        }

        /// <summary>
        /// The list reloads through the receipt events, after changes saved here as well as
        /// elsewhere.
        /// </summary>
        public override void connectHandler()
        {
            Monitor.OnInsertReceipt_Expense += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnChangeReceipt_Expense);
            Monitor.OnUpdateReceipt_Expense += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnChangeReceipt_Expense);
            Monitor.OnDeleteReceipt_Expense += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnChangeReceipt_Expense);
        }

        /// <summary>
        /// Any inserted, updated or deleted receipt reloads the list and tries to select that
        /// entry. If the entry is of another kind, or was just deleted, it is not in the filtered
        /// list, so the first row is selected instead.
        /// </summary>
        void Monitor_OnChangeReceipt_Expense(Monitors.Events.DataChangedEvent e)
        {
            LoadReceipt((e.Entity as Receipt_ExpenseEntity).Id);
        }

        public override void LoadData()
        {
            // Id 0 matches no entry, so the first row is selected. The form then starts in view
            // mode.
            LoadReceipt(0);
            EnableControls(false);
            // Read-only users can still browse the list, but cannot reach edit mode through Thêm
            // or Sửa.
            if (IsReadOnly)
            {
                bt_Add.Enabled = false;
                bt_Modify.Enabled = false;
                bt_Delete.Enabled = false;
            }
            if (Module.Mainframe.getUser() != null)
            {
                this.Text = "";
                Module.Mainframe.setCaptionWindow("Tài khoản: " + Module.Mainframe.getUser().Employee.FullName + "(" + Module.Mainframe.getUser().Group.GroupName + ")");
            }
        }

        /// <summary>
        /// Lists the entries of this screen's kind with their total and selects the one with the
        /// given Id, or the first one.
        /// </summary>
        public void LoadReceipt(int idReceipt)
        {
            try
            {
                lv_Receipt.Items.Clear();
                IBusinessServices business = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
                // The service returns receipts of every kind, and the filter keeps only this
                // screen's IsReceipt and Type.
                IList<Receipt_ExpenseEntity> list = business.SelectAllReceipt_Expense().Where(r => r.IsReceipt == isReceipt && r.Type == type).ToList();
                foreach (Receipt_ExpenseEntity receipt in list)
                {
                    string sAmount = "0";
                    FunctionCommon.ModifyNumber(receipt.Amount.ToString(), ref sAmount);
                    ListViewItem item = new ListViewItem(new string[] { receipt.Id.ToString(), FunctionCommon.DateTimeToString(receipt.OccurringDate), sAmount, receipt.Description });
                    item.Tag = receipt;
                    // The selection is set before the row is added. That way the matching entry
                    // ends up selected without a second pass over the list.
                    item.Selected = receipt.Id == idReceipt;
                    lv_Receipt.Items.Add(item);
                }
                string sTotal = "0";
                // The total covers the filtered entries only. For example, entries of 150000 and
                // 250000 give a total of 400000, which ModifyNumber then formats. With no entries
                // the total is 0.
                FunctionCommon.ModifyNumber(list.Sum(r => r.Amount).ToString(), ref sTotal);
                txtTotal.Text = sTotal;
                // This covers an id of 0, an id not in the list, and an empty list. In the empty
                // case nothing is selected and LoadReceiptInfor clears the fields.
                if (lv_Receipt.SelectedItems.Count == 0 && lv_Receipt.Items.Count > 0)
                {
                    lv_Receipt.Items[0].Selected = true;
                }
                lv_Receipt.ReSort();
                LoadReceiptInfor();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the fields from the selected entry, or empties them when nothing is selected.
        /// </summary>
        public void LoadReceiptInfor()
        {
            // MultiSelect is off, so there is at most one selected item. Its Tag holds the entity
            // that LoadReceipt attached.
            Receipt_ExpenseEntity receipt = lv_Receipt.SelectedItems.Count > 0 ? lv_Receipt.SelectedItems[0].Tag as Receipt_ExpenseEntity : null;
            txtId.Text = receipt == null ? "" : receipt.Id.ToString();
            dtDate.Value = receipt == null ? (DateTime?)null : receipt.OccurringDate;
            txtAmount.Text = receipt == null ? "" : receipt.Amount.ToString();
            txtDescription.Text = receipt == null ? "" : receipt.Description;
        }

        /// <summary>
        /// true switches to edit mode: Lưu and Hủy show, and the other three buttons hide. In the
        /// layout they sit on the same spots, so only one set is visible at a time. The list is
        /// locked during editing because Lưu changes the selected row's entity.
        /// </summary>
        public void EnableControls(bool enable)
        {
            bt_Add.Visible = !enable;
            bt_Modify.Visible = !enable;
            bt_Delete.Visible = !enable;
            bt_Cancel.Visible = enable;
            bt_Save.Visible = enable;
            lv_Receipt.Enabled = !enable;
            dtDate.Enabled = enable;
            txtAmount.Enabled = enable;
            txtDescription.Enabled = enable;
        }

        private void lv_Receipt_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadReceiptInfor();
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            IBusinessServices business = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
            adding = true;
            EnableControls(true);
            // The new Id is one more than the highest Id over all receipts of every kind, not just
            // this screen's. For example, ids 3, 7 and 12 give 13, and no receipts at all gives 1.
            // txtId is read-only, and Lưu converts it back.
            txtId.Text = (business.SelectAllReceipt_Expense().Select(r => r.Id).DefaultIfEmpty(0).Max() + 1).ToString();
            dtDate.Value = DateTime.Now;
            txtAmount.Text = "";
            txtDescription.Text = "";
            txtAmount.Focus();
        }

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            if (lv_Receipt.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn hãy chọn một khoản cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The fields already hold the selected entry from LoadReceiptInfor, so editing starts
            // from its values.
            adding = false;
            EnableControls(true);
            txtAmount.Focus();
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            // The list stayed locked during editing, so the same row is still selected. Reloading
            // its fields drops the typed changes.
            EnableControls(false);
            LoadReceiptInfor();
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            decimal amount;
            // The amount is parsed with the current culture. A blank or non-numeric amount is
            // refused before anything is saved.
            if (!decimal.TryParse(txtAmount.Text.Trim(), out amount))
            {
                ExMessageBox.Show("Số tiền không được để trống và phải là số!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtAmount.Focus();
                return;
            }
            if (!dtDate.Value.HasValue)
            {
                ExMessageBox.Show("Bạn phải nhập ngày!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dtDate.Focus();
                return;
            }
            try
            {
                IBusinessServices business = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
                // When modifying, the entity is the one held in the list row's Tag, and it is
                // changed in place.
                Receipt_ExpenseEntity receipt = adding ? new Receipt_ExpenseEntity() : lv_Receipt.SelectedItems[0].Tag as Receipt_ExpenseEntity;
                receipt.Id = Convert.ToInt32(txtId.Text);
                receipt.Amount = amount;
                receipt.Description = txtDescription.Text;
                receipt.OccurringDate = dtDate.Value.Value;
                receipt.LastEditDate = DateTime.Now;
                receipt.EmployeePerform = Module.Mainframe.getUser().Employee;
                // Leaving edit mode happens before the service call. If the call fails, the error
                // message shows with the form already back in view mode.
                EnableControls(false);
                if (adding)
                {
                    // Creation date, creator and kind are set only on insert, so an update keeps
                    // the values the entry already had.
                    receipt.CreateDate = DateTime.Now;
                    receipt.EmployeeCreating = receipt.EmployeePerform;
                    receipt.IsReceipt = isReceipt;
                    receipt.Type = type;
                    business.InsertReceipt_Expense(receipt);
                }
                else
                {
                    business.UpdateReceipt_Expense(receipt);
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_Delete_Click(object sender, EventArgs e)
        {
            if (lv_Receipt.SelectedItems.Count <= 0)
            {
                ExMessageBox.Show("Bạn hãy chọn một khoản cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // The list is refreshed by the delete event rather than here.
                if (ExMessageBox.Show("Bạn chắc chắn muốn xóa khoản này không ?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    AbstractServiceFactory.getServiceFactory().CreateBusinessServices().DeleteReceipt_Expense(lv_Receipt.SelectedItems[0].Tag as Receipt_ExpenseEntity);
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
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
        /// txtId and txtTotal are read-only. Lưu and Hủy share the positions of Thêm and Sửa in
        /// grbSave.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lv_Receipt = new ListViewSorter.ExListViewSorter();
            this.colId = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colAmount = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTotal = new TextBoxEditorControl.TextBoxEditor();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtDate = new ExControls.ExDateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAmount = new TextBoxEditorControl.TextBoxEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.grbSave = new System.Windows.Forms.GroupBox();
            this.bt_Add = new System.Windows.Forms.Button();
            this.bt_Modify = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grbSave.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lv_Receipt);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtTotal);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 585);
            this.groupBox1.TabStop = false;
            // 
            // lv_Receipt
            // 
            this.lv_Receipt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Receipt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colId,
            this.colDate,
            this.colAmount,
            this.colDescription});
            this.lv_Receipt.FullRowSelect = true;
            this.lv_Receipt.GridLines = true;
            this.lv_Receipt.HideSelection = false;
            this.lv_Receipt.Location = new System.Drawing.Point(6, 19);
            this.lv_Receipt.MultiSelect = false;
            this.lv_Receipt.Name = "lv_Receipt";
            this.lv_Receipt.Size = new System.Drawing.Size(548, 528);
            this.lv_Receipt.TabIndex = 0;
            this.lv_Receipt.UseCompatibleStateImageBehavior = false;
            this.lv_Receipt.View = System.Windows.Forms.View.Details;
            this.lv_Receipt.SelectedIndexChanged += new System.EventHandler(this.lv_Receipt_SelectedIndexChanged);
            this.colId.Text = "Mã";
            this.colId.Width = 50;
            this.colDate.Text = "Ngày";
            this.colDate.Width = 90;
            this.colAmount.Text = "Số tiền";
            this.colAmount.Width = 110;
            this.colDescription.Text = "Ghi chú";
            this.colDescription.Width = 280;
            // 
            // label5 / txtTotal
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(330, 558);
            this.label5.Name = "label5";
            this.label5.Text = "Tổng cộng";
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.Location = new System.Drawing.Point(404, 555);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(150, 20);
            this.txtTotal.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtId);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.dtDate);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtAmount);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtDescription);
            this.groupBox2.Location = new System.Drawing.Point(569, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(295, 190);
            this.groupBox2.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Text = "Mã";
            this.txtId.Location = new System.Drawing.Point(78, 19);
            this.txtId.Name = "txtId";
            this.txtId.ReadOnly = true;
            this.txtId.Size = new System.Drawing.Size(57, 20);
            this.txtId.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 50);
            this.label2.Name = "label2";
            this.label2.Text = "Ngày";
            this.dtDate.Location = new System.Drawing.Point(78, 47);
            this.dtDate.Name = "dtDate";
            this.dtDate.Size = new System.Drawing.Size(100, 20);
            this.dtDate.TabIndex = 1;
            this.dtDate.Value = null;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 78);
            this.label3.Name = "label3";
            this.label3.Text = "Số tiền";
            this.txtAmount.Location = new System.Drawing.Point(78, 75);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(130, 20);
            this.txtAmount.TabIndex = 2;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 106);
            this.label4.Name = "label4";
            this.label4.Text = "Ghi chú";
            this.txtDescription.Location = new System.Drawing.Point(78, 103);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(205, 75);
            this.txtDescription.TabIndex = 3;
            // 
            // grbSave
            // 
            this.grbSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.grbSave.Controls.Add(this.bt_Add);
            this.grbSave.Controls.Add(this.bt_Modify);
            this.grbSave.Controls.Add(this.bt_Delete);
            this.grbSave.Controls.Add(this.bt_Save);
            this.grbSave.Controls.Add(this.bt_Cancel);
            this.grbSave.Location = new System.Drawing.Point(569, 199);
            this.grbSave.Name = "grbSave";
            this.grbSave.Size = new System.Drawing.Size(295, 50);
            this.grbSave.TabStop = false;
            // 
            // bt_Add
            // 
            this.bt_Add.Image = global::ExpenseManager.Properties.Resources.Add_16x16;
            this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Add.Location = new System.Drawing.Point(6, 19);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(69, 23);
            this.bt_Add.TabIndex = 0;
            this.bt_Add.Text = "&Thêm";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Image = global::ExpenseManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Modify.Location = new System.Drawing.Point(81, 19);
            this.bt_Modify.Name = "bt_Modify";
            this.bt_Modify.Size = new System.Drawing.Size(69, 23);
            this.bt_Modify.TabIndex = 1;
            this.bt_Modify.Text = "&Sửa";
            this.bt_Modify.UseVisualStyleBackColor = true;
            this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Image = global::ExpenseManager.Properties.Resources.Delete_16x16;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Delete.Location = new System.Drawing.Point(156, 19);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(69, 23);
            this.bt_Delete.TabIndex = 2;
            this.bt_Delete.Text = "&Xóa";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Image = global::ExpenseManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new System.Drawing.Point(6, 19);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(69, 23);
            this.bt_Save.TabIndex = 3;
            this.bt_Save.Text = "&Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::ExpenseManager.Properties.Resources.Cancel_16x16;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(81, 19);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(69, 23);
            this.bt_Cancel.TabIndex = 4;
            this.bt_Cancel.Text = "&Hủy";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // ExpenseOrtherPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.grbSave);
            this.Name = "ExpenseOrtherPayment";
            this.Size = new System.Drawing.Size(872, 595);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grbSave.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
