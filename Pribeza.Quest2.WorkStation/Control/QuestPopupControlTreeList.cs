/*
 * Wraps a DevExpress popup editor whose drop-down holds a single-column tree list, so the user can
 * pick one DatabaseObject from the list bound through DataSource. Assigning DataSource may append
 * a synthetic "not defined" item. The EditValue setter matches incoming objects by ID against the
 * bound list and falls back to that item or to placeholder strings. It enables the editor only
 * when there is a real item to choose. Picks made by keyboard, mouse wheel, double-click or
 * row-indicator click all end in ClosePopup, which takes the focused tree object as the editor
 * value; the EditValue getter reports the not-defined item as null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.WorkStation.Control;

namespace Pribeza.Quest2.WorkStation.Control
{
	public class QuestPopupControlTreeList : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Editor shown in the control; its EditValue holds the chosen DatabaseObject, null, or one
		/// of the placeholder strings set by the EditValue setter.
		/// </summary>
		private SpinPopupContainerEdit popupContainerEditTreeList;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControlTreeList;
		private DevExpress.XtraTreeList.TreeList treeListPopup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
		/// <summary>
		/// When true, Delete pressed inside the open tree sets the value to the not-defined item
		/// through the public EditValue setter.
		/// </summary>
		private bool treatDel = false;
		/// <summary>
		/// Text put into the editor when a value cannot be matched in a non-empty list and the
		/// not-defined item is not used; EmptyField also shows it.
		/// </summary>
		private string emptyText = null;
		private bool treatEmptyList = false;
		/// <summary>
		/// ID given to the synthetic not-defined item and used to find it again; it is read when
		/// DataSource is assigned, so set it first.
		/// </summary>
		private int notDefinedItemID = -2;
		private bool addNotDefinedItem = false;
		private string notDefinedItemText = null;
		/// <summary>
		/// False makes the DataSource setter work on dsList.CopyContainer() instead of the caller's
		/// list, so the not-defined item is appended to that result rather than to the list passed
		/// in.
		/// </summary>
		private bool updateDataSource = false;
		/// <summary>
		/// Text put into the editor when the bound list is missing or empty.
		/// </summary>
		private string emptyListText = null;
		/// <summary>
		/// Set to true only by the EmptyField setter; any change of the editor value clears it
		/// through popupContainerEditTreeList_EditValueChanged.
		/// </summary>
		private bool emptyFieldSet = false;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public QuestPopupControlTreeList()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuestPopupControlTreeList));
			this.popupContainerEditTreeList = new SpinPopupContainerEdit();
			this.popupContainerControlTreeList = new DevExpress.XtraEditors.PopupContainerControl();
			this.treeListPopup = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditTreeList.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlTreeList)).BeginInit();
			this.popupContainerControlTreeList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListPopup)).BeginInit();
			this.SuspendLayout();
			// 
			// popupContainerEditTreeList
			// 
			this.popupContainerEditTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("popupContainerEditTreeList.Anchor")));
			this.popupContainerEditTreeList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popupContainerEditTreeList.BackgroundImage")));
			this.popupContainerEditTreeList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("popupContainerEditTreeList.Dock")));
			this.popupContainerEditTreeList.EditValue = resources.GetObject("popupContainerEditTreeList.EditValue");
			this.popupContainerEditTreeList.Enabled = ((bool)(resources.GetObject("popupContainerEditTreeList.Enabled")));
			this.popupContainerEditTreeList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("popupContainerEditTreeList.ImeMode")));
			this.popupContainerEditTreeList.Location = ((System.Drawing.Point)(resources.GetObject("popupContainerEditTreeList.Location")));
			this.popupContainerEditTreeList.Name = "popupContainerEditTreeList";
			// 
			// 
			// 
			this.popupContainerEditTreeList.Properties.AccessibleDescription = resources.GetString("popupContainerEditTreeList.Properties.AccessibleDescription");
			this.popupContainerEditTreeList.Properties.AccessibleName = resources.GetString("popupContainerEditTreeList.Properties.AccessibleName");
			this.popupContainerEditTreeList.Properties.AutoHeight = ((bool)(resources.GetObject("popupContainerEditTreeList.Properties.AutoHeight")));
			this.popupContainerEditTreeList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																																new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
			this.popupContainerEditTreeList.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.popupContainerEditTreeList.Properties.CloseOnOuterMouseClick = false;
			this.popupContainerEditTreeList.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("popupContainerEditTreeList.Properties.Mask.AutoComplete")));
			this.popupContainerEditTreeList.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("popupContainerEditTreeList.Properties.Mask.BeepOnError")));
			this.popupContainerEditTreeList.Properties.Mask.EditMask = resources.GetString("popupContainerEditTreeList.Properties.Mask.EditMask");
			this.popupContainerEditTreeList.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("popupContainerEditTreeList.Properties.Mask.IgnoreMaskBlank")));
			this.popupContainerEditTreeList.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("popupContainerEditTreeList.Properties.Mask.MaskType")));
			this.popupContainerEditTreeList.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("popupContainerEditTreeList.Properties.Mask.PlaceHolder")));
			this.popupContainerEditTreeList.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("popupContainerEditTreeList.Properties.Mask.SaveLiteral")));
			this.popupContainerEditTreeList.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("popupContainerEditTreeList.Properties.Mask.ShowPlaceHolders")));
			this.popupContainerEditTreeList.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("popupContainerEditTreeList.Properties.Mask.UseMaskAsDisplayFormat")));
			this.popupContainerEditTreeList.Properties.NullText = resources.GetString("popupContainerEditTreeList.Properties.NullText");
			this.popupContainerEditTreeList.Properties.PopupControl = this.popupContainerControlTreeList;
			this.popupContainerEditTreeList.Properties.ShowPopupCloseButton = false;
			this.popupContainerEditTreeList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("popupContainerEditTreeList.RightToLeft")));
			this.popupContainerEditTreeList.Size = ((System.Drawing.Size)(resources.GetObject("popupContainerEditTreeList.Size")));
			this.popupContainerEditTreeList.TabIndex = ((int)(resources.GetObject("popupContainerEditTreeList.TabIndex")));
			this.popupContainerEditTreeList.ToolTip = resources.GetString("popupContainerEditTreeList.ToolTip");
			this.popupContainerEditTreeList.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("popupContainerEditTreeList.ToolTipIconType")));
			this.popupContainerEditTreeList.ToolTipTitle = resources.GetString("popupContainerEditTreeList.ToolTipTitle");
			this.popupContainerEditTreeList.Visible = ((bool)(resources.GetObject("popupContainerEditTreeList.Visible")));
			this.popupContainerEditTreeList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.popupContainerEditTreeList_KeyDown);
            this.popupContainerEditTreeList.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEditTreeList_QueryPopUp);
			this.popupContainerEditTreeList.EditValueChanged += new System.EventHandler(this.popupContainerEditTreeList_EditValueChanged);
			this.popupContainerEditTreeList.Leave += new System.EventHandler(this.popupContainerEditTreeList_Leave);
			this.popupContainerEditTreeList.SpinMouseWheel += new System.Windows.Forms.MouseEventHandler(this.popupContainerEditTreeList_SpinMouseWheel);
			this.popupContainerEditTreeList.Enter += new System.EventHandler(this.popupContainerEditTreeList_Enter);
			// 
			// popupContainerControlTreeList
			// 
			this.popupContainerControlTreeList.AccessibleDescription = resources.GetString("popupContainerControlTreeList.AccessibleDescription");
			this.popupContainerControlTreeList.AccessibleName = resources.GetString("popupContainerControlTreeList.AccessibleName");
			this.popupContainerControlTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("popupContainerControlTreeList.Anchor")));
			this.popupContainerControlTreeList.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("popupContainerControlTreeList.AutoScrollMargin")));
			this.popupContainerControlTreeList.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("popupContainerControlTreeList.AutoScrollMinSize")));
			this.popupContainerControlTreeList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popupContainerControlTreeList.BackgroundImage")));
			this.popupContainerControlTreeList.Controls.Add(this.treeListPopup);
			this.popupContainerControlTreeList.Enabled = ((bool)(resources.GetObject("popupContainerControlTreeList.Enabled")));
			this.popupContainerControlTreeList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("popupContainerControlTreeList.ImeMode")));
			this.popupContainerControlTreeList.Location = ((System.Drawing.Point)(resources.GetObject("popupContainerControlTreeList.Location")));
			this.popupContainerControlTreeList.Name = "popupContainerControlTreeList";
			this.popupContainerControlTreeList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("popupContainerControlTreeList.RightToLeft")));
			this.popupContainerControlTreeList.Size = ((System.Drawing.Size)(resources.GetObject("popupContainerControlTreeList.Size")));
			this.popupContainerControlTreeList.TabIndex = ((int)(resources.GetObject("popupContainerControlTreeList.TabIndex")));
			this.popupContainerControlTreeList.Text = resources.GetString("popupContainerControlTreeList.Text");
			this.popupContainerControlTreeList.BindingContextChanged += new System.EventHandler(this.popupContainerControlTreeList_BindingContextChanged);
			this.popupContainerControlTreeList.Resize += new System.EventHandler(this.popupContainerControlTreeList_Resize);
			// 
			// treeListPopup
			// 
			this.treeListPopup.AccessibleDescription = resources.GetString("treeListPopup.AccessibleDescription");
			this.treeListPopup.AccessibleName = resources.GetString("treeListPopup.AccessibleName");
			this.treeListPopup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("treeListPopup.Anchor")));
			this.treeListPopup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("treeListPopup.BackgroundImage")));
			this.treeListPopup.BestFitVisibleOnly = ((bool)(resources.GetObject("treeListPopup.BestFitVisibleOnly")));
			this.treeListPopup.ColumnPanelRowHeight = ((int)(resources.GetObject("treeListPopup.ColumnPanelRowHeight")));
			this.treeListPopup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                                                                                                      this.treeListColumnName});
			this.treeListPopup.CustomizationRowCount = ((int)(resources.GetObject("treeListPopup.CustomizationRowCount")));
			this.treeListPopup.DataMember = resources.GetString("treeListPopup.DataMember");
			this.treeListPopup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("treeListPopup.Dock")));
			this.treeListPopup.DragExpandDelay = ((int)(resources.GetObject("treeListPopup.DragExpandDelay")));
			this.treeListPopup.Enabled = ((bool)(resources.GetObject("treeListPopup.Enabled")));
			this.treeListPopup.Font = ((System.Drawing.Font)(resources.GetObject("treeListPopup.Font")));
			this.treeListPopup.HorzScrollVisibility = ((DevExpress.XtraTreeList.ScrollVisibility)(resources.GetObject("treeListPopup.HorzScrollVisibility")));
			this.treeListPopup.ImageIndexFieldName = resources.GetString("treeListPopup.ImageIndexFieldName");
			this.treeListPopup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("treeListPopup.ImeMode")));
			this.treeListPopup.KeyFieldName = resources.GetString("treeListPopup.KeyFieldName");
			this.treeListPopup.Location = ((System.Drawing.Point)(resources.GetObject("treeListPopup.Location")));
			this.treeListPopup.Name = "treeListPopup";
			this.treeListPopup.OptionsBehavior.AllowIncrementalSearch = true;
			this.treeListPopup.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
			this.treeListPopup.OptionsMenu.EnableColumnMenu = false;
			this.treeListPopup.OptionsMenu.EnableFooterMenu = false;
			this.treeListPopup.OptionsPrint.AutoRowHeight = false;
			this.treeListPopup.OptionsPrint.AutoWidth = false;
			this.treeListPopup.OptionsPrint.PrintHorzLines = false;
			this.treeListPopup.OptionsPrint.PrintImages = false;
			this.treeListPopup.OptionsPrint.PrintPageHeader = false;
			this.treeListPopup.OptionsPrint.PrintReportFooter = false;
			this.treeListPopup.OptionsPrint.PrintTree = false;
			this.treeListPopup.OptionsPrint.PrintTreeButtons = false;
			this.treeListPopup.OptionsPrint.PrintVertLines = false;
			this.treeListPopup.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.treeListPopup.OptionsView.ShowColumns = false;
			this.treeListPopup.OptionsView.ShowHorzLines = false;
			this.treeListPopup.OptionsView.ShowVertLines = false;
			this.treeListPopup.ParentFieldName = resources.GetString("treeListPopup.ParentFieldName");
			this.treeListPopup.PreviewFieldName = resources.GetString("treeListPopup.PreviewFieldName");
			this.treeListPopup.PreviewLineCount = ((int)(resources.GetObject("treeListPopup.PreviewLineCount")));
			this.treeListPopup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("treeListPopup.RightToLeft")));
			this.treeListPopup.RootValue = resources.GetObject("treeListPopup.RootValue");
			this.treeListPopup.RowHeight = ((int)(resources.GetObject("treeListPopup.RowHeight")));
			this.treeListPopup.ShowButtonMode = ((DevExpress.XtraTreeList.ShowButtonModeEnum)(resources.GetObject("treeListPopup.ShowButtonMode")));
			this.treeListPopup.Size = ((System.Drawing.Size)(resources.GetObject("treeListPopup.Size")));
			this.treeListPopup.TabIndex = ((int)(resources.GetObject("treeListPopup.TabIndex")));
			this.treeListPopup.VertScrollVisibility = ((DevExpress.XtraTreeList.ScrollVisibility)(resources.GetObject("treeListPopup.VertScrollVisibility")));
			this.treeListPopup.Visible = ((bool)(resources.GetObject("treeListPopup.Visible")));
			this.treeListPopup.DoubleClick += new System.EventHandler(this.treeListPopup_DoubleClick);
			this.treeListPopup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListPopup_MouseDown);
			this.treeListPopup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeListPopup_KeyDown);
			// 
			// treeListColumnName
			// 
			this.treeListColumnName.AllNodesSummary = ((bool)(resources.GetObject("treeListColumnName.AllNodesSummary")));
			this.treeListColumnName.Caption = resources.GetString("treeListColumnName.Caption");
			this.treeListColumnName.FieldName = "Name";
			this.treeListColumnName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("treeListColumnName.ImageAlignment")));
			this.treeListColumnName.ImageIndex = ((int)(resources.GetObject("treeListColumnName.ImageIndex")));
			this.treeListColumnName.MinWidth = ((int)(resources.GetObject("treeListColumnName.MinWidth")));
			this.treeListColumnName.Name = "treeListColumnName";
			this.treeListColumnName.OptionsColumn.AllowEdit = false;
			this.treeListColumnName.OptionsColumn.AllowMove = false;
			this.treeListColumnName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumnName.OptionsColumn.AllowSize = false;
			this.treeListColumnName.OptionsColumn.AllowSort = false;
			this.treeListColumnName.OptionsColumn.ReadOnly = true;
			this.treeListColumnName.OptionsColumn.ShowInCustomizationForm = false;
			this.treeListColumnName.RowFooterSummary = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnName.RowFooterSummary")));
			this.treeListColumnName.RowFooterSummaryStrFormat = resources.GetString("treeListColumnName.RowFooterSummaryStrFormat");
			this.treeListColumnName.SortOrder = ((System.Windows.Forms.SortOrder)(resources.GetObject("treeListColumnName.SortOrder")));
			this.treeListColumnName.SummaryFooter = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnName.SummaryFooter")));
			this.treeListColumnName.SummaryFooterStrFormat = resources.GetString("treeListColumnName.SummaryFooterStrFormat");
			this.treeListColumnName.VisibleIndex = ((int)(resources.GetObject("treeListColumnName.VisibleIndex")));
			this.treeListColumnName.Width = ((int)(resources.GetObject("treeListColumnName.Width")));
			// 
			// QuestPopupControlTreeList
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.popupContainerControlTreeList);
			this.Controls.Add(this.popupContainerEditTreeList);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "QuestPopupControlTreeList";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.EnabledChanged += new System.EventHandler(this.QuestPopupControlTreeList_EnabledChanged);
			this.Load += new System.EventHandler(this.QuestPopupControlTreeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerEditTreeList.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControlTreeList)).EndInit();
            this.popupContainerControlTreeList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListPopup)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Before the drop-down opens, focuses the tree node that matches the current value so the
		/// list opens on it.
		/// </summary>
		private void popupContainerEditTreeList_QueryPopUp(object sender, CancelEventArgs e)
		{
            FindRowByEditValue();
		}

		private void treeListPopup_BindingContextChanged(object sender, System.EventArgs e)
		{

		}

        //
        // Поиск объекта 
        private DatabaseObject FindObject (int ID)
        {
            // Scans the bound list in order and keeps the first object with the given ID. It
            // returns null when the data source is not a DatabaseObjectList or nothing matches,
            // e.g. FindObject(-2) when no not-defined item was added.
            DatabaseObject resObject = null;

            DatabaseObjectList l = treeListPopup.DataSource as DatabaseObjectList;
            if (l != null)
            {
                foreach (DatabaseObject o in l)
                {
                    if (o.ID == ID)
                    {
                        resObject = o;
                        break;
                    }
                }
            }
            return resObject;
        }

        /// <summary>
        /// Creates an item of the list's element type through its parameterless constructor and
        /// marks it with notDefinedItemID. If the item has a Name, it also gets notDefinedItemText.
        /// The item is appended to the end of the list; the method returns null if the list is null
        /// or the type is not a DatabaseObject.
        /// </summary>
        private DatabaseObject AddNDObject (DatabaseObjectList databaseObjectList, Type itemType)
        {
            if (databaseObjectList == null)
                return null;

            DatabaseObject databaseObject = System.Activator.CreateInstance(itemType) as DatabaseObject;
            if (databaseObject == null)
                return null;

            // Устанавливаем товарищу признаки не определенного охламона
            databaseObject.ID = notDefinedItemID;
            if (databaseObject is DatabaseObjectWithName)
            {
                DatabaseObjectWithName dbn = databaseObject as DatabaseObjectWithName;
                dbn.Name = this.notDefinedItemText;
            }
            databaseObjectList.Add(databaseObject);
            return databaseObject;
        }

		private void FindRowByEditValue()
		{
            // Moves tree focus to the node whose key equals the value's Id; focus stays unchanged
            // when the value is null or a placeholder string.
            DatabaseObject o = popupContainerEditTreeList.EditValue as DatabaseObject;
            if (o != null)
                treeListPopup.FocusedNode = treeListPopup.FindNodeByKeyID(o.Id);
        }

		private void QuestPopupControlTreeList_Load(object sender, System.EventArgs e)
		{
            // Makes the drop-down as wide as the control when the control loads.
            popupContainerControlTreeList.Width = this.Width;
        }

		private void treeListPopup_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{

		}

        //
        // Закрытие окна
        // присвоение значения
        private void ClosePopup(bool SetClear)
        {
            // SetClear false commits the object under the tree's focused node, and true clears the
            // value; in both cases the owning editor's popup is closed if the container is
            // attached to one.
            if (!SetClear)
            {
                object obj = WSUtils.GetCurTreeObject(this.treeListPopup);
                popupContainerEditTreeList.EditValue = obj;
            }
            else
                popupContainerEditTreeList.EditValue = null;

            if (popupContainerControlTreeList.OwnerEdit != null)
                popupContainerControlTreeList.OwnerEdit.ClosePopup();
        }

        //
        // Закрытие по даблклику
        private void treeListPopup_DoubleClick(object sender, System.EventArgs e)
        {
            // Any double-click in the tree commits the focused node.
            ClosePopup(false);
        }

        //
        // Закрытие по кнопочкам
        private void treeListPopup_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Space commits the focused node.
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Space))
            {
                ClosePopup(false);
            }
            if (e.KeyCode == Keys.Delete)
            {
                CheckDelete();
            }
            // KeyData is compared here, so Right and Left expand or collapse the focused node only
            // when no modifier keys are held.
            if (e.KeyData == Keys.Right && treeListPopup.FocusedNode != null)
            {
                treeListPopup.FocusedNode.Expanded = true;
            }
            if (e.KeyData == Keys.Left && treeListPopup.FocusedNode != null)
            {
                treeListPopup.FocusedNode.Expanded = false;
            }
        }

        private void CheckDelete()
        {
            if (this.treatDel)
            {
                // Goes through the public EditValue setter. If no not-defined item exists,
                // FindObject returns null and the setter then chooses between the not-defined
                // lookup and a placeholder text.
                this.EditValue = this.FindObject(this.notDefinedItemID);
            }
        }

        //
        // Установить свойство "Пусто"
        private void ClearComponents()
        {
            // Clears the editor value, its text and the tree focus, then ClosePopup(true) closes
            // the drop-down.
            popupContainerEditTreeList.EditValue = null;
            popupContainerEditTreeList.Text = null;
            treeListPopup.FocusedNode = null;
            ClosePopup(true);
        }

        private void popupContainerControlTreeList_Resize(object sender, System.EventArgs e)
        {
            // Divides the tree width by the column count plus one, so the single Name column gets
            // half: a 300-pixel tree gives 300/2 = 150.
            int i = this.treeListPopup.Columns.Count + 1;
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn iColumn in this.treeListPopup.Columns)
            {
                iColumn.Width = this.treeListPopup.Width/i;
            }

        }

        private void popupContainerControlTreeList_BindingContextChanged(object sender, System.EventArgs e)
        {
            // Rebinding can change the tree's nodes, so focus is re-synced to the current value.
            FindRowByEditValue();
        }

        //
        // Фокус на компоненте
        private void popupContainerEditTreeList_Enter(object sender, System.EventArgs e)
        {
            // Highlight colors mark the editor while it has focus.
            popupContainerEditTreeList.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Highlight);
            popupContainerEditTreeList.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.HighlightText);
        }

        //
        // Фокус покинул компонент
        private void popupContainerEditTreeList_Leave(object sender, System.EventArgs e)
        {
            // Restores the normal window colors when focus leaves.
            popupContainerEditTreeList.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Window);
            popupContainerEditTreeList.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
        }

        //
        // Обработка горячих клавиш
        private void popupContainerEditTreeList_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Backspace in the closed editor empties the value.
            if ((e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back))
            {
                this.ClearComponents();
            }
            // Refreshes the tree and re-focuses the node of the current value, so the Down and Up
            // steps below start from it.
            treeListPopup.RefreshDataSource();
            FindRowByEditValue();
            // Down or the 1 key steps to the next node and commits it at once; Up or the 2 key
            // steps to the previous node.
            if ((e.KeyCode == Keys.Down) || (e.KeyCode == Keys.D1))
            {
                treeListPopup.MoveNext();
                ClosePopup(false);
            }
            if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.D2))
            {
                treeListPopup.MovePrev();
                ClosePopup(false);
            }
        }

        //
        // Обработка мышки
        private void treeListPopup_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left click on a row indicator focuses that row and commits it; other clicks
            // are left to the tree.
            if (e.Button == MouseButtons.Left)
            {
                DevExpress.XtraTreeList.TreeList tl = sender as DevExpress.XtraTreeList.TreeList;
                if (tl != null)
                {
                    DevExpress.XtraTreeList.TreeListHitInfo hi = tl.CalcHitInfo(new Point(e.X, e.Y));
                    if ((hi != null) && (hi.HitInfoType == DevExpress.XtraTreeList.HitInfoType.RowIndicator))
                    {
                        tl.SetFocusedNode(hi.Node);
                        ClosePopup(false);
                    }
                }
            }

        }

        private void popupContainerEditTreeList_EditValueChanged(object sender, System.EventArgs e)
        {
            // Any change of the editor value clears the empty flag, including changes made by the
            // EditValue and EmptyField setters.
            this.emptyFieldSet = false;
        }

        //
        // Колесико
        private void popupContainerEditTreeList_SpinMouseWheel(object sender, MouseEventArgs e)
        {
            // Steps like the Up and Down keys: wheel down (negative Delta) commits the next node
            // and wheel up commits the previous one, each starting from the node of the current
            // value.
            treeListPopup.RefreshDataSource();
            FindRowByEditValue();
            if (e.Delta < 0)
            {
                treeListPopup.MoveNext();
                ClosePopup(false);
            }
            else
            {
                treeListPopup.MovePrev();
                ClosePopup(false);
            }
        }

        //
        // Changin' 'Enabled' property of the whole control
        private void QuestPopupControlTreeList_EnabledChanged(object sender, System.EventArgs e)
        {
            // Mirrors the control's Enabled state onto the editor and switches to window or grayed
            // colors to match.
            popupContainerEditTreeList.Enabled = this.Enabled;
            if (popupContainerEditTreeList.Enabled)
            {
                popupContainerEditTreeList.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Window);
                popupContainerEditTreeList.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.WindowText);
            }
            else
            {
                popupContainerEditTreeList.BackColor = System.Drawing.Color.FromKnownColor(KnownColor.Control);
                popupContainerEditTreeList.ForeColor = System.Drawing.Color.FromKnownColor(KnownColor.GrayText);
            }
        }

        /// <summary>
        /// Write-only. A DatabaseObjectList is copied unless UpdateDataSource is true, and it may
        /// get the not-defined item appended before binding; any other value is bound unchanged.
        /// AddNotDefinedItem, NotDefinedItemText and NotDefinedItemID are read only here, so they
        /// must be set before assigning.
        /// </summary>
        public object DataSource
        {
            set 
            {
                if (treeListPopup != null)
                {
                    DatabaseObjectList dsList = value as DatabaseObjectList;
                    if (dsList != null)
                    {
                        if (!this.updateDataSource)
                        {
                            dsList = dsList.CopyContainer();
                        }
                        if ((this.addNotDefinedItem) && (dsList != null))
                        {
                            this.AddNDObject(dsList, dsList.ItemType);
                        }
                        treeListPopup.DataSource = dsList;
                    }
                    else
                        treeListPopup.DataSource = value;
                }
            }
        }

        public object EditValue
        {
            get 
            {
                // Reports null instead of the not-defined item, comparing by ID, so callers never
                // receive the synthetic object; placeholder strings are returned unchanged.
                object editValue = popupContainerEditTreeList.EditValue;
                if ((editValue is DatabaseObject) && (this.addNotDefinedItem))
                {
                    DatabaseObject curObject = editValue as DatabaseObject;
                    DatabaseObject ndObject = this.FindObject (this.notDefinedItemID);
                    if ((curObject != null) && (ndObject != null) && (curObject.ID == ndObject.ID))
                    {
                        return null;
                    }
                }
                return editValue;
            }
            set 
            {
                // needToSetND means the value could not be matched; tryToSetND picks the
                // not-defined item over a placeholder text and starts from AddNotDefinedItem.
                bool needToSetND = false;
                bool tryToSetND = this.addNotDefinedItem;
                this.popupContainerEditTreeList.Enabled = true;
                DatabaseObjectList dsList = this.treeListPopup.DataSource as DatabaseObjectList;
                if (dsList != null)
                {
                    DatabaseObject setObject = value as DatabaseObject;
                    if (setObject != null)
                    {
                        int ID = setObject.ID;
                        DatabaseObject finded = this.FindObject(ID);
                        if (finded != null)
                        {
                            this.popupContainerEditTreeList.EditValue = finded;
                            this.emptyFieldSet = false;
                        }
                        else
                        {
                            // An object with an unknown ID falls back to the not-defined item even
                            // when AddNotDefinedItem is false; FindObject then yields null if no
                            // such item exists.
                            tryToSetND = true;
                            needToSetND = true;
                        }
                    }
                    else
                        needToSetND = true;
                }
                else
                    needToSetND = true;
                // Disables the editor when there is nothing real to pick: no list, an empty list,
                // or a list whose only item is the not-defined one. For example, a list holding
                // just the item with ID -2 disables it.
                if ((dsList == null) || (dsList.Count == 0) || (dsList.Count == 1 && dsList[0] == this.FindObject(this.notDefinedItemID)))
                {
                    this.popupContainerEditTreeList.Enabled = false;
                }
                else
                {
                    this.popupContainerEditTreeList.Enabled = true;
                }
                if (needToSetND)
                {
                    if (tryToSetND)
                    {
                        this.popupContainerEditTreeList.EditValue = this.FindObject(this.notDefinedItemID);
                    }
                    else
                        if ((dsList == null) || (dsList.Count == 0))
                        {
                            // A missing or empty list gets EmptyListText as a string value; a
                            // non-empty list with no match gets EmptyText.
                            this.popupContainerEditTreeList.EditValue = this.emptyListText;
                        }
                        else
                        {
                            this.popupContainerEditTreeList.EditValue = this.emptyText;
                        }
                    this.emptyFieldSet = false;
                }
            }
        }

        public bool UpdateDataSource
        {
            get { return this.updateDataSource; }
            set { this.updateDataSource = value; }
        }

        public bool TreatDel
        {
            get { return this.treatDel; }
            set { this.treatDel = value; }
        }

        public int NotDefinedItemID
        {
            get { return this.notDefinedItemID; }
            set { this.notDefinedItemID = value; }
        }

        public string EmptyText
        {
            get { return this.emptyText; }
            set { this.emptyText = value; }
        }

        private bool TreatEmptyList
        {
            get { return this.treatEmptyList; }
            set { this.treatEmptyList = value; }
        }

        /// <summary>
        /// Adding the item happens only when DataSource is assigned, so changing this flag after
        /// binding adds or removes nothing; the EditValue getter and setter still read it on every
        /// call.
        /// </summary>
        public bool AddNotDefinedItem
        {
            get { return this.addNotDefinedItem; }
            set { this.addNotDefinedItem = value; }
        }

        public string NotDefinedItemText
        {
            get { return this.notDefinedItemText; }
            set { this.notDefinedItemText = value; }
        }

        public string EmptyListText
        {
            get { return this.emptyListText; }
            set { this.emptyListText = value; }
        }

        public bool EmptyField 
        {
            get { return this.emptyFieldSet; }
            set 
            {
                // True first clears the value through the public EditValue setter and then shows
                // EmptyText. The flag is set last because the value change above clears it via
                // EditValueChanged.
                if (value == true)
                {
                    this.EditValue = null;
                    this.popupContainerEditTreeList.EditValue = this.EmptyText;
                    this.emptyFieldSet = true;
                }
                else
                {
                    // False puts back what the EditValue getter reports, which is null when the
                    // not-defined item is selected.
                    this.popupContainerEditTreeList.EditValue = this.EditValue;
                    this.emptyFieldSet = false;
                }
            }
        }
	}
}
