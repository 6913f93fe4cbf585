/*
 * Lists security policies in a tree list with read-only Name and Roles_Name columns. The
 * constructor wraps the model's policy list and the tree in a View_BaseControl_ItemsList. It
 * registers the tree, the editor type and the item type with the base list control and clears
 * defaultCanAdd before calling SetViewParam. The refresh button loads roles and policy-role links
 * before running the base handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;

using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;


namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Элемент управления для просмотра и редактирования списка политик безопасности.
	/// </summary>
	public class ViewControl_SecurityPolicy : Pribeza.Quest2.WorkStation.BaseControl_ItemsList
	{
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnRoles;
        private DevExpress.XtraTreeList.TreeList treeListPolicies;
		/// <summary> 
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ViewControl_SecurityPolicy()
		{
			// Этот вызов требуется для поддержки конструктора.
			InitializeComponent();

			// Инициализируем представление списка элементов.
			myView = new View_BaseControl_ItemsList(
				WSContext.wsModel,
				WSContext.wsModel.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.SecurityPolicy)),
				treeListPolicies);

			// Инициализируем таблицу элементов.
			treeListItems = treeListPolicies;
			// Задаем параметры базового контрола.
			myEditorType = typeof(Editor_SecurityPolicy);
			itemsType = typeof(Pribeza.Quest2.CommonLibrary.Classes.SecurityPolicy);
			// политики задаются конфигурацией задач: добавлять их нельзя (SecurityPolicy.CanAdd)
			defaultCanAdd = false;
			// Kept after every assignment above, including defaultCanAdd, so they are all set when
			// it runs.
			SetViewParam();
		}

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on an explicit Dispose, and the base class
			// is disposed in either case.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_SecurityPolicy));
			this.treeListPolicies = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnRoles = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListPolicies)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.treeListPolicies);
			this.tabPageGrid.Name = "tabPageGrid";
			this.tabPageGrid.Controls.SetChildIndex(this.treeListPolicies, 0);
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
			// treeListPolicies
			// 
			this.treeListPolicies.AccessibleDescription = resources.GetString("treeListPolicies.AccessibleDescription");
			this.treeListPolicies.AccessibleName = resources.GetString("treeListPolicies.AccessibleName");
			this.treeListPolicies.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("treeListPolicies.Anchor")));
			this.treeListPolicies.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("treeListPolicies.BackgroundImage")));
			this.treeListPolicies.BestFitVisibleOnly = ((bool)(resources.GetObject("treeListPolicies.BestFitVisibleOnly")));
			this.treeListPolicies.ColumnPanelRowHeight = ((int)(resources.GetObject("treeListPolicies.ColumnPanelRowHeight")));
			this.treeListPolicies.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
																											this.treeListColumnName,
																											this.treeListColumnRoles});
			this.treeListPolicies.CustomizationRowCount = ((int)(resources.GetObject("treeListPolicies.CustomizationRowCount")));
			this.treeListPolicies.DataMember = resources.GetString("treeListPolicies.DataMember");
			this.treeListPolicies.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("treeListPolicies.Dock")));
			this.treeListPolicies.DragExpandDelay = ((int)(resources.GetObject("treeListPolicies.DragExpandDelay")));
			this.treeListPolicies.Enabled = ((bool)(resources.GetObject("treeListPolicies.Enabled")));
			this.treeListPolicies.Font = ((System.Drawing.Font)(resources.GetObject("treeListPolicies.Font")));
			this.treeListPolicies.HorzScrollVisibility = ((DevExpress.XtraTreeList.ScrollVisibility)(resources.GetObject("treeListPolicies.HorzScrollVisibility")));
			this.treeListPolicies.ImageIndexFieldName = resources.GetString("treeListPolicies.ImageIndexFieldName");
			this.treeListPolicies.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("treeListPolicies.ImeMode")));
			this.treeListPolicies.KeyFieldName = resources.GetString("treeListPolicies.KeyFieldName");
			this.treeListPolicies.Location = ((System.Drawing.Point)(resources.GetObject("treeListPolicies.Location")));
			this.treeListPolicies.Name = "treeListPolicies";
			this.treeListPolicies.OptionsPrint.PrintAllNodes = true;
			this.treeListPolicies.OptionsPrint.PrintFilledTreeIndent = true;
			this.treeListPolicies.OptionsPrint.PrintHorzLines = false;
			this.treeListPolicies.OptionsPrint.PrintVertLines = false;
			this.treeListPolicies.OptionsView.ShowHorzLines = false;
			this.treeListPolicies.OptionsView.ShowVertLines = false;
			this.treeListPolicies.ParentFieldName = resources.GetString("treeListPolicies.ParentFieldName");
			this.treeListPolicies.PreviewFieldName = resources.GetString("treeListPolicies.PreviewFieldName");
			this.treeListPolicies.PreviewLineCount = ((int)(resources.GetObject("treeListPolicies.PreviewLineCount")));
			this.treeListPolicies.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("treeListPolicies.RightToLeft")));
			this.treeListPolicies.RootValue = resources.GetObject("treeListPolicies.RootValue");
			this.treeListPolicies.RowHeight = ((int)(resources.GetObject("treeListPolicies.RowHeight")));
			this.treeListPolicies.ShowButtonMode = ((DevExpress.XtraTreeList.ShowButtonModeEnum)(resources.GetObject("treeListPolicies.ShowButtonMode")));
			this.treeListPolicies.Size = ((System.Drawing.Size)(resources.GetObject("treeListPolicies.Size")));
			this.treeListPolicies.TabIndex = ((int)(resources.GetObject("treeListPolicies.TabIndex")));
			this.treeListPolicies.VertScrollVisibility = ((DevExpress.XtraTreeList.ScrollVisibility)(resources.GetObject("treeListPolicies.VertScrollVisibility")));
			this.treeListPolicies.Visible = ((bool)(resources.GetObject("treeListPolicies.Visible")));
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
			this.treeListColumnName.OptionsColumn.AllowFocus = false;
			this.treeListColumnName.OptionsColumn.ReadOnly = true;
			this.treeListColumnName.RowFooterSummary = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnName.RowFooterSummary")));
			this.treeListColumnName.RowFooterSummaryStrFormat = resources.GetString("treeListColumnName.RowFooterSummaryStrFormat");
			this.treeListColumnName.SortOrder = ((System.Windows.Forms.SortOrder)(resources.GetObject("treeListColumnName.SortOrder")));
			this.treeListColumnName.SummaryFooter = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnName.SummaryFooter")));
			this.treeListColumnName.SummaryFooterStrFormat = resources.GetString("treeListColumnName.SummaryFooterStrFormat");
			this.treeListColumnName.VisibleIndex = ((int)(resources.GetObject("treeListColumnName.VisibleIndex")));
			this.treeListColumnName.Width = ((int)(resources.GetObject("treeListColumnName.Width")));
			// 
			// treeListColumnRoles
			// 
			this.treeListColumnRoles.AllNodesSummary = ((bool)(resources.GetObject("treeListColumnRoles.AllNodesSummary")));
			this.treeListColumnRoles.Caption = resources.GetString("treeListColumnRoles.Caption");
			this.treeListColumnRoles.FieldName = "Roles_Name";
			this.treeListColumnRoles.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("treeListColumnRoles.ImageAlignment")));
			this.treeListColumnRoles.ImageIndex = ((int)(resources.GetObject("treeListColumnRoles.ImageIndex")));
			this.treeListColumnRoles.MinWidth = ((int)(resources.GetObject("treeListColumnRoles.MinWidth")));
			this.treeListColumnRoles.Name = "treeListColumnRoles";
			this.treeListColumnRoles.OptionsColumn.AllowEdit = false;
			this.treeListColumnRoles.OptionsColumn.AllowFocus = false;
			this.treeListColumnRoles.OptionsColumn.ReadOnly = true;
			this.treeListColumnRoles.RowFooterSummary = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnRoles.RowFooterSummary")));
			this.treeListColumnRoles.RowFooterSummaryStrFormat = resources.GetString("treeListColumnRoles.RowFooterSummaryStrFormat");
			this.treeListColumnRoles.SortOrder = ((System.Windows.Forms.SortOrder)(resources.GetObject("treeListColumnRoles.SortOrder")));
			this.treeListColumnRoles.SummaryFooter = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnRoles.SummaryFooter")));
			this.treeListColumnRoles.SummaryFooterStrFormat = resources.GetString("treeListColumnRoles.SummaryFooterStrFormat");
			this.treeListColumnRoles.VisibleIndex = ((int)(resources.GetObject("treeListColumnRoles.VisibleIndex")));
			this.treeListColumnRoles.Width = ((int)(resources.GetObject("treeListColumnRoles.Width")));
			// 
			// ViewControl_SecurityPolicy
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
			this.Name = "ViewControl_SecurityPolicy";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tabPageGrid.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeListPolicies)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Функция обработки события "нажатие кнопки обновления"
		/// </summary>
		/// <param name="sender">Кнопка, вызывающая событие</param>
		/// <param name="e">Параметры события</param>
		protected override void buttonRefresh_Click(object sender, EventArgs e)
		{
			// Дополнительно к списку политик безопасности загружаем список ролей и ссылки связывающие
			// политики безопасности и роли
			WSContext.wsModel.LoadList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Role));
			WSContext.wsModel.LoadList(typeof(Pribeza.Quest2.CommonLibrary.Classes.Link_SecurityPolicyAndRole));
			// Roles and their links to policies are loaded before the base handler does its own
			// refresh.
			base.buttonRefresh_Click (sender, e);
		}
	}
}
