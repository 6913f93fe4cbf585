/*
 * Declares the controls and editing state of a WinForms editor form, derived from BaseEditor, that
 * works on a User object. The state it keeps includes the tab pages, text boxes, DevExpress grids,
 * popup selectors and printing components, plus the current and initial photos, the old and edited
 * access-right groups, and earlier work schedule, door group and badge identifiers. The
 * constructor builds the controls first. It then creates a View_Editor_User over the shared
 * WSContext model, linked back to this form, and fills or tunes single controls. Dispose releases
 * the designer component container and then hands off to the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.QuestWindowsControlLibrary;
using Daldenor.Quest2.QuestExtLanvito;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

using Pribeza.Quest2.WorkStation.Control;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Форма редактирования сотрудника
	/// </summary>
	public partial class Editor_User : BaseEditor
	{
		/// <summary>
		/// Переопределенная модель
		/// </summary>
		protected View_Editor_User myView;

		#region Основные

		//---------------------
		// - составные части -
		//---------------------
		private System.Windows.Forms.TabControl tabControlUser;
		private System.Windows.Forms.TabPage tabPageCommon;
		private System.Windows.Forms.TabPage tabPageAccessRight;

		private System.Windows.Forms.TabPage tabPageKeys;
		private System.Windows.Forms.GroupBox groupBoxFIO;
		private System.Windows.Forms.TextBox textBoxLastName;
		private System.Windows.Forms.TextBox textBoxFirstName;
		private System.Windows.Forms.TextBox textBoxMiddleName;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TextBox textBoxDescription;
		protected System.Windows.Forms.ToolBarButton toolBarButtonAdd;
		protected System.Windows.Forms.ToolBarButton toolBarButtonRemove;
		protected System.Windows.Forms.ToolBarButton toolBarButtonChange;
		//
        private System.Windows.Forms.ImageList imageList1;
		
        /// <summary>
        /// Being const, this value is fixed at compile time and inlined at every place in the class
        /// that compares against it.
        /// </summary>
        private const int idDoNotChange = -101; // Идентификатор элемента, являющегося признаком, что данная переменная не менялась!

		#endregion

		#region Фотографии

		/// <summary>
		/// Two photo references are kept so the working photo and the one held at the start of
		/// editing can differ; both start as null until something assigns them.
		/// </summary>
		private UserPhoto currentUserPhoto = null;
		private UserPhoto initialUserPhoto = null;
		/// <summary>
		/// Also null at construction; nothing in the constructor reads or sets it.
		/// </summary>
		private UserPhotoConfig userPhotoConfig = null;

		#endregion

		#region Пропуска

		public DevExpress.XtraGrid.GridControl gridControlKey;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnCardCode;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnMyCardTypeName;
		protected DevExpress.XtraEditors.SimpleButton resolvedButton;
		private DevExpress.XtraGrid.Views.Grid.GridView gridViewKey;

		#endregion

		/// <summary>
		/// Starts false, so the badge counts as unchanged until some code sets this flag.
		/// </summary>
		private bool _changedBadge = false;

		/// <summary>
		/// Public, so code outside the form can switch the editor into its group mode; it defaults
		/// to false, meaning single-record editing.
		/// </summary>
		public bool groupEdit = false;
		/// <summary>
		/// Both flags start false and are not touched by the constructor.
		/// </summary>
		private bool sameAccess = false;
		private bool sameBadge = false;

		#region Euro@Span

		private DevExpress.XtraEditors.ComboBoxEdit lanviToStatusCombobox;

		#endregion

		/// <summary>
		/// These three availability flags all default to false, so the related features count as
		/// unavailable until code sets them.
		/// </summary>
		private bool _isIntegration_LanviTo_Accessible = false;
		private bool _isPhotoAccessible = false;
		private bool _isTimeLimitedCardsAccessible = false;

		#region Основные
        public Pribeza.Quest2.CommonLibrary.Classes.User editUser;
		private System.Windows.Forms.GroupBox groupBoxKey;
		private System.Windows.Forms.Label labelUserNum;
		private System.Windows.Forms.Label labelDepart;
		private System.Windows.Forms.Label labelPost;
		private System.Windows.Forms.Label labelDesc;
		private System.Windows.Forms.Label labelMName;
		private System.Windows.Forms.Label labelFName;
		private System.Windows.Forms.Label labelLName;
		private System.Windows.Forms.Panel panelKey;
		private System.Windows.Forms.ToolBar toolBarKey;
		#endregion

        private Pribeza.Quest2.WorkStation.Control.QuestPopupControlTreeList questPopupControlTreeListDepart;
		private QuestPopupControlGrid questPopupControlGridPost;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnItemName;
		private System.Windows.Forms.TabPage tabPageWorktime;
		private System.Windows.Forms.GroupBox groupBoxWS;
		private QuestPopupControlGrid questPopupControlGridWS;
		private System.Windows.Forms.GroupBox groupBoxWTDG;
		private QuestPopupControlGrid questPopupControlGridWTDG;
		private DevExpress.XtraGrid.GridControl gridControlWTDG;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_DoorAndPassTypes;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEnterPassTypeName;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnExitPassTypeName;
        private System.Windows.Forms.TabPage userPhotoTabPage;
        private DevExpress.XtraEditors.SimpleButton OpenFileButton;
        private DevExpress.XtraEditors.SimpleButton ClearButton;
        private System.Windows.Forms.PictureBox photoImageBox;
        private DevExpress.XtraEditors.SimpleButton restoreButton;
        private System.Windows.Forms.ImageList defaultPhotoImage;
        private OpenFileDialogEx openFileDialogEx1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Stays null unless designer code creates a container; Dispose checks for null before
        /// using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.ToolBarButton toolBarButton3;
        private System.Windows.Forms.GroupBox groupBoxAccessRights;
        public DevExpress.XtraGrid.GridControl gridControlAccessRights;

        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAccessRights;
        private System.Windows.Forms.GroupBox groupBoxAP;
        private DevExpress.XtraGrid.GridControl gridControlAccessPoints;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAccessPoints;
        private System.Windows.Forms.ToolBar toolBarAccessRights;
		protected System.Windows.Forms.ToolBarButton toolBarButton_AddAccessRight;
		protected System.Windows.Forms.ToolBarButton toolBarButton_RemoveAccessRight;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnScheduleName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAR_Name;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnAR_Content;
        private System.Windows.Forms.CheckBox checkBox_StorePersonalAccess;
        private System.Windows.Forms.ToolBarButton toolBarButton_StorePersonalAccess_Deleted;
        private System.Windows.Forms.TextBox textBoxUserNumber;
		private System.Windows.Forms.TabPage tabPageMiscData;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox textBoxPassportSerial;
		private System.Windows.Forms.Label labelPassportNumber;
		private System.Windows.Forms.TextBox textBoxPassportNumber;
		private System.Windows.Forms.Label labelPassportSerial;
		private System.Windows.Forms.TextBox textBoxPassportProvider;
		private System.Windows.Forms.Label labelPassportProvider;
		private System.Windows.Forms.TextBox textBoxPassportProviderCode;
		private System.Windows.Forms.Label labelPassportProviderCode;
		private System.Windows.Forms.Label labelPassportDate;
		private System.Windows.Forms.DateTimePicker dateTimePassportDate;
		private System.Windows.Forms.TextBox textBoxPhoneWork;
		private System.Windows.Forms.Label labelPhoneWork;
		private System.Windows.Forms.Label labelPhonePersonal;
		private System.Windows.Forms.TextBox textBoxPhonePersonal;
		private System.Windows.Forms.Label labelPhoneAdd1;
		private System.Windows.Forms.Label labelPhoneAdd2;
		private System.Windows.Forms.TextBox textBoxPhoneAdd2;
		private System.Windows.Forms.TextBox textBoxPhoneAdd1;
		private System.Windows.Forms.TabPage tabPageLanviTo;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private System.Windows.Forms.TextBox textBoxDateChange;
		private System.Windows.Forms.TextBox textBoxWID;
		private System.Windows.Forms.TabPage tabPageBadge;
        private DevExpress.XtraEditors.SimpleButton btnBadgePrint;
        private QuestPopupControlGrid questPopupControlGridBadge;
        private BadgeControl badgeControlPreview;
        private System.Windows.Forms.Panel panelBadgePreview;
        /// <summary>
        /// The printing system's preview command for page scaling is hidden in the constructor.
        /// </summary>
        private DevExpress.XtraPrinting.PrintingSystem prnSys;
        private DevExpress.XtraPrinting.PrintableComponentLink printableComponentLink1;
        private System.Windows.Forms.Label labelBadge;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit workerTypeComboBox;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit companyComboBox;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBoxTimeLimitedParam;
        private System.Windows.Forms.CheckBox checkBoxTimeLimitedParamEnabled;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelTimeParam;
        /// <summary>
        /// Both date-time controls get the same time mask and width in the constructor.
        /// </summary>
        private QuestDateTimeControl qDTCTimeLimit_Till;
        private QuestDateTimeControl qDTCTimeLimit_From;
        private System.Windows.Forms.TextBox textBoxLastNameEng;
        private System.Windows.Forms.TextBox textBoxFirstNameEng;
        private System.Windows.Forms.TextBox textBoxQuestID;
        private System.Windows.Forms.Label labelLNameEng;
        private System.Windows.Forms.Label labelFnameEng;
        private System.Windows.Forms.Label labelQuestID;
        private System.Windows.Forms.Label labelFirm;
        private QuestPopupControlGrid questPopupControlGridFirm;

        /// <summary>
        /// The initial colours default to black background and white foreground until assigned.
        /// </summary>
        private Color colorInitBack = Color.Black;
        private Color colorInitFore = Color.White;
		private System.Windows.Forms.TabPage tabPageCars;
		private GridColumn gridColumn2;
		protected ToolBarButton toolBarButton4;
		private GroupBox groupBox6;
		private Panel panel6;
		private ToolBar toolBarCars;
		protected ToolBarButton toolBarCarsButtonAdd;
		protected ToolBarButton toolBarCarsButtonRemove;
		public GridControl gridControlCars;
		private GridView gridViewCars;
		private GridColumn gridColumn3;
		private GridColumn gridColumn4;
		private GridColumn gridColumnAccessRightListName;

		/// <summary>
		/// Keeping the group as it was next to the one being edited lets the two be compared; both
		/// are public and start as null.
		/// </summary>
		public AccessRightGroup_User oldAccessRightGroup;
		public AccessRightGroup_User editAccessRightGroup;

        /// <summary>
        /// These ids are plain fields with no initialiser, so they hold 0 until assigned.
        /// </summary>
        int oldWorkScheduleId;
        int oldWorkTimeDoorGroupId;
        int oldBadgeId;
        /// <summary>
        /// Defaults to false; the constructor does not change it.
        /// </summary>
        private bool bAlwaysPassKeys = false;

        /// <summary>
        /// Holds the six characters +, -, (, ), # and * as a char array, the form accepted by
        /// string methods such as IndexOfAny.
        /// </summary>
        private char[] phoneSpecialChars = { '+', '-', '(', ')', '#', '*' };

        #region Конструкторы

        /// <summary>
        /// The controls set up below are never created in the field declarations, so
        /// InitializeComponent has to run first; otherwise each later line would hit a null
        /// reference.
        /// </summary>
        public Editor_User()
		{
            InitializeComponent();

            // Message_GroupSave is inherited from BaseEditor and takes its text from the shared
            // resource object.
            Message_GroupSave = WSContext.wsResourse.Message_GroupSaveUserEditor;
            //
			this.myView = new View_Editor_User(WSContext.wsModel);
			this.myView.MyEditor = this;

			// Hides the page-scaling command from the printing system, so preview windows it opens
			// do not offer that control.
			this.prnSys.SetCommandVisibility(DevExpress.XtraPrinting.PrintingSystemCommand.ScalePageCortrols, DevExpress.XtraPrinting.CommandVisibility.None);

			// Each combo box gets the list that EnumDescription builds from its enum type, so its
			// items follow that enum rather than a hand-written list.
			System.Collections.ArrayList listwist1 = QuestExtLanviTo.Utils.EnumDescription.GetListValues(typeof(LanviToUserStatus));
			this.lanviToStatusCombobox.Properties.Items.AddRange(listwist1);

			System.Collections.ArrayList list2 = QuestExtLanviTo.Utils.EnumDescription.GetListValues(typeof(WorkerType));
			this.workerTypeComboBox.Properties.Items.AddRange(list2);

			System.Collections.ArrayList list3 = QuestExtLanviTo.Utils.EnumDescription.GetListValues(typeof(Company));
			this.companyComboBox.Properties.Items.AddRange(list3);
			// A 24-hour "HH:mm" mask lets users enter hours and minutes only; the width is then
			// fixed at 56 pixels while the current height is kept.
			qDTCTimeLimit_From.TimeEditMask = "HH:mm";
			qDTCTimeLimit_Till.TimeEditMask = "HH:mm";
			qDTCTimeLimit_From.TimeEditSize = new Size(56, qDTCTimeLimit_From.TimeEditSize.Height);
			qDTCTimeLimit_Till.TimeEditSize = new Size(56, qDTCTimeLimit_Till.TimeEditSize.Height);

			// The concatenation yields "[ID] < 0 OR [Type] = 1". A row with negative ID always
			// passes whatever its type, while other rows need Type 1. For example, ID -5 with Type
			// 3 is shown, ID 7 with Type 1 is shown, and ID 7 with Type 2 is hidden.
			questPopupControlGridBadge.ActiveFilter.NonColumnFilter = "[ID] < 0 OR [Type] = " + 1;
			// The auto-filter row and filter panel are turned off, so the fixed filter above is
			// never displayed in the popup grid.
			questPopupControlGridBadge.OptionsView.ShowAutoFilterRow = false;
			questPopupControlGridBadge.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
		}

        #endregion

        #region Освобождение ресурсов.

        /// <summary>
        /// Освобождение ресурсов
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true on an explicit Dispose call, when managed components may still be
            // released; when it is false, only the base class call below runs.
            if (disposing)
            {
                // The null check matters because components starts as null and is only set if
                // designer code creates a container.
                if (components != null)
                    components.Dispose();
            }

            // Runs whatever the value of disposing, so the base form always frees its own
            // resources.
            base.Dispose( disposing );
        }

		#endregion
    }
}
