/*
 * Tests the examination payment screen, which the host opens first with the first patient
 * selected. The tests cover how debt is computed from discount and payment, how a payment is
 * stored as a receipt and spread over acts in date order, and how a non-numeric amount is refused.
 * They also cover the three Crystal report dialogs: the receipt, the list of paid receipts and the
 * slip. Report reads the text of the one viewer in a dialog as " | "-joined cells. The assertions
 * look for whole runs of those cells.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Communication.Commons.Address;
using CrystalDecisions.Windows.Forms;
using Entities;
using Entities.IO;
using ExpenseManager.Functions.Forms;
using Xunit;

namespace ExpenseManager.Tests
{
    public class PaymentExamineTests
    {
        private static SeedData Data { get { return SeedData.Load(); } }

        /// <summary>
        /// Single requires exactly one CrystalReportViewer in the dialog.
        /// </summary>
        private static string Report(Form dialog)
        {
            return dialog.Controls.OfType<CrystalReportViewer>().Single().Text;
        }

        /// <summary>
        /// Fills in discount and paid amount as raw text before paying, so an empty string reaches
        /// the screen's own validation.
        /// </summary>
        private static void Pay(Ui ui, string discount, string paid)
        {
            ui.Type("txtDiscount", discount);
            ui.Type("txtPayment", paid);
            ui.Click("bt_Payment");
        }

        [Fact]
        public void PayPartOfTheDebtThenPrintTheReceiptTheListAndTheSlip()
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal("650000", ui.Get<TextBox>("txtDebtBefore").Text);
                ui.Type("txtDiscount", "50000");
                ui.Type("txtPayment", "400000");
                // 650000 debt minus 50000 discount minus 400000 paid leaves 200000, and it shows
                // before the payment is made.
                Assert.Equal("200000", ui.Get<TextBox>("txtDebtAfter").Text);
                ui.Click("bt_Payment");

                // The payment is stored as receipt 5 after four seeded entries: IsReceipt 1, Type
                // 0, for patient 1, with the discount held in Promotion.
                Receipt_ExpenseEntity receipt = Data.Receipt_Expenses.Last();
                Assert.Equal(new object[] { 5, 400000m, 50000m, 1, 0, 1 },
                             new object[] { receipt.Id, receipt.Amount, receipt.Promotion, receipt.IsReceipt, receipt.Type, receipt.Patient.Id });
                Assert.Equal("200000", ui.Get<TextBox>("txtDebtBefore").Text);
                // An other-receipt of 90000 is saved from another screen before switching back, so
                // the printouts are made after that switch.
                ui.Click("bt_receiveOrther");
                ui.Click("bt_Add");
                ui.Type("txtAmount", "90000");
                ui.Click("bt_Save");
                ui.Click("bt_ReceiveExamination");

                Ui.Dialog<PhieuThu>(() => ui.Click("bt_PrintReceipt"), dialog =>
                {
                    string text = Report(dialog);
                    Assert.StartsWith("rptPhieuThu", text);
                    Assert.Contains("Hoàng Minh Châu | 45 Hai Bà Trưng, Quận 3 | 028 3930 1111 | Nguyễn Văn An | 400,000 |", text);
                    Assert.Contains("| 5 | 12-05-1988 | Nữ |", text);
                    Assert.Contains("650,000 | 50,000 | 400,000 | 200,000 |", text);
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "In").PerformClick();
                    // Clicking "In" writes the report to StubSettings.PrintFolder; the newest file
                    // there must equal the viewer text.
                    Assert.Equal(text, File.ReadAllText(Directory.GetFiles(StubSettings.PrintFolder).OrderBy(File.GetLastWriteTimeUtc).Last()));
                });
                Ui.Dialog<InDanhSachPhieuDaThanhToan>(() => ui.Click("bt_PrintList"), dialog =>
                {
                    string text = Report(dialog);
                    Assert.Contains("1 | 01-12-2026 | 0 | 100,000 | Trả tiền khám | 50,000 | 500,000", text);
                    // The new payment is listed under today's date, because it was made during the
                    // test.
                    Assert.Contains("5 | " + DateTime.Now.ToString("dd-MM-yyyy") + " | 50,000 | 400,000 |  | 50,000 | 500,000", text);
                });
                Ui.Dialog<frmPhieuIn>(() => ui.Click("bt_PrintSlip"), dialog =>
                {
                    string text = Report(dialog);
                    Assert.StartsWith("rptPhieuIn" + Environment.NewLine, text);
                    Assert.Contains(" | Khám và tư vấn tổng quát | ", text);
                    Assert.Contains("01/12/2026 | Cạo vôi răng | Nguyễn Văn An | 0 | 400,000 | 0 | 400,000 | 300,000 | 250,000 | 50,000 | 1 | Hàm người lớn", text);
                    Assert.Contains("03/12/2026 | Trám răng | Trần Thị Bình | 0 | 400,000 | 0 | 400,000 | 200,000 | 150,000 | 50,000 | 2 | 11;12", text);
                    Assert.Contains("3 | Nước súc miệng Chlorhexidine | 1 | Chai | Súc miệng sáng tối | Súc miệng", text);
                    Assert.Contains("20-12-2026 | Kiểm tra miếng trám | ", text);
                    Assert.Contains("Bs: Trần Thị Bình | ĐT: 0903333444", text);
                });
            }
        }

        [Fact]
        public void PaymentSettlesTheActsInDateOrder()
        {
            using (Ui ui = new Ui())
            {
                // Paying 350000 with no discount: act 2 takes 300000 and act 3 takes the remaining
                // 50000. Skip(1) passes over the seeded payment-act record.
                Pay(ui, "0", "350000");
                Assert.Equal(new[] { 300000m, 50000m }, Data.Payment_ExaminationActs.Skip(1).Select(p => p.CurrentAmount));
                Assert.Equal(new[] { 2, 3 }, Data.Payment_ExaminationActs.Skip(1).Select(p => p.Examination_ActEntity.Id));
                // The sixth column of lv_Act shows what is still owed, so only the last act keeps
                // 300,000.
                Assert.Equal(new[] { "0", "0", "300,000" }, ui.Get<ListView>("lv_Act").Items.Cast<ListViewItem>().Select(i => i.SubItems[5].Text));
                // 650000 minus 350000 leaves 300000 of debt.
                Assert.Equal("300000", ui.Get<TextBox>("txtDebtBefore").Text);
            }
        }

        [Fact]
        public void AnEmptyAmountIsRefused()
        {
            using (Ui ui = new Ui())
            {
                // An empty payment with discount "0" is refused with the message and stores no
                // receipt.
                Pay(ui, "0", "");
                Assert.Contains("Số tiền thanh toán và giảm giá phải là số!", ui.Messages);
                Assert.Equal(4, Data.Receipt_Expenses.Count);
            }
        }

        /// <summary>
        /// For a January date, the list and the slip both print day and month with two digits, as
        /// 05 | 01 | 2027.
        /// </summary>
        [Fact]
        public void JanuaryIsPaddedOnTheListAndTheSlip()
        {
            using (Ui ui = new Ui())
            {
                InDanhSachPhieuDaThanhToan list = new InDanhSachPhieuDaThanhToan(1, "0", "0", "0", "0", "", "", new DateTime(2027, 1, 5));
                frmPhieuIn slip = new frmPhieuIn(1, 1, null, new List<PrescriptionEntity>(), null, 1);
                // The slip's date is set through reflection on the private field ngayThangNamThu.
                typeof(frmPhieuIn).GetField("ngayThangNamThu", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(slip, new DateTime(2027, 1, 5));
                ShowEach(ui, list, "05 | 01 | 2027 | Hoàng Minh Châu");
                ShowEach(ui, slip, "| 1 | 05 | 01 | 2027");
            }
        }

        /// <summary>
        /// The dialog needs the Module from ui before it is shown; the report text must then
        /// contain expected.
        /// </summary>
        private static void ShowEach(Ui ui, BaseImplementModule.Commons.Forms.BaseDialog dialog, string expected)
        {
            dialog.Module = ui.Module;
            Ui.Dialog<Form>(() => dialog.ShowDialog(), shown => Assert.Contains(expected, Report(shown)));
        }

        [Fact]
        public void WithoutAPrescriptionTheSlipUsesTheLayoutWithoutMedicinesAndShowsTheTeeth()
        {
            using (Ui ui = new Ui())
            {
                // Index 1 selects the second patient, who has no prescription.
                ui.Get<ComboBox>("cboPatient").SelectedIndex = 1;
                Pay(ui, "0", "700000");
                Ui.Dialog<frmPhieuIn>(() => ui.Click("bt_PrintSlip"), dialog =>
                {
                    string text = Report(dialog);
                    // Without a prescription the slip uses rptPhieuInKhongDonThuoc, and the teeth
                    // cell lists each tooth separated by ";".
                    Assert.StartsWith("rptPhieuInKhongDonThuoc", text);
                    Assert.Contains("05/12/2026 | Nhổ răng | Trần Thị Bình | 0 | 700,000 | 0 | 700,000 | 150,000 | 450,000 | 0 | 3 | 38;48;28", text);
                    // An act with a default date prints 01/01/0001, and its teeth cell is empty at
                    // the end of the line.
                    Assert.Contains("01/01/0001 | Chụp phim | Trần Thị Bình | 0 | 700,000 | 0 | 700,000 | 150,000 | 150,000 | 0 | 1 | " + Environment.NewLine, text);
                });
                // A slip built directly with a null prescription list also takes the layout
                // without medicines.
                ShowEach(ui, new frmPhieuIn(2, 1, null, null, null, 1), "rptPhieuInKhongDonThuoc");
            }
        }
    }
}
