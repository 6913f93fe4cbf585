/*
 * Shows the Car records from the model in a read-only grid, bound by field name to car properties
 * and sorted by number. The constructor wraps the model's car list in a base list view tied to the
 * grid, records the editor and item types, and asks a new editor instance whether the list may be
 * changed before applying view parameters. Printing builds badges from the selected cars and opens
 * a preview. Deletion asks for confirmation when a car's UserID is not -1.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraPrinting;

using Pribeza.Quest2.CommonLibrary.Classes;


namespace Pribeza.Quest2.WorkStation
{
	public class ViewControl_Car : BaseControl_ItemsList
	{
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridCarNumber;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCarModel;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCarColor;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCarParkNumbers;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCarOwnerName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnAccessGranted_Till_Description;
		private System.ComponentModel.IContainer components = null;

		#region êîíñòðóêòîð
		public ViewControl_Car()
		{
			InitializeComponent();
			// ñîçäàåì view
			myView = new View_BaseControl_ItemsList(WSContext.wsModel,
					WSContext.wsModel.GetDatabaseObjectList(typeof(Car)), gridControl);
			// çàïîëíÿåì ãðèä
			gridItemView = gridView;
			gridItems = gridControl;

			// ñîõðàíÿåì òèïû
			// òèïû ýëåìåíòîâ ñïèñêà
			this.myEditorType = typeof (Editor_Car);
			this.itemsType = typeof( Car);
			// ìîæíî ëè ðåäàêòèðîâàòü ñïèñîê
			BaseEditor ed = (BaseEditor) Activator.CreateInstance(this.myEditorType);
			this.canChangeList = ed.CanChangeList;
			// ñîõðàíÿåì ïàðàìåòðû è ðàñêàëûâàåìñÿ
			SetViewParam();
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_Car));
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridCarNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnCarModel = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnCarColor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnCarParkNumbers = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnCarOwnerName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnAccessGranted_Till_Description = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			((System.Windows.Forms.Control)(this.labelTaslConfigCaption)).Name = resources.GetString("labelTaslConfigCaption.Name");
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.gridControl);
			this.tabPageGrid.Name = resources.GetString("tabPageGrid.Name");
			this.tabPageGrid.Controls.SetChildIndex(this.gridControl, 0);
			// 
			// tabPagePreview
			// 
			this.tabPagePreview.Name = resources.GetString("tabPagePreview.Name");
			// 
			// tabControlItemList
			// 
			this.tabControlItemList.Name = resources.GetString("tabControlItemList.Name");
			// 
			// toolBar
			// 
			this.toolBar.Name = resources.GetString("toolBar.Name");
			// 
			// questPrintPreviewControl
			// 
			this.questPrintPreviewControl.Name = resources.GetString("questPrintPreviewControl.Name");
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
			this.gridControl.EmbeddedNavigator.SuperTip = ((DevExpress.Utils.SuperToolTip)(resources.GetObject("gridControl.EmbeddedNavigator.SuperTip")));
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
			this.gridView.ChildGridLevelName = resources.GetString("gridView.ChildGridLevelName");
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							this.gridCarNumber,
																							this.gridColumnCarModel,
																							this.gridColumnCarColor,
																							this.gridColumnCarParkNumbers,
																							this.gridColumnCarOwnerName,
																							this.gridColumnAccessGranted_Till_Description});
			this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView.GridControl = this.gridControl;
			this.gridView.GroupFormat = resources.GetString("gridView.GroupFormat");
			this.gridView.GroupPanelText = resources.GetString("gridView.GroupPanelText");
			this.gridView.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
																							  new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "", null, "(Кол-во: {0})")});
			this.gridView.Name = "gridView";
			this.gridView.NewItemRowText = resources.GetString("gridView.NewItemRowText");
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsView.ShowAutoFilterRow = true;
			this.gridView.PreviewFieldName = resources.GetString("gridView.PreviewFieldName");
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																									 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridCarNumber, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView.VertScrollTipFieldName = resources.GetString("gridView.VertScrollTipFieldName");
			this.gridView.ViewCaption = resources.GetString("gridView.ViewCaption");
			// 
			// gridCarNumber
			// 
			this.gridCarNumber.Caption = resources.GetString("gridCarNumber.Caption");
			this.gridCarNumber.CustomizationCaption = resources.GetString("gridCarNumber.CustomizationCaption");
			this.gridCarNumber.FieldName = "Number";
			this.gridCarNumber.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridCarNumber.Fixed")));
			this.gridCarNumber.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridCarNumber.ImageAlignment")));
			this.gridCarNumber.ImageIndex = ((int)(resources.GetObject("gridCarNumber.ImageIndex")));
			this.gridCarNumber.Name = "gridCarNumber";
			this.gridCarNumber.OptionsColumn.AllowFocus = false;
			this.gridCarNumber.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gridCarNumber.OptionsColumn.ReadOnly = true;
			this.gridCarNumber.ToolTip = resources.GetString("gridCarNumber.ToolTip");
			this.gridCarNumber.Visible = ((bool)(resources.GetObject("gridCarNumber.Visible")));
			this.gridCarNumber.VisibleIndex = ((int)(resources.GetObject("gridCarNumber.VisibleIndex")));
			this.gridCarNumber.Width = ((int)(resources.GetObject("gridCarNumber.Width")));
			// 
			// gridColumnCarModel
			// 
			this.gridColumnCarModel.Caption = resources.GetString("gridColumnCarModel.Caption");
			this.gridColumnCarModel.CustomizationCaption = resources.GetString("gridColumnCarModel.CustomizationCaption");
			this.gridColumnCarModel.FieldName = "CarModel";
			this.gridColumnCarModel.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnCarModel.Fixed")));
			this.gridColumnCarModel.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnCarModel.ImageAlignment")));
			this.gridColumnCarModel.ImageIndex = ((int)(resources.GetObject("gridColumnCarModel.ImageIndex")));
			this.gridColumnCarModel.Name = "gridColumnCarModel";
			this.gridColumnCarModel.OptionsColumn.AllowEdit = false;
			this.gridColumnCarModel.OptionsColumn.AllowFocus = false;
			this.gridColumnCarModel.OptionsColumn.ReadOnly = true;
			this.gridColumnCarModel.ToolTip = resources.GetString("gridColumnCarModel.ToolTip");
			this.gridColumnCarModel.Visible = ((bool)(resources.GetObject("gridColumnCarModel.Visible")));
			this.gridColumnCarModel.VisibleIndex = ((int)(resources.GetObject("gridColumnCarModel.VisibleIndex")));
			this.gridColumnCarModel.Width = ((int)(resources.GetObject("gridColumnCarModel.Width")));
			// 
			// gridColumnCarColor
			// 
			this.gridColumnCarColor.Caption = resources.GetString("gridColumnCarColor.Caption");
			this.gridColumnCarColor.CustomizationCaption = resources.GetString("gridColumnCarColor.CustomizationCaption");
			this.gridColumnCarColor.FieldName = "Color";
			this.gridColumnCarColor.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnCarColor.Fixed")));
			this.gridColumnCarColor.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnCarColor.ImageAlignment")));
			this.gridColumnCarColor.ImageIndex = ((int)(resources.GetObject("gridColumnCarColor.ImageIndex")));
			this.gridColumnCarColor.Name = "gridColumnCarColor";
			this.gridColumnCarColor.OptionsColumn.AllowEdit = false;
			this.gridColumnCarColor.OptionsColumn.AllowFocus = false;
			this.gridColumnCarColor.OptionsColumn.ReadOnly = true;
			this.gridColumnCarColor.ToolTip = resources.GetString("gridColumnCarColor.ToolTip");
			this.gridColumnCarColor.Visible = ((bool)(resources.GetObject("gridColumnCarColor.Visible")));
			this.gridColumnCarColor.VisibleIndex = ((int)(resources.GetObject("gridColumnCarColor.VisibleIndex")));
			this.gridColumnCarColor.Width = ((int)(resources.GetObject("gridColumnCarColor.Width")));
			// 
			// gridColumnCarParkNumbers
			// 
			this.gridColumnCarParkNumbers.Caption = resources.GetString("gridColumnCarParkNumbers.Caption");
			this.gridColumnCarParkNumbers.CustomizationCaption = resources.GetString("gridColumnCarParkNumbers.CustomizationCaption");
			this.gridColumnCarParkNumbers.FieldName = "ParkNumbers_Description";
			this.gridColumnCarParkNumbers.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnCarParkNumbers.Fixed")));
			this.gridColumnCarParkNumbers.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnCarParkNumbers.ImageAlignment")));
			this.gridColumnCarParkNumbers.ImageIndex = ((int)(resources.GetObject("gridColumnCarParkNumbers.ImageIndex")));
			this.gridColumnCarParkNumbers.Name = "gridColumnCarParkNumbers";
			this.gridColumnCarParkNumbers.OptionsColumn.AllowEdit = false;
			this.gridColumnCarParkNumbers.OptionsColumn.AllowFocus = false;
			this.gridColumnCarParkNumbers.OptionsColumn.ReadOnly = true;
			this.gridColumnCarParkNumbers.ToolTip = resources.GetString("gridColumnCarParkNumbers.ToolTip");
			this.gridColumnCarParkNumbers.Visible = ((bool)(resources.GetObject("gridColumnCarParkNumbers.Visible")));
			this.gridColumnCarParkNumbers.VisibleIndex = ((int)(resources.GetObject("gridColumnCarParkNumbers.VisibleIndex")));
			this.gridColumnCarParkNumbers.Width = ((int)(resources.GetObject("gridColumnCarParkNumbers.Width")));
			// 
			// gridColumnCarOwnerName
			// 
			this.gridColumnCarOwnerName.Caption = resources.GetString("gridColumnCarOwnerName.Caption");
			this.gridColumnCarOwnerName.CustomizationCaption = resources.GetString("gridColumnCarOwnerName.CustomizationCaption");
			this.gridColumnCarOwnerName.FieldName = "OwnerName";
			this.gridColumnCarOwnerName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnCarOwnerName.Fixed")));
			this.gridColumnCarOwnerName.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnCarOwnerName.ImageAlignment")));
			this.gridColumnCarOwnerName.ImageIndex = ((int)(resources.GetObject("gridColumnCarOwnerName.ImageIndex")));
			this.gridColumnCarOwnerName.Name = "gridColumnCarOwnerName";
			this.gridColumnCarOwnerName.OptionsColumn.AllowEdit = false;
			this.gridColumnCarOwnerName.OptionsColumn.AllowFocus = false;
			this.gridColumnCarOwnerName.OptionsColumn.ReadOnly = true;
			this.gridColumnCarOwnerName.ToolTip = resources.GetString("gridColumnCarOwnerName.ToolTip");
			this.gridColumnCarOwnerName.Visible = ((bool)(resources.GetObject("gridColumnCarOwnerName.Visible")));
			this.gridColumnCarOwnerName.VisibleIndex = ((int)(resources.GetObject("gridColumnCarOwnerName.VisibleIndex")));
			this.gridColumnCarOwnerName.Width = ((int)(resources.GetObject("gridColumnCarOwnerName.Width")));
			// 
			// gridColumnAccessGranted_Till_Description
			// 
			this.gridColumnAccessGranted_Till_Description.Caption = resources.GetString("gridColumnAccessGranted_Till_Description.Caption");
			this.gridColumnAccessGranted_Till_Description.CustomizationCaption = resources.GetString("gridColumnAccessGranted_Till_Description.CustomizationCaption");
			this.gridColumnAccessGranted_Till_Description.FieldName = "AccessGranted_Till_Description";
			this.gridColumnAccessGranted_Till_Description.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnAccessGranted_Till_Description.Fixed")));
			this.gridColumnAccessGranted_Till_Description.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnAccessGranted_Till_Description.ImageAlignment")));
			this.gridColumnAccessGranted_Till_Description.ImageIndex = ((int)(resources.GetObject("gridColumnAccessGranted_Till_Description.ImageIndex")));
			this.gridColumnAccessGranted_Till_Description.Name = "gridColumnAccessGranted_Till_Description";
			this.gridColumnAccessGranted_Till_Description.OptionsColumn.AllowEdit = false;
			this.gridColumnAccessGranted_Till_Description.OptionsColumn.AllowFocus = false;
			this.gridColumnAccessGranted_Till_Description.OptionsColumn.ReadOnly = true;
			this.gridColumnAccessGranted_Till_Description.ToolTip = resources.GetString("gridColumnAccessGranted_Till_Description.ToolTip");
			this.gridColumnAccessGranted_Till_Description.Visible = ((bool)(resources.GetObject("gridColumnAccessGranted_Till_Description.Visible")));
			this.gridColumnAccessGranted_Till_Description.VisibleIndex = ((int)(resources.GetObject("gridColumnAccessGranted_Till_Description.VisibleIndex")));
			this.gridColumnAccessGranted_Till_Description.Width = ((int)(resources.GetObject("gridColumnAccessGranted_Till_Description.Width")));
			// 
			// ViewControl_Car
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
			this.Name = "ViewControl_Car";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.tabPageGrid.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// ïå÷àòàíèå
		/// </summary>
		protected override void buttonPrint_Click(object sender, EventArgs e)
		{
			// ïîëó÷àåì òåêóùóþ ëèöåíçèþ
			LicenceDescrition licDescr_cur = null;
			// With no licence source, licDescr_cur stays null and badges are filled with a null
			// licence.
			if (WSContext.LSforWS != null)
			{
				WSContext.LSforWS.GetCurrentLicence(out licDescr_cur);
			}
			// ïîëó÷àåì ñïèñîê  òåêóùèõ ïðåäñòàâèòåëåé ïåðâàíû÷àëüíîé èíôîðìàöèè
			DatabaseObjectList objList = GetCurObjectList();
			// An empty or missing selection ends the click with no preview and no message.
			if (objList == null || objList.Count == 0)
				return;
			// ôîðìèðóåì ñïèñîê êàðò äëÿ äðóêà
			ArrayList lis = new ArrayList();
			Badge badge;
			foreach (Car car in objList)
			{
				// Cars without a badge are skipped, so 3 selected cars of which 1 has a badge give
				// a one-badge preview.
				if (car != null && car.Badge != null)
				{
					badge = (Badge)car.Badge.Clone();
					// FillFromDatabaseObject is called on the object returned by Clone, not on
					// car.Badge itself.
					badge.FillFromDatabaseObject(car, licDescr_cur);
					lis.Add(badge);
				}
			}
			// åñëè åñòü êàðòû äëÿ ïå÷àòè, ìîæíî íà÷èíàòü
			if (lis.Count > 0)
			{
				PrintingSystem printingSystem1 = questPrintPreviewControl.PrintControl.PrintingSystem;
				printingSystem1.SetCommandVisibility(PrintingSystemCommand.Watermark, CommandVisibility.None);
				PrintableComponentLink printLink = new PrintableComponentLink(printingSystem1);
				// The link is added to the preview control's printing system on every click.
				printingSystem1.Links.AddRange(new object[] { printLink });

				printLink.Component = new BadgeListPrint(lis);
				// Create a preview window for PrintableComponentLink.
				printLink.ShowPreview();
			}
			else
			{
				// ñîîáùèòü, ÷òî ó âñåõ âûäåëåííûõ àâòîìîáèëåé çàêðåïëåííûõ êàðò íåò
				string msg = WSContext.wsResourse.Message_Warning_CarsDontHaveBages;
				// Reached only when every selected car lacked a badge.
				MessageBox.Show(msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// ïðîâåðÿåò íà ôàêò òîãî, ìîæíî ëè óäàëèòü ñïèñîê ýëåìåíòîâ 
		/// (âîçìîæíî äîáàâëåíî ïðåäóïðåæäåíèå, çàïðåò è äð.)
		/// ýëåìåíòû ïåðåäàþòñÿ â ÎÁÙÅÉ êîëëåêöèè (òèï êîòîðîé çàäàåòñÿ â ïîëå àâòî) !!!
		/// </summary>
		/// <param name="list">ñïèñîê ýëåìåíòîâ ñ äàííûìè</param>
		/// <returns>òðè ðåçóëüòàòà:
		/// true - - äàííåå ðåêîðä óäàëÿòü ìîæíî (ïðîèñõîäèò óäàëåíèå)
		/// false - íåóäàëÿòü
		/// ïåðåäà÷à êîíòðîëèðóåòñÿ ñíàðóæè
		/// </returns>
		protected override bool Check_CanRemove (ArrayList list)
		{
			Car car = null;
			// âíà÷àëå ïðîâåðÿåì, ìîæíî ëè óäàëÿòü âîîáùå
			bool can_Delete = true;
			foreach (DatabaseObject dbo in list)
			{
				car = dbo as Car;
				// The first Car whose UserID is not -1 stops the scan; items that are not Car
				// never block deletion.
				if (car != null && car.UserID != -1)
				{
					can_Delete = false;
					break;
				}
			}
			// åñëè íåëüçÿ óäàëÿòü, ñîîáùàåì ïî÷åìó è âûõîäèì
			if (!can_Delete)
			{
				// For a single item, car is the one that stopped the scan and its owner's name
				// goes into the message. For several items, one general message covers them all.
				string message = list.Count > 1 ? WSContext.wsResourse.MsgCarsDelete : WSContext.wsResourse.MsgCarDelete(car.Owner.VisibleNameFIO);
				// Only a Yes answer allows deletion; No or closing the box keeps the records.
				can_Delete = DialogResult.Yes == MessageBox.Show(message,
							this.labelTaslConfigCaption.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}
			return can_Delete;
		}
	}
}
