using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор элемента дерева конфигурации (тип редактора экрана ViewControl_ConfigElement).
	/// Элемент дерева строится из своего объекта и сам ничего не хранит: экран правит объект редактором
	/// по его типу (Editor_BusinessLogicServer, Editor_DeviceServer, Editor_DeviceQuest, Editor_ControllerQuest,
	/// Editor_AccessPointQuest), а этот редактор только показывает элемент.
	/// </summary>
	public class Editor_ConfigElement : BaseEditor
	{
		private Label labelElement;

		public Editor_ConfigElement()
		{
			InitializeComponent();
			needDataBaseOblectCheckSelf = false;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelElement = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelElement
			// 
			this.labelElement.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelElement.Name = "labelElement";
			this.labelElement.Padding = new System.Windows.Forms.Padding(16);
			// 
			// Editor_ConfigElement
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(466, 120);
			this.Controls.Add(this.labelElement);
			this.Name = "Editor_ConfigElement";
			this.Text = "Элемент конфигурации";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.labelElement, 0);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			ConfigElement configElement = dbObj as ConfigElement;
			DatabaseObject element = configElement != null ? configElement.Element : dbObj;
			labelElement.Text = element != null ? element.GetDescriptionString() : "";
		}
	}
}
