using System;
using System.Collections;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор связи группы дверей учета рабочего времени с точкой доступа:
	/// точка доступа и типы прохода через нее на вход и на выход.
	/// </summary>
	public class Editor_WorkTimeDoorGroup_AddLink : BaseEditor
	{
		protected View_Editor_WorkTimeDoorGroup_AddLink myView;
		private System.Windows.Forms.GroupBox groupBoxLink;
		private System.Windows.Forms.Label labelAccessPoint;
		private System.Windows.Forms.ComboBox comboBoxAccessPoint;
		private System.Windows.Forms.Label labelEnterPassType;
		private System.Windows.Forms.ComboBox comboBoxEnterPassType;
		private System.Windows.Forms.Label labelExitPassType;
		private System.Windows.Forms.ComboBox comboBoxExitPassType;

		/// <summary>
		/// точки доступа, уже входящие в группу (не предлагаются)
		/// </summary>
		public ArrayList ExcludeItemIds = new ArrayList();

		public Editor_WorkTimeDoorGroup_AddLink()
		{
			InitializeComponent();
			myView = new View_Editor_WorkTimeDoorGroup_AddLink(WSContext.wsModel);
			myView.MyEditor = this;

			foreach (PassType passType in Enum.GetValues(typeof(PassType)))
			{
				comboBoxEnterPassType.Items.Add(passType);
				comboBoxExitPassType.Items.Add(passType);
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxLink = new System.Windows.Forms.GroupBox();
			this.labelAccessPoint = new System.Windows.Forms.Label();
			this.comboBoxAccessPoint = new System.Windows.Forms.ComboBox();
			this.labelEnterPassType = new System.Windows.Forms.Label();
			this.comboBoxEnterPassType = new System.Windows.Forms.ComboBox();
			this.labelExitPassType = new System.Windows.Forms.Label();
			this.comboBoxExitPassType = new System.Windows.Forms.ComboBox();
			this.groupBoxLink.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxLink
			// 
			this.groupBoxLink.Controls.Add(this.labelAccessPoint);
			this.groupBoxLink.Controls.Add(this.comboBoxAccessPoint);
			this.groupBoxLink.Controls.Add(this.labelEnterPassType);
			this.groupBoxLink.Controls.Add(this.comboBoxEnterPassType);
			this.groupBoxLink.Controls.Add(this.labelExitPassType);
			this.groupBoxLink.Controls.Add(this.comboBoxExitPassType);
			this.groupBoxLink.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxLink.Name = "groupBoxLink";
			this.groupBoxLink.TabIndex = 0;
			this.groupBoxLink.TabStop = false;
			this.groupBoxLink.Text = "&Точка доступа учета рабочего времени";
			// 
			// labelAccessPoint
			// 
			this.labelAccessPoint.Location = new System.Drawing.Point(16, 27);
			this.labelAccessPoint.Name = "labelAccessPoint";
			this.labelAccessPoint.Size = new System.Drawing.Size(136, 16);
			this.labelAccessPoint.Text = "Точка доступа:";
			// 
			// comboBoxAccessPoint
			// 
			this.comboBoxAccessPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAccessPoint.Location = new System.Drawing.Point(160, 24);
			this.comboBoxAccessPoint.Name = "comboBoxAccessPoint";
			this.comboBoxAccessPoint.Size = new System.Drawing.Size(256, 21);
			this.comboBoxAccessPoint.Sorted = true;
			this.comboBoxAccessPoint.TabIndex = 1;
			// 
			// labelEnterPassType
			// 
			this.labelEnterPassType.Location = new System.Drawing.Point(16, 59);
			this.labelEnterPassType.Name = "labelEnterPassType";
			this.labelEnterPassType.Size = new System.Drawing.Size(136, 16);
			this.labelEnterPassType.Text = "Проход на вход:";
			// 
			// comboBoxEnterPassType
			// 
			this.comboBoxEnterPassType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxEnterPassType.FormattingEnabled = true;
			this.comboBoxEnterPassType.Location = new System.Drawing.Point(160, 56);
			this.comboBoxEnterPassType.Name = "comboBoxEnterPassType";
			this.comboBoxEnterPassType.Size = new System.Drawing.Size(256, 21);
			this.comboBoxEnterPassType.TabIndex = 2;
			this.comboBoxEnterPassType.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBoxPassType_Format);
			// 
			// labelExitPassType
			// 
			this.labelExitPassType.Location = new System.Drawing.Point(16, 91);
			this.labelExitPassType.Name = "labelExitPassType";
			this.labelExitPassType.Size = new System.Drawing.Size(136, 16);
			this.labelExitPassType.Text = "Проход на выход:";
			// 
			// comboBoxExitPassType
			// 
			this.comboBoxExitPassType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExitPassType.FormattingEnabled = true;
			this.comboBoxExitPassType.Location = new System.Drawing.Point(160, 88);
			this.comboBoxExitPassType.Name = "comboBoxExitPassType";
			this.comboBoxExitPassType.Size = new System.Drawing.Size(256, 21);
			this.comboBoxExitPassType.TabIndex = 3;
			this.comboBoxExitPassType.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBoxPassType_Format);
			// 
			// Editor_WorkTimeDoorGroup_AddLink
			// 
			this.ClientSize = new System.Drawing.Size(440, 184);
			this.Controls.Add(this.groupBoxLink);
			this.Name = "Editor_WorkTimeDoorGroup_AddLink";
			this.Text = "Точка доступа";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxLink, 0);
			this.groupBoxLink.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			Link_WorkTimeDoorGroupAndItem link = dbObj as Link_WorkTimeDoorGroupAndItem;
			if (link == null) return;

			comboBoxAccessPoint.Items.Clear();
			foreach (AccessPointBase accessPoint in link.AccessPointSourceList)
			{
				if (accessPoint.ID != link.ItemId && ExcludeItemIds.Contains(accessPoint.ID)) continue;
				comboBoxAccessPoint.Items.Add(accessPoint);
				if (accessPoint.ID == link.ItemId) comboBoxAccessPoint.SelectedItem = accessPoint;
			}
			if (comboBoxAccessPoint.SelectedIndex < 0 && comboBoxAccessPoint.Items.Count > 0)
				comboBoxAccessPoint.SelectedIndex = 0;
			comboBoxEnterPassType.SelectedItem = link.EnterPassTypeEnum;
			comboBoxExitPassType.SelectedItem = link.ExitPassTypeEnum;
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			Link_WorkTimeDoorGroupAndItem link = dbObj as Link_WorkTimeDoorGroupAndItem;
			if (link == null) return;

			AccessPointBase accessPoint = comboBoxAccessPoint.SelectedItem as AccessPointBase;
			link.ItemId = (accessPoint != null) ? accessPoint.ID : -1;
			if (comboBoxEnterPassType.SelectedItem != null) link.EnterPassTypeEnum = (PassType)comboBoxEnterPassType.SelectedItem;
			if (comboBoxExitPassType.SelectedItem != null) link.ExitPassTypeEnum = (PassType)comboBoxExitPassType.SelectedItem;
		}

		private void comboBoxPassType_Format(object sender, ListControlConvertEventArgs e)
		{
			if (e.ListItem is PassType) e.Value = Utils.GetResourceByEnum((PassType)e.ListItem);
		}
	}
}
