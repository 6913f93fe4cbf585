/*
 * A drop-down picker control: a DevExpress popup editor whose popup holds a single-column grid,
 * and the chosen row object becomes the editor's value. DataSource binds the grid, and for a
 * DatabaseObjectList it can append a placeholder item identified only by notDefinedItemID. The
 * EditValue property reports that placeholder as null on read. On write it matches values to list
 * items by ID and falls back to the placeholder or to a text. Keyboard, click, spin and wheel
 * handlers move the grid's focus or the list position and then write into the editor. ClosePopup
 * copies the focused row into the editor and closes the popup.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Pribeza.Quest2.CommonLibrary.Classes;
using DevExpress.Data;

#endregion

namespace Pribeza.Quest2.WorkStation.Control {
    /// <summary>
    /// Set DataSource before EditValue. The EditValue setter resolves values against whatever list
    /// the grid holds at that moment, and with no DatabaseObjectList bound it disables the editor
    /// and shows fallback text.
    /// </summary>
    public class QuestPopupControlGrid : System.Windows.Forms.UserControl 
    {
        #region Properties (22) 

        /// <summary>
        /// Passes straight through to the grid view, and InitializeComponent switches the filter
        /// row on, so it shows unless a caller sets this to false.
        /// </summary>
        public bool ShowAutoFilterRow
        {
            get { return this.gridViewPopup.OptionsView.ShowAutoFilterRow; }
        	set { 
				this.gridViewPopup.OptionsView.ShowAutoFilterRow = value;
            	}
        }
        #region properties from GridView

        /// <summary>
        /// Read-only view of the grid's current filter, such as the one built from the auto filter
        /// row.
        /// </summary>
        public DevExpress.XtraGrid.Views.Base.ViewFilter ActiveFilter {
            get { return this.gridViewPopup.ActiveFilter; }
        }

        public DevExpress.XtraGrid.Views.Grid.GridOptionsView OptionsView {
            get { return this.gridViewPopup.OptionsView; }
        }
        #endregion

        /// <summary>
        /// Setter only. For a DatabaseObjectList, the grid is bound to the list CopyContainer
        /// returns unless UpdateDataSource is true, and the placeholder goes into whichever list is
        /// bound. Any other value is bound as it is, with no placeholder and no change to the
        /// selection.
        /// </summary>
        public object DataSource 
        {
        	set { 
                if (this.gridControlPopup != null)
                {
                    DatabaseObjectList dbObjList = value as DatabaseObjectList;
                    if (dbObjList != null)
                    {
                        if (!this.updateDataSource){
                            dbObjList = dbObjList.CopyContainer();
                        }

                        // The placeholder is appended after the CopyContainer step, so with
                        // UpdateDataSource true it is added to the caller's own list object.
                        if (this.addNotDefinedItem && dbObjList != null)
                            this.AddNDObject(dbObjList, dbObjList.ItemType);

                        this.gridControlPopup.DataSource = dbObjList;
                        // Resets the selection to the placeholder. If AddNotDefinedItem is false
                        // and no item has notDefinedItemID, FindObject returns null and the setter
                        // shows EmptyText or EmptyListText instead.
                        this.EditValue = this.FindObject(this.notDefinedItemID);
                    }
                    else
                    {
                        this.gridControlPopup.DataSource = value;
                    }
                }
        		}
        }

        /// <summary>
        /// Builds the placeholder with Activator.CreateInstance, which needs a public parameterless
        /// constructor on itemType. If the result is not a DatabaseObject, nothing is added and
        /// null is returned. The name goes to Name for named objects and to VisibleNameForComboBox
        /// for User, and the item is appended at the end; the grid's custom sort is what puts it at
        /// the top.
        /// </summary>
        private DatabaseObject AddNDObject(DatabaseObjectList databaseObjectList, Type itemType)
        {
            if (databaseObjectList == null)
                return null;
             
            DatabaseObject databaseObject = System.Activator.CreateInstance(itemType) as DatabaseObject;
            if (databaseObject != null)
            {
                databaseObject.ID = notDefinedItemID;
                if (databaseObject is DatabaseObjectWithName)
                {
                    DatabaseObjectWithName databaseObjectWithName = databaseObject as DatabaseObjectWithName;
                    databaseObjectWithName.Name = notDefinedItemText;
                }
                else if (databaseObject is User)
                {
                    User u = databaseObject as User;
                    if (u != null)
                        u.VisibleNameForComboBox = notDefinedItemText;
                }
                databaseObjectList.Add(databaseObject);
            }
            return databaseObject;
        }

        /// <summary>
        /// Callers read the placeholder as null, so "not defined" and "nothing selected" look the
        /// same. A fallback string put into the editor by the setter or by EmptyField is returned
        /// as that string.
        /// </summary>
        public object EditValue
        {
            get 
            {
                object editValue = this.popupContainerEditGrid.EditValue;
                if (editValue is DatabaseObject && this.addNotDefinedItem)
                {
                    DatabaseObject dbo = editValue as DatabaseObject;
                    DatabaseObject dboND = this.FindObject(notDefinedItemID);
                    if (dbo != null && dboND != null && dbo.ID == dboND.ID)
                        return null;
                }
                return editValue;
            }
            // Example with a list holding IDs 3, 5 and the placeholder. A value with ID 5 shows
            // the list's own ID-5 instance, even if a different instance was passed in. A value
            // with ID 9 shows the placeholder, or null if the list has none. A null value shows
            // the placeholder when AddNotDefinedItem is true, and otherwise EmptyText.
            set 
            {
                bool emptyList = false;
                bool addNDO = this.addNotDefinedItem;
                this.popupContainerEditGrid.Enabled = this.Enabled;

                DatabaseObjectList dbObjList = this.gridControlPopup.DataSource as DatabaseObjectList;
                if (dbObjList != null)
                {
                    DatabaseObject dbObj = value as DatabaseObject;
                    if (dbObj != null)
                    {
                        int id = dbObj.ID;
                        // Matching by ID means the editor holds the grid's own instance, which
                        // FindRowByEditValue then compares with Equals against grid rows.
                        DatabaseObject newDbObj = this.FindObject(id);
                        if(newDbObj != null)
                        {
                            this.popupContainerEditGrid.EditValue = newDbObj;
                            this.emptyFieldSet = false;
                        }
                        else
                        {
                            addNDO = true;
                            emptyList = true;
                        }    
                    }
                    else
                    {
                        emptyList = true;
                    }    
                }    
                else
                {
                    emptyList = true;
                }

                // The editor is disabled when there is nothing real to pick: no list, an empty
                // list, or a list whose only item is the placeholder. It is recomputed on every
                // write, so the control's Enabled alone does not decide it.
                if (dbObjList == null || dbObjList.Count ==0 ||
                    (dbObjList.Count ==1 && dbObjList[0] == this.FindObject(notDefinedItemID))
                   )
                    this.popupContainerEditGrid.Enabled = false;
                else
                    this.popupContainerEditGrid.Enabled = this.Enabled;

                if (emptyList)
                {
                    if (addNDO)
                        this.popupContainerEditGrid.EditValue = this.FindObject(this.notDefinedItemID);
                    else
                        if (dbObjList == null || dbObjList.Count == 0)
                            this.popupContainerEditGrid.EditValue = this.emptyListText;
                        else
                            this.popupContainerEditGrid.EditValue = this.emptyText;
                    // Writing the inner editor above already fires
                    // popupContainerEditGrid_EditValueChanged, which clears this flag too.
                    this.emptyFieldSet = false;
                }
            }
        }


        /// <summary>
        /// Выделить первую строку и сделать это выделение текущим значением
        /// </summary>
        public void SelectFirst()
        {
            // Row handle 0 is the first row after sorting and filtering, so with a placeholder
            // present this usually selects the placeholder. The lookup gives -1 when the grid
            // shows no rows.
            int dataIndex = this.gridViewPopup.GetDataSourceRowIndex(0);
            DatabaseObjectList dbObjList = this.gridControlPopup.DataSource as DatabaseObjectList;

            if (dataIndex != -1 && dbObjList != null)
                this.EditValue = dbObjList[dataIndex];            
        }

        /// <summary>
        /// Linear search that returns the first item with the given ID. It returns null when
        /// nothing matches or when the grid is not bound to a DatabaseObjectList, and every
        /// placeholder lookup goes through it with notDefinedItemID.
        /// </summary>
        private DatabaseObject FindObject(int ID)
        {
            DatabaseObject res = null;
            DatabaseObjectList dbObjList = this.gridControlPopup.DataSource as DatabaseObjectList;
            if (dbObjList != null)
            {
                foreach (DatabaseObject dbObj in dbObjList)
                {
                    if (dbObj.ID == ID)
                    {
                        res = dbObj;
                        break;
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// False by default, so DataSource binds the list from CopyContainer rather than the
        /// caller's list.
        /// </summary>
        public bool UpdateDataSource
        {
        	get { return this.updateDataSource; }
        	set { this.updateDataSource = value;}
        }

        /// <summary>
        /// When true, Delete in the editor or in the grid resets the selection through CheckDelete.
        /// </summary>
        public bool TreatDel
        {
        	get { return this.treatDel; }
        	set { this.treatDel = value;}
        }

        /// <summary>
        /// Defaults to -2. Any real item carrying this ID is treated as the placeholder by
        /// EditValue, FindObject and the custom sort.
        /// </summary>
        public int NotDefinedItemID
        {
        	get { return this.notDefinedItemID; }
        	set { this.notDefinedItemID = value;}
        }

        public string EmptyText
        {
        	get { return this.emptyText; }
        	set { this.emptyText = value;}
        }

        private bool TreatEmptyList
        {
        	get { return this.treatEmptyList; }
        	set { this.treatEmptyList = value;}
        }

        public bool AddNotDefinedItem
        {
        	get { return this.addNotDefinedItem; }
        	set { this.addNotDefinedItem = value;}
        }

        public string NotDefinedItemText
        {
        	get { return this.notDefinedItemText; }
        	set { this.notDefinedItemText = value;}
        }

        public string EmptyListText
        {
        	get { return this.emptyListText; }
        	set { this.emptyListText = value;}
        }

		/// <summary>
		/// The single grid column binds to "Name" by default. Changing this changes both what the
		/// popup shows and which values the custom sort compares.
		/// </summary>
		public string FieldName {
			get { return this.gridColumnName == null ? "" : this.gridColumnName.FieldName; }
			set { 
				if (this.gridColumnName != null)
					this.gridColumnName.FieldName = value;
				}
		}

		/// <summary>
		/// Setting true clears the selection, forces EmptyText into the editor and raises the flag
		/// last, because each editor write clears it. Setting false writes the getter's result
		/// back, so a placeholder comes back as null and a fallback string stays as it is.
		/// </summary>
		public bool EmptyField
		{ 
			set 
			{
				if (value)
				{
					this.EditValue = null;
					this.popupContainerEditGrid.EditValue = this.EmptyText;
					this.emptyFieldSet = true;
				}
				else
				{
					this.popupContainerEditGrid.EditValue = this.EditValue;
					this.emptyFieldSet = false;
				}
			}
			get { 
					return this.emptyFieldSet;
				}
		}

		#endregion
		#region Fields (11)
		private bool updateDataSource = false;

		/// <summary>
		/// True only between EmptyField = true and the next change of the editor's value.
		/// </summary>
		private bool emptyFieldSet = false;

        /// <summary>
        /// Требуется ли реакция на Delete
        /// </summary>
        private bool treatDel;

        /// <summary>
        /// Shown when nothing is selected but the list has items and no placeholder is used.
        /// </summary>
        private string emptyText;

        /// <summary>
        /// Требуется ли обработка пустого объекта
        /// </summary>
        private bool treatEmptyList;

        /// <summary>
        /// Turns on both the appended placeholder in DataSource and the placeholder-as-null mapping
        /// in EditValue.
        /// </summary>
        private bool addNotDefinedItem;

        /// <summary>
        /// Ненайденный объект: text
        /// </summary>
        private string notDefinedItemText;

        /// <summary>
        /// Пустой список: text
        /// </summary>
        private string emptyListText;

		/// <summary>
		/// Необходимо для необходимости обновления внутренних данных, 
		/// по значениям, полученным из базы либо переданным их управления
		/// </summary>
		public System.EventHandler EditValueChanged;

		/// <summary>
		/// ID ненайденного объекта
		/// </summary>
		private int notDefinedItemID = -2;

		#endregion

		#region Constructors (1) 

        /// <summary>
        /// Only the designer setup runs here, so the data source and flags are all set by the
        /// caller afterwards.
        /// </summary>
        public QuestPopupControlGrid() {
            this.InitializeComponent();
    	}

		#endregion

		#region Methods (18) 


		#region Public methods (4) 


		#region Protected methods (2) 
		/// <summary>
		/// Освобождение ресурсов
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the components container is disposed here; the child controls belong to
			// Controls and are disposed by the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			base.OnPaint (pe);
		}
		#endregion
		#region Private methods (12)
		/// <summary>
		/// Enter or Space commits the focused row, Backspace clears the value, and Delete goes
		/// through CheckDelete. All three paths close the popup except Delete.
		/// </summary>
		private void gridControlPopup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Space)
				this.ClosePopup(false);
			else if (e.KeyCode == System.Windows.Forms.Keys.Back)
				this.ClearComponents();
			else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
				this.CheckDelete();
		}

		/// <summary>
		/// Does nothing unless TreatDel is set. Without a placeholder in the list, the setter
		/// receives null and shows a fallback text.
		/// </summary>
		private void CheckDelete()
		{
			if (this.treatDel)
				this.EditValue = this.FindObject(notDefinedItemID);
		}

		/// <summary>
		/// The value and the text are blanked and the grid focus is dropped, then ClosePopup(true)
		/// nulls the value again and closes the popup.
		/// </summary>
		private void ClearComponents()
		{
			this.popupContainerEditGrid.EditValue = null;
			this.popupContainerEditGrid.Text = null;
			this.gridViewPopup.FocusedRowHandle = -1;
			this.ClosePopup(true);
		}

		/// <summary>
		/// Вызывается для обработки события выбора значения во всплывающем окне
		/// </summary>
		private void ClosePopup(bool SetClear) 
		{
			if(!SetClear) 
			{
				this.popupContainerEditGrid.EditValue = WSUtils.GetCurGridObject(this.gridViewPopup);
			}
			else
				this.popupContainerEditGrid.EditValue = null;

			if (this.popupContainerControlGrid.OwnerEdit != null)
				this.popupContainerControlGrid.OwnerEdit.ClosePopup();
		}
		/// <summary>
		/// Any click inside the grid commits the focused row and closes the popup.
		/// </summary>
		private void gridControlPopup_Click(object sender, System.EventArgs e)
		{
			this.ClosePopup(false);		
		}

		private void popupContainerEditGrid_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
		{
		}

		/// <summary>
		/// Before the popup opens, grid focus is moved to the row matching the current value, so
		/// keyboard moves start from there.
		/// </summary>
		private void popupContainerEditGrid_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.FindRowByEditValue();
		}

		/// <summary>
		/// Row handles 0 to DataRowCount-1 follow the sorted and filtered order, and each row is
		/// compared with Equals. If none matches, for example when the editor holds a fallback
		/// string, focus is cleared and the grid scrolls back to the top.
		/// </summary>
		private void FindRowByEditValue()
		{
			if (this.popupContainerControlGrid.OwnerEdit == null)
				return;
			for(int i = 0; i < this.gridViewPopup.DataRowCount; i++)
			{
				if (this.gridViewPopup.GetRow(i).Equals(this.popupContainerEditGrid.EditValue))
				{
					this.gridViewPopup.FocusedRowHandle = i;
					return;
				}
			}
			this.gridViewPopup.FocusedRowHandle = -1;
			this.gridViewPopup.TopRowIndex = 0;

		}

		/// <summary>
		/// Makes the popup the same width as the control.
		/// </summary>
		private void gridControlPopup_Load(object sender, System.EventArgs e)
		{
			this.popupContainerControlGrid.Width = this.Width;
		}

		/// <summary>
		/// Rebinding can change the rows, so focus and popup width are both resynchronised.
		/// </summary>
		private void gridControlPopup_BindingContextChanged(object sender, System.EventArgs e)
		{
			this.FindRowByEditValue();
			this.popupContainerControlGrid.Width = this.Width;
		}

		/// <summary>
		/// Focused editor colours; Leave restores the normal window colours.
		/// </summary>
		private void popupContainerEditGrid_Enter(object sender, System.EventArgs e)
		{
			this.popupContainerEditGrid.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Highlight);
			this.popupContainerEditGrid.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.HighlightText);
		}

		private void popupContainerEditGrid_Leave(object sender, System.EventArgs e)
		{
			this.popupContainerEditGrid.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
			this.popupContainerEditGrid.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText);
		}

		/// <summary>
		/// These are separate ifs. Down or the 1 key moves to the next row, Up or the 2 key moves
		/// to the previous one, and each then commits. The move starts from the grid's focused row,
		/// which only QueryPopUp and BindingContextChanged bring back in line with the value.
		/// </summary>
		private void popupContainerEditGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
				this.CheckDelete();
			if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.D1)
			{
				this.gridViewPopup.MoveNext();
				this.ClosePopup(false);
			}
			if (e.KeyCode == System.Windows.Forms.Keys.Up || e.KeyCode == System.Windows.Forms.Keys.D2)
			{
				this.gridViewPopup.MovePrev();
				this.ClosePopup(false);
			}
		}

		/// <summary>
		/// Steps through the data source's own list order using IndexOf, not the grid's sorted
		/// order. Spinning up at index 0 does nothing. Spinning down from a value missing from the
		/// list gives IndexOf -1, which becomes 0 and selects the first item; in a 3-item list, -1
		/// &lt; 2 holds.
		/// </summary>
		private void popupContainerEditGrid_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
		{
			if (e.IsSpinUp)
			{
				System.Collections.IList dataList = this.gridControlPopup.DataSource as System.Collections.IList;
				if (dataList == null)
					return;
				if (this.popupContainerEditGrid.EditValue != null && dataList.Count > 0)
				{
					int index = dataList.IndexOf(this.popupContainerEditGrid.EditValue);
					if (index > 0)
					{
						index--;
						this.popupContainerEditGrid.EditValue = dataList[index];
						return;
					}
				}

			}
			else
			{
				System.Collections.IList dataList = this.gridControlPopup.DataSource as System.Collections.IList;
				if (dataList == null)
					return;
				if (this.popupContainerEditGrid.EditValue != null && dataList.Count > 0)
				{
					int index = dataList.IndexOf(this.popupContainerEditGrid.EditValue);
					if (index < dataList.Count - 1)
					{
						index++;
						this.popupContainerEditGrid.EditValue = dataList[index];
					}
				}
			}
		}

		/// <summary>
		/// Same stepping as the handler above, but attached to the Properties.Spin event instead of
		/// the editor's Spin event.
		/// </summary>
		private void popupContainerEditGrid_Properties_Spin(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
		{
			if (e.IsSpinUp)
			{
				System.Collections.IList dataList = this.gridControlPopup.DataSource as System.Collections.IList;
				if (dataList == null)
					return;
				if (this.popupContainerEditGrid.EditValue != null && dataList.Count > 0)
				{
					int index = dataList.IndexOf(this.popupContainerEditGrid.EditValue);
					if (index > 0)
					{
						index--;
						this.popupContainerEditGrid.EditValue = dataList[index];
						return;
					}
				}
			}
			else
			{
				System.Collections.IList dataList = this.gridControlPopup.DataSource as System.Collections.IList;
				if (dataList == null)
					return;
				if (this.popupContainerEditGrid.EditValue != null && dataList.Count > 0)
				{
					int index = dataList.IndexOf(this.popupContainerEditGrid.EditValue);
					if (index < dataList.Count - 1)
					{
						index++;
						this.popupContainerEditGrid.EditValue = dataList[index];
					}
				}
			}
		}

		/// <summary>
		/// Forwards the change to the public EditValueChanged delegate with the inner editor as
		/// sender, then clears emptyFieldSet. This is why EmptyField raises the flag only after its
		/// writes.
		/// </summary>
		private void popupContainerEditGrid_EditValueChanged(object sender, System.EventArgs e)
		{
			if (this.EditValueChanged != null)
				this.EditValueChanged(sender, e);
			this.emptyFieldSet = false;
		}
		/// <summary>
		/// Rows are compared by their list index. The placeholder returns -1 when it is the first
		/// row and 1 when it is the second, so under the ascending sort set in InitializeComponent
		/// it comes first. Any other pair is left unhandled and compared normally, and out-of-range
		/// indexes are skipped.
		/// </summary>
		private void gridViewPopup_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
		{
			int rowIndx1 = e.ListSourceRowIndex1;
			int rowIndx2 = e.ListSourceRowIndex2;
			DatabaseObjectList dbObjList = this.gridControlPopup.DataSource as DatabaseObjectList;

			if (dbObjList != null)
			{
				if (rowIndx1 != -1 && rowIndx1 < dbObjList.Count)
				{
					DatabaseObject dbo = dbObjList[rowIndx1] as DatabaseObject;
					if (dbo != null && dbo.ID == this.notDefinedItemID)
					{
						e.Handled = true;
						e.Result = -1;
						return;
					}
				}
				if (rowIndx2 != -1 && rowIndx2 < dbObjList.Count)
				{
					DatabaseObject dbo = dbObjList[rowIndx2] as DatabaseObject;
					if (dbo != null && dbo.ID == this.notDefinedItemID)
					{
						e.Handled = true;
						e.Result = 1;
					}
				}
			}
		}

		/// <summary>
		/// A negative delta moves to the next row; zero or a positive delta moves to the previous
		/// row. Either way the new row is committed at once.
		/// </summary>
		private void popupContainerEditGrid_SpinMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Delta < 0)
			{
				this.gridViewPopup.MoveNext();
				this.ClosePopup(false);
			}
			else
			{
				this.gridViewPopup.MovePrev();
				this.ClosePopup(false);
			}
		}

		/// <summary>
		/// Mirrors Enabled onto the editor and switches to the disabled colours when it is off.
		/// This can re-enable an editor that the EditValue setter disabled for an empty list.
		/// </summary>
		private void QuestPopupControlGrid_EnabledChanged(object sender, System.EventArgs e)
		{
			this.popupContainerEditGrid.Enabled = this.Enabled;
			if (this.popupContainerEditGrid.Enabled)
			{
				this.popupContainerEditGrid.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
				this.popupContainerEditGrid.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText);
			}
			else
			{
				this.popupContainerEditGrid.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
				this.popupContainerEditGrid.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.GrayText);
			}
		}
		#endregion
		#region Windows Forms methods (1)
		/// <summary>
		/// Необходим для функционирования Windows Forms
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The visible editor. Its EditValue holds the chosen object, null, or a fallback string.
		/// </summary>
		private SpinPopupContainerEdit popupContainerEditGrid;
        private DevExpress.XtraEditors.PopupContainerControl popupContainerControlGrid;
        /// <summary>
        /// Public, so callers can change the grid's columns and options directly.
        /// </summary>
        public GridView gridViewPopup;
        private GridColumn gridColumnName;
        private DevExpress.XtraGrid.GridControl gridControlPopup;
		#endregion
		#region Special purpose code (1)
		/// <summary>
		/// Поле инициализации нужно для поддержки Конструктора Windows Forms - не изменяйте
		/// содержимое этого метода редактором кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(QuestPopupControlGrid));
			this.popupContainerEditGrid = new SpinPopupContainerEdit();
			this.popupContainerControlGrid = new DevExpress.XtraEditors.PopupContainerControl();
			this.gridControlPopup = new DevExpress.XtraGrid.GridControl();
			this.gridViewPopup = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEditGrid.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlGrid)).BeginInit();
			this.popupContainerControlGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlPopup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewPopup)).BeginInit();
			this.SuspendLayout();
			// 
			// popupContainerEditGrid
			// 
			this.popupContainerEditGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("popupContainerEditGrid.Anchor")));
			this.popupContainerEditGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popupContainerEditGrid.BackgroundImage")));
			this.popupContainerEditGrid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("popupContainerEditGrid.Dock")));
			this.popupContainerEditGrid.EditValue =  resources.GetString("popupContainerEditGrid.EditValue");
			this.popupContainerEditGrid.Enabled = ((bool)(resources.GetObject("popupContainerEditGrid.Enabled")));
			this.popupContainerEditGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("popupContainerEditGrid.ImeMode")));
			this.popupContainerEditGrid.Location = ((System.Drawing.Point)(resources.GetObject("popupContainerEditGrid.Location")));
			this.popupContainerEditGrid.Name = "popupContainerEditGrid";
			// 
			// popupContainerEditGrid.Properties
			// 
			this.popupContainerEditGrid.Properties.AccessibleDescription = resources.GetString("popupContainerEditGrid.Properties.AccessibleDescription");
			this.popupContainerEditGrid.Properties.AccessibleName = resources.GetString("popupContainerEditGrid.Properties.AccessibleName");
			this.popupContainerEditGrid.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.SpinButton;
			this.popupContainerEditGrid.Properties.AutoHeight = ((bool)(resources.GetObject("popupContainerEditGrid.Properties.AutoHeight")));
			this.popupContainerEditGrid.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.popupContainerEditGrid.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.popupContainerEditGrid.Properties.CloseOnOuterMouseClick = false;
			this.popupContainerEditGrid.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("popupContainerEditGrid.Properties.Mask.AutoComplete")));
			this.popupContainerEditGrid.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("popupContainerEditGrid.Properties.Mask.BeepOnError")));
			this.popupContainerEditGrid.Properties.Mask.EditMask = resources.GetString("popupContainerEditGrid.Properties.Mask.EditMask");
			this.popupContainerEditGrid.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("popupContainerEditGrid.Properties.Mask.IgnoreMaskBlank")));
			this.popupContainerEditGrid.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("popupContainerEditGrid.Properties.Mask.MaskType")));
			this.popupContainerEditGrid.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("popupContainerEditGrid.Properties.Mask.PlaceHolder")));
			this.popupContainerEditGrid.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("popupContainerEditGrid.Properties.Mask.SaveLiteral")));
			this.popupContainerEditGrid.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("popupContainerEditGrid.Properties.Mask.ShowPlaceHolders")));
			this.popupContainerEditGrid.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("popupContainerEditGrid.Properties.Mask.UseMaskAsDisplayFormat")));
			this.popupContainerEditGrid.Properties.NullText = resources.GetString("popupContainerEditGrid.Properties.NullText");
			this.popupContainerEditGrid.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
			this.popupContainerEditGrid.Properties.PopupControl = this.popupContainerControlGrid;
			this.popupContainerEditGrid.Properties.ShowPopupCloseButton = false;
			this.popupContainerEditGrid.Properties.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.popupContainerEditGrid_Properties_Spin);
			this.popupContainerEditGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("popupContainerEditGrid.RightToLeft")));
			this.popupContainerEditGrid.Size = ((System.Drawing.Size)(resources.GetObject("popupContainerEditGrid.Size")));
			this.popupContainerEditGrid.TabIndex = ((int)(resources.GetObject("popupContainerEditGrid.TabIndex")));
			this.popupContainerEditGrid.ToolTip = resources.GetString("popupContainerEditGrid.ToolTip");
			this.popupContainerEditGrid.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("popupContainerEditGrid.ToolTipIconType")));
			this.popupContainerEditGrid.ToolTipTitle = resources.GetString("popupContainerEditGrid.ToolTipTitle");
			this.popupContainerEditGrid.Visible = ((bool)(resources.GetObject("popupContainerEditGrid.Visible")));
			this.popupContainerEditGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.popupContainerEditGrid_KeyDown);
			this.popupContainerEditGrid.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEditGrid_QueryPopUp);
			this.popupContainerEditGrid.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.popupContainerEditGrid_Spin);
			this.popupContainerEditGrid.EditValueChanged += new System.EventHandler(this.popupContainerEditGrid_EditValueChanged);
			this.popupContainerEditGrid.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEditGrid_QueryResultValue);
			this.popupContainerEditGrid.Leave += new System.EventHandler(this.popupContainerEditGrid_Leave);
			this.popupContainerEditGrid.SpinMouseWheel += new System.Windows.Forms.MouseEventHandler(this.popupContainerEditGrid_SpinMouseWheel);
			this.popupContainerEditGrid.Enter += new System.EventHandler(this.popupContainerEditGrid_Enter);
			// 
			// popupContainerControlGrid
			// 
			this.popupContainerControlGrid.AccessibleDescription = resources.GetString("popupContainerControlGrid.AccessibleDescription");
			this.popupContainerControlGrid.AccessibleName = resources.GetString("popupContainerControlGrid.AccessibleName");
			this.popupContainerControlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("popupContainerControlGrid.Anchor")));
			this.popupContainerControlGrid.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("popupContainerControlGrid.AutoScrollMargin")));
			this.popupContainerControlGrid.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("popupContainerControlGrid.AutoScrollMinSize")));
			this.popupContainerControlGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("popupContainerControlGrid.BackgroundImage")));
			this.popupContainerControlGrid.Controls.Add(this.gridControlPopup);
			this.popupContainerControlGrid.Enabled = ((bool)(resources.GetObject("popupContainerControlGrid.Enabled")));
			this.popupContainerControlGrid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("popupContainerControlGrid.ImeMode")));
			this.popupContainerControlGrid.Location = ((System.Drawing.Point)(resources.GetObject("popupContainerControlGrid.Location")));
			this.popupContainerControlGrid.Name = "popupContainerControlGrid";
			this.popupContainerControlGrid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("popupContainerControlGrid.RightToLeft")));
			this.popupContainerControlGrid.Size = ((System.Drawing.Size)(resources.GetObject("popupContainerControlGrid.Size")));
			this.popupContainerControlGrid.TabIndex = ((int)(resources.GetObject("popupContainerControlGrid.TabIndex")));
			this.popupContainerControlGrid.Text = resources.GetString("popupContainerControlGrid.Text");
			// 
			// gridControlPopup
			// 
			this.gridControlPopup.AccessibleDescription = resources.GetString("gridControlPopup.AccessibleDescription");
			this.gridControlPopup.AccessibleName = resources.GetString("gridControlPopup.AccessibleName");
			this.gridControlPopup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlPopup.Anchor")));
			this.gridControlPopup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlPopup.BackgroundImage")));
			this.gridControlPopup.DataMember = resources.GetString("gridControlPopup.DataMember");
			this.gridControlPopup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlPopup.Dock")));
			// 
			// gridControlPopup.EmbeddedNavigator
			// 
			this.gridControlPopup.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlPopup.EmbeddedNavigator.AccessibleDescription");
			this.gridControlPopup.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlPopup.EmbeddedNavigator.AccessibleName");
			this.gridControlPopup.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlPopup.EmbeddedNavigator.Anchor")));
			this.gridControlPopup.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlPopup.EmbeddedNavigator.BackgroundImage")));
			this.gridControlPopup.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlPopup.EmbeddedNavigator.Enabled")));
			this.gridControlPopup.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlPopup.EmbeddedNavigator.ImeMode")));
			this.gridControlPopup.EmbeddedNavigator.Name = "";
			this.gridControlPopup.EmbeddedNavigator.Text = resources.GetString("gridControlPopup.EmbeddedNavigator.Text");
			this.gridControlPopup.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlPopup.EmbeddedNavigator.TextLocation")));
			this.gridControlPopup.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlPopup.EmbeddedNavigator.TextStringFormat");
			this.gridControlPopup.EmbeddedNavigator.ToolTip = resources.GetString("gridControlPopup.EmbeddedNavigator.ToolTip");
			this.gridControlPopup.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlPopup.EmbeddedNavigator.ToolTipIconType")));
			this.gridControlPopup.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlPopup.EmbeddedNavigator.ToolTipTitle");
			this.gridControlPopup.Enabled = ((bool)(resources.GetObject("gridControlPopup.Enabled")));
			this.gridControlPopup.Font = ((System.Drawing.Font)(resources.GetObject("gridControlPopup.Font")));
			this.gridControlPopup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlPopup.ImeMode")));
			this.gridControlPopup.Location = ((System.Drawing.Point)(resources.GetObject("gridControlPopup.Location")));
			this.gridControlPopup.MainView = this.gridViewPopup;
			this.gridControlPopup.Name = "gridControlPopup";
			this.gridControlPopup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlPopup.RightToLeft")));
			this.gridControlPopup.Size = ((System.Drawing.Size)(resources.GetObject("gridControlPopup.Size")));
			this.gridControlPopup.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControlPopup.TabIndex = ((int)(resources.GetObject("gridControlPopup.TabIndex")));
			this.gridControlPopup.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																											this.gridViewPopup});
			this.gridControlPopup.Visible = ((bool)(resources.GetObject("gridControlPopup.Visible")));
			this.gridControlPopup.Click += new System.EventHandler(this.gridControlPopup_Click);
			this.gridControlPopup.BindingContextChanged += new System.EventHandler(this.gridControlPopup_BindingContextChanged);
			this.gridControlPopup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControlPopup_KeyDown);
			this.gridControlPopup.Load += new System.EventHandler(this.gridControlPopup_Load);
			// 
			// gridViewPopup
			// 
			this.gridViewPopup.ChildGridLevelName = resources.GetString("gridViewPopup.ChildGridLevelName");
			this.gridViewPopup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																								 this.gridColumnName});
			this.gridViewPopup.GridControl = this.gridControlPopup;
			this.gridViewPopup.GroupFormat = resources.GetString("gridViewPopup.GroupFormat");
			this.gridViewPopup.GroupPanelText = resources.GetString("gridViewPopup.GroupPanelText");
			this.gridViewPopup.Name = "gridViewPopup";
			this.gridViewPopup.NewItemRowText = resources.GetString("gridViewPopup.NewItemRowText");
			this.gridViewPopup.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridViewPopup.OptionsCustomization.AllowColumnMoving = false;
			this.gridViewPopup.OptionsCustomization.AllowColumnResizing = false;
			this.gridViewPopup.OptionsCustomization.AllowGroup = false;
			this.gridViewPopup.OptionsDetail.AllowZoomDetail = false;
			this.gridViewPopup.OptionsDetail.EnableMasterViewMode = false;
			this.gridViewPopup.OptionsDetail.ShowDetailTabs = false;
			this.gridViewPopup.OptionsDetail.SmartDetailExpand = false;
			this.gridViewPopup.OptionsMenu.EnableColumnMenu = false;
			this.gridViewPopup.OptionsMenu.EnableFooterMenu = false;
			this.gridViewPopup.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridViewPopup.OptionsSelection.InvertSelection = true;
			this.gridViewPopup.OptionsView.ShowAutoFilterRow = true;
			this.gridViewPopup.OptionsView.ShowColumnHeaders = false;
			this.gridViewPopup.OptionsView.ShowDetailButtons = false;
			this.gridViewPopup.OptionsView.ShowGroupPanel = false;
			this.gridViewPopup.OptionsView.ShowIndicator = false;
			this.gridViewPopup.PreviewFieldName = resources.GetString("gridViewPopup.PreviewFieldName");
			this.gridViewPopup.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																										  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridViewPopup.VertScrollTipFieldName = resources.GetString("gridViewPopup.VertScrollTipFieldName");
			this.gridViewPopup.ViewCaption = resources.GetString("gridViewPopup.ViewCaption");
			this.gridViewPopup.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridViewPopup_CustomColumnSort);
			// 
			// gridColumnName
			// 
			this.gridColumnName.Caption = resources.GetString("gridColumnName.Caption");
			this.gridColumnName.CustomizationCaption = resources.GetString("gridColumnName.CustomizationCaption");
			this.gridColumnName.FieldName = "Name";
			this.gridColumnName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnName.Fixed")));
			this.gridColumnName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnName.ImageAlignment")));
			this.gridColumnName.ImageIndex = ((int)(resources.GetObject("gridColumnName.ImageIndex")));
			this.gridColumnName.Name = "gridColumnName";
			this.gridColumnName.OptionsColumn.AllowEdit = false;
			this.gridColumnName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridColumnName.OptionsColumn.ReadOnly = true;
			this.gridColumnName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			this.gridColumnName.ToolTip = resources.GetString("gridColumnName.ToolTip");
			this.gridColumnName.Visible = ((bool)(resources.GetObject("gridColumnName.Visible")));
			this.gridColumnName.VisibleIndex = ((int)(resources.GetObject("gridColumnName.VisibleIndex")));
			this.gridColumnName.Width = ((int)(resources.GetObject("gridColumnName.Width")));
			// 
			// QuestPopupControlGrid
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.popupContainerControlGrid);
			this.Controls.Add(this.popupContainerEditGrid);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "QuestPopupControlGrid";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.EnabledChanged += new System.EventHandler(this.QuestPopupControlGrid_EnabledChanged);
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEditGrid.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControlGrid)).EndInit();
			this.popupContainerControlGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlPopup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewPopup)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion


		#endregion
	}
}
