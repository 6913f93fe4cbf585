using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Pribeza.Quest2.WorkStation.Control
{
	/// <summary>
	/// Ввод даты и времени: слева дата, справа время по маске TimeEditMask.
	/// EditValue - дата и время вместе.
	/// </summary>
	public class QuestDateTimeControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.DateTimePicker dateEdit;
		private System.Windows.Forms.DateTimePicker timeEdit;
		private System.ComponentModel.Container components = null;

		public event EventHandler EditValueChanged;

		public QuestDateTimeControl()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.dateEdit = new System.Windows.Forms.DateTimePicker();
			this.timeEdit = new System.Windows.Forms.DateTimePicker();
			this.SuspendLayout();
			// 
			// dateEdit
			// 
			this.dateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dateEdit.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateEdit.Location = new System.Drawing.Point(0, 0);
			this.dateEdit.Name = "dateEdit";
			this.dateEdit.Size = new System.Drawing.Size(86, 20);
			this.dateEdit.TabIndex = 0;
			this.dateEdit.ValueChanged += new System.EventHandler(this.edit_ValueChanged);
			// 
			// timeEdit
			// 
			this.timeEdit.CustomFormat = "HH:mm:ss";
			this.timeEdit.Dock = System.Windows.Forms.DockStyle.Right;
			this.timeEdit.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.timeEdit.Location = new System.Drawing.Point(88, 0);
			this.timeEdit.Name = "timeEdit";
			this.timeEdit.ShowUpDown = true;
			this.timeEdit.Size = new System.Drawing.Size(80, 20);
			this.timeEdit.TabIndex = 1;
			this.timeEdit.ValueChanged += new System.EventHandler(this.edit_ValueChanged);
			// 
			// QuestDateTimeControl
			// 
			this.Controls.Add(this.dateEdit);
			this.Controls.Add(this.timeEdit);
			this.Name = "QuestDateTimeControl";
			this.Size = new System.Drawing.Size(168, 24);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Дата и время
		/// </summary>
		public DateTime EditValue
		{
			get
			{
				return dateEdit.Value.Date + timeEdit.Value.TimeOfDay;
			}
			set
			{
				DateTime dt = value;
				if (dt < dateEdit.MinDate)
					dt = dateEdit.MinDate;
				if (dt > dateEdit.MaxDate)
					dt = dateEdit.MaxDate;
				dateEdit.Value = dt.Date;
				timeEdit.Value = dt;
			}
		}

		/// <summary>
		/// Маска ввода времени
		/// </summary>
		public string TimeEditMask
		{
			get
			{
				return timeEdit.CustomFormat;
			}
			set
			{
				timeEdit.CustomFormat = value;
			}
		}

		/// <summary>
		/// Размер поля ввода времени
		/// </summary>
		public Size TimeEditSize
		{
			get
			{
				return timeEdit.Size;
			}
			set
			{
				timeEdit.Size = value;
			}
		}

		private void edit_ValueChanged(object sender, System.EventArgs e)
		{
			if (EditValueChanged != null)
				EditValueChanged(this, e);
		}
	}
}
