using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор окна прохода: точка доступа, проходы через которую показываются в окне, и номер проходной
	/// </summary>
	public class Editor_PassageWindow : BaseEditor
	{
		protected View_Editor_PassageWindow myView;

		private GroupBox groupBoxPassage;
		private Label labelAccessPoint;
		private ComboBox comboBoxAccessPoint;
		private Label labelPassageNumber;
		private NumericUpDown numericPassageNumber;

		public Editor_PassageWindow()
		{
			InitializeComponent();

			myView = new View_Editor_PassageWindow(WSContext.wsModel);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxPassage = new System.Windows.Forms.GroupBox();
			this.labelAccessPoint = new System.Windows.Forms.Label();
			this.comboBoxAccessPoint = new System.Windows.Forms.ComboBox();
			this.labelPassageNumber = new System.Windows.Forms.Label();
			this.numericPassageNumber = new System.Windows.Forms.NumericUpDown();
			this.groupBoxPassage.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxPassage
			// 
			this.groupBoxPassage.Controls.Add(this.labelAccessPoint);
			this.groupBoxPassage.Controls.Add(this.comboBoxAccessPoint);
			this.groupBoxPassage.Controls.Add(this.labelPassageNumber);
			this.groupBoxPassage.Controls.Add(this.numericPassageNumber);
			this.groupBoxPassage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxPassage.Name = "groupBoxPassage";
			this.groupBoxPassage.TabIndex = 0;
			this.groupBoxPassage.TabStop = false;
			// 
			// labelAccessPoint
			// 
			this.labelAccessPoint.Location = new System.Drawing.Point(16, 16);
			this.labelAccessPoint.Name = "labelAccessPoint";
			this.labelAccessPoint.Size = new System.Drawing.Size(432, 16);
			this.labelAccessPoint.Text = "&Точка доступа:";
			// 
			// comboBoxAccessPoint
			// 
			this.comboBoxAccessPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAccessPoint.Location = new System.Drawing.Point(16, 32);
			this.comboBoxAccessPoint.Name = "comboBoxAccessPoint";
			this.comboBoxAccessPoint.Size = new System.Drawing.Size(432, 21);
			this.comboBoxAccessPoint.Sorted = true;
			this.comboBoxAccessPoint.TabIndex = 1;
			// 
			// labelPassageNumber
			// 
			this.labelPassageNumber.Location = new System.Drawing.Point(16, 66);
			this.labelPassageNumber.Name = "labelPassageNumber";
			this.labelPassageNumber.Size = new System.Drawing.Size(200, 16);
			this.labelPassageNumber.Text = "&Номер проходной:";
			// 
			// numericPassageNumber
			// 
			this.numericPassageNumber.Location = new System.Drawing.Point(224, 64);
			this.numericPassageNumber.Maximum = new decimal(10);
			this.numericPassageNumber.Minimum = new decimal(1);
			this.numericPassageNumber.Name = "numericPassageNumber";
			this.numericPassageNumber.Size = new System.Drawing.Size(64, 20);
			this.numericPassageNumber.TabIndex = 2;
			this.numericPassageNumber.Value = new decimal(1);
			// 
			// Editor_PassageWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(466, 152);
			this.Controls.Add(this.groupBoxPassage);
			this.Name = "Editor_PassageWindow";
			this.Text = "Окно прохода";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBoxPassage, 0);
			this.groupBoxPassage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override View GetCurrentView()
		{
			return myView;
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			PassageWindow passage = dbObj as PassageWindow;
			if (passage == null)
				return;
			comboBoxAccessPoint.Items.Clear();
			foreach (DatabaseObject ap in WSContext.wsModel.GetDatabaseObjectList(typeof(AccessPointBase)))
			{
				if (ap == null)
					continue;
				comboBoxAccessPoint.Items.Add(ap);
				if (ap.Id == passage.ItemId)
					comboBoxAccessPoint.SelectedItem = ap;
			}
			numericPassageNumber.Value = Math.Max(numericPassageNumber.Minimum, Math.Min(numericPassageNumber.Maximum, passage.PassageNumber));
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			PassageWindow passage = dbObj as PassageWindow;
			if (passage == null)
				return;
			DatabaseObject ap = comboBoxAccessPoint.SelectedItem as DatabaseObject;
			// без точки доступа CheckSelf откажет (Message_WrongData_NotSetItem)
			passage.ItemId = ap != null ? ap.Id : -1;
			passage.PassageNumber = (int)numericPassageNumber.Value;
		}
	}
}
