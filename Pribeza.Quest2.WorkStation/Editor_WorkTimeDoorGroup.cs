using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор группы дверей учета рабочего времени: название, описание и точки доступа
	/// с типами прохода на вход и на выход (Link_WorkTimeDoorGroupAndItem).
	/// </summary>
	public class Editor_WorkTimeDoorGroup : BaseEditor
	{
		protected View_Editor_WorkTimeDoorGroup myView;
		private System.Windows.Forms.Panel panelName;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.GroupBox groupBoxDoors;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonAddLink;
		private System.Windows.Forms.Button buttonChangeLink;
		private System.Windows.Forms.Button buttonRemoveLink;
		public DevExpress.XtraGrid.GridControl gridControlLinks;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewLinks;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEnterPassType;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnExitPassType;

		/// <summary>
		/// редактируемая группа
		/// </summary>
		private WorkTimeDoorGroup editGroup = null;
		private static System.Random rnd = new System.Random((int)DateTime.Now.Ticks);

		public Editor_WorkTimeDoorGroup()
		{
			InitializeComponent();
			myView = new View_Editor_WorkTimeDoorGroup(WSContext.wsModel);
			myView.MyEditor = this;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.panelName = new System.Windows.Forms.Panel();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.groupBoxDoors = new System.Windows.Forms.GroupBox();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonAddLink = new System.Windows.Forms.Button();
			this.buttonChangeLink = new System.Windows.Forms.Button();
			this.buttonRemoveLink = new System.Windows.Forms.Button();
			this.gridControlLinks = new DevExpress.XtraGrid.GridControl();
			this.gridViewLinks = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnItemName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnEnterPassType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnExitPassType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelName.SuspendLayout();
			this.groupBoxDoors.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlLinks)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLinks)).BeginInit();
			this.SuspendLayout();
			// 
			// panelName
			// 
			this.panelName.Controls.Add(this.labelName);
			this.panelName.Controls.Add(this.textBoxName);
			this.panelName.Controls.Add(this.labelDescription);
			this.panelName.Controls.Add(this.textBoxDescription);
			this.panelName.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelName.Name = "panelName";
			this.panelName.Size = new System.Drawing.Size(634, 92);
			this.panelName.TabIndex = 0;
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(8, 11);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(96, 16);
			this.labelName.Text = "Название:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(112, 8);
			this.textBoxName.MaxLength = 64;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(504, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(8, 39);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(96, 16);
			this.labelDescription.Text = "Описание:";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(112, 36);
			this.textBoxDescription.MaxLength = 256;
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(504, 48);
			this.textBoxDescription.TabIndex = 2;
			// 
			// groupBoxDoors
			// 
			this.groupBoxDoors.Controls.Add(this.gridControlLinks);
			this.groupBoxDoors.Controls.Add(this.panelButtons);
			this.groupBoxDoors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxDoors.Name = "groupBoxDoors";
			this.groupBoxDoors.TabIndex = 1;
			this.groupBoxDoors.TabStop = false;
			this.groupBoxDoors.Text = "&Точки доступа учета рабочего времени";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonAddLink);
			this.panelButtons.Controls.Add(this.buttonChangeLink);
			this.panelButtons.Controls.Add(this.buttonRemoveLink);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(628, 32);
			this.panelButtons.TabIndex = 0;
			// 
			// buttonAddLink
			// 
			this.buttonAddLink.Location = new System.Drawing.Point(4, 4);
			this.buttonAddLink.Name = "buttonAddLink";
			this.buttonAddLink.Size = new System.Drawing.Size(100, 23);
			this.buttonAddLink.TabIndex = 0;
			this.buttonAddLink.Text = "Добавить...";
			this.buttonAddLink.Click += new System.EventHandler(this.buttonAddLink_Click);
			// 
			// buttonChangeLink
			// 
			this.buttonChangeLink.Location = new System.Drawing.Point(110, 4);
			this.buttonChangeLink.Name = "buttonChangeLink";
			this.buttonChangeLink.Size = new System.Drawing.Size(100, 23);
			this.buttonChangeLink.TabIndex = 1;
			this.buttonChangeLink.Text = "Изменить...";
			this.buttonChangeLink.Click += new System.EventHandler(this.buttonChangeLink_Click);
			// 
			// buttonRemoveLink
			// 
			this.buttonRemoveLink.Location = new System.Drawing.Point(216, 4);
			this.buttonRemoveLink.Name = "buttonRemoveLink";
			this.buttonRemoveLink.Size = new System.Drawing.Size(100, 23);
			this.buttonRemoveLink.TabIndex = 2;
			this.buttonRemoveLink.Text = "Удалить";
			this.buttonRemoveLink.Click += new System.EventHandler(this.buttonRemoveLink_Click);
			// 
			// gridControlLinks
			// 
			this.gridControlLinks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlLinks.MainView = this.gridViewLinks;
			this.gridControlLinks.Name = "gridControlLinks";
			this.gridControlLinks.TabIndex = 1;
			this.gridControlLinks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridViewLinks});
			this.gridControlLinks.DoubleClick += new System.EventHandler(this.buttonChangeLink_Click);
			// 
			// gridViewLinks
			// 
			this.gridViewLinks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gridColumnItemName,
				this.gridColumnEnterPassType,
				this.gridColumnExitPassType});
			this.gridViewLinks.GridControl = this.gridControlLinks;
			this.gridViewLinks.Name = "gridViewLinks";
			this.gridViewLinks.OptionsBehavior.Editable = false;
			// 
			// gridColumnItemName
			// 
			this.gridColumnItemName.Caption = "Точка доступа";
			this.gridColumnItemName.FieldName = "ItemName";
			this.gridColumnItemName.Name = "gridColumnItemName";
			this.gridColumnItemName.Visible = true;
			this.gridColumnItemName.VisibleIndex = 0;
			this.gridColumnItemName.Width = 240;
			// 
			// gridColumnEnterPassType
			// 
			this.gridColumnEnterPassType.Caption = "Проход на вход";
			this.gridColumnEnterPassType.FieldName = "EnterPassTypeName";
			this.gridColumnEnterPassType.Name = "gridColumnEnterPassType";
			this.gridColumnEnterPassType.Visible = true;
			this.gridColumnEnterPassType.VisibleIndex = 1;
			this.gridColumnEnterPassType.Width = 180;
			// 
			// gridColumnExitPassType
			// 
			this.gridColumnExitPassType.Caption = "Проход на выход";
			this.gridColumnExitPassType.FieldName = "ExitPassTypeName";
			this.gridColumnExitPassType.Name = "gridColumnExitPassType";
			this.gridColumnExitPassType.Visible = true;
			this.gridColumnExitPassType.VisibleIndex = 2;
			this.gridColumnExitPassType.Width = 180;
			// 
			// Editor_WorkTimeDoorGroup
			// 
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.Controls.Add(this.groupBoxDoors);
			this.Controls.Add(this.panelName);
			this.Name = "Editor_WorkTimeDoorGroup";
			this.Text = "Группа дверей учета рабочего времени";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.panelName, 0);
			this.Controls.SetChildIndex(this.groupBoxDoors, 0);
			this.panelName.ResumeLayout(false);
			this.groupBoxDoors.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlLinks)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLinks)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			editGroup = dbObj as WorkTimeDoorGroup;
			if (editGroup == null) return;

			textBoxName.Text = editGroup.Name;
			textBoxDescription.Text = editGroup.Description;
			gridControlLinks.DataSource = editGroup.Link_WorkTimeDoorGroupAndItemList;
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			WorkTimeDoorGroup group = dbObj as WorkTimeDoorGroup;
			if (group == null) return;

			group.Name = textBoxName.Text;
			group.Description = textBoxDescription.Text;
			// точки доступа правятся прямо в списке связей группы
		}

		#region Точки доступа группы

		/// <summary>
		/// Открывает редактор связи; exclude - связь, точку доступа которой можно оставить
		/// </summary>
		private bool EditLink(Link_WorkTimeDoorGroupAndItem link, Link_WorkTimeDoorGroupAndItem exclude, EditorOperation operation)
		{
			Editor_WorkTimeDoorGroup_AddLink editor = new Editor_WorkTimeDoorGroup_AddLink();
			foreach (Link_WorkTimeDoorGroupAndItem groupLink in editGroup.Link_WorkTimeDoorGroupAndItemList)
			{
				if (groupLink != exclude) editor.ExcludeItemIds.Add(groupLink.ItemId);
			}
			bool res = editor.exec(link, operation);
			editor.Dispose();
			return res;
		}

		private void buttonAddLink_Click(object sender, EventArgs e)
		{
			if (editGroup == null) return;
			Link_WorkTimeDoorGroupAndItem link = new Link_WorkTimeDoorGroupAndItem(WSContext.wsModel);
			link.WorkTimeDoorGroupId = editGroup.Id;
			// временный Id: список связей упорядочен по Id
			link.Id = -1 * rnd.Next();
			if (EditLink(link, null, EditorOperation.Add))
			{
				editGroup.Link_WorkTimeDoorGroupAndItemList.Add(link);
				gridControlLinks.RefreshDataSource();
			}
		}

		private void buttonChangeLink_Click(object sender, EventArgs e)
		{
			Link_WorkTimeDoorGroupAndItem link = WSUtils.GetCurGridObject(gridViewLinks) as Link_WorkTimeDoorGroupAndItem;
			if (editGroup == null || link == null) return;
			// правим копию, чтобы не менять связь в модели при отмене
			Link_WorkTimeDoorGroupAndItem copy = link.Clone() as Link_WorkTimeDoorGroupAndItem;
			copy.Model = WSContext.wsModel;
			copy.WorkTimeDoorGroupId = link.WorkTimeDoorGroupId;
			if (EditLink(copy, link, EditorOperation.Change))
			{
				DatabaseObjectList links = editGroup.Link_WorkTimeDoorGroupAndItemList;
				links[links.IndexOf(link)] = copy;
				gridControlLinks.RefreshDataSource();
			}
		}

		private void buttonRemoveLink_Click(object sender, EventArgs e)
		{
			Link_WorkTimeDoorGroupAndItem link = WSUtils.GetCurGridObject(gridViewLinks) as Link_WorkTimeDoorGroupAndItem;
			if (editGroup == null || link == null) return;
			editGroup.Link_WorkTimeDoorGroupAndItemList.Remove(link);
			gridControlLinks.RefreshDataSource();
		}

		#endregion
	}
}
