/*
 * Keeps a list of Labo expense entries, each tying a supplier and a material to a quantity, unit
 * price, expense date and optional send and receive dates, and lets the user browse, add, edit,
 * delete and search them. LoadData fills the supplier combos, caches every entry in
 * _list_ExpenseLabo, draws it into lv_ExpenseLabo and copies the selected row into the edit panel.
 * Add and Modify switch the panel to edit mode. Save validates the panel, then inserts or updates
 * depending on whether a row is selected. Save and delete never redraw the list themselves: the
 * Monitor handlers wired in connectHandler reload and reselect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Monitors;
using SupportLibrary.Forms;
using Entities;
using ISevicesLib.Factories;
using Translator;
using AppcationExceptions;
using ISevicesLib;
using Communication.Commons.Defines;

namespace ExpenseManager.Functions.Forms
{
    /// <summary>
    /// FunctionID, IsReadOnly and Module are used below without being declared here, so they come
    /// from BaseForm; connectHandler and LoadData override its members.
    /// </summary>
    public class ExpenseLaboForm : BaseImplementModule.Commons.Forms.BaseForm
    {
        /// <summary>
        /// The picker's value is nullable: it is read as Value.Value, tested with HasValue, and
        /// starts as null from the designer. CheckDataInput requires a value before saving.
        /// </summary>
        private ExControls.ExDateTimePicker dtExpenseLabo;
        private GroupBox groupBox2;
        /// <summary>
        /// Read-only total box. CalculateByMoney writes the formatted quantity × price here, while
        /// LoadExpenseLaboInfor writes the stored Amount.
        /// </summary>
        private TextBoxEditorControl.TextBoxEditor txtMoneyPayment;
        /// <summary>
        /// Read-only box holding either the selected entry's Id or the max-plus-one Id proposed by
        /// bt_Add_Click. InsertOrUpdateExpenseLabo parses it back as the Id to save.
        /// </summary>
        private TextBox txtExpenseLaboId;
        private Label label3;
        private Label label4;
        private Label label9;
        private TextBox txtDescription;
        private Label label2;
        private Label label8;
        /// <summary>
        /// Despite the txt prefix this is a list column header: the third column, filled with
        /// Expense_Date as dd-MM-yyyy.
        /// </summary>
        private ColumnHeader txtNgayChi;
        private Label label6;
        private GroupBox grbSave;
        private Button bt_Cancel;
        private Button bt_Modify;
        private Button bt_Save;
        private Button bt_Add;
        private Button bt_Delete;
        private Button bt_Search;
        private ColumnHeader txtTenLabo;
        private ExControls.ExDateTimePicker dtFromDate;
        private CheckBox chkDate;
        private Label label13;
        private ExControls.ExDateTimePicker dtToDate;
        private GroupBox gbCheckDate;
        private GroupBox groupBox1;
        private ColumnHeader txtTenKhoanChi;
        /// <summary>
        /// Each row's Tag is the ExpenseLaboEntity it was drawn from. The panel, update and delete
        /// all read the entity back from Tag rather than from _list_ExpenseLabo.
        /// </summary>
        private ListViewSorter.ExListViewSorter lv_ExpenseLabo;
        private TextBoxEditorControl.TextBoxEditor txtPrice;
        private Label label10;
        /// <summary>
        /// The designer sets MaxLength 3. Every text change and key press recomputes the total
        /// through CalculateByMoney.
        /// </summary>
        private WindowsControlLibrary1.ControlNumberEdit txtQuantity;
        private TextBox txtUnit;
        private Label label12;
        private Label label7;
        private Label label14;
        /// <summary>
        /// Bound to suppliers with a blank first entry. Changing it runs
        /// cboLabo_SelectedIndexChanged, which rebinds cboMaterialLabo to that supplier's
        /// materials.
        /// </summary>
        private ComboBox cboSupplier;
        /// <summary>
        /// Rebound for each supplier. Changing it copies the material's catalogue price and unit
        /// into the panel.
        /// </summary>
        private ComboBox cboMaterialLabo;
        private ColumnHeader txtDonGia;
        private ColumnHeader txtSoLuong;
        private ColumnHeader txtThanhTien;
        /// <summary>
        /// Search filter. The search methods treat a selected value with Id 0 (the blank entry), or
        /// a null value from an unbound combo, as all materials.
        /// </summary>
        private ComboBox cboMaterialLaboSearch;
        private Label label1;
        /// <summary>
        /// Search filter by supplier. Its blank first entry is treated as all suppliers through Id
        /// 0.
        /// </summary>
        private ComboBox cboLaboSearch;
        private Label label5;
        /// <summary>
        /// An empty picker is saved as DateTime.MinValue and shown as null again when that value is
        /// read back.
        /// </summary>
        private ExControls.ExDateTimePicker dtDateReceive;
        private Label label15;
        private ExControls.ExDateTimePicker dtDateSend;
        private Label label11;

        #region Monitors
        /// <summary>
        /// Full entry list from the last successful LoadExpenseLabo() call. LoadExpenseLabo(int)
        /// draws only this cache, and the delete handler searches it for a neighbour to select.
        /// </summary>
        private IList<ExpenseLaboEntity> _list_ExpenseLabo = new List<ExpenseLaboEntity>();
        /// <summary>
        /// Result of the last search query. Search branches null it before querying, and it is
        /// drawn by ViewForSearch whenever it is non-null.
        /// </summary>
        private IList<ExpenseLaboEntity> listExpense = new List<ExpenseLaboEntity>();
        #endregion

        /// <summary>
        /// Designer container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public ExpenseLaboForm()
        {
            // Every control field stays null until InitializeComponent creates it and wires its
            // event handlers.
            InitializeComponent();
            FunctionID = "MD_06_09";
        }

        public override void connectHandler()
        {
            // Sets the sorter header style of column 0, the material name column.
            lv_ExpenseLabo.setColumnStyle(0, ListViewSorter.HeaderStyles.MissingGroupUp);

            // Insert, update and delete each get their own handler because they differ in whether
            // the cache is refetched and which row is reselected.
            Monitor.OnInsertExpenseLabo += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnInsertExpenseLabo);
            Monitor.OnUpdateExpenseLabo += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnUpdateExpenseLabo);
            Monitor.OnDeleteExpenseLabo += new Monitors.Handlers.ChangeEntityEventHandler(Monitor_OnDeleteExpenseLabo);
        }

        void Monitor_OnInsertExpenseLabo(Monitors.Events.DataChangedEvent e)
        {
            // The refetch comes first because LoadExpenseLabo(int) only draws the cache. Without
            // it the new entry would not be in _list_ExpenseLabo and no row could match its Id.
            LoadExpenseLabo();
            ExpenseLaboEntity expense = e.Entity as ExpenseLaboEntity;
            LoadExpenseLabo(expense.Id);
        }
        void Monitor_OnUpdateExpenseLabo(Monitors.Events.DataChangedEvent e)
        {
            // No refetch here: rows are rebuilt from the cached _list_ExpenseLabo and the edited
            // entry's row is reselected by Id.
            ExpenseLaboEntity expense = e.Entity as ExpenseLaboEntity;
            LoadExpenseLabo(expense.Id);
        }
        /// <summary>
        /// After a delete, selects the entry with the largest Id below the deleted one among the
        /// leading cached entries, so the selection lands next to the removed row.
        /// </summary>
        void Monitor_OnDeleteExpenseLabo(Monitors.Events.DataChangedEvent e)
        {
            // If the refetched cache is empty, indexing [0] below throws. The empty catch swallows
            // it and the list stays as cleared by LoadExpenseLabo().
            try
            {
                LoadExpenseLabo();
                ExpenseLaboEntity expense = e.Entity as ExpenseLaboEntity;
                // i is the Id gap to the best candidate so far, starting from the first cached
                // entry.
                int i = expense.Id - _list_ExpenseLabo[0].Id;
                int idExpenseLabo = _list_ExpenseLabo[0].Id;
                // Example: cached Ids 3, 5, 9 and deleted Id 7. Start with i = 4 and candidate 3.
                // Id 5 gives gap 2 < 4, so 5 becomes the candidate. Id 9 is not below 7 and ends
                // the scan, so row 5 is selected. If the deleted Id is below the first cached Id,
                // the loop breaks at once and the first entry is selected.
                for (int j = 0; j < _list_ExpenseLabo.Count; j++)
                {
                    if (_list_ExpenseLabo[j].Id < expense.Id)
                    {
                        if (expense.Id - _list_ExpenseLabo[j].Id < i)
                        {
                            i = expense.Id - _list_ExpenseLabo[j].Id;
                            idExpenseLabo = _list_ExpenseLabo[j].Id;
                        }
                    }
                    else
                    {
                        // Entries after the first Id at or above the deleted one are not examined.
                        break;
                    }
                }
                // Draws the refreshed cache with the chosen neighbour selected. An Id that is no
                // longer present falls back to the first row.
                LoadExpenseLabo(idExpenseLabo);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Runs the initial load in dependency order and leaves the form in view mode.
        /// </summary>
        public override void LoadData()
        {
            // Supplier combos are bound before any row is copied to the panel.
            // LoadExpenseLaboInfor picks the supplier by setting cboSupplier.Text, which needs a
            // bound list to match against.
            LoadSupplierLabo();
            LoadSupplierLaboForSearch();
            LoadExpenseLabo();
            // 0 is passed as the Id to select. Unless an entry has Id 0, the fallback inside
            // LoadExpenseLabo(int) selects the first row.
            LoadExpenseLabo(0);
            // Copies the selected row into the panel. With no rows it clears the panel and sets
            // quantity to 1.
            LoadExpenseLaboInfor();

            // View mode: edit inputs disabled, Add/Modify/Delete shown, Save/Cancel hidden.
            EnableControls(false);
            // Read-only users can still browse and search, but every edit button is disabled.
            if (IsReadOnly)
            {
                bt_Add.Enabled = false;
                bt_Delete.Enabled = false;
                bt_Modify.Enabled = false;
                bt_Cancel.Enabled = false;
                bt_Save.Enabled = false;
            }
            // Today's date is set only when there is no record to show; CalculateByMoney then
            // recomputes the total from the panel.
            if (lv_ExpenseLabo.Items.Count == 0)
            {
                dtExpenseLabo.Value = DateTime.Now;
            }
            // Reformats the total from the panel's quantity and price. With an empty list the
            // panel holds quantity 1 and an empty price, so this takes the empty-price branch and
            // shows its warning.
            CalculateByMoney();

            // The date range defaults to today, but the pickers stay disabled until chkDate is
            // checked.
            dtFromDate.Value = DateTime.Now;
            dtToDate.Value = DateTime.Now;
            // When a user is logged in, the window caption shows the employee's full name followed
            // by the group name in parentheses, and this form's own Text is cleared.
            if (Module.Mainframe.getUser() != null)
            {
                this.Text = "";
                Module.Mainframe.setCaptionWindow("Tài khoản: " + Module.Mainframe.getUser().Employee.FullName + "(" + Module.Mainframe.getUser().Group.GroupName + ")");
            }
        }

        /// <summary>
        /// Fills the edit panel from the selected row, or from the first row when none is selected.
        /// Clears the panel when the list is empty.
        /// </summary>
        public void LoadExpenseLaboInfor()
        {
            ExpenseLaboEntity ex_lab = null;
            if (lv_ExpenseLabo.Items.Count > 0)
            {
                if (lv_ExpenseLabo.SelectedItems.Count > 0)
                {
                    try
                    {
                        ex_lab = lv_ExpenseLabo.SelectedItems[0].Tag as ExpenseLaboEntity;
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        ex_lab = lv_ExpenseLabo.Items[0].Tag as ExpenseLaboEntity;
                    }
                    catch
                    {
                    }
                }
                // Order matters here. Setting Text on a DropDownList combo selects the item with
                // that text, so the supplier goes first: its change event rebinds cboMaterialLabo
                // to that supplier's materials, and only then can the material name be found.
                cboSupplier.Text = ex_lab.SupplierEntity.Supplier_Name.ToString();
                // Selecting the material fires cboMaterialLabo_SelectedIndexChanged, which writes
                // the catalogue price and unit. The stored price assigned below then replaces that
                // catalogue price.
                cboMaterialLabo.Text = ex_lab.MaterialEntity.MaterialsName.ToString();
                txtExpenseLaboId.Text = ex_lab.Id.ToString();
                txtDescription.Text = ex_lab.Description;
                // Changing the quantity triggers CalculateByMoney while txtPrice may still hold
                // the previous value. The total is overwritten at the end of this branch anyway.
                txtQuantity.Text = ex_lab.Quantity.ToString();
                txtPrice.Text = ex_lab.Price.ToString();
                dtExpenseLabo.Value = ex_lab.Expense_Date;
                // DateTime.MinValue formats to 01/01/0001, and InsertOrUpdateExpenseLabo stores it
                // for an empty picker, so it maps back to a null picker here.
                if (ex_lab.DateReceive.ToString("dd/MM/yyyy").Equals("01/01/0001"))
                {
                    dtDateReceive.Value = null;
                }
                else
                {
                    dtDateReceive.Value = ex_lab.DateReceive;
                }
                if (ex_lab.DateSend.ToString("dd/MM/yyyy").Equals("01/01/0001"))
                {
                    dtDateSend.Value = null;
                }
                else
                {
                    dtDateSend.Value = ex_lab.DateSend;
                }
                
                // Shows the stored Amount as plain decimal text, not through
                // FunctionCommon.ModifyNumber. This overwrites whatever the quantity change
                // computed.
                txtMoneyPayment.Text = ex_lab.Amount.ToString();
            }
            else
            {
                // Empty list: clear the panel. Quantity defaults to 1; setting it may re-run
                // CalculateByMoney before the total is cleared below.
                txtExpenseLaboId.Text = "";
                txtDescription.Text = "";
                txtQuantity.Text = "1";
                txtPrice.Text = "";
                dtExpenseLabo.Value = DateTime.Now;
                cboSupplier.Text = "";
                txtMoneyPayment.Text = "";
                cboMaterialLabo.Text = "";
            }
        }
        /// <summary>
        /// Redraws lv_ExpenseLabo from the cached _list_ExpenseLabo without calling the service,
        /// and selects the row whose entity Id equals idExpenseLabo.
        /// </summary>
        public void LoadExpenseLabo(int idExpenseLabo)
        {
            ExpenseLaboEntity ex_lab = null;
            ListViewItem item = null;
            lv_ExpenseLabo.Items.Clear();
            if (_list_ExpenseLabo.Count > 0)
            {
                for (int i = 0; i < _list_ExpenseLabo.Count; i++)
                {
                    ex_lab = _list_ExpenseLabo[i];
                    decimal decThanhTien = 0;
                    // The row total is computed here from Quantity × Price rather than taken from
                    // Amount. For example, quantity 3 at price 25000 gives 75000 before
                    // formatting.
                    decThanhTien = ((decimal)ex_lab.Quantity) * ex_lab.Price;

                    String sThanhTien = "0";
                    // The text shown is whatever FunctionCommon.ModifyNumber writes back into
                    // sThanhTien, which starts as 0.
                    FunctionCommon.ModifyNumber(decThanhTien.ToString(), ref sThanhTien);
                    String sGiaMua = "0";
                    FunctionCommon.ModifyNumber(ex_lab.Price.ToString(), ref sGiaMua);
                    // Six cells in column order: material, supplier, date as dd-MM-yyyy, unit
                    // price, quantity, row total.
                    string[] a = { ex_lab.MaterialEntity.MaterialsName.ToString(), ex_lab.SupplierEntity.Supplier_Name.ToString(), ex_lab.Expense_Date.ToString("dd-MM-yyyy"), sGiaMua, ex_lab.Quantity.ToString(), sThanhTien };
                    item = new ListViewItem(a);
                    item.Tag = ex_lab;
                    // The Tag holds the entity object itself, which InsertOrUpdateExpenseLabo
                    // later edits in place on update.
                    if (idExpenseLabo == ex_lab.Id)
                    {
                        item.Selected = true;
                    }
                    lv_ExpenseLabo.Items.Add(item);
                }
            }
            // Falls back to the first row when no Id matched. With an empty list Items[0] throws
            // and the empty catch leaves nothing selected.
            try
            {
                if (lv_ExpenseLabo.SelectedItems.Count <= 0)
                {
                    lv_ExpenseLabo.Items[0].Selected = true;
                }
            }
            catch
            {
            }
            // Re-applies the sorter's order, since rows were added in cache order.
            lv_ExpenseLabo.ReSort();
        }
        /// <summary>
        /// Switches between edit mode (true) and view mode (false). Save sits at the same designer
        /// position as Modify, and Cancel at the same position as Delete, so toggling visibility
        /// swaps each pair in place. The list is disabled while editing, so the selection, which
        /// decides insert or update on save, cannot change.
        /// </summary>
        public void EnableControls(bool enable)
        {
            bt_Add.Visible = !enable;
            bt_Modify.Visible = !enable;
            bt_Delete.Visible = !enable;
            bt_Cancel.Visible = enable;
            bt_Save.Visible = enable;
            lv_ExpenseLabo.Enabled = !enable;
            lv_ExpenseLabo.Focus();
            lv_ExpenseLabo.TabIndex = 0;
            // The Id, unit and total boxes are not toggled because the designer makes them
            // read-only.
            txtQuantity.Enabled = enable;
            txtPrice.Enabled = enable;
            txtDescription.Enabled = enable;
            cboMaterialLabo.Enabled = enable;
            cboSupplier.Enabled = enable;
            dtExpenseLabo.Enabled = enable;
            dtDateReceive.Enabled = enable;
            dtDateSend.Enabled = enable;
        }

        #region Load Data

        /// <summary>
        /// Loads suppliers flagged 1 through SelectAllSupplierByIsLabo, sorts them and binds them
        /// to cboSupplier with a blank entry first. A null result leaves the combo unbound.
        /// </summary>
        private void LoadSupplierLabo()
        {
            IParamServices paramService = AbstractServiceFactory.getServiceFactory().CreateParamServices();
            IPermissionServices permissionService = AbstractServiceFactory.getServiceFactory().CreatePermissionServices();
            IList<SupplierEntity> supplierLaboList = paramService.SelectAllSupplierByIsLabo(1);

            if (supplierLaboList == null)
                return;

            #region Sap xep danh sach don vi

            SupplierEntity supp_lab = null;
            if (supplierLaboList != null)
            {
                // Exchange sort by upper-cased name, swapping whenever an earlier name compares
                // greater. For example, beta, Alpha, alpha2 becomes Alpha, alpha2, beta. It makes
                // n(n-1)/2 comparisons.
                for (int i = 0; i < supplierLaboList.Count - 1; i++)
                {
                    for (int j = i + 1; j < supplierLaboList.Count; j++)
                    {
                        if (supplierLaboList[i].Supplier_Name.ToUpper().CompareTo(supplierLaboList[j].Supplier_Name.ToUpper()) > 0)
                        {
                            supp_lab = supplierLaboList[i];
                            supplierLaboList[i] = supplierLaboList[j];
                            supplierLaboList[j] = supp_lab;
                        }
                    }
                }
            }

            //Them du lieu vao
            SupplierEntity suppSTR = new SupplierEntity();
            suppSTR.Supplier_Name = "";
            // The blank entry is inserted after sorting, so it stays at index 0 and acts as the
            // no-supplier choice.
            supplierLaboList.Insert(0, suppSTR);
            #endregion

            cboSupplier.DisplayMember = "Supplier_Name";
            cboSupplier.ValueMember = "Entity";
            // DataSource is assigned after DisplayMember and ValueMember, so the combo binds with
            // both already set. SelectedValue is read elsewhere as a SupplierEntity.
            cboSupplier.DataSource = supplierLaboList;
            if (supplierLaboList != null)
            {
                if (supplierLaboList.Count != 0)
                {
                    // Index 0 is the blank entry, so the form starts with no supplier chosen.
                    cboSupplier.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Same load, sort and blank entry as LoadSupplierLabo, but into cboLaboSearch. Because it
        /// binds a separately fetched list, the search combo's selection does not follow
        /// cboSupplier's; two combos bound to one list in the same BindingContext would share a
        /// position.
        /// </summary>
        private void LoadSupplierLaboForSearch()
        {
            IParamServices paramService = AbstractServiceFactory.getServiceFactory().CreateParamServices();
            IPermissionServices permissionService = AbstractServiceFactory.getServiceFactory().CreatePermissionServices();
            IList<SupplierEntity> supplierLaboList = paramService.SelectAllSupplierByIsLabo(1);

            if (supplierLaboList == null)
                return;

            #region Sap xep danh sach don vi

            SupplierEntity supp_lab = null;
            if (supplierLaboList != null)
            {
                for (int i = 0; i < supplierLaboList.Count - 1; i++)
                {
                    for (int j = i + 1; j < supplierLaboList.Count; j++)
                    {
                        if (supplierLaboList[i].Supplier_Name.ToUpper().CompareTo(supplierLaboList[j].Supplier_Name.ToUpper()) > 0)
                        {
                            supp_lab = supplierLaboList[i];
                            supplierLaboList[i] = supplierLaboList[j];
                            supplierLaboList[j] = supp_lab;
                        }
                    }
                }
            }

            //Them du lieu vao
            SupplierEntity suppSTR = new SupplierEntity();
            suppSTR.Supplier_Name = "";
            supplierLaboList.Insert(0, suppSTR);
            #endregion

            cboLaboSearch.DisplayMember = "Supplier_Name";
            cboLaboSearch.ValueMember = "Entity";
            cboLaboSearch.DataSource = supplierLaboList;
            if (supplierLaboList != null)
            {
                if (supplierLaboList.Count != 0)
                {
                    cboLaboSearch.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Binds every material to cboMaterialLaboSearch, sorted by upper-cased name with a blank
        /// entry first.
        /// </summary>
        private void LoadMaterialLaboSearch()
        {
            IParamServices paramService = AbstractServiceFactory.getServiceFactory().CreateParamServices();
            IPermissionServices permissionService = AbstractServiceFactory.getServiceFactory().CreatePermissionServices();
            IList<MaterialsEntity> materialLaboList = paramService.SelectAllMaterials();
            if (materialLaboList == null)
                return;

            #region Sap xep danh sach don vi

            MaterialsEntity mate_lab = null;
            if (materialLaboList != null)
            {
                for (int i = 0; i < materialLaboList.Count - 1; i++)
                {
                    for (int j = i + 1; j < materialLaboList.Count; j++)
                    {
                        if (materialLaboList[i].MaterialsName.ToUpper().CompareTo(materialLaboList[j].MaterialsName.ToUpper()) > 0)
                        {
                            mate_lab = materialLaboList[i];
                            materialLaboList[i] = materialLaboList[j];
                            materialLaboList[j] = mate_lab;
                        }
                    }
                }
            }
            //Them du lieu vao
            MaterialsEntity mateSTR = new MaterialsEntity();
            mateSTR.MaterialsName = "";
            materialLaboList.Insert(0, mateSTR);
            #endregion

            cboMaterialLaboSearch.DisplayMember = "MaterialsName";
            cboMaterialLaboSearch.ValueMember = "Entity";
            cboMaterialLaboSearch.DataSource = materialLaboList;
            // The list holds at least the blank entry here, so index 0 always exists.
            if (materialLaboList != null)
            {
                cboMaterialLaboSearch.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Refetches every entry into _list_ExpenseLabo and clears the list view, but draws no
        /// rows. Callers follow it with LoadExpenseLabo(int).
        /// </summary>
        public void LoadExpenseLabo()
        {
            try
            {
                lv_ExpenseLabo.Items.Clear();
                IParamServices paramService = AbstractServiceFactory.getServiceFactory().CreateParamServices();
                IPermissionServices permissionService = AbstractServiceFactory.getServiceFactory().CreatePermissionServices();
                IList<ExpenseLaboEntity> expenseLaboOldList = paramService.SelectAllExpenseLaboEntity();

                // On a service error the cache keeps its previous contents while the list view
                // stays cleared.
                _list_ExpenseLabo = expenseLaboOldList;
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
        #endregion

        /// <summary>
        /// The range pickers are editable only while chkDate is checked. The search methods also
        /// test chkDate.Checked.
        /// </summary>
        private void chkDate_CheckedChanged(object sender, EventArgs e)
        {
            if (chkDate.Checked)
            {
                dtFromDate.Enabled = true;
                dtToDate.Enabled = true;
            }
            else
            {
                dtFromDate.Enabled = false;
                dtToDate.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the chosen material's catalogue Price and UnitType into the panel and recomputes
        /// the total. A null selection, as when the combo is unbound, changes nothing.
        /// </summary>
        private void cboMaterialLabo_SelectedIndexChanged(object sender, EventArgs e)
        {
            MaterialsEntity mate_lab = cboMaterialLabo.SelectedValue as MaterialsEntity;
            if (mate_lab == null)
                return;

            txtPrice.Text = mate_lab.Price.ToString();
            txtUnit.Text = mate_lab.UnitType.ToString();
            CalculateByMoney();
        }

        #region Events
        /// <summary>
        /// Wired to cboSupplier. Rebinds cboMaterialLabo to the materials linked to the chosen
        /// supplier, sorted by upper-cased name.
        /// </summary>
        private void cboLabo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SupplierEntity supp_mate = cboSupplier.SelectedValue as SupplierEntity;
                if (supp_mate != null)
                {
                    AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
                    IParamServices paramService = abstractServiceFactory.CreateParamServices();

                    // A null result leaves cboMaterialLabo bound as it was.
                    IList<Supplier_MaterialsEntity> supp_matesList = paramService.SelectSupplier_MaterialsByIdSupplier(supp_mate.Id);
                    if (supp_matesList == null)
                        return;

                    #region Sap xep danh sach don vi

                    Supplier_MaterialsEntity temp = null;
                    if (supp_matesList != null)
                    {
                        for (int i = 0; i < supp_matesList.Count - 1; i++)
                        {
                            for (int j = i + 1; j < supp_matesList.Count; j++)
                            {
                                if (supp_matesList[i].Materials.MaterialsName.ToUpper().CompareTo(supp_matesList[j].Materials.MaterialsName.ToUpper()) > 0)
                                {
                                    temp = supp_matesList[i];
                                    supp_matesList[i] = supp_matesList[j];
                                    supp_matesList[j] = temp;
                                }
                            }
                        }
                    }
                    #endregion

                    if (supp_matesList != null)
                    {
                        if (supp_matesList.Count != 0)
                        {
                            IList<MaterialsEntity> matesList = new List<MaterialsEntity>();
                            for (int i = 0; i < supp_matesList.Count; i++)
                            {
                                matesList.Add(supp_matesList[i].Materials);
                            }
                            if (matesList.Count != 0)
                            {
                                cboMaterialLabo.DisplayMember = "MaterialsName";
                                cboMaterialLabo.ValueMember = "Entity";
                                cboMaterialLabo.DataSource = matesList;
                                // Selecting index 0 fires cboMaterialLabo_SelectedIndexChanged, so
                                // the first material's price and unit fill in straight away.
                                cboMaterialLabo.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            // No linked materials: the material combo is unbound and the price and
                            // total are cleared. Because txtPrice is emptied first, the quantity
                            // reset below, if it changes the text, runs CalculateByMoney with an
                            // empty price and shows its warning.
                            cboMaterialLabo.DataSource = null;
                            txtPrice.Text = "";
                            txtMoneyPayment.Text = "";
                            txtQuantity.Text = "1";
                        }
                    }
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
        #endregion

        /// <summary>
        /// Enters edit mode for a new entry. Clearing the selection is what later sends Save down
        /// the insert branch.
        /// </summary>
        private void bt_Add_Click(object sender, EventArgs e)
        {
            EnableControls(true);
            try
            {
                // Throws when nothing is selected, which the empty catch covers. Deselecting fires
                // the list's SelectedIndexChanged, which reloads the panel from the first row, so
                // every field below is set after that reload.
                lv_ExpenseLabo.SelectedItems[0].Selected = false;
            }
            catch
            {
            }
            // Proposes max Id + 1 from a fresh query rather than from the cache.
            int idExpenseLabo = CreateNewExpenseLaboID();
            txtExpenseLaboId.Text = idExpenseLabo.ToString();
            txtDescription.Text = "";
            txtPrice.Text = "0";
            txtMoneyPayment.Text = "0";
            cboMaterialLabo.Text = "";
            // Selecting the blank supplier runs the supplier change handler for it, which rebinds
            // or clears the material combo.
            cboSupplier.Text = "";
            txtQuantity.TabIndex = 0;
            txtQuantity.Focus();
            // When this changes the text, TextChanged recomputes the total with whatever price
            // txtPrice then holds.
            txtQuantity.Text = "1";
            txtUnit.Text = "";
            this.dtExpenseLabo.Value = DateTime.Now;
        }

        /// <summary>
        /// Returns the largest Id among all entries plus one. For example, Ids 4, 9, 7 give 10, and
        /// an empty list gives 1. If the service returns null, the Count access throws, the
        /// exception text is shown and 0 is returned.
        /// </summary>
        public int CreateNewExpenseLaboID()
        {
            IParamServices paramService = AbstractServiceFactory.getServiceFactory().CreateParamServices();
            IList<ExpenseLaboEntity> expenseLaboList = paramService.SelectAllExpenseLaboEntity();
            int newExpenseLaboId = 0;
            try
            {
                for (int i = 0; i < expenseLaboList.Count; i++)
                {
                    if (newExpenseLaboId <= expenseLaboList[i].Id)
                        newExpenseLaboId = expenseLaboList[i].Id;
                }
                newExpenseLaboId++;
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
            return newExpenseLaboId;
        }        

        private void bt_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                // An update needs a selected row, because the selection kept during editing is
                // what makes Save take the update branch.
                if (lv_ExpenseLabo.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một khoản chi vật liệu cần sửa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                EnableControls(true);
                txtQuantity.TabIndex = 0;
                txtQuantity.Focus();
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Leaves edit mode and, when a row is selected, reloads the panel from it to discard the
        /// edits. After an abandoned Add no row is selected, so the typed values remain, with
        /// quantity reset to 1.
        /// </summary>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                EnableControls(false);
                // The Id box is read-only in the designer, so enabling it does not make it
                // editable.
                txtExpenseLaboId.Enabled = true;
                txtQuantity.Text = "1";
                if (lv_ExpenseLabo.SelectedItems.Count > 0)
                {
                    LoadExpenseLaboInfor();
                }
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// View mode is set first. Every failure path (CheckDataInput, the missing-combo checks and
        /// the error catches in InsertOrUpdateExpenseLabo) switches back to edit mode, so only a
        /// successful save ends in view mode.
        /// </summary>
        private void bt_Save_Click(object sender, EventArgs e)
        {
            try
            {
                EnableControls(false);
                if (CheckDataInput())
                {
                    InsertOrUpdateExpenseLabo();
                }
                else
                {
                    // This also restores edit mode when CheckDataInput returns false after an
                    // exception inside it, a path where it does not do so itself.
                    EnableControls(true);
                }
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds an entity from the panel and either updates the selected row's entity or inserts
        /// a new one.
        /// </summary>
        public void InsertOrUpdateExpenseLabo()
        {
            try
            {
                AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices paramService = abstractServiceFactory.CreateParamServices();
                ExpenseLaboEntity ex_lab = new ExpenseLaboEntity();
                MaterialsEntity mate_lab = cboMaterialLabo.SelectedValue as MaterialsEntity;
                SupplierEntity supp_lab = cboSupplier.SelectedValue as SupplierEntity;
                // Null means SelectedValue did not yield a SupplierEntity. The panel stays in edit
                // mode so the user can pick again.
                if (supp_lab == null)
                {
                    ExMessageBox.Show("Bạn phải nhập 'Tham số Nhà cung cấp' trong danh mục tham số.!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControls(true);
                    return;
                }
                if (mate_lab == null)
                {
                    ExMessageBox.Show("Bạn phải thêm vật liệu,chọn nhà cung cấp vật liệu Labo, trong danh mục tham số 'Nhà cung cấp'.!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControls(true);
                    return;
                }
                // A selected row means update (after Modify). No selection means insert (after Add
                // cleared it).
                if (lv_ExpenseLabo.SelectedItems.Count > 0)
                {
                    // The row's Tag object itself is edited in place before the update call. When
                    // the list was drawn by LoadExpenseLabo(int), that object is also the one in
                    // _list_ExpenseLabo.
                    ex_lab = lv_ExpenseLabo.SelectedItems[0].Tag as ExpenseLaboEntity;
                    ex_lab.Id = Convert.ToInt32(txtExpenseLaboId.Text.ToString().Trim());
                    // Convert.ToInt32 throws on non-numeric text. The general catch then shows the
                    // error and restores edit mode.
                    ex_lab.Quantity = Convert.ToInt32(txtQuantity.Text.ToString().Trim());
                    ex_lab.Price = Convert.ToDecimal(txtPrice.Text.ToString());
                    ex_lab.Description = txtDescription.Text;
                    // CheckDataInput has already ensured this picker has a value.
                    ex_lab.Expense_Date = dtExpenseLabo.Value.Value;
                    if (dtDateSend.Value.HasValue)
                    {
                        ex_lab.DateSend = dtDateSend.Value.Value;
                    }
                    else
                    {
                        ex_lab.DateSend = DateTime.MinValue;
                    }
                    if (dtDateReceive.Value.HasValue)
                    {
                        ex_lab.DateReceive = dtDateReceive.Value.Value;
                    }
                    else
                    {
                        ex_lab.DateReceive = DateTime.MinValue;
                    }
                    ex_lab.SupplierEntity = supp_lab;
                    ex_lab.MaterialEntity = mate_lab;
                    // Amount is quantity × price parsed again from the text boxes, for example 3 ×
                    // 12.5 = 37.5, rather than the formatted total shown in txtMoneyPayment.
                    // Convert.ToDecimal uses the current culture.
                    ex_lab.Amount = Convert.ToInt32(txtQuantity.Text.ToString().Trim()) * Convert.ToDecimal(txtPrice.Text.ToString());
                    paramService.UpdateExpenseLabo(ex_lab);
                }
                else
                {
                    // New entry: the Id is the one proposed in bt_Add_Click.
                    ex_lab.Id = Convert.ToInt32(txtExpenseLaboId.Text.ToString().Trim());
                    ex_lab.Quantity = Convert.ToInt32(txtQuantity.Text.ToString().Trim());
                    ex_lab.Price = Convert.ToDecimal(txtPrice.Text.ToString());
                    ex_lab.Description = txtDescription.Text;
                    ex_lab.Expense_Date = dtExpenseLabo.Value.Value;
                    if (dtDateSend.Value.HasValue)
                    {
                        ex_lab.DateSend = dtDateSend.Value.Value;
                    }
                    else
                    {
                        ex_lab.DateSend = DateTime.MinValue;
                    }
                    if (dtDateReceive.Value.HasValue)
                    {
                        ex_lab.DateReceive = dtDateReceive.Value.Value;
                    }
                    else
                    {
                        ex_lab.DateReceive = DateTime.MinValue;
                    }
                    ex_lab.SupplierEntity = supp_lab;
                    ex_lab.Amount = Convert.ToInt32(txtQuantity.Text.ToString().Trim()) * Convert.ToDecimal(txtPrice.Text.ToString());
                    ex_lab.MaterialEntity = mate_lab;
                    // The list is not redrawn here; that happens in Monitor_OnInsertExpenseLabo.
                    paramService.InsertExpenseLabo(ex_lab);                  
                }
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableControls(true);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableControls(true);
            }
        }

        /// <summary>
        /// Checks, in order, for a non-blank quantity, a set expense date and a non-empty price.
        /// The first failure shows a message, returns to edit mode, focuses the field and returns
        /// false. A zero quantity is not tested here, but CalculateByMoney clears a 0 quantity, so
        /// it fails the blank check.
        /// </summary>
        public bool CheckDataInput()
        {
            bool isSave = false;
            try
            {
                if (txtQuantity.Text.Trim() == "")
                {
                    ExMessageBox.Show("Số lượng vật liệu không được để trống.!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControls(true);
                    txtQuantity.Text = "";
                    txtQuantity.Focus();
                    return isSave;
                }
                if (!dtExpenseLabo.Value.HasValue)
                {
                    ExMessageBox.Show("Bạn phải nhập ngày chi vật liệu.!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControls(true);
                    // The date is set to today so that a second Save attempt can pass this check.
                    dtExpenseLabo.Value = DateTime.Now;
                    dtExpenseLabo.Focus();
                    return isSave;
                }
                if (txtPrice.Text == "")
                {
                    ExMessageBox.Show("Giá vật liệu không được để trống.!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    EnableControls(true);
                    txtPrice.Focus();
                    return isSave;
                }
                else
                {
                    isSave = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception leaves isSave false, so the save is refused.
                ex.ToString();
            }
            return isSave;
        }

        /// <summary>
        /// Every selection change, including ones made in code, refills the edit panel.
        /// </summary>
        private void lv_ExpenseLabo_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadExpenseLaboInfor();
        }

        /// <summary>
        /// Switches to view mode and deletes the selected entry after confirmation. Redrawing the
        /// list is left to Monitor_OnDeleteExpenseLabo.
        /// </summary>
        private void bt_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                EnableControls(false);
                DeleteExpenseLabo();
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ex.ToString());
            }
        }

        public void DeleteExpenseLabo()
        {
            try
            {
                AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices paramService = abstractServiceFactory.CreateParamServices();
                
                if (lv_ExpenseLabo.SelectedItems.Count <= 0)
                {
                    ExMessageBox.Show("Bạn hãy chọn một vật liệu cần xóa!", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                IBusinessServices busiService = abstractServiceFactory.CreateBusinessServices();
                ExpenseLaboEntity ex_lab = null;
                // The entity to delete comes from the row's Tag.
                ex_lab = lv_ExpenseLabo.SelectedItems[0].Tag as ExpenseLaboEntity;
                DialogResult dlr = ExMessageBox.Show("Bạn chắc chắn muốn xóa vật liệu này không ?", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Any answer other than Yes leaves the entry untouched.
                if (dlr == DialogResult.Yes)
                {
                    paramService.DeleteExpenseLabo(ex_lab);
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

        #region Events Tim kiem

        private void cboMaterialLaboSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        //PHẦN TÌM KIẾM THEO VẬT LIỆU
        private void SearchingForMaterialLabo()
        {
            // Queries by the material search combo. Id -1 skips the search, Id 0 means all
            // materials, and with chkDate checked both range dates must be set. If mate_lab is
            // non-null but no query applies, listExpense ends null and nothing is redrawn. If
            // mate_lab is null, the previous result is drawn again.
            AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices paramService = abstractServiceFactory.CreateParamServices();
            IPermissionServices pSevices = abstractServiceFactory.CreatePermissionServices();
            MaterialsEntity mate_lab = cboMaterialLaboSearch.SelectedValue as MaterialsEntity;

            if (mate_lab != null)
            {
                listExpense = null;
                if (mate_lab.Id != -1)
                {
                    if (chkDate.Checked)
                    {
                        // Tim theo ngay den ngay
                        if (dtFromDate.Value.HasValue && dtToDate.Value.HasValue)
                        {
                            // Tim theo Vat liệu
                            if (mate_lab.Id != 0)
                            {
                                listExpense = paramService.SelectAllExpenseLabo_ByIdDateTimeMaterialLabo(mate_lab.Id, dtFromDate.Value.Value, dtToDate.Value.Value);
                            }
                            // Tim theo vat lieu = tat ca
                            else
                            {
                                listExpense = paramService.SelectAllExpenseLaboByDateTime(dtFromDate.Value.Value, dtToDate.Value.Value);
                            }
                        }
                    }
                    // Khong tim kiem theo ngay
                    else
                    {
                        // Tim theo Vat liệu
                        if (mate_lab.Id != 0)
                        {
                            listExpense = paramService.SelectAllExpenseLabo_ByIdMaterialLabo(mate_lab.Id);
                        }
                        // Tim theo vat lieu = tat ca
                        else
                        {
                            listExpense = paramService.SelectAllExpenseLaboEntity();
                        }
                    }
                }
            }
            if (listExpense != null)
            {
                ViewForSearch(listExpense);
            }
        }

        //PHẦN TÌM KIẾM THEO ĐỐI TÁC
        private void SearchingForLabo()
        {
            // Runs from the Search button. With chkDate checked, both dates set and a specific
            // supplier, it queries by supplier and range, narrowed to a material whose Id is
            // non-zero. With both dates and the blank supplier it queries by range only and
            // ignores the material. Otherwise the same supplier and material rules apply without
            // dates. A blank supplier with a non-null material value runs no query, so the
            // previous listExpense is drawn again.
            try
            {
                AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices paramService = abstractServiceFactory.CreateParamServices();
                IPermissionServices pSevices = abstractServiceFactory.CreatePermissionServices();
                MaterialsEntity mate_lab = cboMaterialLaboSearch.SelectedValue as MaterialsEntity;
                // supp_lab is null only when cboLaboSearch has no selection. Its Id access then
                // throws and the general catch reports the error.
                SupplierEntity supp_lab = cboLaboSearch.SelectedValue as SupplierEntity;

                #region : Tim Kiem
                if (chkDate.Checked)
                {
                    // Tim theo ngay den ngay
                    if (dtFromDate.Value.HasValue && dtToDate.Value.HasValue && supp_lab.Id != 0)
                    {
                        // Tim theo vat lieu cu the
                        if (mate_lab != null && mate_lab.Id != 0)
                        {
                            listExpense = null;
                            listExpense = paramService.SelectAllExpenseLabo_ByDateTimeIdLaboIdMaterial(supp_lab.Id, mate_lab.Id, dtFromDate.Value.Value, dtToDate.Value.Value);
                        }
                        // Tim theo vat lieu = tat ca
                        else
                        {
                            listExpense = null;
                            listExpense = paramService.SelectAllExpenseLabo_ByIdDateTimeLabo(supp_lab.Id, dtFromDate.Value.Value, dtToDate.Value.Value);
                        }
                    }
                    else if (dtFromDate.Value.HasValue && dtToDate.Value.HasValue)
                    {
                        listExpense = null;
                        listExpense = paramService.SelectAllExpenseLaboByDateTime(dtFromDate.Value.Value, dtToDate.Value.Value);
                    }
                    else
                    {
                        if (supp_lab.Id == 0 && mate_lab == null)
                        {
                            listExpense = null;
                            listExpense = paramService.SelectAllExpenseLaboEntity();
                        }
                        else if (supp_lab.Id != 0)
                        {
                            if (mate_lab != null && mate_lab.Id != 0)
                            {
                                listExpense = null;
                                listExpense = paramService.SelectAllExpenseLabo_ByIdLaboAndIdMaterial(supp_lab.Id, mate_lab.Id);
                            }
                            else
                            {
                                listExpense = null;
                                listExpense = paramService.SelectAllExpenseLabo_ByIdLabo(supp_lab.Id);
                            }
                        }
                    }
                }
                else
                {
                    // Tim theo : tat ca, khoang thoi gian khong chon
                    if (supp_lab.Id == 0 && mate_lab == null)
                    {
                        listExpense = null;
                        listExpense = paramService.SelectAllExpenseLaboEntity();
                    }
                    else if (supp_lab.Id != 0)
                    {
                        if (mate_lab != null && mate_lab.Id != 0)
                        {
                            listExpense = null;
                            listExpense = paramService.SelectAllExpenseLabo_ByIdLaboAndIdMaterial(supp_lab.Id, mate_lab.Id);
                        }
                        else
                        {
                            listExpense = null;
                            listExpense = paramService.SelectAllExpenseLabo_ByIdLabo(supp_lab.Id);
                        }
                    }
                }
                #endregion
                if (listExpense != null)
                {
                    ViewForSearch(listExpense); // hien thi cac phan tu tim kiem vao cho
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
        /// Rebinds the material search combo to the chosen supplier's linked materials, sorted by
        /// upper-cased name. A blank entry comes first, and the search treats its Id as all
        /// materials.
        /// </summary>
        private void cboLaboSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                SupplierEntity supp_mate = cboLaboSearch.SelectedValue as SupplierEntity;
                if (supp_mate != null)
                {
                    AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
                    IParamServices paramService = abstractServiceFactory.CreateParamServices();

                    IList<Supplier_MaterialsEntity> supp_matesList = paramService.SelectSupplier_MaterialsByIdSupplier(supp_mate.Id);
                    if (supp_matesList == null)
                        return;

                    #region Sap xep danh sach don vi

                    Supplier_MaterialsEntity temp = null;
                    if (supp_matesList != null)
                    {
                        for (int i = 0; i < supp_matesList.Count - 1; i++)
                        {
                            for (int j = i + 1; j < supp_matesList.Count; j++)
                            {
                                if (supp_matesList[i].Materials.MaterialsName.ToUpper().CompareTo(supp_matesList[j].Materials.MaterialsName.ToUpper()) > 0)
                                {
                                    temp = supp_matesList[i];
                                    supp_matesList[i] = supp_matesList[j];
                                    supp_matesList[j] = temp;
                                }
                            }
                        }
                    }
                    #endregion

                    if (supp_matesList != null)
                    {
                        if (supp_matesList.Count != 0)
                        {
                            IList<MaterialsEntity> matesList = new List<MaterialsEntity>();
                            for (int i = 0; i < supp_matesList.Count; i++)
                            {
                                matesList.Add(supp_matesList[i].Materials);
                            }
                            if (matesList.Count != 0)
                            {
                                MaterialsEntity mate = new MaterialsEntity();
                                mate.MaterialsName = "";
                                matesList.Insert(0, mate);
                                cboMaterialLaboSearch.DisplayMember = "MaterialsName";
                                cboMaterialLaboSearch.ValueMember = "Entity";
                                cboMaterialLaboSearch.DataSource = matesList;
                                cboMaterialLaboSearch.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            // No links: the combo is unbound, so SearchingForLabo sees a null
                            // material and, for the blank supplier, takes its all-entries branch.
                            cboMaterialLaboSearch.DataSource = null;
                        }
                    }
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

        #endregion

        /// <summary>
        /// Recomputes the total on every quantity text change, including changes made in code.
        /// </summary>
        private void txtQuantity_TextChanged(object sender, EventArgs e)
        {
            CalculateByMoney();
        }

        /// <summary>
        /// Recomputes txtMoneyPayment as quantity × price, formatted through
        /// FunctionCommon.ModifyNumber. A blank quantity only focuses the box. Quantity 0, an empty
        /// price or an unparsable value shows a warning and leaves the total at 0. Example:
        /// quantity 4 at price 15000 gives 60000.
        /// </summary>
        private void CalculateByMoney()
        {
            try
            {
                // The total is cleared first. If an exception is swallowed by the outer catch,
                // such as a non-numeric quantity at the zero test, the total stays empty.
                txtMoneyPayment.Text = "";
                decimal thanhTien = 0;
                if (txtQuantity.Text.ToString().Trim().Equals(""))
                {
                    txtQuantity.Focus();
                }
                else
                {
                    if (Convert.ToInt32(txtQuantity.Text.ToString()) == 0)
                    {
                        ExMessageBox.Show("Số lượng nhập phải khác 0 !", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtQuantity.TabIndex = 0;
                        // Clearing the quantity re-enters this method through TextChanged, which
                        // takes the blank branch, before this call finishes and writes the
                        // formatted 0.
                        txtQuantity.Text = "";
                        txtQuantity.Focus();
                    }
                    else
                    {
                        if (txtPrice.Text == "")
                        {
                            ExMessageBox.Show("Giá vật liệu không được để trống !", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            txtPrice.TabIndex = 0;
                            txtPrice.Focus();
                        }
                        else
                        {
                            try
                            {
                                // Quantity is parsed as an int and price as a decimal in the
                                // current culture.
                                thanhTien = Convert.ToInt32(txtQuantity.Text.ToString().Trim()) * Convert.ToDecimal(txtPrice.Text.ToString().Trim());
                            }
                            catch
                            {
                                // A failure in either parse lands here, and the quantity box is
                                // cleared in both cases.
                                ExMessageBox.Show("Số lượng nhập phải là số lớn hơn 0 !", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                txtQuantity.TabIndex = 0;
                                txtQuantity.Text = "";
                                txtQuantity.Focus();
                            }
                        }
                    }
                }
                // Reached on every path that does not throw, so a failed check shows the formatted
                // 0.
                string sThanhTien = "0";
                FunctionCommon.ModifyNumber(thanhTien.ToString(), ref sThanhTien);
                txtMoneyPayment.Text = sThanhTien;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Search uses SearchingForLabo, which reads both search combos and the date range.
        /// </summary>
        private void bt_Search_Click(object sender, EventArgs e)
        {
            SearchingForLabo(); // danh cho tim kiem theo cac doi tac
        }
        /// <summary>
        /// Acts only when chkDate is checked. It queries by supplier and range when a specific
        /// supplier is chosen, otherwise by material and range when a specific material is chosen,
        /// otherwise all entries. When unchecked it redraws the previous listExpense, if there is
        /// one.
        /// </summary>
        private void SearchingFromDateToDate() //Ham dinh nghia cho tim kiem theo ngay va danh muc vat lieu
        {
            try
            {
                AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices paramService = abstractServiceFactory.CreateParamServices();
                IPermissionServices pSevices = abstractServiceFactory.CreatePermissionServices();
                SupplierEntity supp_lab;
                MaterialsEntity mate_lab;
                if (chkDate.Checked)
                {
                    supp_lab = cboLaboSearch.SelectedValue as SupplierEntity;
                    // Tim theo ngay den ngay
                    if (dtFromDate.Value.HasValue && dtToDate.Value.HasValue && supp_lab.Id != 0)
                    {
                        listExpense = null;
                        listExpense = paramService.SelectAllExpenseLabo_ByIdDateTimeLabo(supp_lab.Id, dtFromDate.Value.Value, dtToDate.Value.Value);
                    }
                    else
                    {
                        mate_lab = cboMaterialLaboSearch.SelectedValue as MaterialsEntity;
                        if (dtFromDate.Value.HasValue && dtToDate.Value.HasValue && mate_lab.Id !=0)
                        {
                            listExpense = paramService.SelectAllExpenseLabo_ByIdDateTimeMaterialLabo(mate_lab.Id, dtFromDate.Value.Value,dtToDate.Value.Value);
                        }
                        else
                        {
                            listExpense = null;
                            listExpense = paramService.SelectAllExpenseLaboEntity();
                        }
                    }
                }
                if (listExpense != null)
                {
                    ViewForSearch(listExpense); // hien thi cac phan tu tim kiem vao cho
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
        /// Draws a search result into lv_ExpenseLabo with the same six cells as
        /// LoadExpenseLabo(int), but does not select by Id. The first row is selected when present,
        /// which refills the panel. The parameter hides the listExpense field of the same name.
        /// </summary>
        private void ViewForSearch(IList<ExpenseLaboEntity> listExpense)
        {
            try
            {
                ExpenseLaboEntity ex_lab = null;
                ListViewItem item = null;
                lv_ExpenseLabo.Items.Clear();
                if (listExpense.Count > 0)
                {
                    for (int i = 0; i < listExpense.Count; i++)
                    {
                        ex_lab = listExpense[i];
                        decimal decThanhTien = 0;
                        // The row total is recomputed from Quantity × Price, as in
                        // LoadExpenseLabo(int).
                        decThanhTien = ((decimal)ex_lab.Quantity) * ex_lab.Price;

                        String sThanhTien = "0";
                        FunctionCommon.ModifyNumber(decThanhTien.ToString(), ref sThanhTien);
                        String sGiaMua = "0";
                        FunctionCommon.ModifyNumber(ex_lab.Price.ToString(), ref sGiaMua);
                        string[] a = { ex_lab.MaterialEntity.MaterialsName.ToString(), ex_lab.SupplierEntity.Supplier_Name.ToString(), ex_lab.Expense_Date.ToString("dd-MM-yyyy"), sGiaMua, ex_lab.Quantity.ToString(), sThanhTien };
                        item = new ListViewItem(a);
                        item.Tag = ex_lab;
                        lv_ExpenseLabo.Items.Add(item);
                    }
                }
                try
                {
                    if (lv_ExpenseLabo.SelectedItems.Count <= 0)
                    {
                        // With no results this throws and the empty catch leaves the list empty.
                        lv_ExpenseLabo.Items[0].Selected = true;
                    }
                }
                catch
                {
                }
                lv_ExpenseLabo.ReSort();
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
        /// KeyUp fires after the key has changed the text, so the new price is used.
        /// </summary>
        private void txtPrice_KeyUp(object sender, KeyEventArgs e)
        {
            CalculateByMoney();
        }

        /// <summary>
        /// KeyDown fires before the key changes the text, so this computes with the previous
        /// quantity. txtQuantity_TextChanged then recomputes with the new one.
        /// </summary>
        private void txtQuantity_KeyDown(object sender, KeyEventArgs e)
        {
            CalculateByMoney();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. cboSupplier's change goes to
        /// cboLabo_SelectedIndexChanged. txtQuantity raises both TextChanged and KeyDown, while
        /// txtPrice raises only KeyUp, so setting the price text in code does not recalculate. The
        /// list sorts ascending and is single-select, and every date picker starts null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dtExpenseLabo = new ExControls.ExDateTimePicker();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboMaterialLabo = new System.Windows.Forms.ComboBox();
            this.cboSupplier = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPrice = new TextBoxEditorControl.TextBoxEditor();
            this.txtQuantity = new WindowsControlLibrary1.ControlNumberEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMoneyPayment = new TextBoxEditorControl.TextBoxEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUnit = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtExpenseLaboId = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNgayChi = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.grbSave = new System.Windows.Forms.GroupBox();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.bt_Modify = new System.Windows.Forms.Button();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Add = new System.Windows.Forms.Button();
            this.bt_Delete = new System.Windows.Forms.Button();
            this.bt_Search = new System.Windows.Forms.Button();
            this.txtTenLabo = new System.Windows.Forms.ColumnHeader();
            this.dtFromDate = new ExControls.ExDateTimePicker();
            this.chkDate = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dtToDate = new ExControls.ExDateTimePicker();
            this.gbCheckDate = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboLaboSearch = new System.Windows.Forms.ComboBox();
            this.cboMaterialLaboSearch = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTenKhoanChi = new System.Windows.Forms.ColumnHeader();
            this.lv_ExpenseLabo = new ListViewSorter.ExListViewSorter();
            this.txtDonGia = new System.Windows.Forms.ColumnHeader();
            this.txtSoLuong = new System.Windows.Forms.ColumnHeader();
            this.txtThanhTien = new System.Windows.Forms.ColumnHeader();
            this.dtDateSend = new ExControls.ExDateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.dtDateReceive = new ExControls.ExDateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.grbSave.SuspendLayout();
            this.gbCheckDate.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtExpenseLabo
            // 
            this.dtExpenseLabo.Location = new System.Drawing.Point(181, 150);
            this.dtExpenseLabo.Name = "dtExpenseLabo";
            this.dtExpenseLabo.Size = new System.Drawing.Size(88, 20);
            this.dtExpenseLabo.TabIndex = 7;
            this.dtExpenseLabo.Value = null;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.dtDateReceive);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.dtDateSend);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.cboMaterialLabo);
            this.groupBox2.Controls.Add(this.cboSupplier);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txtPrice);
            this.groupBox2.Controls.Add(this.txtQuantity);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtMoneyPayment);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtUnit);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.dtExpenseLabo);
            this.groupBox2.Controls.Add(this.txtExpenseLaboId);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtDescription);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(546, 134);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(274, 446);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // cboMaterialLabo
            // 
            this.cboMaterialLabo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaterialLabo.FormattingEnabled = true;
            this.cboMaterialLabo.Location = new System.Drawing.Point(78, 69);
            this.cboMaterialLabo.Name = "cboMaterialLabo";
            this.cboMaterialLabo.Size = new System.Drawing.Size(191, 21);
            this.cboMaterialLabo.TabIndex = 2;
            this.cboMaterialLabo.SelectedIndexChanged += new System.EventHandler(this.cboMaterialLabo_SelectedIndexChanged);
            // 
            // cboSupplier
            // 
            this.cboSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSupplier.FormattingEnabled = true;
            this.cboSupplier.Location = new System.Drawing.Point(78, 42);
            this.cboSupplier.Name = "cboSupplier";
            this.cboSupplier.Size = new System.Drawing.Size(191, 21);
            this.cboSupplier.TabIndex = 1;
            this.cboSupplier.SelectedIndexChanged += new System.EventHandler(this.cboLabo_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(75, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Nhà cung cấp";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 97);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = "Đơn giá";
            // 
            // txtPrice
            // 
            this.txtPrice.BackColor = System.Drawing.Color.Silver;
            this.txtPrice.Location = new System.Drawing.Point(78, 96);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ReadOnly = false;
            this.txtPrice.Size = new System.Drawing.Size(100, 21);
            this.txtPrice.TabIndex = 3;
            this.txtPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyUp);
            // 
            // txtQuantity
            // 
            this.txtQuantity.AutoSize = true;
            this.txtQuantity.Location = new System.Drawing.Point(245, 95);
            this.txtQuantity.MaxLength = 3;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.ReadOnly = false;
            this.txtQuantity.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtQuantity.Size = new System.Drawing.Size(24, 20);
            this.txtQuantity.TabIndex = 4;
            this.txtQuantity.TextChanged += new System.EventHandler(this.txtQuantity_TextChanged);
            this.txtQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuantity_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(193, 102);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(49, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "Số lượng";
            // 
            // txtMoneyPayment
            // 
            this.txtMoneyPayment.Location = new System.Drawing.Point(78, 123);
            this.txtMoneyPayment.Name = "txtMoneyPayment";
            this.txtMoneyPayment.ReadOnly = true;
            this.txtMoneyPayment.Size = new System.Drawing.Size(100, 21);
            this.txtMoneyPayment.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Thành tiền";
            // 
            // txtUnit
            // 
            this.txtUnit.Location = new System.Drawing.Point(78, 150);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.ReadOnly = true;
            this.txtUnit.Size = new System.Drawing.Size(49, 20);
            this.txtUnit.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 151);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 13);
            this.label12.TabIndex = 15;
            this.label12.Text = "Kiểu đơn vị";
            // 
            // txtExpenseLaboId
            // 
            this.txtExpenseLaboId.Location = new System.Drawing.Point(78, 16);
            this.txtExpenseLaboId.Name = "txtExpenseLaboId";
            this.txtExpenseLaboId.ReadOnly = true;
            this.txtExpenseLaboId.Size = new System.Drawing.Size(57, 20);
            this.txtExpenseLaboId.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 238);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Ghi chú";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 13);
            this.label9.TabIndex = 9;
            this.label9.Text = "Mã khoản chi";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(77, 235);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(191, 103);
            this.txtDescription.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(132, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Ngày chi";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Tên vật liệu";
            // 
            // txtNgayChi
            // 
            this.txtNgayChi.Text = "Ngày chi";
            this.txtNgayChi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNgayChi.Width = 70;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(136, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Danh sách khoản chi Labo";
            // 
            // grbSave
            // 
            this.grbSave.Controls.Add(this.bt_Cancel);
            this.grbSave.Controls.Add(this.bt_Modify);
            this.grbSave.Controls.Add(this.bt_Save);
            this.grbSave.Controls.Add(this.bt_Add);
            this.grbSave.Controls.Add(this.bt_Delete);
            this.grbSave.Location = new System.Drawing.Point(546, 73);
            this.grbSave.Name = "grbSave";
            this.grbSave.Size = new System.Drawing.Size(274, 55);
            this.grbSave.TabIndex = 3;
            this.grbSave.TabStop = false;
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Image = global::ExpenseManager.Properties.Resources.Cancel_16x16;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(151, 19);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(65, 23);
            this.bt_Cancel.TabIndex = 3;
            this.bt_Cancel.Text = "&Hủy";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // bt_Modify
            // 
            this.bt_Modify.Image = global::ExpenseManager.Properties.Resources.Pen_16x16;
            this.bt_Modify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Modify.Location = new System.Drawing.Point(78, 19);
            this.bt_Modify.Name = "bt_Modify";
            this.bt_Modify.Size = new System.Drawing.Size(67, 23);
            this.bt_Modify.TabIndex = 2;
            this.bt_Modify.Text = "&Sửa";
            this.bt_Modify.UseVisualStyleBackColor = true;
            this.bt_Modify.Click += new System.EventHandler(this.bt_Modify_Click);
            // 
            // bt_Save
            // 
            this.bt_Save.Image = global::ExpenseManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new System.Drawing.Point(78, 19);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(67, 23);
            this.bt_Save.TabIndex = 12;
            this.bt_Save.Text = "&Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Add
            // 
            this.bt_Add.Image = global::ExpenseManager.Properties.Resources.Add_16x16;
            this.bt_Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Add.Location = new System.Drawing.Point(3, 19);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(69, 23);
            this.bt_Add.TabIndex = 1;
            this.bt_Add.Text = "&Thêm";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // bt_Delete
            // 
            this.bt_Delete.Image = global::ExpenseManager.Properties.Resources.Delete_16x16;
            this.bt_Delete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Delete.Location = new System.Drawing.Point(151, 19);
            this.bt_Delete.Name = "bt_Delete";
            this.bt_Delete.Size = new System.Drawing.Size(65, 23);
            this.bt_Delete.TabIndex = 2;
            this.bt_Delete.Text = "&Xóa";
            this.bt_Delete.UseVisualStyleBackColor = true;
            this.bt_Delete.Click += new System.EventHandler(this.bt_Delete_Click);
            // 
            // bt_Search
            // 
            this.bt_Search.Image = global::ExpenseManager.Properties.Resources.Zoom_16x16;
            this.bt_Search.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Search.Location = new System.Drawing.Point(739, 18);
            this.bt_Search.Name = "bt_Search";
            this.bt_Search.Size = new System.Drawing.Size(73, 23);
            this.bt_Search.TabIndex = 2;
            this.bt_Search.Text = "&Tìm kiếm";
            this.bt_Search.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Search.UseVisualStyleBackColor = true;
            this.bt_Search.Click += new System.EventHandler(this.bt_Search_Click);
            // 
            // txtTenLabo
            // 
            this.txtTenLabo.Text = "Nhà cung cấp";
            this.txtTenLabo.Width = 120;
            // 
            // dtFromDate
            // 
            this.dtFromDate.Enabled = false;
            this.dtFromDate.Location = new System.Drawing.Point(112, 13);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Size = new System.Drawing.Size(92, 20);
            this.dtFromDate.TabIndex = 1;
            this.dtFromDate.Value = null;
            // 
            // chkDate
            // 
            this.chkDate.AutoSize = true;
            this.chkDate.Location = new System.Drawing.Point(6, 15);
            this.chkDate.Name = "chkDate";
            this.chkDate.Size = new System.Drawing.Size(105, 17);
            this.chkDate.TabIndex = 0;
            this.chkDate.Text = "Tìm theo ngày từ";
            this.chkDate.UseVisualStyleBackColor = true;
            this.chkDate.CheckedChanged += new System.EventHandler(this.chkDate_CheckedChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(210, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "đến";
            // 
            // dtToDate
            // 
            this.dtToDate.Enabled = false;
            this.dtToDate.Location = new System.Drawing.Point(238, 13);
            this.dtToDate.Name = "dtToDate";
            this.dtToDate.Size = new System.Drawing.Size(92, 20);
            this.dtToDate.TabIndex = 2;
            this.dtToDate.Value = null;
            // 
            // gbCheckDate
            // 
            this.gbCheckDate.Controls.Add(this.dtToDate);
            this.gbCheckDate.Controls.Add(this.dtFromDate);
            this.gbCheckDate.Controls.Add(this.chkDate);
            this.gbCheckDate.Controls.Add(this.label13);
            this.gbCheckDate.Location = new System.Drawing.Point(391, 9);
            this.gbCheckDate.Name = "gbCheckDate";
            this.gbCheckDate.Size = new System.Drawing.Size(342, 43);
            this.gbCheckDate.TabIndex = 5;
            this.gbCheckDate.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cboLaboSearch);
            this.groupBox1.Controls.Add(this.cboMaterialLaboSearch);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.gbCheckDate);
            this.groupBox1.Controls.Add(this.bt_Search);
            this.groupBox1.Location = new System.Drawing.Point(3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(817, 58);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tìm kiếm";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Nhà C.Cấp";
            // 
            // cboLaboSearch
            // 
            this.cboLaboSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLaboSearch.FormattingEnabled = true;
            this.cboLaboSearch.Location = new System.Drawing.Point(66, 21);
            this.cboLaboSearch.Name = "cboLaboSearch";
            this.cboLaboSearch.Size = new System.Drawing.Size(149, 21);
            this.cboLaboSearch.TabIndex = 0;
            this.cboLaboSearch.SelectedIndexChanged += new System.EventHandler(this.cboLaboSearch_SelectedIndexChanged);
            // 
            // cboMaterialLaboSearch
            // 
            this.cboMaterialLaboSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMaterialLaboSearch.FormattingEnabled = true;
            this.cboMaterialLaboSearch.Location = new System.Drawing.Point(262, 22);
            this.cboMaterialLaboSearch.Name = "cboMaterialLaboSearch";
            this.cboMaterialLaboSearch.Size = new System.Drawing.Size(123, 21);
            this.cboMaterialLaboSearch.TabIndex = 1;
            this.cboMaterialLaboSearch.SelectedIndexChanged += new System.EventHandler(this.cboMaterialLaboSearch_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(219, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Vật liệu";
            // 
            // txtTenKhoanChi
            // 
            this.txtTenKhoanChi.Text = "Tên vật liệu";
            this.txtTenKhoanChi.Width = 120;
            // 
            // lv_ExpenseLabo
            // 
            this.lv_ExpenseLabo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lv_ExpenseLabo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.txtTenKhoanChi,
            this.txtTenLabo,
            this.txtNgayChi,
            this.txtDonGia,
            this.txtSoLuong,
            this.txtThanhTien});
            this.lv_ExpenseLabo.FullRowSelect = true;
            this.lv_ExpenseLabo.GridLines = true;
            this.lv_ExpenseLabo.Location = new System.Drawing.Point(3, 79);
            this.lv_ExpenseLabo.MultiSelect = false;
            this.lv_ExpenseLabo.Name = "lv_ExpenseLabo";
            this.lv_ExpenseLabo.ShowItemToolTips = true;
            this.lv_ExpenseLabo.Size = new System.Drawing.Size(540, 501);
            this.lv_ExpenseLabo.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lv_ExpenseLabo.TabIndex = 2;
            this.lv_ExpenseLabo.UseCompatibleStateImageBehavior = false;
            this.lv_ExpenseLabo.View = System.Windows.Forms.View.Details;
            this.lv_ExpenseLabo.SelectedIndexChanged += new System.EventHandler(this.lv_ExpenseLabo_SelectedIndexChanged);
            // 
            // txtDonGia
            // 
            this.txtDonGia.Text = "Đơn giá";
            this.txtDonGia.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDonGia.Width = 70;
            // 
            // txtSoLuong
            // 
            this.txtSoLuong.Text = "Số lượng";
            this.txtSoLuong.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSoLuong.Width = 70;
            // 
            // txtThanhTien
            // 
            this.txtThanhTien.Text = "Thành tiền";
            this.txtThanhTien.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtThanhTien.Width = 80;
            // 
            // dtDateSend
            // 
            this.dtDateSend.Location = new System.Drawing.Point(77, 179);
            this.dtDateSend.Name = "dtDateSend";
            this.dtDateSend.Size = new System.Drawing.Size(101, 20);
            this.dtDateSend.TabIndex = 8;
            this.dtDateSend.Value = null;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 183);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 19;
            this.label11.Text = "Ngày gửi";
            // 
            // dtDateReceive
            // 
            this.dtDateReceive.Location = new System.Drawing.Point(77, 206);
            this.dtDateReceive.Name = "dtDateReceive";
            this.dtDateReceive.Size = new System.Drawing.Size(101, 20);
            this.dtDateReceive.TabIndex = 9;
            this.dtDateReceive.Value = null;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 211);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 13);
            this.label15.TabIndex = 21;
            this.label15.Text = "Ngày nhận";
            // 
            // ExpenseLaboForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.grbSave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lv_ExpenseLabo);
            this.Name = "ExpenseLaboForm";
            this.Size = new System.Drawing.Size(872, 595);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grbSave.ResumeLayout(false);
            this.gbCheckDate.ResumeLayout(false);
            this.gbCheckDate.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

}
