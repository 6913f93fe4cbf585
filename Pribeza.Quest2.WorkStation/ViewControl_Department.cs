/*
 * Shows the model's Department objects as a tree, with Editor_Department as the item editor. It
 * follows the same construction order as the other list controls, but it hands the base class a
 * TreeList through treeListItems instead of a grid. CreateNewObject adds a new department at the
 * level of the selected one. A hidden button removes the current tree object from the base list
 * while node reloading is locked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
        /// <summary>
        /// ViewControl подразделений
        /// </summary>
    public class ViewControl_Department: BaseControl_ItemsList
    {
        private System.Windows.Forms.Button button1;
        private DevExpress.XtraTreeList.TreeList treeListDepartment;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDepartment;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnDepartmentEng;
        private System.ComponentModel.Container components = null;

        #region ---------------------------- Initialization  -------------------------------------
        /// <summary>
        /// ctor
        /// </summary>
        public ViewControl_Department( )
        {
            InitializeComponent();

            // The view gets the tree list, not a grid, and it must come after InitializeComponent
            // so that treeListDepartment is not null.
            base.myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(Department)), treeListDepartment );
            this.myEditorType  = typeof(Editor_Department);

            this.treeListItems = treeListDepartment;
            
            this.itemsType = typeof(Department);

            //устанавливаем значения пар для фильтрации в гриде. При загрузке значения в контрол 
            //фильтрации заноситься на основе этих пар
            this.SetViewParam();
        }

        /// <summary>
        /// Освобождаем ресурсы
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The nested checks act like a single and-condition: components is disposed only when
            // disposing is true and it is not null.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Initialization
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.treeListDepartment = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnDepartment = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnDepartmentEng = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tabPageGrid.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListDepartment)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaslConfigCaption
            // 
            this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add(this.treeListDepartment);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Controls.SetChildIndex(this.treeListDepartment, 0);
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.Name = "tabPagePreview";
            // 
            // tabControlItemList
            // 
            this.tabControlItemList.Name = "tabControlItemList";
            // 
            // toolBar
            // 
            this.toolBar.Name = "toolBar";
            // 
            // questPrintPreviewControl
            // 
            this.questPrintPreviewControl.Name = "questPrintPreviewControl";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(352, 152);
            this.button1.Name = "button1";
            this.button1.TabIndex = 6;
            this.button1.Text = "button1";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // treeListDepartment
            // 
            this.treeListDepartment.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnDepartment,
            this.treeListColumnDepartmentEng});
            this.treeListDepartment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListDepartment.Location = new System.Drawing.Point(0, 28);
            this.treeListDepartment.Name = "treeListDepartment";
            this.treeListDepartment.OptionsBehavior.KeepSelectedOnClick = false;
            this.treeListDepartment.OptionsPrint.PrintAllNodes = true;
            this.treeListDepartment.OptionsPrint.PrintFilledTreeIndent = true;
            this.treeListDepartment.OptionsPrint.PrintHorzLines = false;
            this.treeListDepartment.OptionsPrint.PrintVertLines = false;
            this.treeListDepartment.OptionsSelection.UseIndicatorForSelection = true;
            this.treeListDepartment.OptionsView.ShowHorzLines = false;
            this.treeListDepartment.OptionsView.ShowVertLines = false;
            this.treeListDepartment.Size = new System.Drawing.Size(912, 426);
            this.treeListDepartment.TabIndex = 18;
            // 
            // treeListColumnDepartment
            // 
            this.treeListColumnDepartment.Caption = "Подразделение";
            this.treeListColumnDepartment.FieldName = "Name";
            this.treeListColumnDepartment.Name = "treeListColumnDepartment";
            this.treeListColumnDepartment.OptionsColumn.AllowFocus = false;
            this.treeListColumnDepartment.OptionsColumn.AllowMove = false;
            this.treeListColumnDepartment.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnDepartment.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.treeListColumnDepartment.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Count;
            this.treeListColumnDepartment.VisibleIndex = 0;
            // 
            // treeListColumnDepartmentEng
            // 
            this.treeListColumnDepartmentEng.Caption = "Department";
            this.treeListColumnDepartmentEng.FieldName = "NameEng";
            this.treeListColumnDepartmentEng.Name = "treeListColumnDepartmentEng";
            this.treeListColumnDepartmentEng.OptionsColumn.AllowFocus = false;
            this.treeListColumnDepartmentEng.OptionsColumn.AllowMove = false;
            this.treeListColumnDepartmentEng.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnDepartmentEng.VisibleIndex = 1;
            // 
            // ViewControl_Department
            // 
            this.Controls.Add(this.button1);
            this.Name = "ViewControl_Department";
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.tabControlItemList, 0);
            this.tabPageGrid.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListDepartment)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Creating new object

        /// <summary>
        /// создание нового подразделения
        /// Если выбрано подразделение, то новое создается на том же уровне,
        /// с тем же parent
        /// </summary>
        protected override DatabaseObject CreateNewObject()
        {
            // When nothing is selected, ParentDepartmentId keeps whatever value a new Department
            // starts with.
            Department newDep = new Department();
            Department cur = (Department)WSUtils.GetCurTreeObject(this.treeListDepartment);
            // The new item copies the parent of the selection, not the selection itself. For
            // example, if the selected department has ParentDepartmentId 5, the new one also gets
            // 5 and becomes its sibling.
            if( cur != null )
                newDep.ParentDepartmentId = cur.ParentDepartmentId;

            return (DatabaseObject)newDep;
        }
        #endregion

        #endregion

        #region -------------------------- Actions ------------------------

        /// <summary>
        /// button1 is created with Visible set to false, so the user cannot click it unless it is
        /// made visible.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // Locking around the removal keeps the tree from reloading its nodes while mainList
            // changes, and unlocking afterwards lets it rebuild once.
            treeListDepartment.LockReloadNodes();
            base.mainList.Remove(WSUtils.GetCurTreeObject(this.treeListDepartment));
            treeListDepartment.UnlockReloadNodes();
        }
        #endregion          
    }
}
