/*
 * Lists roles in a grid. The constructor builds the designer layout, then wraps the model's role
 * list and the grid in a View_BaseControl_ItemsList. It hands the grid, its view, the editor type
 * and the item type to the base list control before SetViewParam is called. The grid has three
 * read-only columns bound to Name, SecurityPolicies_Name and Operators_Name, sorted by Name. The
 * refresh button loads operators, security policies and policy-role links before running the base
 * handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Repository;

using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Repository;



namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Элемент управления для просмотра и редактирования списка ролей.
	/// </summary>
	public class ViewControl_Role : Pribeza.Quest2.WorkStation.BaseControl_ItemsList
	{
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
		/// <summary> 
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ViewControl_Role()
		{
			// Этот вызов требуется для поддержки конструктора.
			InitializeComponent();

			// Инициализируем представление списка элементов.
			myView = new View_BaseControl_ItemsList(
				WSContext.wsModel,
				WSContext.wsModel.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Role)),
				gridControl);

			// Инициализируем таблицу элементов.
			gridItemView = gridView;
			// Refresh below calls RefreshDataSource on gridItems, so this assignment must happen
			// before any refresh, or that call meets a null reference.
			gridItems = gridControl;
			
			// Задаем параметры базового контрола.
			myEditorType = typeof(Editor_Role);
			itemsType = typeof(Pribeza.Quest2.CommonLibrary.Classes.Role);
			// Called last, so the view, grid, editor type and item type assigned above are already
			// in place when it runs.
			SetViewParam();
		}

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on an explicit Dispose, not from a
			// finalizer, and the base class is always disposed as well.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_Role));
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.gridControl);
			this.tabPageGrid.Name = "tabPageGrid";
			this.tabPageGrid.Controls.SetChildIndex(this.gridControl, 0);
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
			// gridControl
			// 
			this.gridControl.AccessibleDescription = resources.GetString("gridControl.AccessibleDescription");
			this.gridControl.AccessibleName = resources.GetString("gridControl.AccessibleName");
			this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.Anchor")));
			this.gridControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.BackgroundImage")));
			this.gridControl.DataMember = resources.GetString("gridControl.DataMember");
			this.gridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl.Dock")));
			// 
			// gridControl.EmbeddedNavigator
			// 
			this.gridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl.EmbeddedNavigator.AccessibleDescription");
			this.gridControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl.EmbeddedNavigator.AccessibleName");
			this.gridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.EmbeddedNavigator.Anchor")));
			this.gridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.EmbeddedNavigator.BackgroundImage")));
			this.gridControl.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControl.EmbeddedNavigator.Enabled")));
			this.gridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.EmbeddedNavigator.ImeMode")));
			this.gridControl.EmbeddedNavigator.Name = "";
			this.gridControl.EmbeddedNavigator.Text = resources.GetString("gridControl.EmbeddedNavigator.Text");
			this.gridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl.EmbeddedNavigator.TextLocation")));
			this.gridControl.EmbeddedNavigator.TextStringFormat = resources.GetString("gridControl.EmbeddedNavigator.TextStringFormat");
			this.gridControl.EmbeddedNavigator.ToolTip = resources.GetString("gridControl.EmbeddedNavigator.ToolTip");
			this.gridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl.EmbeddedNavigator.ToolTipIconType")));
			this.gridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl.EmbeddedNavigator.ToolTipTitle");
			this.gridControl.Enabled = ((bool)(resources.GetObject("gridControl.Enabled")));
			this.gridControl.Font = ((System.Drawing.Font)(resources.GetObject("gridControl.Font")));
			this.gridControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.ImeMode")));
			this.gridControl.Location = ((System.Drawing.Point)(resources.GetObject("gridControl.Location")));
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																												this.repositoryItemMemoEdit1});
			this.gridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl.RightToLeft")));
			this.gridControl.Size = ((System.Drawing.Size)(resources.GetObject("gridControl.Size")));
			this.gridControl.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
			this.gridControl.TabIndex = ((int)(resources.GetObject("gridControl.TabIndex")));
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																									  this.gridView});
			this.gridControl.Visible = ((bool)(resources.GetObject("gridControl.Visible")));
			// 
			// gridView
			// 
			this.gridView.Appearance.Row.Options.UseTextOptions = true;
			this.gridView.Appearance.Row.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.gridView.ChildGridLevelName = resources.GetString("gridView.ChildGridLevelName");
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							this.gridColumn1,
																							this.gridColumn2,
																							this.gridColumn3});
			this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView.GridControl = this.gridControl;
			this.gridView.GroupFormat = resources.GetString("gridView.GroupFormat");
			this.gridView.GroupPanelText = resources.GetString("gridView.GroupPanelText");
			this.gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																							new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridView.Name = "gridView";
			this.gridView.NewItemRowText = resources.GetString("gridView.NewItemRowText");
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsDetail.AllowZoomDetail = false;
			this.gridView.OptionsDetail.ShowDetailTabs = false;
			this.gridView.OptionsDetail.SmartDetailExpand = false;
			this.gridView.OptionsPrint.PrintFilterInfo = true;
			this.gridView.OptionsView.RowAutoHeight = true;
			this.gridView.OptionsView.ShowAutoFilterRow = true;
			this.gridView.OptionsView.ShowDetailButtons = false;
			this.gridView.PreviewFieldName = resources.GetString("gridView.PreviewFieldName");
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																									  new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView.VertScrollTipFieldName = resources.GetString("gridView.VertScrollTipFieldName");
			this.gridView.ViewCaption = resources.GetString("gridView.ViewCaption");
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = resources.GetString("gridColumn1.Caption");
			this.gridColumn1.CustomizationCaption = resources.GetString("gridColumn1.CustomizationCaption");
			this.gridColumn1.FieldName = "Name";
			this.gridColumn1.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn1.Fixed")));
			this.gridColumn1.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn1.ImageAlignment")));
			this.gridColumn1.ImageIndex = ((int)(resources.GetObject("gridColumn1.ImageIndex")));
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.AllowFocus = false;
			this.gridColumn1.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
			this.gridColumn1.OptionsColumn.ReadOnly = true;
			this.gridColumn1.ToolTip = resources.GetString("gridColumn1.ToolTip");
			this.gridColumn1.Visible = ((bool)(resources.GetObject("gridColumn1.Visible")));
			this.gridColumn1.VisibleIndex = ((int)(resources.GetObject("gridColumn1.VisibleIndex")));
			this.gridColumn1.Width = ((int)(resources.GetObject("gridColumn1.Width")));
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.gridColumn2.Caption = resources.GetString("gridColumn2.Caption");
			this.gridColumn2.ColumnEdit = this.repositoryItemMemoEdit1;
			this.gridColumn2.CustomizationCaption = resources.GetString("gridColumn2.CustomizationCaption");
			this.gridColumn2.FieldName = "SecurityPolicies_Name";
			this.gridColumn2.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn2.Fixed")));
			this.gridColumn2.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn2.ImageAlignment")));
			this.gridColumn2.ImageIndex = ((int)(resources.GetObject("gridColumn2.ImageIndex")));
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.AllowEdit = false;
			this.gridColumn2.OptionsColumn.AllowFocus = false;
			this.gridColumn2.OptionsColumn.ReadOnly = true;
			this.gridColumn2.ToolTip = resources.GetString("gridColumn2.ToolTip");
			this.gridColumn2.Visible = ((bool)(resources.GetObject("gridColumn2.Visible")));
			this.gridColumn2.VisibleIndex = ((int)(resources.GetObject("gridColumn2.VisibleIndex")));
			this.gridColumn2.Width = ((int)(resources.GetObject("gridColumn2.Width")));
			// 
			// repositoryItemMemoEdit1
			// 
			this.repositoryItemMemoEdit1.AccessibleDescription = resources.GetString("repositoryItemMemoEdit1.AccessibleDescription");
			this.repositoryItemMemoEdit1.AccessibleName = resources.GetString("repositoryItemMemoEdit1.AccessibleName");
			this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
			this.repositoryItemMemoEdit1.NullText = resources.GetString("repositoryItemMemoEdit1.NullText");
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = resources.GetString("gridColumn3.Caption");
			this.gridColumn3.CustomizationCaption = resources.GetString("gridColumn3.CustomizationCaption");
			this.gridColumn3.FieldName = "Operators_Name";
			this.gridColumn3.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn3.Fixed")));
			this.gridColumn3.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn3.ImageAlignment")));
			this.gridColumn3.ImageIndex = ((int)(resources.GetObject("gridColumn3.ImageIndex")));
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.AllowFocus = false;
			this.gridColumn3.OptionsColumn.ReadOnly = true;
			this.gridColumn3.SummaryItem.DisplayFormat = resources.GetString("gridColumn3.SummaryItem.DisplayFormat");
			this.gridColumn3.SummaryItem.FieldName = resources.GetString("gridColumn3.SummaryItem.FieldName");
			this.gridColumn3.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.gridColumn3.ToolTip = resources.GetString("gridColumn3.ToolTip");
			this.gridColumn3.Visible = ((bool)(resources.GetObject("gridColumn3.Visible")));
			this.gridColumn3.VisibleIndex = ((int)(resources.GetObject("gridColumn3.VisibleIndex")));
			this.gridColumn3.Width = ((int)(resources.GetObject("gridColumn3.Width")));
			// 
			// ViewControl_Role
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
			this.Name = "ViewControl_Role";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tabPageGrid.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void Refresh()
		{
			base.Refresh ();
			// After the base refresh, the grid re-reads its data source so the rows match the
			// current list.
			gridItems.RefreshDataSource();
		}

		/// <summary>
		/// Функция обработки события "нажатие кнопки обновления"
		/// </summary>
		/// <param name="sender">Кнопка, вызывающая событие</param>
		/// <param name="e">Параметры события</param>
		protected override void buttonRefresh_Click(object sender, EventArgs e)
		{
			// Дополнительно к списку ролей загружаем список операторов, политик безопасности и
			// ссылки связывающие политики безопасности и роли
			WSContext.wsModel.LoadList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Operator));
			WSContext.wsModel.LoadList(typeof(Pribeza.Quest2.CommonLibrary.Classes.SecurityPolicy));
			WSContext.wsModel.LoadList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_SecurityPolicyAndRole));
			// The related lists are loaded first, and the base handler runs only after they are.
			base.buttonRefresh_Click (sender, e);
		}
	}
}
