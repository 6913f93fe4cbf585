using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор подразделения: наименование и родительское подразделение
	/// </summary>
	public class Editor_Department : BaseEditor
	{
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelNameEng;
		private System.Windows.Forms.Label labelParent;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxNameEng;
		public Pribeza.Quest2.WorkStation.Control.QuestPopupControlTreeList questPopupControlTreeListParentDepartmentName;
		protected View_Editor_Department myView;

		public Editor_Department()
		{
			InitializeComponent();
			myView = new View_Editor_Department(WSContext.wsModel);
			myView.MyEditor = this;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelName = new System.Windows.Forms.Label();
			this.labelNameEng = new System.Windows.Forms.Label();
			this.labelParent = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.textBoxNameEng = new System.Windows.Forms.TextBox();
			this.questPopupControlTreeListParentDepartmentName = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlTreeList();
			this.SuspendLayout();
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(12, 19);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(160, 16);
			this.labelName.Text = "&Наименование:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(176, 16);
			this.textBoxName.MaxLength = 255;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(300, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelNameEng
			// 
			this.labelNameEng.Location = new System.Drawing.Point(12, 51);
			this.labelNameEng.Name = "labelNameEng";
			this.labelNameEng.Size = new System.Drawing.Size(160, 16);
			this.labelNameEng.Text = "Наименование (&англ.):";
			// 
			// textBoxNameEng
			// 
			this.textBoxNameEng.Location = new System.Drawing.Point(176, 48);
			this.textBoxNameEng.MaxLength = 255;
			this.textBoxNameEng.Name = "textBoxNameEng";
			this.textBoxNameEng.Size = new System.Drawing.Size(300, 20);
			this.textBoxNameEng.TabIndex = 2;
			// 
			// labelParent
			// 
			this.labelParent.Location = new System.Drawing.Point(12, 83);
			this.labelParent.Name = "labelParent";
			this.labelParent.Size = new System.Drawing.Size(160, 16);
			this.labelParent.Text = "&Входит в подразделение:";
			// 
			// questPopupControlTreeListParentDepartmentName
			// 
			this.questPopupControlTreeListParentDepartmentName.AddNotDefinedItem = true;
			this.questPopupControlTreeListParentDepartmentName.NotDefinedItemText = "<верхний уровень>";
			this.questPopupControlTreeListParentDepartmentName.TreatDel = true;
			this.questPopupControlTreeListParentDepartmentName.Location = new System.Drawing.Point(176, 80);
			this.questPopupControlTreeListParentDepartmentName.Name = "questPopupControlTreeListParentDepartmentName";
			this.questPopupControlTreeListParentDepartmentName.Size = new System.Drawing.Size(300, 21);
			this.questPopupControlTreeListParentDepartmentName.TabIndex = 3;
			// 
			// Editor_Department
			// 
			this.ClientSize = new System.Drawing.Size(492, 168);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelNameEng);
			this.Controls.Add(this.textBoxNameEng);
			this.Controls.Add(this.labelParent);
			this.Controls.Add(this.questPopupControlTreeListParentDepartmentName);
			this.Name = "Editor_Department";
			this.Text = "Подразделение";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		/// <summary>
		/// список подразделений для выбора родителя заполняет View_Editor_Department
		/// </summary>
		protected override void DataToEditor(DatabaseObject dbObj)
		{
			Department department = dbObj as Department;
			if (department == null)
				return;
			textBoxName.Text = department.Name;
			textBoxNameEng.Text = department.NameEng;
			questPopupControlTreeListParentDepartmentName.EditValue = department.ParentDepartment;
			textBoxName.SelectAll();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			Department department = dbObj as Department;
			if (department == null)
				return;
			department.Name = textBoxName.Text.Trim();
			department.NameEng = textBoxNameEng.Text.Trim();
			DatabaseObject parent = questPopupControlTreeListParentDepartmentName.EditValue as DatabaseObject;
			department.ParentDepartmentId = (parent != null) ? parent.Id : -1;
		}
	}
}
