/*
 * Draws one year as a three-by-four grid of month calendars and lets the user pick a day and tag
 * it with a type from a context menu. Callers register day types in DayTypes, then mark dates
 * through SpecialDays and FrameDays, and every cell drawn reads those three tables. OnPaint
 * redraws all twelve months through Paint_Month, which calls the positional Paint_Day for each
 * date; single-cell updates use the date-only Paint_Day overload, which works out the cell from
 * the month and week row. MouseDown stores the pointer position and button, and the Click that
 * follows turns them into a date, repaints the old and new selection and raises
 * DateSelectedChange; picking a menu item raises DateSelectedTypeChange.
 */
namespace Pribeza.Quest2.QuestWindowsControlLibrary
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for CalendarTimeControl.
	/// </summary>
	public partial class CalendarTimeControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Tells Paint_Day how to finish a cell: Normal keeps the type styling, Selected adds a
		/// filled ellipse with white text, and Unselected blanks the inner area to erase an earlier
		/// ellipse.
		/// </summary>
		private enum en_TypeOfDayRedraw
		{
			Normal,
			Selected,
			Unselected
		}
		/// <summary>
		/// Event handler
		/// </summary>
		public delegate void EventDateSelectedChangeHandler(DateTime new_date);
		/// <summary>
		/// Event handler
		/// </summary>
		public delegate void EventDateSelectedTypeChangeHandler(DateTime date);

		private System.ComponentModel.Container components = null;

		private string CONTEXT_MENU_ITEM_CLEAR_TYPE_TEXT = "Снять пометку";
		/// <summary>
		/// January's top-left corner in pixels; every other month is offset from it by whole
		/// MONTH_SIZE steps in a grid three months wide.
		/// </summary>
		private Point MONTH_JANUARY_COORDINATE = new Point(5, 35);
		private Size MONTH_SIZE = new Size(150, 170);
		private Point MONTH_FIELD_NAME_COORDINATE = new Point(2, 0);
		private Point MONTH_FIELD_NAME_TEXT_COORDINATE = new Point(3, 3);
		private Size MONTH_FIELD_NAME_SIZE = new Size(140, 20);
		private int MONTH_FIELD_NAME_FONT_SIZE = 10;
		/// <summary>
		/// Offsets inside a month block: weekday headers sit 25 px down, day rows start at 45 px,
		/// and each cell is 20 by 20, so a week row is 140 px wide.
		/// </summary>
		private Point DAY_COLUMN_HEADER_COORDINATE = new Point(0, 25);
		private Size DAY_SIZE = new Size(20, 20);
		private int DAY_COLUMN_FONT_SIZE = 8;
		private int DAY_FONT_SIZE = 8;
		private Point DAY_COORDINATE = new Point(0, 45);
		/// <summary>
		/// Event handler
		/// </summary>
		public event EventDateSelectedChangeHandler DateSelectedChange;
		/// <summary>
		/// Event handler
		/// </summary>
		public event EventDateSelectedTypeChangeHandler DateSelectedTypeChange;
		private System.Windows.Forms.Button buttonYearPrev;
		private System.Windows.Forms.Button buttonYearNext;
		/// <summary>
		/// Shows or hides both year buttons together; the getter reads only the next-year button,
		/// which matches the other one as long as visibility is changed only here.
		/// </summary>
		public bool ButtonYearVisible
		{
			get
			{
				return buttonYearNext.Visible;
			}
			set
			{
				buttonYearNext.Visible = value;
				buttonYearPrev.Visible = value;
			}
		}
		/// <summary>
		/// Date-keyed st_SpecialDay entries; Paint_Day looks them up by day.Date, so a key stored
		/// with a time of day is not matched when drawing.
		/// </summary>
		private Hashtable specialDays = new Hashtable();
		/// <summary>
		/// Keyed by st_SpecialDayType.type; a type used by a special day must be present here
		/// before that day is painted, because Paint_Day casts the lookup result directly.
		/// </summary>
		private Hashtable dayTypes = new Hashtable();
		/// <summary>
		/// Date-keyed st_FrameDay entries; their black frame is drawn only on dates that also have
		/// a special day entry.
		/// </summary>
		private Hashtable frameDays = new Hashtable();
		private DateTime dateStart;
		private DateTime dateEnd;
		private DateTime dateSelected;
		/// <summary>
		/// Set by MouseDown and read by the Click that follows; the position is already shifted by
		/// MONTH_JANUARY_COORDINATE, so it is relative to January's corner.
		/// </summary>
		private Point mouseCurrPosition = new Point(0, 0);
		private MouseButtons mouseCurrButton = MouseButtons.None;

		private Rectangle dateSelectedRectangle = new Rectangle(-1, -1, 0, 0);
		private Color monthNameField_Color = Color.DarkSlateGray;
		public DateTime DateStart
		{
			get
			{
				return dateStart;
			}
			set
			{
				dateStart = value;
			}
		}
		public DateTime DateEnd
		{
			get
			{
				return dateEnd;
			}
			set
			{
				dateEnd = value;
			}
		}
		/// <summary>
		/// Its Year decides which year all twelve months show; setting it does not repaint, so the
		/// caller needs Invalidate to see the change.
		/// </summary>
		public DateTime DateSelected
		{
			get
			{
				return dateSelected;
			}
			set
			{
				dateSelected = value;
			}
		}
		public Hashtable DayTypes
		{
			get
			{
				return dayTypes;
			}
		}
		public Hashtable SpecialDays
		{
			get
			{
				return specialDays;
			}
		}
		public Hashtable FrameDays
		{
			get
			{
				return frameDays;
			}
		}

		/// <summary>
		/// contextMenuDay
		/// </summary>
		protected ContextMenu contextMenuDay = new ContextMenu();
		private Color dayMark_Color = Color.DarkSlateGray;
		private bool useClearTypeDay = true;
		private bool contextMenuVisible = true;
		public bool UseClearTypeDay
		{
			get
			{
				return useClearTypeDay;
			}
			set
			{
				useClearTypeDay = value;
			}
		}
		public bool СontextMenuVisible
		{
			get
			{
				return contextMenuVisible;
			}
			set
			{
				contextMenuVisible = value;
			}
		}

		/// <summary>
		/// Replaces any type with the same key and does not repaint, so cells already using that
		/// type keep their old look until the next full paint.
		/// </summary>
		public bool AddDayType(st_SpecialDayType day_type)
		{
			dayTypes[day_type.type] = day_type;
			return true;
		}

		/// <summary>
		/// Stores or overwrites the entry for day.date and repaints that one cell as Normal, which
		/// paints over the selection ellipse if the date is the selected one.
		/// </summary>
		public bool AddSpecialDay(st_SpecialDay day)
		{
			specialDays[day.date] = day;
			using (Graphics g = CreateGraphics()) Paint_Day(g, day.date, en_TypeOfDayRedraw.Normal);
			return true;
		}
		public bool AddFrameDay(st_FrameDay day)
		{
			frameDays[day.date] = day;
			using (Graphics g = CreateGraphics()) Paint_Day(g, day.date, en_TypeOfDayRedraw.Normal);
			return true;
		}
		/// <summary>
		/// Copies the stored type into day.type and returns true; when the date has no entry, day
		/// is left unchanged and false is returned.
		/// </summary>
		public bool GetSpecialDay(ref st_SpecialDay day)
		{
			if (specialDays[day.date] == null) return false;
			day.type = ((st_SpecialDay)specialDays[day.date]).type;
			return true;
		}
		public void ClearSpecialDay()
		{
			specialDays.Clear();
			this.Invalidate();
		}
		public void ClearFrameDay()
		{
			frameDays.Clear();
			this.Invalidate();
		}
		/// <summary>
		/// Removing a date with no entry does nothing to the table, but the cell is still repainted
		/// and true is returned.
		/// </summary>
		public bool RemoveSpecialDay(DateTime date)
		{
			specialDays.Remove(date);
			using (Graphics g = CreateGraphics()) Paint_Day(g, date, en_TypeOfDayRedraw.Normal);
			return true;
		}
		public bool RemoveFrameDay(DateTime date)
		{
			frameDays.Remove(date);
			using (Graphics g = CreateGraphics()) Paint_Day(g, date, en_TypeOfDayRedraw.Normal);
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// With a null argument it draws on a Graphics from CreateGraphics and passes false to
		/// Paint_Month, so weekday headers and their underline are skipped. The selected day is
		/// drawn last so its ellipse sits on top of the Normal rendering.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics dc = null;
			bool in_paint = true;
			if (e == null)
			{
				dc = CreateGraphics();
				in_paint = false;
			}
			else
			{
				dc = e.Graphics;
			}
			for (int month_number = 0; month_number < 12; month_number++)
			{
				Paint_Month(dc, month_number, in_paint);
			}
			Paint_Day(dc, DateSelected, en_TypeOfDayRedraw.Selected);
			base.OnPaint(e);
		}

		/// <summary>
		/// Places the month in the grid: for month_number 4 (May), x = 1*150+5 = 155 and y =
		/// 1*170+35 = 205. It draws the name bar, optional headers and underline, clears the day
		/// area to BackColor, then paints each date, taking the year from DateSelected.
		/// </summary>
		private void Paint_Month(Graphics dc, int month_number, bool repaint_month_field_name)
		{
			int x = month_number % 3 * MONTH_SIZE.Width + MONTH_JANUARY_COORDINATE.X;
			int y = month_number / 3 * MONTH_SIZE.Height + MONTH_JANUARY_COORDINATE.Y;
			DateTime dateCheck = new DateTime(DateSelected.Year, month_number + 1, 1);
			Pen pen = new Pen(monthNameField_Color, 1.0F);
			using (SolidBrush brush = new SolidBrush(monthNameField_Color))
			{
				dc.FillRectangle(brush, x + MONTH_FIELD_NAME_COORDINATE.X, y + MONTH_FIELD_NAME_COORDINATE.Y, MONTH_FIELD_NAME_SIZE.Width, MONTH_FIELD_NAME_SIZE.Height);
				brush.Color = Color.White;
				using (Font font = new Font(FontFamily.GenericSansSerif, MONTH_FIELD_NAME_FONT_SIZE, FontStyle.Bold))
				{
					dc.DrawString(dateCheck.ToString("MMMM yyyy"), font, brush, x + MONTH_FIELD_NAME_TEXT_COORDINATE.X, y + MONTH_FIELD_NAME_TEXT_COORDINATE.Y);
				}
				brush.Color = Color.Black;
				if (repaint_month_field_name)
				{
					using (Font font = new Font(FontFamily.GenericSansSerif, DAY_COLUMN_FONT_SIZE))
					{
						dc.DrawString("Пн", font, brush, x + DAY_COLUMN_HEADER_COORDINATE.X + 0 * DAY_SIZE.Width, y + DAY_COLUMN_HEADER_COORDINATE.Y);
						dc.DrawString("Вт", font, brush, x + DAY_COLUMN_HEADER_COORDINATE.X + 1 * DAY_SIZE.Width, y + DAY_COLUMN_HEADER_COORDINATE.Y);
						dc.DrawString("Ср", font, brush, x + DAY_COLUMN_HEADER_COORDINATE.X + 2 * DAY_SIZE.Width, y + DAY_COLUMN_HEADER_COORDINATE.Y);
						dc.DrawString("Чт", font, brush, x + DAY_COLUMN_HEADER_COORDINATE.X + 3 * DAY_SIZE.Width, y + DAY_COLUMN_HEADER_COORDINATE.Y);
						dc.DrawString("Пт", font, brush, x + DAY_COLUMN_HEADER_COORDINATE.X + 4 * DAY_SIZE.Width, y + DAY_COLUMN_HEADER_COORDINATE.Y);
						dc.DrawString("Сб", font, brush, x + DAY_COLUMN_HEADER_COORDINATE.X + 5 * DAY_SIZE.Width, y + DAY_COLUMN_HEADER_COORDINATE.Y);
						dc.DrawString("Вс", font, brush, x + DAY_COLUMN_HEADER_COORDINATE.X + 6 * DAY_SIZE.Width, y + DAY_COLUMN_HEADER_COORDINATE.Y);
					}
				}
				if (repaint_month_field_name)
				{
					pen.Color = Color.Black;
					// The underline sits (int)(1.7*8) = 13 px below the header row, just under the
					// weekday labels.
					dc.DrawLine(pen, x + DAY_COLUMN_HEADER_COORDINATE.X, y + DAY_COLUMN_HEADER_COORDINATE.Y + (int)(1.7 * DAY_COLUMN_FONT_SIZE), x + DAY_COLUMN_HEADER_COORDINATE.X + MONTH_FIELD_NAME_SIZE.Width, y + DAY_COLUMN_HEADER_COORDINATE.Y + (int)(1.7 * DAY_COLUMN_FONT_SIZE));
				}
				brush.Color = this.BackColor;
				dc.FillRectangle(brush, x + DAY_COORDINATE.X, y + DAY_COORDINATE.Y, MONTH_SIZE.Width, MONTH_SIZE.Height - DAY_COORDINATE.Y);
			}

			// day_number here is the week row, not the day of the month; it is 0 for the row
			// holding the 1st and grows each time the next date is a Monday.
			int day_number = 0;
			int max_day_number = DateTime.DaysInMonth(dateSelected.Year, month_number + 1);
			for (int i = 0; i < max_day_number; i++)
			{
				Paint_Day(dc, dateCheck, x, y, day_number, en_TypeOfDayRedraw.Normal);
				dateCheck = dateCheck.AddDays(1);
				if (dateCheck.DayOfWeek == DayOfWeek.Monday) day_number++;
			}
		}

		/// <summary>
		/// Counts the Mondays after the 1st up to and including day, giving the same week row
		/// Paint_Month uses. If the 1st is a Sunday, the 2nd is a Monday and gets 1, while the 1st
		/// gets 0.
		/// </summary>
		private int GetWeekNumberOfMonth(DateTime day)
		{
			DateTime date_check = new DateTime(day.Year, day.Month, 1);
			int ret = 0;
			bool flag_first = true;
			for (int i = 0; i < day.Day; i++)
			{
				if (!flag_first && date_check.DayOfWeek == DayOfWeek.Monday) ret++;
				date_check = date_check.AddDays(1);
				flag_first = false;
			}
			return ret;
		}
		/// <summary>
		/// Draws one cell in layers: clear to BackColor, fill with the type's field colour one
		/// pixel smaller so cells keep a gap, a thin black frame for frame days, the type's 2 px
		/// frame inset by 2, then the selection mark and finally the day number. Later layers cover
		/// earlier ones, so this order decides what stays visible.
		/// </summary>
		private void Paint_Day(Graphics dc, DateTime day, int x, int y, int week_num, en_TypeOfDayRedraw type_draw)
		{
			using (SolidBrush brush = new SolidBrush(monthNameField_Color))
			{
				// Columns are Monday-first: Monday gives 0 and Saturday 5, while Sunday, whose
				// DayOfWeek value is 0, maps to 6.
				int day_number = day.DayOfWeek == DayOfWeek.Sunday ? 6 : (int)day.DayOfWeek - 1;
				brush.Color = BackColor;
				dc.FillRectangle(brush, x + DAY_COORDINATE.X + DAY_SIZE.Width * day_number, y + DAY_COORDINATE.Y + DAY_SIZE.Height * week_num, DAY_SIZE.Width, DAY_SIZE.Height);
				bool need_color_font = false;
				bool need_fill_rect = false;
				if (specialDays[day.Date] != null)
				{
					st_SpecialDay sp_day = (st_SpecialDay)specialDays[day.Date];
					st_SpecialDayType sp_day_type = (st_SpecialDayType)dayTypes[sp_day.type];
					if (sp_day_type.need_field)
					{
						brush.Color = sp_day_type.colorField;

						dc.FillRectangle(brush, x + DAY_COORDINATE.X + DAY_SIZE.Width * day_number, y + DAY_COORDINATE.Y + DAY_SIZE.Height * week_num, DAY_SIZE.Width - 1, DAY_SIZE.Height - 1);
						need_fill_rect = true;
					}
					if (frameDays[day.Date] != null)
					{
						st_FrameDay f_day = (st_FrameDay)frameDays[day.Date];
						if ((f_day.needFrame) && (sp_day.type != 2))
						{
							using (Pen pen_borderRect = new Pen(Color.Black, 1.0f))
							{
								dc.DrawRectangle(pen_borderRect, x + DAY_COORDINATE.X + DAY_SIZE.Width * day_number,
									y + DAY_COORDINATE.Y + DAY_SIZE.Height * week_num,
									DAY_SIZE.Width - 2,
									DAY_SIZE.Height - 2);
							}
						}
					}
					if (sp_day_type.need_frame)
					{
						using (Pen pen = new Pen(sp_day_type.colorFrame, 2.0F))
						{
							dc.DrawRectangle(pen, 2 + x + DAY_COORDINATE.X + DAY_SIZE.Width * day_number, 2 + y + DAY_COORDINATE.Y + DAY_SIZE.Height * week_num, DAY_SIZE.Width - 4, DAY_SIZE.Height - 4);
						}
					}
					if (sp_day_type.need_color_font)
					{
						brush.Color = sp_day_type.colorFont;
						need_color_font = true;
					}
				}
				// Each case leaves brush holding the colour for the day number drawn below;
				// Selected always uses white.
				switch (type_draw)
				{
					case en_TypeOfDayRedraw.Selected:
						brush.Color = dayMark_Color;
						dc.FillEllipse(brush, 2 + x + DAY_COORDINATE.X + DAY_SIZE.Width * day_number, 1 + y + DAY_COORDINATE.Y + DAY_SIZE.Height * week_num, DAY_SIZE.Width - 5, DAY_SIZE.Height - 3);
						brush.Color = Color.White;
						break;
					case en_TypeOfDayRedraw.Unselected:
						// Only the inner area, 3 px in from each side, is blanked, which covers an
						// earlier ellipse; filled cells skip this so their field colour stays.
						if (!need_fill_rect)
						{
							brush.Color = BackColor;
							dc.FillRectangle(brush, 3 + x + DAY_COORDINATE.X + DAY_SIZE.Width * day_number, 3 + y + DAY_COORDINATE.Y + DAY_SIZE.Height * week_num, DAY_SIZE.Width - 6, DAY_SIZE.Height - 6);
							if (!need_color_font) brush.Color = Color.Black;
						}
						break;
					default:
						if (!need_color_font) brush.Color = Color.Black;
						break;
				}
				using (Font font = new Font(FontFamily.GenericSansSerif, DAY_FONT_SIZE))
				{
					dc.DrawString(day.Day.ToString(), font, brush, 2 + x + DAY_COORDINATE.X + DAY_SIZE.Width * day_number, 1 + y + DAY_COORDINATE.Y + DAY_SIZE.Height * week_num);
				}
			}
		}
		/// <summary>
		/// Finds the cell from the date alone, so one day can be repainted without redrawing its
		/// month; only day.Month and the week row decide the position.
		/// </summary>
		private void Paint_Day(Graphics dc, DateTime day, en_TypeOfDayRedraw type_draw)
		{
			int x = (day.Month - 1) % 3 * MONTH_SIZE.Width + MONTH_JANUARY_COORDINATE.X;
			int y = (day.Month - 1) / 3 * MONTH_SIZE.Height + MONTH_JANUARY_COORDINATE.Y;
			int week_num = GetWeekNumberOfMonth(day);
			Paint_Day(dc, day, x, y, week_num, type_draw);
		}

		private void InitializeComponent()
		{
			buttonYearPrev = new System.Windows.Forms.Button();
			buttonYearNext = new System.Windows.Forms.Button();
			contextMenuDay = new System.Windows.Forms.ContextMenu();
			this.SuspendLayout();
			// 
			// buttonYearPrev
			// 
			buttonYearPrev.BackColor = System.Drawing.SystemColors.Control;
			buttonYearPrev.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			buttonYearPrev.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonYearPrev.Location = new System.Drawing.Point(8, 8);
			buttonYearPrev.Name = "buttonYearPrev";
			buttonYearPrev.Size = new System.Drawing.Size(24, 16);
			buttonYearPrev.TabIndex = 0;
			buttonYearPrev.Text = "<";
			buttonYearPrev.Click += new System.EventHandler(this.buttonYearPrev_Click);
			// 
			// buttonYearNext
			// 
			buttonYearNext.BackColor = System.Drawing.SystemColors.Control;
			buttonYearNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonYearNext.Location = new System.Drawing.Point(448, 8);
			buttonYearNext.Name = "buttonYearNext";
			buttonYearNext.Size = new System.Drawing.Size(24, 16);
			buttonYearNext.TabIndex = 1;
			buttonYearNext.Text = ">";
			buttonYearNext.Click += new System.EventHandler(this.buttonYearNext_Click);
			// 
			// contextMenuDay
			// 
			contextMenuDay.RightToLeft = System.Windows.Forms.RightToLeft.No;
			contextMenuDay.Popup += new System.EventHandler(this.contextMenuDay_Popup);
			// 
			// CalendarTimeControl
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(buttonYearNext);
			this.Controls.Add(buttonYearPrev);
			this.Name = "CalendarTimeControl";
			this.Size = new System.Drawing.Size(480, 580);
			this.Click += new System.EventHandler(this.CalendarTimeControl_Click);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CalendarTimeControl_MouseDown);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Moves the shown year forward unless it has reached DateEnd's year; AddYears keeps month
		/// and day, turning February 29 into February 28 in a non-leap year, and Invalidate
		/// repaints every month.
		/// </summary>
		private void buttonYearNext_Click(object sender, System.EventArgs e)
		{
			if (DateSelected.Year >= DateEnd.Year) return;
			DateSelected = DateSelected.AddYears(1);
			this.Invalidate();
		}

		private void buttonYearPrev_Click(object sender, System.EventArgs e)
		{
			if (DateSelected.Year <= DateStart.Year) return;
			DateSelected = DateSelected.AddYears(-1);
			this.Invalidate();
		}

		/// <summary>
		/// The day under the pointer is selected first and the menu opens only if that worked,
		/// since the popup builds its items for DateSelected; adding MONTH_JANUARY_COORDINATE back
		/// gives control coordinates.
		/// </summary>
		private bool CalendarTimeControl_Click_Right(object sender, System.EventArgs e)
		{
			if (CalendarTimeControl_Click_Left(sender, e))
			{
				contextMenuDay.Show(this, mouseCurrPosition + (Size)MONTH_JANUARY_COORDINATE);
			}
			return true;
		}

		/// <summary>
		/// Turns the stored position into a date. With the pointer at control point (200, 260) the
		/// stored value is (195, 225): month = 1*3+1 = 4 (May), block origin (150, 170), week =
		/// (225-45-170)/20 = 0, cell = 0*7 + 45/20 = 2. Subtracting the 1st's Monday-first column,
		/// 2 if May 1 is a Wednesday, gives 0, which is May 1.
		/// </summary>
		private bool CalendarTimeControl_Click_Left(object sender, System.EventArgs e)
		{
			int month = (mouseCurrPosition.Y / MONTH_SIZE.Height) * 3 + mouseCurrPosition.X / MONTH_SIZE.Width;
			int month_x = month % 3 * MONTH_SIZE.Width;
			int month_y = month / 3 * MONTH_SIZE.Height;
			int week = (mouseCurrPosition.Y - DAY_COORDINATE.Y - month_y) / DAY_SIZE.Height;
			int day = week * 7 + (mouseCurrPosition.X - DAY_COORDINATE.X - month_x) / DAY_SIZE.Width;
			if (month + 1 > 12) return false;
			DateTime dateCheck = new DateTime(DateSelected.Year, month + 1, 1);
			day = day - (dateCheck.DayOfWeek == DayOfWeek.Sunday ? 6 : (int)dateCheck.DayOfWeek - 1);
			// Cells before the 1st or after the last day return false without touching the
			// selection.
			if (day < 0 || day >= DateTime.DaysInMonth(dateCheck.Year, dateCheck.Month)) return false;
			// The old date is repainted Unselected before DateSelected changes, because Paint_Day
			// finds the cell from the date it is given.
			using (Graphics g = CreateGraphics()) Paint_Day(g, DateSelected, en_TypeOfDayRedraw.Unselected);
			DateSelected = new DateTime(DateSelected.Year, month + 1, day + 1);
			using (Graphics g = CreateGraphics()) Paint_Day(g, DateSelected, en_TypeOfDayRedraw.Selected);
			if (DateSelectedChange != null)
			{
				this.DateSelectedChange.Invoke(DateSelected);
			}
			return true;
		}

		/// <summary>
		/// Runs after MouseDown for the same press, so mouseCurrButton says which button was used;
		/// any other button does nothing.
		/// </summary>
		private void CalendarTimeControl_Click(object sender, System.EventArgs e)
		{
			switch (mouseCurrButton)
			{
				case MouseButtons.Left:
					CalendarTimeControl_Click_Left(sender, e);
					break;
				case MouseButtons.Right:
					CalendarTimeControl_Click_Right(sender, e);
					break;
			}
		}

		private void CalendarTimeControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mouseCurrPosition = new Point(e.X, e.Y) - (Size)MONTH_JANUARY_COORDINATE;
			mouseCurrButton = e.Button;
		}

		/// <summary>
		/// Menu items carry no data, so the clicked text is matched first against the clear item's
		/// text, then against each type's name, and the first match is applied. The cell is then
		/// repainted as Selected because adding or removing a special day draws it Normal and would
		/// hide the selection mark.
		/// </summary>
		private void CalendarTimeControl_ContextMenuDay_Click(object sender, System.EventArgs e)
		{
			if (contextMenuVisible)
			{
				MenuItem mi = sender as MenuItem;
				if (mi == null) return;
				if (mi.Text == CONTEXT_MENU_ITEM_CLEAR_TYPE_TEXT)
				{
					RemoveSpecialDay(DateSelected);
					using (Graphics g = CreateGraphics()) Paint_Day(g, DateSelected, en_TypeOfDayRedraw.Selected);
					if (DateSelectedTypeChange != null)
					{
						this.DateSelectedTypeChange.Invoke(DateSelected);
					}
					return;
				}
				foreach (st_SpecialDayType sp_type in dayTypes.Values)
				{
					if (sp_type.name == mi.Text)
					{
						st_SpecialDay sp_day;
						sp_day.date = DateSelected;
						sp_day.type = sp_type.type;
						AddSpecialDay(sp_day);
						using (Graphics g = CreateGraphics()) Paint_Day(g, DateSelected, en_TypeOfDayRedraw.Selected);
						if (DateSelectedTypeChange != null)
						{
							this.DateSelectedTypeChange.Invoke(DateSelected);
						}
						return;
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the menu for DateSelected each time it opens. With the clear option on, type
		/// items fill mi[Count] down to mi[1] and slot 0 gets the clear item only when the date
		/// already has a type; otherwise they fill mi[Count-1] down to mi[0]. Items thus show in
		/// reverse Hashtable order, with the current type checked.
		/// </summary>
		private void contextMenuDay_Popup(object sender, System.EventArgs e)
		{
			if (contextMenuVisible)
			{
				contextMenuDay.MenuItems.Clear();
				MenuItem[] mi;
				if (useClearTypeDay)
				{
					mi = new MenuItem[dayTypes.Count + 1];
					if (specialDays[DateSelected] != null)
					{
						MenuItem clear_type_item = new MenuItem(CONTEXT_MENU_ITEM_CLEAR_TYPE_TEXT, new System.EventHandler(this.CalendarTimeControl_ContextMenuDay_Click));
						mi[0] = clear_type_item;
					}
				}
				else
				{
					mi = new MenuItem[dayTypes.Count];
				}
				bool found_select_day = false;
				int curr_type = -1;
				if (specialDays[DateSelected] != null)
				{
					found_select_day = true;
					// The type is read back through dayTypes, so the stored special day's type
					// must still be registered there.
					curr_type = ((st_SpecialDayType)dayTypes[((st_SpecialDay)specialDays[DateSelected]).type]).type;
					int curr_order = ((st_SpecialDayType)dayTypes[curr_type]).context_menu_order;
				}
				int ind = dayTypes.Count;
				foreach (st_SpecialDayType sp_type in dayTypes.Values)
				{
					MenuItem new_item = new MenuItem(sp_type.name, new System.EventHandler(this.CalendarTimeControl_ContextMenuDay_Click));
					if (found_select_day)
					{
						if (sp_type.type == curr_type)
						{
							new_item.Checked = true;
						}
					}
					if (useClearTypeDay)
					{
						mi[ind] = new_item;
					}
					else
					{
						mi[ind - 1] = new_item;
					}
					ind--;
				}
				// An empty slot 0 means no clear item was added, so the array is copied one slot
				// over to drop the null before AddRange.
				if (mi.Length > 0 && mi[0] == null)
				{
					MenuItem[] items = new MenuItem[mi.Length - 1];
					Array.Copy(mi, 1, items, 0, items.Length);
					mi = items;
				}
				contextMenuDay.MenuItems.AddRange(mi);
			}
		}
	}
}
