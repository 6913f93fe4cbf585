using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Базовый модальный редактор объекта (или списка объектов) БД.
	/// exec переносит данные объекта в контролы (DataToEditor), показывает диалог
	/// и по OK переносит их обратно в объект (EditorToData).
	/// </summary>
	public class BaseEditor : System.Windows.Forms.Form
	{
		/// <summary>
		/// Вид операции, для которой открыт редактор
		/// </summary>
		public enum EditorOperation
		{
			Add,
			Change,
			// прежние имена добавления
			Append = Add,
			eEditor_Add = Add
		}

		protected System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;
		protected System.Windows.Forms.ImageList imageListForButtons;
		protected System.Windows.Forms.Timer timerCheckChange;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// редактируемые объекты
		/// </summary>
		protected DatabaseObjectList dbObjectList = null;

		/// <summary>
		/// редактируется список (групповое редактирование)
		/// </summary>
		protected bool editList = false;

		/// <summary>
		/// проверять объект (CheckSelf) перед закрытием по OK
		/// </summary>
		protected bool needDataBaseOblectCheckSelf = true;

		/// <summary>
		/// экран, из которого вызван редактор
		/// </summary>
		protected BaseControl_ItemsList myBaseControl_ItemsList = null;

		/// <summary>
		/// текущая операция
		/// </summary>
		protected EditorOperation currentOperation = EditorOperation.Add;

		/// <summary>
		/// вопрос перед сохранением группы объектов
		/// </summary>
		protected string Message_GroupSave = null;

		public BaseEditor()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.imageListForButtons = new System.Windows.Forms.ImageList(this.components);
			this.timerCheckChange = new System.Windows.Forms.Timer(this.components);
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.buttonOK);
			this.groupBox1.Controls.Add(this.buttonCancel);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox1.Location = new System.Drawing.Point(0, 407);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(634, 48);
			this.groupBox1.TabIndex = 100;
			this.groupBox1.TabStop = false;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(454, 16);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "ОК";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(540, 16);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Отмена";
			// 
			// imageListForButtons
			// 
			this.imageListForButtons.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageListForButtons.ImageSize = new System.Drawing.Size(16, 16);
			this.imageListForButtons.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// timerCheckChange
			// 
			this.timerCheckChange.Interval = 500;
			this.timerCheckChange.Tick += new System.EventHandler(this.timerCheckChange_Tick);
			// 
			// BaseEditor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BaseEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Редактор";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region методы, перекрываемые редакторами

		/// <summary>
		/// Представление модели, которое готовит данные редактора
		/// </summary>
		protected virtual View GetCurrentView()
		{
			return null;
		}

		/// <summary>
		/// Переносит данные объекта в контролы
		/// </summary>
		protected virtual void DataToEditor(DatabaseObject dbObj)
		{
		}

		/// <summary>
		/// Переносит данные списка объектов в контролы (групповое редактирование)
		/// </summary>
		protected virtual void DataToEditor(DatabaseObjectList dbObjList)
		{
			DataToEditor((dbObjList == null || dbObjList.Count == 0) ? null : dbObjList[0] as DatabaseObject);
		}

		/// <summary>
		/// Переносит данные из контролов в объект
		/// </summary>
		protected virtual void EditorToData(DatabaseObject dbObj)
		{
		}

		/// <summary>
		/// Переносит данные из контролов в каждый объект списка
		/// </summary>
		protected virtual void EditorToData(DatabaseObjectList dbObjList)
		{
			if (dbObjList == null)
				return;
			foreach (DatabaseObject dbObj in dbObjList)
			{
				EditorToData(dbObj);
			}
		}

		/// <summary>
		/// Проверяет введенные данные перед закрытием по OK
		/// </summary>
		/// <returns>true - данные верны, диалог можно закрыть</returns>
		protected virtual bool CheckDialogDate()
		{
			return true;
		}

		/// <summary>
		/// Определяет, можно ли сохранить изменения (новый объект сохранить можно всегда)
		/// </summary>
		protected virtual bool CheckChange()
		{
			return true;
		}

		/// <summary>
		/// Умеет ли редактор изменять список объектов за раз
		/// </summary>
		public virtual bool CanChangeList
		{
			get
			{
				return false;
			}
		}

		protected virtual void timerCheckChange_Tick(object sender, System.EventArgs e)
		{
			timerCheckChange.Stop();
			buttonOK.Enabled = CheckChange();
			timerCheckChange.Start();
		}

		#endregion

		#region exec

		/// <summary>
		/// Редактирует объект
		/// </summary>
		/// <returns>true - пользователь подтвердил изменения</returns>
		public bool exec(DatabaseObject dbObj, EditorOperation operation)
		{
			return exec(dbObj, operation, null);
		}

		/// <summary>
		/// Редактирует объект, выбранный на экране baseControl
		/// </summary>
		/// <returns>true - пользователь подтвердил изменения</returns>
		public bool exec(DatabaseObject dbObj, EditorOperation operation, BaseControl_ItemsList baseControl)
		{
			currentOperation = operation;
			myBaseControl_ItemsList = baseControl;
			editList = false;
			dbObjectList = null;
			if (dbObj != null)
			{
				dbObjectList = new DatabaseObjectList(dbObj.GetType());
				dbObjectList.Add(dbObj);
			}

			View view = GetCurrentView();
			if (view != null && !view.PrepareDataForTransmiteToDialog(dbObj, operation))
			{
				view.Dispose();
				return false;
			}

			DataToEditor(dbObj);
			bool res = showEditor();
			if (view != null)
			{
				if (res)
					view.PrepareDataForTransmiteToDB(dbObj);
				// представление редактора больше не слушает модель
				view.Dispose();
			}
			return res;
		}

		/// <summary>
		/// Редактирует список объектов, выбранных на экране baseControl
		/// </summary>
		/// <returns>true - пользователь подтвердил изменения</returns>
		public bool exec(DatabaseObjectList dbObjList, EditorOperation operation, BaseControl_ItemsList baseControl)
		{
			currentOperation = operation;
			myBaseControl_ItemsList = baseControl;
			editList = true;
			dbObjectList = dbObjList;

			View view = GetCurrentView();
			if (view != null && !view.PrepareDataForTransmiteToDialog(dbObjList, operation))
			{
				view.Dispose();
				return false;
			}

			DataToEditor(dbObjList);
			bool res = showEditor();
			if (view != null)
			{
				if (res)
					view.PrepareDataForTransmiteToDB(dbObjList);
				// представление редактора больше не слушает модель
				view.Dispose();
			}
			return res;
		}

		private bool showEditor()
		{
			timerCheckChange.Start();
			DialogResult result = ShowDialog();
			timerCheckChange.Stop();
			return result == DialogResult.OK;
		}

		#endregion

		protected virtual void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (!CheckDialogDate())
				return;

			if (editList && dbObjectList != null && dbObjectList.Count > 1 && Message_GroupSave != null)
			{
				if (DialogResult.Yes != MessageBox.Show(Message_GroupSave, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					return;
			}

			if (dbObjectList != null)
			{
				if (editList)
					EditorToData(dbObjectList);
				else
					EditorToData(dbObjectList[0] as DatabaseObject);

				if (needDataBaseOblectCheckSelf)
				{
					foreach (DatabaseObject dbObj in dbObjectList)
					{
						OperationResult oResult = dbObj.CheckSelf();
						if (!oResult)
						{
							MessageBox.Show(oResult.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
					}
				}
			}

			this.DialogResult = DialogResult.OK;
		}
	}
}
