using System;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Редактор автомобиля: номер, модель, цвет, парковочные номера, срок пропуска,
	/// владелец и шаблон пропуска. Умеет изменять несколько автомобилей сразу:
	/// тогда меняются только те поля, которые изменил оператор (номер не меняется).
	/// </summary>
	public class Editor_Car : BaseEditor
	{
		private System.Windows.Forms.Label labelNumber;
		private System.Windows.Forms.Label labelModel;
		private System.Windows.Forms.Label labelColor;
		private System.Windows.Forms.Label labelParkNumbers;
		private System.Windows.Forms.Label labelTill;
		private System.Windows.Forms.Label labelOwner;
		private System.Windows.Forms.Label labelBadge;
		private System.Windows.Forms.TextBox textBoxNumber;
		private System.Windows.Forms.TextBox textBoxModel;
		private System.Windows.Forms.TextBox textBoxColor;
		private System.Windows.Forms.TextBox textBoxPark1;
		private System.Windows.Forms.TextBox textBoxPark2;
		private System.Windows.Forms.TextBox textBoxPark3;
		private System.Windows.Forms.TextBox textBoxPark4;
		private Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl questDateTimeControlTill;
		public Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid questPopupControlGridOwner;
		public Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid questPopupControlGridBadge;

		/// <summary>
		/// редактируется группа автомобилей
		/// </summary>
		private bool groupEdit = false;

		/// <summary>
		/// значения полей, показанные оператору (при групповом редактировании меняются только измененные)
		/// </summary>
		private object[] shownValues = null;

		public Editor_Car()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelNumber = new System.Windows.Forms.Label();
			this.labelModel = new System.Windows.Forms.Label();
			this.labelColor = new System.Windows.Forms.Label();
			this.labelParkNumbers = new System.Windows.Forms.Label();
			this.labelTill = new System.Windows.Forms.Label();
			this.labelOwner = new System.Windows.Forms.Label();
			this.labelBadge = new System.Windows.Forms.Label();
			this.textBoxNumber = new System.Windows.Forms.TextBox();
			this.textBoxModel = new System.Windows.Forms.TextBox();
			this.textBoxColor = new System.Windows.Forms.TextBox();
			this.textBoxPark1 = new System.Windows.Forms.TextBox();
			this.textBoxPark2 = new System.Windows.Forms.TextBox();
			this.textBoxPark3 = new System.Windows.Forms.TextBox();
			this.textBoxPark4 = new System.Windows.Forms.TextBox();
			this.questDateTimeControlTill = new Pribeza.Quest2.WorkStation.Control.QuestDateTimeControl();
			this.questPopupControlGridOwner = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.questPopupControlGridBadge = new Pribeza.Quest2.WorkStation.Control.QuestPopupControlGrid();
			this.SuspendLayout();
			// 
			// labelNumber
			// 
			this.labelNumber.Location = new System.Drawing.Point(12, 19);
			this.labelNumber.Name = "labelNumber";
			this.labelNumber.Size = new System.Drawing.Size(150, 16);
			this.labelNumber.Text = "&Номер автомобиля:";
			// 
			// textBoxNumber
			// 
			this.textBoxNumber.Location = new System.Drawing.Point(166, 16);
			this.textBoxNumber.MaxLength = 255;
			this.textBoxNumber.Name = "textBoxNumber";
			this.textBoxNumber.Size = new System.Drawing.Size(300, 20);
			this.textBoxNumber.TabIndex = 1;
			// 
			// labelModel
			// 
			this.labelModel.Location = new System.Drawing.Point(12, 47);
			this.labelModel.Name = "labelModel";
			this.labelModel.Size = new System.Drawing.Size(150, 16);
			this.labelModel.Text = "&Модель:";
			// 
			// textBoxModel
			// 
			this.textBoxModel.Location = new System.Drawing.Point(166, 44);
			this.textBoxModel.MaxLength = 255;
			this.textBoxModel.Name = "textBoxModel";
			this.textBoxModel.Size = new System.Drawing.Size(300, 20);
			this.textBoxModel.TabIndex = 2;
			// 
			// labelColor
			// 
			this.labelColor.Location = new System.Drawing.Point(12, 75);
			this.labelColor.Name = "labelColor";
			this.labelColor.Size = new System.Drawing.Size(150, 16);
			this.labelColor.Text = "&Цвет:";
			// 
			// textBoxColor
			// 
			this.textBoxColor.Location = new System.Drawing.Point(166, 72);
			this.textBoxColor.MaxLength = 255;
			this.textBoxColor.Name = "textBoxColor";
			this.textBoxColor.Size = new System.Drawing.Size(300, 20);
			this.textBoxColor.TabIndex = 3;
			// 
			// labelParkNumbers
			// 
			this.labelParkNumbers.Location = new System.Drawing.Point(12, 103);
			this.labelParkNumbers.Name = "labelParkNumbers";
			this.labelParkNumbers.Size = new System.Drawing.Size(150, 16);
			this.labelParkNumbers.Text = "&Парковочные номера:";
			// 
			// textBoxPark1
			// 
			this.textBoxPark1.Location = new System.Drawing.Point(166, 100);
			this.textBoxPark1.Name = "textBoxPark1";
			this.textBoxPark1.Size = new System.Drawing.Size(69, 20);
			this.textBoxPark1.TabIndex = 4;
			// 
			// textBoxPark2
			// 
			this.textBoxPark2.Location = new System.Drawing.Point(243, 100);
			this.textBoxPark2.Name = "textBoxPark2";
			this.textBoxPark2.Size = new System.Drawing.Size(69, 20);
			this.textBoxPark2.TabIndex = 5;
			// 
			// textBoxPark3
			// 
			this.textBoxPark3.Location = new System.Drawing.Point(320, 100);
			this.textBoxPark3.Name = "textBoxPark3";
			this.textBoxPark3.Size = new System.Drawing.Size(69, 20);
			this.textBoxPark3.TabIndex = 6;
			// 
			// textBoxPark4
			// 
			this.textBoxPark4.Location = new System.Drawing.Point(397, 100);
			this.textBoxPark4.Name = "textBoxPark4";
			this.textBoxPark4.Size = new System.Drawing.Size(69, 20);
			this.textBoxPark4.TabIndex = 7;
			// 
			// labelTill
			// 
			this.labelTill.Location = new System.Drawing.Point(12, 131);
			this.labelTill.Name = "labelTill";
			this.labelTill.Size = new System.Drawing.Size(150, 16);
			this.labelTill.Text = "Пропуск &действует до:";
			// 
			// questDateTimeControlTill
			// 
			this.questDateTimeControlTill.Location = new System.Drawing.Point(166, 128);
			this.questDateTimeControlTill.Name = "questDateTimeControlTill";
			this.questDateTimeControlTill.Size = new System.Drawing.Size(180, 22);
			this.questDateTimeControlTill.TabIndex = 8;
			this.questDateTimeControlTill.TimeEditMask = "HH:mm";
			// 
			// labelOwner
			// 
			this.labelOwner.Location = new System.Drawing.Point(12, 161);
			this.labelOwner.Name = "labelOwner";
			this.labelOwner.Size = new System.Drawing.Size(150, 16);
			this.labelOwner.Text = "&Владелец:";
			// 
			// questPopupControlGridOwner
			// 
			this.questPopupControlGridOwner.AddNotDefinedItem = true;
			this.questPopupControlGridOwner.FieldName = "VisibleNameForComboBox";
			this.questPopupControlGridOwner.Location = new System.Drawing.Point(166, 158);
			this.questPopupControlGridOwner.Name = "questPopupControlGridOwner";
			this.questPopupControlGridOwner.NotDefinedItemText = "<не назначен>";
			this.questPopupControlGridOwner.Size = new System.Drawing.Size(300, 21);
			this.questPopupControlGridOwner.TabIndex = 9;
			this.questPopupControlGridOwner.TreatDel = true;
			// 
			// labelBadge
			// 
			this.labelBadge.Location = new System.Drawing.Point(12, 190);
			this.labelBadge.Name = "labelBadge";
			this.labelBadge.Size = new System.Drawing.Size(150, 16);
			this.labelBadge.Text = "&Шаблон пропуска:";
			// 
			// questPopupControlGridBadge
			// 
			this.questPopupControlGridBadge.AddNotDefinedItem = true;
			this.questPopupControlGridBadge.Location = new System.Drawing.Point(166, 187);
			this.questPopupControlGridBadge.Name = "questPopupControlGridBadge";
			this.questPopupControlGridBadge.NotDefinedItemText = "<не назначен>";
			this.questPopupControlGridBadge.Size = new System.Drawing.Size(300, 21);
			this.questPopupControlGridBadge.TabIndex = 10;
			this.questPopupControlGridBadge.TreatDel = true;
			// 
			// Editor_Car
			// 
			this.ClientSize = new System.Drawing.Size(482, 272);
			this.Controls.Add(this.labelNumber);
			this.Controls.Add(this.textBoxNumber);
			this.Controls.Add(this.labelModel);
			this.Controls.Add(this.textBoxModel);
			this.Controls.Add(this.labelColor);
			this.Controls.Add(this.textBoxColor);
			this.Controls.Add(this.labelParkNumbers);
			this.Controls.Add(this.textBoxPark1);
			this.Controls.Add(this.textBoxPark2);
			this.Controls.Add(this.textBoxPark3);
			this.Controls.Add(this.textBoxPark4);
			this.Controls.Add(this.labelTill);
			this.Controls.Add(this.questDateTimeControlTill);
			this.Controls.Add(this.labelOwner);
			this.Controls.Add(this.questPopupControlGridOwner);
			this.Controls.Add(this.labelBadge);
			this.Controls.Add(this.questPopupControlGridBadge);
			this.Name = "Editor_Car";
			this.Text = "Автомобиль";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override bool CanChangeList
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// значения полей в порядке: модель, цвет, 4 парковочных номера, срок, владелец, шаблон
		/// </summary>
		private object[] GetValues()
		{
			return new object[] {
				textBoxModel.Text, textBoxColor.Text,
				textBoxPark1.Text, textBoxPark2.Text, textBoxPark3.Text, textBoxPark4.Text,
				questDateTimeControlTill.EditValue,
				CommonLibrary.Utils.GetDababaseObjectId(questPopupControlGridOwner.EditValue),
				CommonLibrary.Utils.GetDababaseObjectId(questPopupControlGridBadge.EditValue) };
		}

		protected override void DataToEditor(DatabaseObject dbObj)
		{
			Car car = dbObj as Car;
			if (car == null)
				return;
			textBoxNumber.Text = car.Number;
			textBoxModel.Text = car.CarModel;
			textBoxColor.Text = car.Color;
			textBoxPark1.Text = car.ParkNumber1;
			textBoxPark2.Text = car.ParkNumber2;
			textBoxPark3.Text = car.ParkNumber3;
			textBoxPark4.Text = car.ParkNumber4;
			questDateTimeControlTill.EditValue = car.AccessGranted_Till;

			questPopupControlGridOwner.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(User));
			questPopupControlGridOwner.EditValue = car.Owner;

			// шаблоны пропусков для автомобилей
			DatabaseObjectList badges = new DatabaseObjectList(typeof(Badge));
			foreach (Badge badge in WSContext.wsModel.GetDatabaseObjectList(typeof(Badge)))
			{
				if (badge.Type == 2)
					badges.Add(badge);
			}
			questPopupControlGridBadge.DataSource = badges;
			questPopupControlGridBadge.EditValue = car.Badge;
			textBoxNumber.SelectAll();
		}

		protected override void DataToEditor(DatabaseObjectList dbObjList)
		{
			base.DataToEditor(dbObjList);
			groupEdit = (dbObjList != null && dbObjList.Count > 1);
			textBoxNumber.Enabled = !groupEdit;
			if (groupEdit)
			{
				// поля, различные у автомобилей группы, показываются пустыми
				Car first = dbObjList[0] as Car;
				textBoxNumber.Text = "";
				foreach (Car car in dbObjList)
				{
					if (car.CarModel != first.CarModel)
						textBoxModel.Text = "";
					if (car.Color != first.Color)
						textBoxColor.Text = "";
					if (car.ParkNumbers != first.ParkNumbers)
						textBoxPark1.Text = textBoxPark2.Text = textBoxPark3.Text = textBoxPark4.Text = "";
					if (car.UserID != first.UserID)
						questPopupControlGridOwner.EmptyField = true;
					if (car.BadgeID != first.BadgeID)
						questPopupControlGridBadge.EmptyField = true;
				}
				this.Text = "Автомобили (" + dbObjList.Count + ")";
			}
			shownValues = GetValues();
		}

		protected override void EditorToData(DatabaseObject dbObj)
		{
			Car car = dbObj as Car;
			if (car == null)
				return;
			object[] values = GetValues();
			for (int i = 0; i < values.Length; i++)
			{
				// при групповом редактировании меняются только измененные оператором поля
				if (groupEdit && shownValues != null && object.Equals(values[i], shownValues[i]))
					continue;
				switch (i)
				{
					case 0: car.CarModel = ((string)values[i]).Trim(); break;
					case 1: car.Color = ((string)values[i]).Trim(); break;
					case 2: car.ParkNumber1 = ((string)values[i]).Trim(); break;
					case 3: car.ParkNumber2 = ((string)values[i]).Trim(); break;
					case 4: car.ParkNumber3 = ((string)values[i]).Trim(); break;
					case 5: car.ParkNumber4 = ((string)values[i]).Trim(); break;
					case 6: car.AccessGranted_Till = (DateTime)values[i]; break;
					case 7: car.UserID = (int)values[i]; break;
					case 8: car.BadgeID = (int)values[i]; break;
				}
			}
			if (!groupEdit)
				car.Number = textBoxNumber.Text.Trim();
		}
	}
}
