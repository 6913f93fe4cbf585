/*
 * Shows the configuration hierarchy of ConfigElement items in a single-column tree and lets the
 * user add, change, remove and auto-configure the objects those items wrap. The constructor builds
 * the view over the model's ConfigElement list and points the inherited treeListItems at the tree,
 * so every handler here reads the current node through WSUtils.GetCurTreeObject. Add, change,
 * remove and auto-configure each choose what to do from the type of the wrapped Element and send
 * the result through the model's controller, showing the OperationResult text in a message box
 * when it fails. Selection changes re-run the base logic and then set the enabled state of the
 * extra "Поиск..." toolbar button.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.Utils.Menu;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation {

	/// <summary>
	/// List control whose rows are ConfigElement wrappers rather than the business objects
	/// themselves; each handler works on the wrapped Element.
	/// </summary>
	public class ViewControl_ConfigElement : BaseControl_ItemsList {
		private DevExpress.XtraTreeList.TreeList treeListConfig;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnConfig;
		private System.Windows.Forms.ToolBarButton toolBarButtonAutoConfig;
		private DevExpress.Utils.ImageCollection imageCollectionConfig;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
	
		public ViewControl_ConfigElement() : base(){
			defaultCanAdd = false;

			InitializeComponent();

			// The view is given the model's ConfigElement list, the tree to fill and the five
			// types listed here.
			myView = new View_BaseControl_ItemsList(WSContext.wsModel, WSContext.wsModel.GetDatabaseObjectList(typeof(ConfigElement)),
																				   treeListConfig,
																				   new Type[] {typeof(BusinessLogicalServer),
																				                                typeof(DeviceServer), 
																				                                typeof(QuestConfig), 
																				                                typeof(Device), 
																				                                typeof(Item)});
			// Every handler in this class reads treeListItems, so it must point at the tree before
			// any event can fire.
			treeListItems = treeListConfig;			
			myEditorType  = typeof(Editor_ConfigElement);
			itemsType     = typeof(ConfigElement);
	
			// Called last, after the view, tree, editor type and item type are all assigned.
			SetViewParam();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			// Only the designer container is disposed here; the tree and image collection it
			// created are left to base.Dispose.
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ViewControl_ConfigElement));
			this.treeListConfig = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumnConfig = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imageCollectionConfig = new DevExpress.Utils.ImageCollection(this.components);
			this.toolBarButtonAutoConfig = new System.Windows.Forms.ToolBarButton();
			this.tabPageGrid.SuspendLayout();
			this.tabPagePreview.SuspendLayout();
			this.tabControlItemList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListConfig)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionConfig)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTaslConfigCaption
			// 
			this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
			this.labelTaslConfigCaption.Size = new System.Drawing.Size(143, 25);
			this.labelTaslConfigCaption.Text = "Конфигурация";
			// 
			// tabPageGrid
			// 
			this.tabPageGrid.Controls.Add(this.treeListConfig);
			this.tabPageGrid.Name = "tabPageGrid";
			this.tabPageGrid.Controls.SetChildIndex(this.treeListConfig, 0);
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
			System.Windows.Forms.ToolBarButton[] toolBarButtosMy = {this.toolBarButtonAutoConfig};
			this.toolBar.Buttons.AddRange(toolBarButtosMy);
			this.toolBar.Name = "toolBar";
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// questPrintPreviewControl
			// 
			this.questPrintPreviewControl.Name = "questPrintPreviewControl";
			// 
			// treeListConfig
			// 
			this.treeListConfig.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
																										  this.treeListColumnConfig});
			this.treeListConfig.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeListConfig.Location = new System.Drawing.Point(0, 28);
			this.treeListConfig.Name = "treeListConfig";
			this.treeListConfig.OptionsBehavior.KeepSelectedOnClick = false;
			this.treeListConfig.OptionsPrint.PrintAllNodes = true;
			this.treeListConfig.OptionsPrint.PrintFilledTreeIndent = true;
			this.treeListConfig.OptionsPrint.PrintHorzLines = false;
			this.treeListConfig.OptionsPrint.PrintVertLines = false;
			this.treeListConfig.OptionsSelection.UseIndicatorForSelection = true;
			this.treeListConfig.OptionsView.ShowHorzLines = false;
			this.treeListConfig.OptionsView.ShowVertLines = false;
			this.treeListConfig.RootValue = -1;
			this.treeListConfig.SelectImageList = this.imageCollectionConfig;
			this.treeListConfig.Size = new System.Drawing.Size(912, 426);
			this.treeListConfig.TabIndex = 18;
			// 
			// treeListColumnConfig
			// 
			this.treeListColumnConfig.Caption = "Конфигурация";
			this.treeListColumnConfig.FieldName = "Name";
			this.treeListColumnConfig.MinWidth = 27;
			this.treeListColumnConfig.Name = "treeListColumnConfig";
			this.treeListColumnConfig.OptionsColumn.AllowFocus = false;
			this.treeListColumnConfig.OptionsColumn.AllowMove = false;
			this.treeListColumnConfig.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListColumnConfig.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.treeListColumnConfig.SummaryFooter = DevExpress.XtraTreeList.SummaryItemType.Count;
			this.treeListColumnConfig.VisibleIndex = 0;
			this.treeListColumnConfig.Width = 400;
			// 
			// imageCollectionConfig
			// 
			this.imageCollectionConfig.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionConfig.ImageStream")));
			this.imageCollectionConfig.TransparentColor = System.Drawing.Color.Black;
			// 
			// toolBarButtonAutoConfig
			// 
			this.toolBarButtonAutoConfig.ImageIndex = 6;
			this.toolBarButtonAutoConfig.Text = "Поиск...";
			// 
			// ViewControl_ConfigElement
			// 
			this.Name = "ViewControl_ConfigElement";
			this.tabPageGrid.ResumeLayout(false);
			this.tabPagePreview.ResumeLayout(false);
			this.tabControlItemList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeListConfig)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollectionConfig)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override DatabaseObject CreateNewObject(){
			// пустой элемент (без объекта): добавлять можно только в выбранную ветку, SetViewParam читает его CanAdd
			return new ConfigElement();
		}

		/// <summary>
		/// Picks an editor from the Element's type; any type not listed in the switch makes the
		/// button do nothing.
		/// </summary>
		protected override void buttonChange_Click(object sender, System.EventArgs e) {
			ConfigElement curItem = null;
			if (treeListItems != null){
				curItem = WSUtils.GetCurTreeObject(treeListItems) as ConfigElement;
			}
			if (curItem == null) return;

			BaseEditor curEditor = null;
			// Element is cast to DatabaseObject before its type is read.
			switch (((DatabaseObject)curItem.Element).GetDatabaseObjectType()){
				case DatabaseObjectType.AccessPointQuest:
					curEditor = new Editor_AccessPointQuest();
					break;
				case DatabaseObjectType.BusinessLogicalServer:                    
					curEditor = new Editor_BusinessLogicServer();
					break;
				case DatabaseObjectType.DeviceServer:                    
					curEditor = new Editor_DeviceServer();
					break;
				case DatabaseObjectType.Device_Quest:
					curEditor = new Editor_DeviceQuest();
					break;
				case DatabaseObjectType.Controller_Quest:
					curEditor = new Editor_ControllerQuest();
					break;
				default:
					break;
			}

			if (curEditor == null) return;

			// Editing happens only when exactly one object is selected; an empty or multiple
			// selection returns silently.
			DatabaseObjectList list = GetCurObjectList();
			if (list == null || list.Count == 0) return;

			if (list.Count == 1){
				// The editor works on the Clone result, and only that copy is passed to
				// controller.Change, and only when exec returns true.
				DatabaseObject copy = ((DatabaseObject)curItem.Element).Clone() as DatabaseObject;

				if (curEditor.exec(copy, BaseEditor.EditorOperation.Change, this)){
					OperationResult res = myView.wsModel.controller.Change(copy);
					if (!res){
						MessageBox.Show(res.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
		}

		/// <summary>
		/// Adds a child one level below the selected node: under a BusinessLogicalServer a
		/// DeviceServer, under a DeviceServer a Device_Quest, under a Device_Quest a
		/// Controller_Quest.
		/// </summary>
		protected override void buttonAdd_Click(object sender, System.EventArgs e) {
			ConfigElement curItem = null;
			if (treeListItems != null){
				curItem = WSUtils.GetCurTreeObject(treeListItems) as ConfigElement;
			}
			if (curItem == null) return;

			DatabaseObject owner = curItem.Element;
			if (owner == null) return;

			DatabaseObjectWithName newItem = null;
			BaseEditor curEditor = null;
			switch (owner.GetDatabaseObjectType()){
				case DatabaseObjectType.BusinessLogicalServer:                    
					curEditor = new Editor_DeviceServer();
					newItem = new DeviceServer(owner as BusinessLogicalServer);
					break;
				case DatabaseObjectType.DeviceServer:                    
					curEditor = new Editor_DeviceQuest();
					newItem = new Device_Quest(owner as DeviceServer);
					break;
				case DatabaseObjectType.Device_Quest:
					curEditor = new Editor_ControllerQuest();
					newItem = new Controller_Quest(owner as Device_Quest);
					break;
				// Any other owner type leaves newItem null and the handler returns without a
				// prompt.
				default:
					break;
			}

			if (newItem == null) return;
			if (curEditor == null) return;

			// The model is attached and uniqName called before the editor opens, so the dialog
			// starts from a generated name.
			newItem.Model = WSContext.wsModel;
			newItem.uniqName();

			if (curEditor.exec(newItem, BaseEditor.EditorOperation.Add)){
				OperationResult res = myView.wsModel.controller.Add(newItem);
				if (!res){
					MessageBox.Show(res.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}

		//Удаление
		protected override void buttonRemove_Click(object sender, System.EventArgs e) {
			// Selection and grouping are saved once before the loop, taken from the grid view when
			// one exists and from the tree otherwise.
			DatabaseObjectList list = GetCurObjectList();
			if (list != null){
				Hashtable curSelGroup = null;
				if (gridItemView != null) {
					curSelGroup = WSUtils.SaveGridSelectionAndGroup(gridItemView);
				}else{
					curSelGroup = WSUtils.SaveTreeSelectionAndGroup(treeListItems);
				}					

				// Each selected element is confirmed separately, so declining one still lets the
				// loop go on to the next.
				foreach(ConfigElement curItem in list){
					if (curItem != null){
						DatabaseObject curObject = curItem.Element;
						if (curObject != null && DialogResult.Yes == MessageBox.Show(WSContext.wsResourse.MsgDelete(curObject.ToString()), 
							                                                                                   labelTaslConfigCaption.Text, 
							                                                                                   MessageBoxButtons.YesNo, 
							                                                                                   MessageBoxIcon.Question)){
							OperationResult res = myView.wsModel.controller.Remove(curObject);
							// Selection is restored after every removal, whether or not it
							// succeeded, before any error message is shown.
							WSUtils.RestoreTreeSelectionAndGroup(treeListItems, curSelGroup);
	
							if (!res){
								MessageBox.Show(res.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);					
							}
						}
					}
				}
			}

			// With nothing left, Remove and Change are disabled outright; otherwise the selection
			// handler is re-run with null arguments to recompute button states.
			if (mainList.Count == 0){
				toolBarButtonRemove.Enabled = false;
				toolBarButtonChange.Enabled = false;
			}else if (treeListItems != null) {
				treeList_SelectionChanged(null, null);
			}
		}

		/// <summary>
		/// Reloads the six object lists first, then the generated lists, and only then lets the
		/// base refresh rebuild the view.
		/// </summary>
		protected override void buttonRefresh_Click(object sender, System.EventArgs e) {
			WSContext.wsModel.LoadList(typeof(AccessPointQuest));
			WSContext.wsModel.LoadList(typeof(AccessPointQuest2));
			WSContext.wsModel.LoadList(typeof(DeviceServer));
			WSContext.wsModel.LoadList(typeof(BusinessLogicalServer));
			WSContext.wsModel.LoadList(typeof(Device_Quest));
			WSContext.wsModel.LoadList(typeof(Controller_Quest));

			WSContext.wsModel.LoadGeneratedLists();
			base.buttonRefresh_Click(sender, e);
		}

		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) {
			// Only the auto-configure button is routed from this ToolBar event.
			if (e.Button == toolBarButtonAutoConfig){
				buttonAutoConfig_Click(sender, e);
			}
		}

		/// <summary>
		/// Runs only for a selected DeviceServer whose CanUpdate is true; any other selection gets
		/// the information message instead.
		/// </summary>
		protected virtual void buttonAutoConfig_Click(object sender, System.EventArgs e){
			ConfigElement curConfigElement = null;
			if (treeListItems != null){
				curConfigElement = WSUtils.GetCurTreeObject(treeListItems) as ConfigElement;
			}
			if (curConfigElement == null) return;

			DeviceServer curDevSrv = curConfigElement.Element as DeviceServer;
			if (curDevSrv != null && curDevSrv.CanUpdate){
				WizardAutoConfigQuest wz = new WizardAutoConfigQuest(curDevSrv);
				
				// The new QuestConfig is filled by FillAsExist before the wizard sees it, so the
				// wizard opens on that content.
				QuestConfig curConfig = new QuestConfig(curDevSrv);
				curConfig.FillAsExist();

				// The config is added through the controller only when the wizard returns true.
				if (wz.exec(curConfig, BaseEditor.EditorOperation.Add)){
					OperationResult res = myView.wsModel.controller.Add(curConfig);
					if (!res){
						MessageBox.Show(res.ToString(), labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}else{
				MessageBox.Show("Поиск подключенного оборудования возможен только когда выбран сервер устройств без веток контроллеров",labelTaslConfigCaption.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}		

		/// <summary>
		/// Base selection logic runs first, then this override sets the auto-configure button.
		/// </summary>
		protected override void treeList_SelectionChanged(object sender, System.EventArgs e){
			base.treeList_SelectionChanged(sender, e);

			DatabaseObjectList objList = GetCurObjectList();
			// A multi-selection, or a null list, disables auto-configure.
			if (objList == null || objList.Count > 1){
				toolBarButtonAutoConfig.Enabled = false;
				return;
			}

			ConfigElement curConf = WSUtils.GetCurTreeObject(treeListItems) as ConfigElement;			
			// Enabling reads CanAutoConfig, while the click handler checks CanUpdate on a
			// DeviceServer, so an enabled button can still lead to the information message.
			toolBarButtonAutoConfig.Enabled = (curConf != null && curConf.CanAutoConfig);
		}
	}
}
