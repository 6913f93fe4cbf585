/*
 * A form for editing a Calendar object's special days, where each date carries a day type, through
 * a CalendarTimeControl. The constructor registers four day types with the control and creates the
 * view that GetCurrentView returns. DataToEditor loads the calendar's day list into the control,
 * moves the selected date into the calendar's year and then shows the control. EditorToData
 * replaces the calendar's list with the control's SpecialDays values. Selecting a date or changing
 * its type puts a border on the matching legend label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.QuestWindowsControlLibrary;


namespace Pribeza.Quest2.WorkStation
{
	public class Editor_Calendar : BaseEditor
	{
		#region FidedEditorFormControls

		protected View_Editor_Calendar myView;

		private System.Windows.Forms.GroupBox groupBox_YearCalendar;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.Label label_CommonDay;
		private System.Windows.Forms.Label label_WeekebdDay;
		private System.Windows.Forms.Label label_HolidayDay;
		private System.Windows.Forms.Label label_PreHolidayDay;
		private Pribeza.Quest2.QuestWindowsControlLibrary.CalendarTimeControl calendarTimeControl1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		protected Pribeza.Quest2.CommonLibrary.Classes.Calendar editCalendarObj = null;
		#region Construction and Destruction
		public Editor_Calendar()
		{
			//
			// Required for Windows Form Designer support
			//
			  

			InitializeComponent();
			
			// The control stays hidden until DataToEditor has loaded the days, and DataToEditor
			// makes it visible again.
			calendarTimeControl1.Visible = false;

			calendarTimeControl1.UseClearTypeDay = false;

			myView = new View_Editor_Calendar(WSContext.wsModel);
			myView.MyEditor = this;

			// Day types are registered here, before SetSpecialDay adds any days that use them.
			SetSpecialDayType();


			// These settings come after InitializeComponent, so they replace the designer's values
			// of true for both properties.
			calendarTimeControl1.ButtonYearVisible = false;
			calendarTimeControl1.UseClearTypeDay = false;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Editor_Calendar));
			this.groupBox_YearCalendar = new System.Windows.Forms.GroupBox();
			this.calendarTimeControl1 = new Pribeza.Quest2.QuestWindowsControlLibrary.CalendarTimeControl();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label_PreHolidayDay = new System.Windows.Forms.Label();
			this.label_HolidayDay = new System.Windows.Forms.Label();
			this.label_WeekebdDay = new System.Windows.Forms.Label();
			this.label_CommonDay = new System.Windows.Forms.Label();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.groupBox_YearCalendar.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 799);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(494, 48);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonOK
			// 
			this.buttonOK.Name = "buttonOK";
			// 
			// groupBox_YearCalendar
			// 
			this.groupBox_YearCalendar.Controls.Add(this.calendarTimeControl1);
			this.groupBox_YearCalendar.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox_YearCalendar.Location = new System.Drawing.Point(0, 0);
			this.groupBox_YearCalendar.Name = "groupBox_YearCalendar";
			this.groupBox_YearCalendar.Size = new System.Drawing.Size(494, 736);
			this.groupBox_YearCalendar.TabIndex = 3;
			this.groupBox_YearCalendar.TabStop = false;
			this.groupBox_YearCalendar.Text = "&Календарь за {0} год:";
			// 
			// calendarTimeControl1
			// 
			this.calendarTimeControl1.BackColor = System.Drawing.Color.White;
			this.calendarTimeControl1.ButtonYearVisible = true;
			this.calendarTimeControl1.DateEnd = new System.DateTime(2200, 1, 1, 0, 0, 0, 0);
			this.calendarTimeControl1.DateSelected = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
			this.calendarTimeControl1.DateStart = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.calendarTimeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.calendarTimeControl1.Location = new System.Drawing.Point(3, 16);
			this.calendarTimeControl1.Name = "calendarTimeControl1";
			this.calendarTimeControl1.Size = new System.Drawing.Size(488, 717);
			this.calendarTimeControl1.TabIndex = 0;
			this.calendarTimeControl1.UseClearTypeDay = true;
			this.calendarTimeControl1.СontextMenuVisible = true;
			this.calendarTimeControl1.DateSelectedTypeChange += new Pribeza.Quest2.QuestWindowsControlLibrary.CalendarTimeControl.EventDateSelectedTypeChangeHandler(this.calendarTimeControl1_DateSelectedTypeChange);
			this.calendarTimeControl1.DateSelectedChange += new Pribeza.Quest2.QuestWindowsControlLibrary.CalendarTimeControl.EventDateSelectedChangeHandler(this.calendarTimeControl1_DateSelectedChange);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label_PreHolidayDay);
			this.groupBox2.Controls.Add(this.label_HolidayDay);
			this.groupBox2.Controls.Add(this.label_WeekebdDay);
			this.groupBox2.Controls.Add(this.label_CommonDay);
			this.groupBox2.Controls.Add(this.pictureBox6);
			this.groupBox2.Controls.Add(this.pictureBox1);
			this.groupBox2.Controls.Add(this.pictureBox2);
			this.groupBox2.Controls.Add(this.pictureBox5);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 736);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(494, 111);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "&Принятые обозначения:";
			// 
			// label_PreHolidayDay
			// 
			this.label_PreHolidayDay.AutoSize = true;
			this.label_PreHolidayDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_PreHolidayDay.Location = new System.Drawing.Point(280, 38);
			this.label_PreHolidayDay.Name = "label_PreHolidayDay";
			this.label_PreHolidayDay.Size = new System.Drawing.Size(130, 16);
			this.label_PreHolidayDay.TabIndex = 16;
			this.label_PreHolidayDay.Text = "Предпраздничный день";
			// 
			// label_HolidayDay
			// 
			this.label_HolidayDay.AutoSize = true;
			this.label_HolidayDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_HolidayDay.Location = new System.Drawing.Point(280, 17);
			this.label_HolidayDay.Name = "label_HolidayDay";
			this.label_HolidayDay.Size = new System.Drawing.Size(105, 16);
			this.label_HolidayDay.TabIndex = 15;
			this.label_HolidayDay.Text = "Праздничный день";
			// 
			// label_WeekebdDay
			// 
			this.label_WeekebdDay.AutoSize = true;
			this.label_WeekebdDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_WeekebdDay.Location = new System.Drawing.Point(56, 38);
			this.label_WeekebdDay.Name = "label_WeekebdDay";
			this.label_WeekebdDay.Size = new System.Drawing.Size(85, 16);
			this.label_WeekebdDay.TabIndex = 14;
			this.label_WeekebdDay.Text = "Выходной день";
			// 
			// label_CommonDay
			// 
			this.label_CommonDay.AutoSize = true;
			this.label_CommonDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label_CommonDay.Location = new System.Drawing.Point(56, 17);
			this.label_CommonDay.Name = "label_CommonDay";
			this.label_CommonDay.Size = new System.Drawing.Size(78, 16);
			this.label_CommonDay.TabIndex = 13;
			this.label_CommonDay.Text = "Рабочий день";
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox6.Location = new System.Drawing.Point(248, 38);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(23, 17);
			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox6.TabIndex = 12;
			this.pictureBox6.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox1.Location = new System.Drawing.Point(16, 17);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(23, 17);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 11;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox2.Location = new System.Drawing.Point(248, 17);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(23, 17);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 10;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBox5.Location = new System.Drawing.Point(16, 38);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(23, 17);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox5.TabIndex = 9;
			this.pictureBox5.TabStop = false;
			// 
			// Editor_Calendar
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(494, 847);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox_YearCalendar);
			this.Name = "Editor_Calendar";
			this.Text = "Календарь";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.groupBox_YearCalendar, 0);
			this.Controls.SetChildIndex(this.groupBox2, 0);
			this.groupBox_YearCalendar.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		
		#region Inherited methods
		//==============================================================================
		protected override View GetCurrentView()
		{
			return myView;
		}

		//==============================================================================
		protected override void DataToEditor(DatabaseObject dbObj)
		{
			editCalendarObj = dbObj as Calendar;
			// A null or non-Calendar object is logged, and the editor is left empty and the
			// control hidden.
			if(editCalendarObj == null)
			{
				Quest2Logger.Write("Editor_Calendar.DataToEditor received wrong-type dbObj");
				return;
			}

			SetSpecialDay( editCalendarObj );

			//-----------------------------------------------
			int yearIsPredeliced = editCalendarObj.Year - System.DateTime.Now.Year;
			// The selected date is today's date shifted by the year difference. For example, a
			// 2030 calendar opened in 2025 gives an offset of 5, so the month and day stay the
			// same and only the year moves.
			calendarTimeControl1.DateSelected = System.DateTime.Now;
			calendarTimeControl1.DateSelected = calendarTimeControl1.DateSelected.AddYears( yearIsPredeliced );
			// string.Format fills the "{0}" placeholder in the designer title with the year. Once
			// it has run, the placeholder is gone, so a later call leaves the text unchanged.
			groupBox_YearCalendar.Text = string.Format(groupBox_YearCalendar.Text, editCalendarObj.Year);

			calendarTimeControl1_DateSelectedChange( System.DateTime.Now );

			calendarTimeControl1.Visible = true;
			// This second refresh uses the shifted selected date, so its highlight replaces the
			// one made for today's date just above.
			calendarTimeControl1_DateSelectedTypeChange( calendarTimeControl1.DateSelected );

		}//DataToEditor

		//==============================================================================
		protected override void EditorToData(DatabaseObject dbObj)
		{
			// The list is cleared and rebuilt from the control, so days removed in the control
			// drop out of the list. This relies on DataToEditor having set editCalendarObj.
			editCalendarObj.dayAndTypeList.Clear();

			foreach( st_SpecialDay specialDay in calendarTimeControl1.SpecialDays.Values ) {
				editCalendarObj.dayAndTypeList.Add( specialDay );
			}
		}
		public void SetSpecialDayType() {
			calendarTimeControl1.AddDayType( WSTimeControlContext.SpecialDayType_Common );
			calendarTimeControl1.AddDayType( WSTimeControlContext.SpecialDayType_Weekend );
			calendarTimeControl1.AddDayType( WSTimeControlContext.SpecialDayType_Holiday );
			calendarTimeControl1.AddDayType( WSTimeControlContext.SpecialDayType_PreHoliday );
		}
		public void SetSpecialDay( Calendar editCal )
		{			
			foreach ( st_SpecialDay day in editCal.dayAndTypeList )
			{
				calendarTimeControl1.AddSpecialDay( day );
			}
		}

		private void calendarTimeControl1_DateSelectedChange( System.DateTime new_date )
		{
			// Only the date is set here. GetSpecialDay fills in the type by ref, and that type
			// chooses which label is highlighted.
			st_SpecialDay temp = new st_SpecialDay();
			temp.date = new_date;

			calendarTimeControl1.GetSpecialDay( ref temp );
			SetRadioButton( temp );
		}

		private void SetRadioButton( st_SpecialDay day )
		{
			// All borders are cleared first, so at most one label is highlighted. A type outside 1
			// to 4 leaves all four labels without a border.
			label_CommonDay.BorderStyle = BorderStyle.None;
			label_WeekebdDay.BorderStyle = BorderStyle.None;
			label_HolidayDay.BorderStyle = BorderStyle.None;
			label_PreHolidayDay.BorderStyle = BorderStyle.None;

			if (day.type == 1) label_CommonDay.BorderStyle = BorderStyle.FixedSingle;
			if (day.type == 2) label_WeekebdDay.BorderStyle = BorderStyle.FixedSingle;
			if (day.type == 3) label_HolidayDay.BorderStyle = BorderStyle.FixedSingle;
			if (day.type == 4) label_PreHolidayDay.BorderStyle = BorderStyle.FixedSingle;
		}

		private void calendarTimeControl1_DateSelectedTypeChange( System.DateTime date )
		{
			// A change of type runs the same lookup and highlight as a change of date, so the
			// legend follows the new type.
			calendarTimeControl1_DateSelectedChange( date );
		}


		#endregion


	}//class
}//namespace
