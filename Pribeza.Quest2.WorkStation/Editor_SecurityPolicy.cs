using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор политики безопасности: название, описание и роли, которым политика назначена.
	/// Список ролей (с отметками Role.Check) выставляет View_Editor_SecurityPolicy, он же сохраняет привязки.
	/// </summary>
	public class Editor_SecurityPolicy : BaseEditor
	{
		private System.Windows.Forms.GroupBox groupBoxCommon;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.GroupBox groupBoxRoles;
		public DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCheck;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
		private System.ComponentModel.IContainer components = null;

		protected View_Editor_SecurityPolicy myView;

		public Editor_SecurityPolicy()
		{
			InitializeComponent();
			myView = new View_Editor_SecurityPolicy(WSContext.wsModel);
			myView.MyEditor = this;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxCommon = new System.Windows.Forms.GroupBox();
			this.labelName = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.groupBoxRoles = new System.Windows.Forms.GroupBox();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnCheck = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.groupBoxCommon.SuspendLayout();
			this.groupBoxRoles.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxCommon
			// 
			this.groupBoxCommon.Controls.Add(this.labelName);
			this.groupBoxCommon.Controls.Add(this.textBoxName);
			this.groupBoxCommon.Controls.Add(this.labelDescription);
			this.groupBoxCommon.Controls.Add(this.textBoxDescription);
			this.groupBoxCommon.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBoxCommon.Name = "groupBoxCommon";
			this.groupBoxCommon.Size = new System.Drawing.Size(634, 112);
			this.groupBoxCommon.TabIndex = 0;
			this.groupBoxCommon.TabStop = false;
			this.groupBoxCommon.Text = "Общие";
			// 
			// labelName
			// 
			this.labelName.Location = new System.Drawing.Point(16, 16);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(200, 16);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "&Название:";
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(16, 32);
			this.textBoxName.MaxLength = 256;
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(600, 20);
			this.textBoxName.TabIndex = 1;
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(16, 60);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(200, 16);
			this.labelDescription.TabIndex = 2;
			this.labelDescription.Text = "&Описание:";
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(16, 76);
			this.textBoxDescription.MaxLength = 256;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new System.Drawing.Size(600, 20);
			this.textBoxDescription.TabIndex = 3;
			// 
			// groupBoxRoles
			// 
			this.groupBoxRoles.Controls.Add(this.gridControl);
			this.groupBoxRoles.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxRoles.Name = "groupBoxRoles";
			this.groupBoxRoles.TabIndex = 1;
			this.groupBoxRoles.TabStop = false;
			this.groupBoxRoles.Text = "Роли, которым назначена политика (и её вложенные политики)";
			// 
			// gridControl
			// 
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.EmbeddedNavigator.Name = "";
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																											 this.repositoryItemCheckEdit});
			this.gridControl.TabIndex = 0;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																									   this.gridView});
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							this.gridColumnCheck,
																							this.gridColumnName,
																							this.gridColumnDescription});
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
																									 new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnName, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gridColumnCheck
			// 
			this.gridColumnCheck.Caption = "Назначена";
			this.gridColumnCheck.ColumnEdit = this.repositoryItemCheckEdit;
			this.gridColumnCheck.FieldName = "Check";
			this.gridColumnCheck.Name = "gridColumnCheck";
			this.gridColumnCheck.OptionsColumn.FixedWidth = true;
			this.gridColumnCheck.VisibleIndex = 0;
			this.gridColumnCheck.Width = 80;
			// 
			// gridColumnName
			// 
			this.gridColumnName.Caption = "Роль";
			this.gridColumnName.FieldName = "Name";
			this.gridColumnName.Name = "gridColumnName";
			this.gridColumnName.OptionsColumn.AllowEdit = false;
			this.gridColumnName.OptionsColumn.ReadOnly = true;
			this.gridColumnName.VisibleIndex = 1;
			this.gridColumnName.Width = 220;
			// 
			// gridColumnDescription
			// 
			this.gridColumnDescription.Caption = "Описание";
			this.gridColumnDescription.FieldName = "Description";
			this.gridColumnDescription.Name = "gridColumnDescription";
			this.gridColumnDescription.OptionsColumn.AllowEdit = false;
			this.gridColumnDescription.OptionsColumn.ReadOnly = true;
			this.gridColumnDescription.VisibleIndex = 2;
			this.gridColumnDescription.Width = 300;
			// 
			// repositoryItemCheckEdit
			// 
			this.repositoryItemCheckEdit.AutoHeight = false;
			this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
			// 
			// Editor_SecurityPolicy
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.Controls.Add(this.groupBoxRoles);
			this.Controls.Add(this.groupBoxCommon);
			this.Name = "Editor_SecurityPolicy";
			this.Text = "Политика безопасности";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxCommon, 0);
			this.Controls.SetChildIndex(this.groupBoxRoles, 0);
			this.groupBoxCommon.ResumeLayout(false);
			this.groupBoxRoles.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			SecurityPolicy policy = dbObj as SecurityPolicy;
			if (policy == null)
			{
				Quest2Logger.Write("Editor_SecurityPolicy.DataToEditor received wrong-type obj");
				return;
			}
			textBoxName.Text = policy.Name;
			textBoxDescription.Text = policy.Description;
			textBoxName.Enabled = !policy.ReadOnly;
			textBoxDescription.Enabled = !policy.ReadOnly;
			// gridControl.DataSource (роли с отметками) уже выставлен видом
			gridControl.RefreshDataSource();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			SecurityPolicy policy = dbObj as SecurityPolicy;
			if (policy == null)
				return;
			// отметки ролей (Role.Check) забирает View_Editor_SecurityPolicy.PrepareDataForTransmiteToDB
			gridView.PostEditor();
			policy.Name = textBoxName.Text.Trim();
			policy.Description = textBoxDescription.Text.Trim();
		}
	}
}
