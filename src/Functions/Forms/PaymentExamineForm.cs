/*
 * Takes a patient's payment for one examination. Choosing a patient loads their examinations.
 * Choosing an examination stores its id in the shared Constants.idExamination, and LoadActs lists
 * that examination's acts with what each still owes. Typing a discount or payment recomputes the
 * debt after payment. Thanh toán inserts a receipt, then spreads paid plus discount over the acts
 * as payment lines in date order. It snapshots the figures for the print buttons and reloads the
 * acts. The print buttons open dialogs built from that snapshot, the selected patient and the
 * stored examination id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AppcationExceptions;
using BaseImplementModule.Commons.Forms;
using Communication.Commons.Defines;
using Entities;
using ExpenseManager.Commons;
using ISevicesLib;
using ISevicesLib.Factories;
using SupportLibrary.Forms;
using Translator;

namespace ExpenseManager.Functions.Forms
{
    /// <summary>
    /// Examination payment: the acts of a patient's examination with what each still owes, the
    /// payment that spreads over them, and the receipt, paid list and treatment slip dialogs.
    /// </summary>
    public class PaymentExamineForm : BaseForm
    {
        private ComboBox cboPatient;
        private ComboBox cboExamination;
        private Label label1;
        private Label label2;
        private ListViewSorter.ExListViewSorter lv_Act;
        private ColumnHeader colDate;
        private ColumnHeader colAct;
        private ColumnHeader colDoctor;
        private ColumnHeader colPrice;
        private ColumnHeader colPaid;
        private ColumnHeader colOwed;
        private GroupBox groupBox1;
        private TextBoxEditorControl.TextBoxEditor txtDebtBefore;
        private TextBoxEditorControl.TextBoxEditor txtDiscount;
        private TextBoxEditorControl.TextBoxEditor txtPayment;
        private TextBoxEditorControl.TextBoxEditor txtDebtAfter;
        private TextBox txtNote;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Button bt_Payment;
        private Button bt_PrintReceipt;
        private Button bt_PrintList;
        private Button bt_PrintSlip;

        /// <summary>
        /// The amounts of the last payment made here (owed before, discount, paid, owed after, note)
        /// with its date and its receipt, which the print dialogs show.
        /// </summary>
        private string[] lastPayment;
        private DateTime lastPaymentDate;
        private int lastPaymentReceiptId;

        private System.ComponentModel.IContainer components = null;

        public PaymentExamineForm()
        {
            InitializeComponent();
            FunctionID = "MD_06_03";
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource, so SelectedValue is the item's
        /// Entity. The handlers cast that value to PatientEntity.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                IBusinessServices business = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
                cboPatient.DisplayMember = "FullName";
                cboPatient.ValueMember = "Entity";
                cboPatient.DataSource = business.SelectAllPatient();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Only the payment button depends on rights; the print buttons stay enabled.
            bt_Payment.Enabled = !IsReadOnly;
            if (Module.Mainframe.getUser() != null)
            {
                this.Text = "";
                Module.Mainframe.setCaptionWindow("Tài khoản: " + Module.Mainframe.getUser().Employee.FullName + "(" + Module.Mainframe.getUser().Group.GroupName + ")");
            }
        }

        private void cboPatient_SelectedIndexChanged(object sender, EventArgs e)
        {
            PatientEntity patient = cboPatient.SelectedValue as PatientEntity;
            if (patient == null)
                return;
            IBusinessServices business = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
            cboExamination.DisplayMember = "Description";
            cboExamination.ValueMember = "Entity";
            // Binding the examinations drives cboExamination_SelectedIndexChanged, which loads the
            // acts.
            cboExamination.DataSource = business.SelectExaminationByPatientId(patient.Id);
            // With no examinations there is nothing to select. The shared id is reset to 0 and the
            // act list is reloaded for it, so the previous patient's acts do not stay on screen.
            if (cboExamination.Items.Count == 0)
            {
                Constants.idExamination = 0;
                LoadActs();
            }
        }

        private void cboExamination_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExaminationEntity examination = cboExamination.SelectedValue as ExaminationEntity;
            if (examination == null)
                return;
            // This id is shared state: LoadActs reads it, and so does the treatment slip print.
            Constants.idExamination = examination.Id;
            LoadActs();
        }

        /// <summary>
        /// The part of an act that payments have settled: what the patient paid, the discount and
        /// the insured part of each payment line.
        /// </summary>
        private static decimal Settled(IBusinessServices business, Examination_ActEntity act)
        {
            // This sums every payment line stored for the act, and an act with no lines gives 0.
            // For example, one line with 200 paid, 100 discount and 0 insured gives 300.
            return business.SelectPayment_ExaminationActByExamination_ActId(act.Id).Sum(p => p.CurrentAmount + p.Promotion + p.Amount);
        }

        /// <summary>
        /// Lists the acts of the chosen examination in date order, each row tagged with its act, and
        /// sums what is still owed.
        /// </summary>
        public void LoadActs()
        {
            try
            {
                lv_Act.Items.Clear();
                IBusinessServices business = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
                decimal debt = 0;
                // The acts are listed in StartTime order, the same order bt_Payment_Click settles
                // them in.
                foreach (Examination_ActEntity act in business.SelectExamination_ActByExaminationId(Constants.idExamination).OrderBy(a => a.StartTime))
                {
                    // The price shown is after the act's own promotion. For example, a price of
                    // 500 with a promotion of 50 gives 450. If 300 is settled, the act still owes
                    // 150, and that 150 is added to the debt.
                    decimal price = act.Price - act.Promotion;
                    decimal paid = Settled(business, act);
                    debt += price - paid;
                    string sPrice = "0", sPaid = "0", sOwed = "0";
                    FunctionCommon.ModifyNumber(price.ToString(), ref sPrice);
                    FunctionCommon.ModifyNumber(paid.ToString(), ref sPaid);
                    FunctionCommon.ModifyNumber((price - paid).ToString(), ref sOwed);
                    ListViewItem item = new ListViewItem(new string[] { FunctionCommon.DateTimeToString(act.StartTime), act.ParamAct.ParamActName,
                                                                        act.Doctor.FullName, sPrice, sPaid, sOwed });
                    item.Tag = act;
                    lv_Act.Items.Add(item);
                }
                // The debt is written unformatted so that CalculateDebtAfter can parse it back.
                txtDebtBefore.Text = debt.ToString();
                // Resetting the discount to 0 and blanking the payment makes the debt after equal
                // the debt before.
                txtDiscount.Text = "0";
                txtPayment.Text = "";
                txtNote.Text = "";
                CalculateDebtAfter();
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
        /// Owed after payment = owed before - discount - paid; blank while either is not a number.
        /// </summary>
        private void CalculateDebtAfter()
        {
            decimal before, discount, paid;
            // A blank payment counts as 0, but a blank discount does not parse. For example,
            // before 800, discount 100 and a blank payment give 700. A payment of "abc" blanks the
            // result.
            if (decimal.TryParse(txtDebtBefore.Text, out before) && decimal.TryParse(txtDiscount.Text.Trim(), out discount)
                && decimal.TryParse(txtPayment.Text.Trim() == "" ? "0" : txtPayment.Text.Trim(), out paid))
            {
                txtDebtAfter.Text = (before - discount - paid).ToString();
            }
            else
            {
                txtDebtAfter.Text = "";
            }
        }

        /// <summary>
        /// Both the discount and the payment boxes use this handler.
        /// </summary>
        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            CalculateDebtAfter();
        }

        private void bt_Payment_Click(object sender, EventArgs e)
        {
            decimal paid, discount;
            PatientEntity patient = cboPatient.SelectedValue as PatientEntity;
            if (patient == null || lv_Act.Items.Count == 0)
            {
                ExMessageBox.Show("Bạn hãy chọn bệnh nhân và đợt khám cần thanh toán!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Unlike CalculateDebtAfter, this check refuses a blank payment.
            if (!decimal.TryParse(txtPayment.Text.Trim(), out paid) || !decimal.TryParse(txtDiscount.Text.Trim(), out discount))
            {
                ExMessageBox.Show("Số tiền thanh toán và giảm giá phải là số!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtPayment.Focus();
                return;
            }
            try
            {
                IBusinessServices business = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
                Receipt_ExpenseEntity receipt = new Receipt_ExpenseEntity();
                // The receipt Id is one more than the highest over all receipts of every kind.
                // With no receipts it is 1.
                receipt.Id = business.SelectAllReceipt_Expense().Select(r => r.Id).DefaultIfEmpty(0).Max() + 1;
                receipt.Patient = patient;
                receipt.Amount = paid;
                receipt.Promotion = discount;
                receipt.Description = txtNote.Text;
                receipt.OccurringDate = receipt.CreateDate = receipt.LastEditDate = DateTime.Now;
                receipt.EmployeeCreating = receipt.EmployeePerform = Module.Mainframe.getUser().Employee;
                // IsReceipt 1 and Type 0 mark it as an examination payment. The other-expense
                // screens use Type 2, so their lists filter it out.
                receipt.IsReceipt = 1;
                receipt.Type = 0;
                business.InsertReceipt_Expense(receipt);

                // Paid + discount settles the acts in date order, each as far as it still owes; the
                // discount is used first.
                decimal rest = paid + discount, discountRest = discount;
                foreach (ListViewItem item in lv_Act.Items.Cast<ListViewItem>().OrderBy(i => ((Examination_ActEntity)i.Tag).StartTime))
                {
                    Examination_ActEntity act = (Examination_ActEntity)item.Tag;
                    // What an act owes is recomputed from its stored lines. Example: acts owe 300
                    // then 500, payment 400, discount 100. rest starts at 500. The first act takes
                    // 300, as 100 discount plus 200 paid. The second takes the remaining 200 as
                    // paid.
                    decimal part = Math.Min(rest, act.Price - act.Promotion - Settled(business, act));
                    // Fully settled acts are skipped. Once rest reaches 0, every later act is
                    // skipped too, and any rest left after the last act gets no payment line.
                    if (part <= 0)
                        continue;
                    Payment_ExaminationActEntity line = new Payment_ExaminationActEntity();
                    line.Examination_ActEntity = act;
                    line.Receipt_Expense = receipt;
                    line.Promotion = Math.Min(part, discountRest);
                    line.CurrentAmount = part - line.Promotion;
                    // The insured part, the third term in Settled, is left at 0 for payments made
                    // here.
                    line.Amount = 0;
                    business.InsertPayment_ExaminationAct(line);
                    discountRest -= line.Promotion;
                    rest -= part;
                }

                // The snapshot must come before LoadActs, which clears the discount, payment and
                // note boxes.
                lastPayment = new string[] { txtDebtBefore.Text, txtDiscount.Text, txtPayment.Text, txtDebtAfter.Text, txtNote.Text };
                // Only the first four entries are amounts to format. The note at index 4 is kept
                // as typed.
                for (int i = 0; i < 4; i++)
                    FunctionCommon.ModifyNumber(lastPayment[i], ref lastPayment[i]);
                lastPaymentDate = receipt.CreateDate;
                lastPaymentReceiptId = receipt.Id;
                LoadActs();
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
        /// Shows a print dialog of the last payment, with the module handed to it; before any payment
        /// there is nothing to print.
        /// </summary>
        private void ShowPrintDialog(Func<int, BaseDialog> create)
        {
            // The dialog gets the currently selected patient's id. A form that has made no payment
            // yet has no snapshot.
            PatientEntity patient = cboPatient.SelectedValue as PatientEntity;
            if (lastPayment == null || patient == null)
            {
                ExMessageBox.Show("Chưa có lần thanh toán nào để in!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            BaseDialog dialog = create(patient.Id);
            // The dialog is given the form's module and monitor before it is shown modally.
            dialog.Module = Module;
            dialog.Monitor = Monitor;
            dialog.ShowDialog();
        }

        private void bt_PrintReceipt_Click(object sender, EventArgs e)
        {
            // The receipt dialog gets the snapshot amounts and note, the last receipt's Id and its
            // creation time.
            ShowPrintDialog(idPatient => new PhieuThu(idPatient, lastPayment[0], lastPayment[1], lastPayment[2], lastPayment[3], lastPayment[4], lastPaymentReceiptId.ToString(), lastPaymentDate));
        }

        private void bt_PrintList_Click(object sender, EventArgs e)
        {
            ShowPrintDialog(idPatient => new InDanhSachPhieuDaThanhToan(idPatient, lastPayment[0], lastPayment[1], lastPayment[2], lastPayment[3], lastPayment[4], lastPaymentReceiptId.ToString(), lastPaymentDate));
        }

        private void bt_PrintSlip_Click(object sender, EventArgs e)
        {
            ShowPrintDialog(idPatient =>
            {
                IBusinessServices business = AbstractServiceFactory.getServiceFactory().CreateBusinessServices();
                // The slip gets the payment lines of the last receipt, the prescriptions of the
                // stored examination id, and the patient's appointments.
                return new frmPhieuIn(idPatient, lastPaymentReceiptId, business.SelectPayment_ExaminationActByReceipt_ExpenseId(lastPaymentReceiptId),
                                      business.SelectPrescriptionByExaminationId(Constants.idExamination),
                                      business.SelectAppointmentByPatientId(idPatient), Constants.idExamination);
            });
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
        /// Discount and payment both raise txtAmount_TextChanged. The discount starts at "0", and
        /// both debt boxes are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboPatient = new System.Windows.Forms.ComboBox();
            this.cboExamination = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lv_Act = new ListViewSorter.ExListViewSorter();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colAct = new System.Windows.Forms.ColumnHeader();
            this.colDoctor = new System.Windows.Forms.ColumnHeader();
            this.colPrice = new System.Windows.Forms.ColumnHeader();
            this.colPaid = new System.Windows.Forms.ColumnHeader();
            this.colOwed = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDebtBefore = new TextBoxEditorControl.TextBoxEditor();
            this.txtDiscount = new TextBoxEditorControl.TextBoxEditor();
            this.txtPayment = new TextBoxEditorControl.TextBoxEditor();
            this.txtDebtAfter = new TextBoxEditorControl.TextBoxEditor();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.bt_Payment = new System.Windows.Forms.Button();
            this.bt_PrintReceipt = new System.Windows.Forms.Button();
            this.bt_PrintList = new System.Windows.Forms.Button();
            this.bt_PrintSlip = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Bệnh nhân";
            // 
            // cboPatient
            // 
            this.cboPatient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPatient.Location = new System.Drawing.Point(80, 12);
            this.cboPatient.Name = "cboPatient";
            this.cboPatient.Size = new System.Drawing.Size(220, 21);
            this.cboPatient.TabIndex = 0;
            this.cboPatient.SelectedIndexChanged += new System.EventHandler(this.cboPatient_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(320, 15);
            this.label2.Name = "label2";
            this.label2.Text = "Đợt khám";
            // 
            // cboExamination
            // 
            this.cboExamination.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExamination.Location = new System.Drawing.Point(390, 12);
            this.cboExamination.Name = "cboExamination";
            this.cboExamination.Size = new System.Drawing.Size(220, 21);
            this.cboExamination.TabIndex = 1;
            this.cboExamination.SelectedIndexChanged += new System.EventHandler(this.cboExamination_SelectedIndexChanged);
            // 
            // lv_Act
            // 
            this.lv_Act.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Act.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colDate,
            this.colAct,
            this.colDoctor,
            this.colPrice,
            this.colPaid,
            this.colOwed});
            this.lv_Act.FullRowSelect = true;
            this.lv_Act.GridLines = true;
            this.lv_Act.HideSelection = false;
            this.lv_Act.Location = new System.Drawing.Point(3, 45);
            this.lv_Act.MultiSelect = false;
            this.lv_Act.Name = "lv_Act";
            this.lv_Act.Size = new System.Drawing.Size(600, 535);
            this.lv_Act.TabIndex = 2;
            this.lv_Act.UseCompatibleStateImageBehavior = false;
            this.lv_Act.View = System.Windows.Forms.View.Details;
            this.colDate.Text = "Ngày";
            this.colDate.Width = 80;
            this.colAct.Text = "Thủ thuật";
            this.colAct.Width = 140;
            this.colDoctor.Text = "Bác sĩ";
            this.colDoctor.Width = 120;
            this.colPrice.Text = "Thành tiền";
            this.colPrice.Width = 85;
            this.colPaid.Text = "Đã thanh toán";
            this.colPaid.Width = 85;
            this.colOwed.Text = "Còn nợ";
            this.colOwed.Width = 85;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtDebtBefore);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtDiscount);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtPayment);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtDebtAfter);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.bt_Payment);
            this.groupBox1.Controls.Add(this.bt_PrintReceipt);
            this.groupBox1.Controls.Add(this.bt_PrintList);
            this.groupBox1.Controls.Add(this.bt_PrintSlip);
            this.groupBox1.Location = new System.Drawing.Point(609, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 330);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Thanh toán";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 20);
            this.label3.Name = "label3";
            this.label3.Text = "Tổng nợ trước thanh toán";
            this.txtDebtBefore.Location = new System.Drawing.Point(10, 36);
            this.txtDebtBefore.Name = "txtDebtBefore";
            this.txtDebtBefore.ReadOnly = true;
            this.txtDebtBefore.Size = new System.Drawing.Size(235, 20);
            this.txtDebtBefore.TabIndex = 0;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 62);
            this.label4.Name = "label4";
            this.label4.Text = "Giảm giá";
            this.txtDiscount.Location = new System.Drawing.Point(10, 78);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(235, 20);
            this.txtDiscount.TabIndex = 1;
            this.txtDiscount.Text = "0";
            this.txtDiscount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 104);
            this.label5.Name = "label5";
            this.label5.Text = "Thanh toán";
            this.txtPayment.Location = new System.Drawing.Point(10, 120);
            this.txtPayment.Name = "txtPayment";
            this.txtPayment.Size = new System.Drawing.Size(235, 20);
            this.txtPayment.TabIndex = 2;
            this.txtPayment.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 146);
            this.label6.Name = "label6";
            this.label6.Text = "Tổng nợ sau thanh toán";
            this.txtDebtAfter.Location = new System.Drawing.Point(10, 162);
            this.txtDebtAfter.Name = "txtDebtAfter";
            this.txtDebtAfter.ReadOnly = true;
            this.txtDebtAfter.Size = new System.Drawing.Size(235, 20);
            this.txtDebtAfter.TabIndex = 3;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 188);
            this.label7.Name = "label7";
            this.label7.Text = "Ghi chú";
            this.txtNote.Location = new System.Drawing.Point(10, 204);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(235, 50);
            this.txtNote.TabIndex = 4;
            // 
            // bt_Payment
            // 
            this.bt_Payment.Image = global::ExpenseManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Payment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Payment.Location = new System.Drawing.Point(10, 264);
            this.bt_Payment.Name = "bt_Payment";
            this.bt_Payment.Size = new System.Drawing.Size(110, 23);
            this.bt_Payment.TabIndex = 5;
            this.bt_Payment.Text = "&Thanh toán";
            this.bt_Payment.UseVisualStyleBackColor = true;
            this.bt_Payment.Click += new System.EventHandler(this.bt_Payment_Click);
            // 
            // bt_PrintReceipt
            // 
            this.bt_PrintReceipt.Image = global::ExpenseManager.Properties.Resources.Printer_16x16_2;
            this.bt_PrintReceipt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_PrintReceipt.Location = new System.Drawing.Point(135, 264);
            this.bt_PrintReceipt.Name = "bt_PrintReceipt";
            this.bt_PrintReceipt.Size = new System.Drawing.Size(110, 23);
            this.bt_PrintReceipt.TabIndex = 6;
            this.bt_PrintReceipt.Text = "In phiếu thu";
            this.bt_PrintReceipt.UseVisualStyleBackColor = true;
            this.bt_PrintReceipt.Click += new System.EventHandler(this.bt_PrintReceipt_Click);
            // 
            // bt_PrintList
            // 
            this.bt_PrintList.Image = global::ExpenseManager.Properties.Resources.Printer_16x16_2;
            this.bt_PrintList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_PrintList.Location = new System.Drawing.Point(10, 295);
            this.bt_PrintList.Name = "bt_PrintList";
            this.bt_PrintList.Size = new System.Drawing.Size(110, 23);
            this.bt_PrintList.TabIndex = 7;
            this.bt_PrintList.Text = "In danh sách";
            this.bt_PrintList.UseVisualStyleBackColor = true;
            this.bt_PrintList.Click += new System.EventHandler(this.bt_PrintList_Click);
            // 
            // bt_PrintSlip
            // 
            this.bt_PrintSlip.Image = global::ExpenseManager.Properties.Resources.Printer_16x16_2;
            this.bt_PrintSlip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_PrintSlip.Location = new System.Drawing.Point(135, 295);
            this.bt_PrintSlip.Name = "bt_PrintSlip";
            this.bt_PrintSlip.Size = new System.Drawing.Size(110, 23);
            this.bt_PrintSlip.TabIndex = 8;
            this.bt_PrintSlip.Text = "In phiếu";
            this.bt_PrintSlip.UseVisualStyleBackColor = true;
            this.bt_PrintSlip.Click += new System.EventHandler(this.bt_PrintSlip_Click);
            // 
            // PaymentExamineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboPatient);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboExamination);
            this.Controls.Add(this.lv_Act);
            this.Controls.Add(this.groupBox1);
            this.Name = "PaymentExamineForm";
            this.Size = new System.Drawing.Size(872, 595);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
