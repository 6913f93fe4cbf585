/*
 * Shows PassageWindow records as cards, filtered to one passage number picked from a ten-item
 * drop-down on the toolbar. The constructor reads the stored passage number and points every
 * PassageWindow at the grid. It then applies the filter and builds the list view, whose refresh
 * callback re-applies the filter on the grid's thread. Picking a menu item stores the new number
 * in the desktop configuration and refilters, and new objects take that number. Shift and Ctrl are
 * tracked so that a plain click on a card inside a multi-selection shrinks the selection to that
 * card.
 */
using System;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary.Classes;
using System.ComponentModel;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Контрол просмотра данных, представленных в виде списка
	/// </summary>
	public class ViewControl_Passage : BaseControl_ItemsList
	{
		private DevExpress.XtraGrid.Views.Card.CardView cardView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemName;
		public DevExpress.XtraGrid.GridControl gridControlPassageWindow;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDateTime;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEventType;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnUserPhoto;
		private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDummy;
		private System.Windows.Forms.ContextMenu contextMenuSelector;
		private System.Windows.Forms.MenuItem menuPassage1;
		private System.Windows.Forms.MenuItem menuPassage2;
		private System.Windows.Forms.MenuItem menuPassage3;
		private System.Windows.Forms.MenuItem menuPassage4;
		private System.Windows.Forms.MenuItem menuPassage5;
		private System.Windows.Forms.MenuItem menuPassage6;
		private System.Windows.Forms.MenuItem menuPassage7;
		private System.Windows.Forms.MenuItem menuPassage8;
		private System.Windows.Forms.MenuItem menuPassage9;
		private System.Windows.Forms.MenuItem menuPassage10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnPassageNumber;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccessGrantedTill;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCompay;

		/// <summary>
		/// Необходимая переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Lets RefreshDonePassage pass ApplyPassageNumberFilter to Control.Invoke, so the filter
        /// runs on the thread that owns the grid.
        /// </summary>
        private delegate void ApplyFilterDelegate(int passageNumber);

        public ViewControl_Passage()
			: base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// The passage filter is set in code through ActiveFilterString, and the filter panel
			// is never shown.
			cardView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

			//Показываем кнопку выбора проходной
			toolBarButtonSelector.Visible = true;
			toolBarButtonSelector.DropDownMenu = contextMenuSelector;

			// If the stored number is outside 1..10, no menu item matches and the button keeps its
			// text, but the filter still uses that number.
			currentPassageNumber = WSContext.desktopData.PassageNumber;
			MenuItem menuPassage = GetMenuItemByPassageNumber(currentPassageNumber);
			if (menuPassage != null)
			{
				toolBarButtonSelector.Text = menuPassage.Text;
			}

			//Проставляем ссылку на GridControl у всех проходных. Скрытие видимой записи зависит от текущего списка событий
			DatabaseObjectList passageList = WSContext.wsModel.GetDatabaseObjectList(typeof(PassageWindow));
			if(passageList != null && passageList.Count > 0)
			{
				foreach(DatabaseObject dbObj in passageList)
				{
					if(dbObj != null)
					{
						PassageWindow pw = dbObj as PassageWindow;
						pw.cnt = gridControlPassageWindow;
					}
				}
			}

			// If the grid has no DatabaseObjectList data source yet, only the filter string is set
			// and the IsVisible loop is skipped.
			ApplyPassageNumberFilter(currentPassageNumber);

			// The view watches PassageWindow and Event objects and calls RefreshDonePassage after
			// a refresh.
			myView = new View_BaseControl_ItemsList(WSContext.wsModel,
				WSContext.wsModel.GetDatabaseObjectList(typeof(PassageWindow)),
				gridControlPassageWindow,
				new System.Type[] { typeof(PassageWindow), typeof(Event) },
				new View.RefreshDoneDelegate(RefreshDonePassage));

			cardItemView = cardView;
			gridItems = gridControlPassageWindow;
			myEditorType = typeof(Editor_PassageWindow);
			itemsType = typeof(PassageWindow);

			this.SetViewParam();
		}

		/// <summary>
		/// Обработка по окончании обновления списка 
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		protected bool RefreshDonePassage(Type type)
		{
			// Only a PassageWindow refresh re-applies the filter; an Event refresh returns true
			// and does nothing more.
			if(type != typeof(PassageWindow))
				return true;

            // Invoke waits until the filter has run on the grid's thread, so IsVisible flags are
            // current when this method returns.
            gridControlPassageWindow.Invoke(new ApplyFilterDelegate(ApplyPassageNumberFilter), new object[] { currentPassageNumber });

			return true;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        /// <summary>
        /// Binds nine columns by FieldName, including PassageNumber, which the filter string names,
        /// and wires all ten menu items to menuPassage_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_Passage));
            this.gridControlPassageWindow = new DevExpress.XtraGrid.GridControl();
            this.cardView = new DevExpress.XtraGrid.Views.Card.CardView();
            this.gridColumnItemName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnEventType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnAccessGrantedTill = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnCompay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDummy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUserPhoto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumnPassageNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.contextMenuSelector = new System.Windows.Forms.ContextMenu();
            this.menuPassage1 = new System.Windows.Forms.MenuItem();
            this.menuPassage2 = new System.Windows.Forms.MenuItem();
            this.menuPassage3 = new System.Windows.Forms.MenuItem();
            this.menuPassage4 = new System.Windows.Forms.MenuItem();
            this.menuPassage5 = new System.Windows.Forms.MenuItem();
            this.menuPassage6 = new System.Windows.Forms.MenuItem();
            this.menuPassage7 = new System.Windows.Forms.MenuItem();
            this.menuPassage8 = new System.Windows.Forms.MenuItem();
            this.menuPassage9 = new System.Windows.Forms.MenuItem();
            this.menuPassage10 = new System.Windows.Forms.MenuItem();
            this.tabPageGrid.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPassageWindow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaslConfigCaption
            // 
            this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add(this.gridControlPassageWindow);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Controls.SetChildIndex(this.gridControlPassageWindow, 0);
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
            this.toolBar.ButtonSize = ((System.Drawing.Size)(resources.GetObject("toolBar.ButtonSize")));
            this.toolBar.Name = "toolBar";
            // 
            // questPrintPreviewControl
            // 
            this.questPrintPreviewControl.Name = "questPrintPreviewControl";
            // 
            // gridControlPassageWindow
            // 
            this.gridControlPassageWindow.AccessibleDescription = resources.GetString("gridControlPassageWindow.AccessibleDescription");
            this.gridControlPassageWindow.AccessibleName = resources.GetString("gridControlPassageWindow.AccessibleName");
            this.gridControlPassageWindow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlPassageWindow.Anchor")));
            this.gridControlPassageWindow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlPassageWindow.BackgroundImage")));
            this.gridControlPassageWindow.DataMember = resources.GetString("gridControlPassageWindow.DataMember");
            this.gridControlPassageWindow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlPassageWindow.Dock")));
            this.gridControlPassageWindow.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlPassageWindow.EmbeddedNavigator.AccessibleDescription");
            this.gridControlPassageWindow.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlPassageWindow.EmbeddedNavigator.AccessibleName");
            this.gridControlPassageWindow.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlPassageWindow.EmbeddedNavigator.Anchor")));
            this.gridControlPassageWindow.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlPassageWindow.EmbeddedNavigator.BackgroundImage")));
            this.gridControlPassageWindow.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlPassageWindow.EmbeddedNavigator.Enabled")));
            this.gridControlPassageWindow.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlPassageWindow.EmbeddedNavigator.ImeMode")));
            this.gridControlPassageWindow.EmbeddedNavigator.Name = "";
            this.gridControlPassageWindow.EmbeddedNavigator.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("gridControlPassageWindow.EmbeddedNavigator.SuperTip")));
            this.gridControlPassageWindow.EmbeddedNavigator.Text = resources.GetString("gridControlPassageWindow.EmbeddedNavigator.Text");
            this.gridControlPassageWindow.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlPassageWindow.EmbeddedNavigator.TextLocation")));
            this.gridControlPassageWindow.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControlPassageWindow.EmbeddedNavigator.TextStringFormat");
            this.gridControlPassageWindow.EmbeddedNavigator.ToolTip = resources.GetString("gridControlPassageWindow.EmbeddedNavigator.ToolTip");
            this.gridControlPassageWindow.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlPassageWindow.EmbeddedNavigator.ToolTipIconType")));
            this.gridControlPassageWindow.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlPassageWindow.EmbeddedNavigator.ToolTipTitle");
            this.gridControlPassageWindow.Enabled = ((bool)(resources.GetObject("gridControlPassageWindow.Enabled")));
            this.gridControlPassageWindow.Font = ((System.Drawing.Font)(resources.GetObject("gridControlPassageWindow.Font")));
            this.gridControlPassageWindow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlPassageWindow.ImeMode")));
            this.gridControlPassageWindow.Location = ((System.Drawing.Point)(resources.GetObject("gridControlPassageWindow.Location")));
            this.gridControlPassageWindow.MainView = this.cardView;
            this.gridControlPassageWindow.Name = "gridControlPassageWindow";
            this.gridControlPassageWindow.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1,
            this.repositoryItemImageEdit1});
            this.gridControlPassageWindow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlPassageWindow.RightToLeft")));
            this.gridControlPassageWindow.Size = ((System.Drawing.Size)(resources.GetObject("gridControlPassageWindow.Size")));
            this.gridControlPassageWindow.TabIndex = ((int)(resources.GetObject("gridControlPassageWindow.TabIndex")));
            this.gridControlPassageWindow.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.cardView});
            this.gridControlPassageWindow.Visible = ((bool)(resources.GetObject("gridControlPassageWindow.Visible")));
            this.gridControlPassageWindow.DoubleClick += new System.EventHandler(this.gridControlPassageWindow_DoubleClick);
            // 
            // cardView
            // 
            this.cardView.AppearancePrint.CardCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cardView.AppearancePrint.CardCaption.Options.UseFont = true;
            this.cardView.CardCaptionFormat = resources.GetString("cardView.CardCaptionFormat");
            this.cardView.CardWidth = 300;
            this.cardView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnItemName,
            this.gridColumnDateTime,
            this.gridColumnEventType,
            this.gridColumnUserName,
            this.gridColumnAccessGrantedTill,
            this.gridColumnCompay,
            this.gridColumnDummy,
            this.gridColumnUserPhoto,
            this.gridColumnPassageNumber});
            this.cardView.DetailHeight = 200;
            this.cardView.FocusedCardTopFieldIndex = 0;
            this.cardView.GridControl = this.gridControlPassageWindow;
            this.cardView.MaximumCardColumns = 3;
            this.cardView.MaximumCardRows = 2;
            this.cardView.Name = "cardView";
            this.cardView.OptionsBehavior.AutoFocusNewCard = true;
            this.cardView.OptionsBehavior.AutoHorzWidth = true;
            this.cardView.OptionsBehavior.Editable = false;
            this.cardView.OptionsBehavior.FieldAutoHeight = true;
            this.cardView.OptionsPrint.AutoHorzWidth = true;
            this.cardView.OptionsPrint.PrintEmptyFields = false;
            this.cardView.OptionsPrint.UsePrintStyles = true;
            this.cardView.OptionsSelection.MultiSelect = true;
            this.cardView.OptionsView.ShowCardExpandButton = false;
            this.cardView.OptionsView.ShowQuickCustomizeButton = false;
            this.cardView.PrintMaximumCardColumns = 3;
            this.cardView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedRow;
            this.cardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.cardView.ViewCaption = resources.GetString("cardView.ViewCaption");
            this.cardView.LostFocus += new System.EventHandler(this.cardView_GotFocus);
            this.cardView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cardView_KeyUp);
            this.cardView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cardView_KeyDown);
            this.cardView.GotFocus += new System.EventHandler(this.cardView_GotFocus);
            this.cardView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cardView_MouseDown);
            // 
            // gridColumnItemName
            // 
            this.gridColumnItemName.Caption = resources.GetString("gridColumnItemName.Caption");
            this.gridColumnItemName.CustomizationCaption = resources.GetString("gridColumnItemName.CustomizationCaption");
            this.gridColumnItemName.FieldName = "ItemName";
            this.gridColumnItemName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnItemName.Fixed")));
            this.gridColumnItemName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnItemName.ImageAlignment")));
            this.gridColumnItemName.ImageIndex = ((int)(resources.GetObject("gridColumnItemName.ImageIndex")));
            this.gridColumnItemName.Name = "gridColumnItemName";
            this.gridColumnItemName.OptionsColumn.AllowEdit = false;
            this.gridColumnItemName.OptionsColumn.ReadOnly = true;
            this.gridColumnItemName.ToolTip = resources.GetString("gridColumnItemName.ToolTip");
            this.gridColumnItemName.Visible = ((bool)(resources.GetObject("gridColumnItemName.Visible")));
            this.gridColumnItemName.VisibleIndex = ((int)(resources.GetObject("gridColumnItemName.VisibleIndex")));
            this.gridColumnItemName.Width = ((int)(resources.GetObject("gridColumnItemName.Width")));
            // 
            // gridColumnDateTime
            // 
            this.gridColumnDateTime.Caption = resources.GetString("gridColumnDateTime.Caption");
            this.gridColumnDateTime.CustomizationCaption = resources.GetString("gridColumnDateTime.CustomizationCaption");
            this.gridColumnDateTime.FieldName = "EventDate";
            this.gridColumnDateTime.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDateTime.Fixed")));
            this.gridColumnDateTime.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDateTime.ImageAlignment")));
            this.gridColumnDateTime.ImageIndex = ((int)(resources.GetObject("gridColumnDateTime.ImageIndex")));
            this.gridColumnDateTime.Name = "gridColumnDateTime";
            this.gridColumnDateTime.OptionsColumn.AllowFocus = false;
            this.gridColumnDateTime.ToolTip = resources.GetString("gridColumnDateTime.ToolTip");
            this.gridColumnDateTime.Visible = ((bool)(resources.GetObject("gridColumnDateTime.Visible")));
            this.gridColumnDateTime.VisibleIndex = ((int)(resources.GetObject("gridColumnDateTime.VisibleIndex")));
            this.gridColumnDateTime.Width = ((int)(resources.GetObject("gridColumnDateTime.Width")));
            // 
            // gridColumnEventType
            // 
            this.gridColumnEventType.Caption = resources.GetString("gridColumnEventType.Caption");
            this.gridColumnEventType.CustomizationCaption = resources.GetString("gridColumnEventType.CustomizationCaption");
            this.gridColumnEventType.FieldName = "EventKind";
            this.gridColumnEventType.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEventType.Fixed")));
            this.gridColumnEventType.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEventType.ImageAlignment")));
            this.gridColumnEventType.ImageIndex = ((int)(resources.GetObject("gridColumnEventType.ImageIndex")));
            this.gridColumnEventType.Name = "gridColumnEventType";
            this.gridColumnEventType.OptionsColumn.ReadOnly = true;
            this.gridColumnEventType.ToolTip = resources.GetString("gridColumnEventType.ToolTip");
            this.gridColumnEventType.Visible = ((bool)(resources.GetObject("gridColumnEventType.Visible")));
            this.gridColumnEventType.VisibleIndex = ((int)(resources.GetObject("gridColumnEventType.VisibleIndex")));
            this.gridColumnEventType.Width = ((int)(resources.GetObject("gridColumnEventType.Width")));
            // 
            // gridColumnUserName
            // 
            this.gridColumnUserName.Caption = resources.GetString("gridColumnUserName.Caption");
            this.gridColumnUserName.CustomizationCaption = resources.GetString("gridColumnUserName.CustomizationCaption");
            this.gridColumnUserName.FieldName = "UserName";
            this.gridColumnUserName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnUserName.Fixed")));
            this.gridColumnUserName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnUserName.ImageAlignment")));
            this.gridColumnUserName.ImageIndex = ((int)(resources.GetObject("gridColumnUserName.ImageIndex")));
            this.gridColumnUserName.Name = "gridColumnUserName";
            this.gridColumnUserName.OptionsColumn.ReadOnly = true;
            this.gridColumnUserName.ToolTip = resources.GetString("gridColumnUserName.ToolTip");
            this.gridColumnUserName.Visible = ((bool)(resources.GetObject("gridColumnUserName.Visible")));
            this.gridColumnUserName.VisibleIndex = ((int)(resources.GetObject("gridColumnUserName.VisibleIndex")));
            this.gridColumnUserName.Width = ((int)(resources.GetObject("gridColumnUserName.Width")));
            // 
            // gridColumnAccessGrantedTill
            // 
            this.gridColumnAccessGrantedTill.Caption = resources.GetString("gridColumnAccessGrantedTill.Caption");
            this.gridColumnAccessGrantedTill.CustomizationCaption = resources.GetString("gridColumnAccessGrantedTill.CustomizationCaption");
            this.gridColumnAccessGrantedTill.FieldName = "AccessTimeLimited_Till_Description";
            this.gridColumnAccessGrantedTill.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAccessGrantedTill.Fixed")));
            this.gridColumnAccessGrantedTill.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAccessGrantedTill.ImageAlignment")));
            this.gridColumnAccessGrantedTill.ImageIndex = ((int)(resources.GetObject("gridColumnAccessGrantedTill.ImageIndex")));
            this.gridColumnAccessGrantedTill.Name = "gridColumnAccessGrantedTill";
            this.gridColumnAccessGrantedTill.ToolTip = resources.GetString("gridColumnAccessGrantedTill.ToolTip");
            this.gridColumnAccessGrantedTill.Visible = ((bool)(resources.GetObject("gridColumnAccessGrantedTill.Visible")));
            this.gridColumnAccessGrantedTill.VisibleIndex = ((int)(resources.GetObject("gridColumnAccessGrantedTill.VisibleIndex")));
            this.gridColumnAccessGrantedTill.Width = ((int)(resources.GetObject("gridColumnAccessGrantedTill.Width")));
            // 
            // gridColumnCompay
            // 
            this.gridColumnCompay.Caption = resources.GetString("gridColumnCompay.Caption");
            this.gridColumnCompay.CustomizationCaption = resources.GetString("gridColumnCompay.CustomizationCaption");
            this.gridColumnCompay.FieldName = "FirmName";
            this.gridColumnCompay.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnCompay.Fixed")));
            this.gridColumnCompay.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnCompay.ImageAlignment")));
            this.gridColumnCompay.ImageIndex = ((int)(resources.GetObject("gridColumnCompay.ImageIndex")));
            this.gridColumnCompay.Name = "gridColumnCompay";
            this.gridColumnCompay.ToolTip = resources.GetString("gridColumnCompay.ToolTip");
            this.gridColumnCompay.Visible = ((bool)(resources.GetObject("gridColumnCompay.Visible")));
            this.gridColumnCompay.VisibleIndex = ((int)(resources.GetObject("gridColumnCompay.VisibleIndex")));
            this.gridColumnCompay.Width = ((int)(resources.GetObject("gridColumnCompay.Width")));
            // 
            // gridColumnDummy
            // 
            this.gridColumnDummy.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumnDummy.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumnDummy.Caption = resources.GetString("gridColumnDummy.Caption");
            this.gridColumnDummy.CustomizationCaption = resources.GetString("gridColumnDummy.CustomizationCaption");
            this.gridColumnDummy.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDummy.Fixed")));
            this.gridColumnDummy.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDummy.ImageAlignment")));
            this.gridColumnDummy.ImageIndex = ((int)(resources.GetObject("gridColumnDummy.ImageIndex")));
            this.gridColumnDummy.Name = "gridColumnDummy";
            this.gridColumnDummy.OptionsColumn.AllowEdit = false;
            this.gridColumnDummy.OptionsColumn.ReadOnly = true;
            this.gridColumnDummy.ToolTip = resources.GetString("gridColumnDummy.ToolTip");
            this.gridColumnDummy.Visible = ((bool)(resources.GetObject("gridColumnDummy.Visible")));
            this.gridColumnDummy.VisibleIndex = ((int)(resources.GetObject("gridColumnDummy.VisibleIndex")));
            this.gridColumnDummy.Width = ((int)(resources.GetObject("gridColumnDummy.Width")));
            // 
            // gridColumnUserPhoto
            // 
            this.gridColumnUserPhoto.Caption = resources.GetString("gridColumnUserPhoto.Caption");
            this.gridColumnUserPhoto.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumnUserPhoto.CustomizationCaption = resources.GetString("gridColumnUserPhoto.CustomizationCaption");
            this.gridColumnUserPhoto.FieldName = "UserPhoto";
            this.gridColumnUserPhoto.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnUserPhoto.Fixed")));
            this.gridColumnUserPhoto.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnUserPhoto.ImageAlignment")));
            this.gridColumnUserPhoto.ImageIndex = ((int)(resources.GetObject("gridColumnUserPhoto.ImageIndex")));
            this.gridColumnUserPhoto.MinWidth = 100;
            this.gridColumnUserPhoto.Name = "gridColumnUserPhoto";
            this.gridColumnUserPhoto.OptionsColumn.AllowEdit = false;
            this.gridColumnUserPhoto.OptionsColumn.AllowFocus = false;
            this.gridColumnUserPhoto.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumnUserPhoto.OptionsColumn.AllowSize = false;
            this.gridColumnUserPhoto.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnUserPhoto.OptionsColumn.ReadOnly = true;
            this.gridColumnUserPhoto.OptionsFilter.AllowAutoFilter = false;
            this.gridColumnUserPhoto.OptionsFilter.AllowFilter = false;
            this.gridColumnUserPhoto.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.gridColumnUserPhoto.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridColumnUserPhoto.ToolTip = resources.GetString("gridColumnUserPhoto.ToolTip");
            this.gridColumnUserPhoto.Visible = ((bool)(resources.GetObject("gridColumnUserPhoto.Visible")));
            this.gridColumnUserPhoto.VisibleIndex = ((int)(resources.GetObject("gridColumnUserPhoto.VisibleIndex")));
            this.gridColumnUserPhoto.Width = ((int)(resources.GetObject("gridColumnUserPhoto.Width")));
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.AccessibleDescription = resources.GetString("repositoryItemPictureEdit1.AccessibleDescription");
            this.repositoryItemPictureEdit1.AccessibleName = resources.GetString("repositoryItemPictureEdit1.AccessibleName");
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = resources.GetString("repositoryItemPictureEdit1.NullText");
            this.repositoryItemPictureEdit1.ReadOnly = true;
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.StretchVertical;
            // 
            // gridColumnPassageNumber
            // 
            this.gridColumnPassageNumber.Caption = resources.GetString("gridColumnPassageNumber.Caption");
            this.gridColumnPassageNumber.CustomizationCaption = resources.GetString("gridColumnPassageNumber.CustomizationCaption");
            this.gridColumnPassageNumber.FieldName = "PassageNumber";
            this.gridColumnPassageNumber.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnPassageNumber.Fixed")));
            this.gridColumnPassageNumber.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnPassageNumber.ImageAlignment")));
            this.gridColumnPassageNumber.ImageIndex = ((int)(resources.GetObject("gridColumnPassageNumber.ImageIndex")));
            this.gridColumnPassageNumber.Name = "gridColumnPassageNumber";
            this.gridColumnPassageNumber.ToolTip = resources.GetString("gridColumnPassageNumber.ToolTip");
            this.gridColumnPassageNumber.Visible = ((bool)(resources.GetObject("gridColumnPassageNumber.Visible")));
            this.gridColumnPassageNumber.VisibleIndex = ((int)(resources.GetObject("gridColumnPassageNumber.VisibleIndex")));
            this.gridColumnPassageNumber.Width = ((int)(resources.GetObject("gridColumnPassageNumber.Width")));
            // 
            // repositoryItemImageEdit1
            // 
            this.repositoryItemImageEdit1.AccessibleDescription = resources.GetString("repositoryItemImageEdit1.AccessibleDescription");
            this.repositoryItemImageEdit1.AccessibleName = resources.GetString("repositoryItemImageEdit1.AccessibleName");
            this.repositoryItemImageEdit1.AutoHeight = ((bool)(resources.GetObject("repositoryItemImageEdit1.AutoHeight")));
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            this.repositoryItemImageEdit1.NullText = resources.GetString("repositoryItemImageEdit1.NullText");
            // 
            // contextMenuSelector
            // 
            this.contextMenuSelector.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuPassage1,
            this.menuPassage2,
            this.menuPassage3,
            this.menuPassage4,
            this.menuPassage5,
            this.menuPassage6,
            this.menuPassage7,
            this.menuPassage8,
            this.menuPassage9,
            this.menuPassage10});
            this.contextMenuSelector.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenuSelector.RightToLeft")));
            // 
            // menuPassage1
            // 
            this.menuPassage1.Enabled = ((bool)(resources.GetObject("menuPassage1.Enabled")));
            this.menuPassage1.Index = 0;
            this.menuPassage1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPassage1.Shortcut")));
            this.menuPassage1.ShowShortcut = ((bool)(resources.GetObject("menuPassage1.ShowShortcut")));
            this.menuPassage1.Text = resources.GetString("menuPassage1.Text");
            this.menuPassage1.Visible = ((bool)(resources.GetObject("menuPassage1.Visible")));
            this.menuPassage1.Click += new System.EventHandler(this.menuPassage_Click);
            // 
            // menuPassage2
            // 
            this.menuPassage2.Enabled = ((bool)(resources.GetObject("menuPassage2.Enabled")));
            this.menuPassage2.Index = 1;
            this.menuPassage2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPassage2.Shortcut")));
            this.menuPassage2.ShowShortcut = ((bool)(resources.GetObject("menuPassage2.ShowShortcut")));
            this.menuPassage2.Text = resources.GetString("menuPassage2.Text");
            this.menuPassage2.Visible = ((bool)(resources.GetObject("menuPassage2.Visible")));
            this.menuPassage2.Click += new System.EventHandler(this.menuPassage_Click);
            // 
            // menuPassage3
            // 
            this.menuPassage3.Enabled = ((bool)(resources.GetObject("menuPassage3.Enabled")));
            this.menuPassage3.Index = 2;
            this.menuPassage3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPassage3.Shortcut")));
            this.menuPassage3.ShowShortcut = ((bool)(resources.GetObject("menuPassage3.ShowShortcut")));
            this.menuPassage3.Text = resources.GetString("menuPassage3.Text");
            this.menuPassage3.Visible = ((bool)(resources.GetObject("menuPassage3.Visible")));
            this.menuPassage3.Click += new System.EventHandler(this.menuPassage_Click);
            // 
            // menuPassage4
            // 
            this.menuPassage4.Enabled = ((bool)(resources.GetObject("menuPassage4.Enabled")));
            this.menuPassage4.Index = 3;
            this.menuPassage4.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPassage4.Shortcut")));
            this.menuPassage4.ShowShortcut = ((bool)(resources.GetObject("menuPassage4.ShowShortcut")));
            this.menuPassage4.Text = resources.GetString("menuPassage4.Text");
            this.menuPassage4.Visible = ((bool)(resources.GetObject("menuPassage4.Visible")));
            this.menuPassage4.Click += new System.EventHandler(this.menuPassage_Click);
            // 
            // menuPassage5
            // 
            this.menuPassage5.Enabled = ((bool)(resources.GetObject("menuPassage5.Enabled")));
            this.menuPassage5.Index = 4;
            this.menuPassage5.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPassage5.Shortcut")));
            this.menuPassage5.ShowShortcut = ((bool)(resources.GetObject("menuPassage5.ShowShortcut")));
            this.menuPassage5.Text = resources.GetString("menuPassage5.Text");
            this.menuPassage5.Visible = ((bool)(resources.GetObject("menuPassage5.Visible")));
            this.menuPassage5.Click += new System.EventHandler(this.menuPassage_Click);
            // 
            // menuPassage6
            // 
            this.menuPassage6.Enabled = ((bool)(resources.GetObject("menuPassage6.Enabled")));
            this.menuPassage6.Index = 5;
            this.menuPassage6.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPassage6.Shortcut")));
            this.menuPassage6.ShowShortcut = ((bool)(resources.GetObject("menuPassage6.ShowShortcut")));
            this.menuPassage6.Text = resources.GetString("menuPassage6.Text");
            this.menuPassage6.Visible = ((bool)(resources.GetObject("menuPassage6.Visible")));
            this.menuPassage6.Click += new System.EventHandler(this.menuPassage_Click);
            // 
            // menuPassage7
            // 
            this.menuPassage7.Enabled = ((bool)(resources.GetObject("menuPassage7.Enabled")));
            this.menuPassage7.Index = 6;
            this.menuPassage7.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPassage7.Shortcut")));
            this.menuPassage7.ShowShortcut = ((bool)(resources.GetObject("menuPassage7.ShowShortcut")));
            this.menuPassage7.Text = resources.GetString("menuPassage7.Text");
            this.menuPassage7.Visible = ((bool)(resources.GetObject("menuPassage7.Visible")));
            this.menuPassage7.Click += new System.EventHandler(this.menuPassage_Click);
            // 
            // menuPassage8
            // 
            this.menuPassage8.Enabled = ((bool)(resources.GetObject("menuPassage8.Enabled")));
            this.menuPassage8.Index = 7;
            this.menuPassage8.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPassage8.Shortcut")));
            this.menuPassage8.ShowShortcut = ((bool)(resources.GetObject("menuPassage8.ShowShortcut")));
            this.menuPassage8.Text = resources.GetString("menuPassage8.Text");
            this.menuPassage8.Visible = ((bool)(resources.GetObject("menuPassage8.Visible")));
            this.menuPassage8.Click += new System.EventHandler(this.menuPassage_Click);
            // 
            // menuPassage9
            // 
            this.menuPassage9.Enabled = ((bool)(resources.GetObject("menuPassage9.Enabled")));
            this.menuPassage9.Index = 8;
            this.menuPassage9.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPassage9.Shortcut")));
            this.menuPassage9.ShowShortcut = ((bool)(resources.GetObject("menuPassage9.ShowShortcut")));
            this.menuPassage9.Text = resources.GetString("menuPassage9.Text");
            this.menuPassage9.Visible = ((bool)(resources.GetObject("menuPassage9.Visible")));
            this.menuPassage9.Click += new System.EventHandler(this.menuPassage_Click);
            // 
            // menuPassage10
            // 
            this.menuPassage10.Enabled = ((bool)(resources.GetObject("menuPassage10.Enabled")));
            this.menuPassage10.Index = 9;
            this.menuPassage10.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuPassage10.Shortcut")));
            this.menuPassage10.ShowShortcut = ((bool)(resources.GetObject("menuPassage10.ShowShortcut")));
            this.menuPassage10.Text = resources.GetString("menuPassage10.Text");
            this.menuPassage10.Visible = ((bool)(resources.GetObject("menuPassage10.Visible")));
            this.menuPassage10.Click += new System.EventHandler(this.menuPassage_Click);
            // 
            // ViewControl_Passage
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ViewControl_Passage";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tabPageGrid.ResumeLayout(false);
            this.tabPagePreview.ResumeLayout(false);
            this.tabControlItemList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPassageWindow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            this.ResumeLayout(false);

        }

		private void gridControlPassageWindow_DoubleClick(object sender, System.EventArgs e)
		{
			if(cardView != null && gridItems != null)
			{
				DevExpress.Utils.DXMouseEventArgs mArgs = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(gridItems, e);
				// The editor opens only when the double-click lands on a card; double-clicks on
				// empty space are ignored.
				if(cardView.CalcHitInfo(new System.Drawing.Point(mArgs.X, mArgs.Y)).InCard)
					buttonChange_Click(sender, e);
			}
		}

		protected override void buttonRemove_Click(object sender, EventArgs e)
		{
			base.buttonRemove_Click (sender, e);
			
			// сделать последний элемент активным
			if(cardView.RowCount > 0)
			{
				// After removal the last card is selected, as long as any card remains.
				cardView.SelectRow(cardView.RowCount-1);
			}
		}

		/// <summary>
		/// These flags hold the Shift and Ctrl state from the latest key event; cardView_MouseDown
		/// reads them.
		/// </summary>
		private bool shiftPressed = false;
		private bool ctrlPressed = false;

		private void cardView_KeyDown(object sender, KeyEventArgs e)
		{
			shiftPressed = (e != null && e.Shift);
			ctrlPressed = (e != null && e.Control);
		}

		private void cardView_KeyUp(object sender, KeyEventArgs e)
		{
			shiftPressed = (e != null && e.Shift);
			ctrlPressed = (e != null && e.Control);
		}

		private void cardView_MouseDown(object sender, MouseEventArgs e)
		{
			// With Shift or Ctrl held, the grid's own multi-select handling is left alone.
			if(cardView != null && gridItems != null && !shiftPressed && !ctrlPressed)
			{
				DevExpress.Utils.DXMouseEventArgs mArgs = DevExpress.Utils.DXMouseEventArgs.GetMouseArgs(gridItems, e);
				if(mArgs != null)
				{
					//Если выбрана карточка на которую нажали мышкой, то выбираем только её. 
					//В противном случае, сохраняем выделение и контекстное меню
					System.Drawing.Point downPoint = new System.Drawing.Point(mArgs.X, mArgs.Y);
					DevExpress.XtraGrid.Views.Card.ViewInfo.CardHitInfo downInfo = cardView.CalcHitInfo(downPoint);

					if(downInfo != null && downInfo.InCard)
					{
						// Only a selection of two or more cards is collapsed. For example,
						// clicking one of three selected cards leaves just that card selected and
						// focused.
						if(cardView.SelectedRowsCount > 1)
						{
							int selectedRowHandle = downInfo.RowHandle;
							if(selectedRowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle)
							{
								cardView.ClearSelection();
								cardView.FocusedRowHandle = selectedRowHandle;
								cardView.SelectRow(selectedRowHandle);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// This handler is wired to both GotFocus and LostFocus, so modifier flags left over after
		/// a focus change cannot block the collapse.
		/// </summary>
		private void cardView_GotFocus(object sender, System.EventArgs e)
		{
			shiftPressed = false;
			ctrlPressed = false;
		}

		private int currentPassageNumber = 1;

		private void menuPassage_Click(object sender, EventArgs e)
		{
			MenuItem menuItem = sender as MenuItem;
			if(menuItem != null)
			{
				int passageNumber = GetPassageNumberByMenuItem(menuItem);
				// The button text is set before the check, but every one of the ten items maps to
				// 1..10. Only another sender can give -1, which leaves the number unchanged.
				toolBarButtonSelector.Text = menuItem.Text;
				if(passageNumber > -1)
				{
					currentPassageNumber = passageNumber;
					toolBarButtonSelector.Text = menuItem.Text;

					WSContext.desktopData.PassageNumber = currentPassageNumber;
					// Saving desktopData means the constructor starts from this passage the next
					// time the control is created.
					WSUtils.WriteConfig("desktopConfiguration", WSContext.desktopData);
				}
			}

			// Runs for every sender, including one that is not a MenuItem, reusing the current
			// number.
			ApplyPassageNumberFilter(currentPassageNumber);
		}

		private void ApplyPassageNumberFilter(int nPassageNumber)
		{
			// For example, passage 3 gives "PassageNumber = 3", which matches the PassageNumber
			// column's field.
			cardView.ActiveFilterString = "PassageNumber = " + nPassageNumber;

			//Выбираем записи, которые не соотвтествуют текущему фильтру
			DatabaseObjectList passageList = gridControlPassageWindow.DataSource as DatabaseObjectList;
			if(passageList == null || passageList.Count == 0)
				return;

			PassageWindow current;
			foreach(DatabaseObject dbObj in passageList)
			{
				if(dbObj != null)
				{
					current = dbObj as PassageWindow;
					current.cnt = gridControlPassageWindow;
					// A record whose PassageNumber is 2 gets IsVisible false while passage 3 is
					// selected. The grid reference is set again on every object in the list.
					current.IsVisible = current.PassageNumber == nPassageNumber;
				}
			}		
		}

		/// <summary>
		/// Matches the menu item by reference against menuPassage1..10 and returns -1 for anything
		/// else.
		/// </summary>
		private int GetPassageNumberByMenuItem(MenuItem menuItem)
		{
			int retVal = -1;
			if(menuItem == menuPassage1)
			{
				retVal = 1;
			}
			else if(menuItem == menuPassage2)
			{
				retVal = 2;
			}
			else if(menuItem == menuPassage3)
			{
				retVal = 3;
			}
			else if(menuItem == menuPassage4)
			{
				retVal = 4;
			}
			else if(menuItem == menuPassage5)
			{
				retVal = 5;
			}
			else if(menuItem == menuPassage6)
			{
				retVal = 6;
			}
			else if(menuItem == menuPassage7)
			{
				retVal = 7;
			}
			else if(menuItem == menuPassage8)
			{
				retVal = 8;
			}
			else if(menuItem == menuPassage9)
			{
				retVal = 9;
			}
			else if(menuItem == menuPassage10)
			{
				retVal = 10;
			}

			return retVal;
		}

		/// <summary>
		/// This is the reverse of GetPassageNumberByMenuItem; numbers outside 1..10 give null.
		/// </summary>
		private MenuItem GetMenuItemByPassageNumber(int nPassageNumber)
		{
			switch(nPassageNumber)
			{
				case 1:
					return menuPassage1;
				case 2:
					return menuPassage2;
				case 3:
					return menuPassage3;
				case 4:
					return menuPassage4;
				case 5:
					return menuPassage5;
				case 6:
					return menuPassage6;
				case 7:
					return menuPassage7;
				case 8:
					return menuPassage8;
				case 9:
					return menuPassage9;
				case 10:
					return menuPassage10;
				default:
					return null;
			}
		}

		protected override void buttonSelector_Click(object sender, System.EventArgs e)
		{
			// The menu opens in toolbar coordinates, at the bottom-left corner of the selector
			// button.
			contextMenuSelector.Show(toolBar, new System.Drawing.Point(toolBarButtonSelector.Rectangle.Left, toolBarButtonSelector.Rectangle.Bottom));
		}

		protected override void InitNewObject(DatabaseObject NewObject)
		{
			PassageWindow passage = NewObject as PassageWindow;
			// The new object takes the selected passage and is marked visible, so it passes the
			// active filter and appears at once.
			passage.PassageNumber = currentPassageNumber;
			passage.IsVisible = true;
		}

		public override void ActivateView(Task tItem)
		{
			base.ActivateView (tItem);

			// The filter is re-applied on activation so the cards match currentPassageNumber after
			// the base view has updated.
			ApplyPassageNumberFilter(currentPassageNumber);
		}
	}
}
