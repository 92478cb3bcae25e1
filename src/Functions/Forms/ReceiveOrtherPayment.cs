namespace ExpenseManager.Functions.Forms
{
    /// <summary>
    /// Other receipts (Thu khác): the screen of ExpenseOrtherPayment for money taken in, kept as
    /// receipts with IsReceipt 1 and Type 3.
    /// </summary>
    public class ReceiveOrtherPayment : ExpenseOrtherPayment
    {
        public ReceiveOrtherPayment() : base("MD_06_07", 1, 3, "Danh sách các khoản thu khác", "Thông tin khoản thu")
        {
        }
    }
}
