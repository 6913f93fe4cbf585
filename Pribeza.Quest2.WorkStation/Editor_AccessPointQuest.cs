/*
 * Edits the settings of an AccessPointQuest in a two-tab dialog. DataToEditor copies the object
 * into the controls: the name, read-only descriptions of the device server, device, controller and
 * anti-passback group, the timing values, the point type and the pass-direction choice.
 * EditorToData writes the editable values back. The twinDoor field carries the controller's
 * door-count decision from DataToEditor to EditorToData, so DataToEditor must run first for the
 * same object. The constructor creates the View bound to the workstation model, and GetCurrentView
 * returns that View.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Редактор параметров точки доступа для системы Quest
    /// </summary>
    public partial class Editor_AccessPointQuest : Pribeza.Quest2.WorkStation.BaseEditor
    {
        /// <summary>
        /// Представление редактора
        /// </summary>
        protected View_Editor_AccessPointQuest myView;

        private GroupBox groupBox3;
        private Label label5;
        private Label label6;
        /// <summary>
        /// Holds a whole number in tenths of a second, per the label next to it, limited to 1..254.
        /// For example, 5 means half a second.
        /// </summary>
        private SpinEdit spinEditTimeControlImpulse;
        private Label label3;
        private Label label4;
        /// <summary>
        /// Holds a whole number in tenths of a second, capped at 254; the open-wait spin edit below
        /// uses the same format.
        /// </summary>
        private SpinEdit spinEditTimeWaitCloseDoor;
        private Label label2;
        private Label label1;
        private SpinEdit spinEditTimeWaitOpenDoor;
        private GroupBox groupBox2;
        /// <summary>
        /// Shown only when the controller has two doors; it holds ap.ContactNumber and cannot be
        /// edited.
        /// </summary>
        private TextBox textBoxContactNumber;
        private Label labelContactNumber;
        private TextBox textBoxCQ;
        private Label labelMName;
        private TextBox textBoxD;
        private Label labelFName;
        private TextBox textBoxDS;
        private Label labelLName;
        private GroupBox groupBoxName;
        private TextBox textBoxName;
        private TabControl tabControl;
        private TabPage tabPageCommon;
        private TabPage tabPageDetail;
        /// <summary>
        /// The two-reader pair and the single-reader pair both sit in groupBoxPassDirection at the
        /// same positions. DataToEditor brings the pair that fits the controller to the front. All
        /// four buttons share one container, so checking any one of them unchecks the other three.
        /// </summary>
        private RadioButton radioButtonReader1ExitReader2Enter;
        private RadioButton radioButtonReader1EnterReader2Exit;
        private RadioButton radioButtonReaderNExit;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private CheckEdit checkEdit_SaveUnknownKey;
        private RadioButton radioButton_Stile;
        private RadioButton radioButton_Door;
        private GroupBox groupBoxPassDirection;
        /// <summary>
        /// Shows the anti-passback group name read-only; EditorToData never writes this value back.
        /// </summary>
        private TextBox textBoxAccessPointsGroup_APB;
        private Label label8;
        private RadioButton radioButtonReaderNEnter;
        private Label label7;

        /// <summary>
        /// Необходимая переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Признак двухдверной ТД
        /// </summary>
        bool twinDoor = false;

        /// <summary>
        /// Конструктор без параметров
        /// </summary>
        public Editor_AccessPointQuest()
        {
            //
            // Обязательный вызов для поддержки конструктора форм Windows
            //
            InitializeComponent();

            // The View is created once per editor and keeps a back-reference to the editor through
            // MyEditor.
            myView = new View_Editor_AccessPointQuest(WSContext.wsModel);

            myView.MyEditor = this;
        }

        /// <summary>
        /// Очистка используемых ресурсов.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit Dispose; the base class
            // then releases the inherited controls.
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
        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте сожержимое метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageCommon = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.spinEditTimeControlImpulse = new DevExpress.XtraEditors.SpinEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.spinEditTimeWaitCloseDoor = new DevExpress.XtraEditors.SpinEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.spinEditTimeWaitOpenDoor = new DevExpress.XtraEditors.SpinEdit();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxContactNumber = new System.Windows.Forms.TextBox();
            this.labelContactNumber = new System.Windows.Forms.Label();
            this.textBoxCQ = new System.Windows.Forms.TextBox();
            this.labelMName = new System.Windows.Forms.Label();
            this.textBoxD = new System.Windows.Forms.TextBox();
            this.labelFName = new System.Windows.Forms.Label();
            this.textBoxDS = new System.Windows.Forms.TextBox();
            this.labelLName = new System.Windows.Forms.Label();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.tabPageDetail = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.textBoxAccessPointsGroup_APB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkEdit_SaveUnknownKey = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radioButton_Stile = new System.Windows.Forms.RadioButton();
            this.radioButton_Door = new System.Windows.Forms.RadioButton();
            this.groupBoxPassDirection = new System.Windows.Forms.GroupBox();
            this.radioButtonReader1ExitReader2Enter = new System.Windows.Forms.RadioButton();
            this.radioButtonReaderNExit = new System.Windows.Forms.RadioButton();
            this.radioButtonReaderNEnter = new System.Windows.Forms.RadioButton();
            this.radioButtonReader1EnterReader2Exit = new System.Windows.Forms.RadioButton();
            this.tabControl.SuspendLayout();
            this.tabPageCommon.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeControlImpulse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeWaitCloseDoor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeWaitOpenDoor.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBoxName.SuspendLayout();
            this.tabPageDetail.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SaveUnknownKey.Properties)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBoxPassDirection.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 440);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(474, 48);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageCommon);
            this.tabControl.Controls.Add(this.tabPageDetail);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(474, 440);
            this.tabControl.TabIndex = 2;
            // 
            // tabPageCommon
            // 
            this.tabPageCommon.Controls.Add(this.groupBox3);
            this.tabPageCommon.Controls.Add(this.groupBox2);
            this.tabPageCommon.Controls.Add(this.groupBoxName);
            this.tabPageCommon.Location = new System.Drawing.Point(4, 22);
            this.tabPageCommon.Name = "tabPageCommon";
            this.tabPageCommon.Size = new System.Drawing.Size(466, 414);
            this.tabPageCommon.TabIndex = 0;
            this.tabPageCommon.Text = "Основные свойства";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.spinEditTimeControlImpulse);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.spinEditTimeWaitCloseDoor);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.spinEditTimeWaitOpenDoor);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 288);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(466, 126);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Временн&ые характеристики";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(64, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 16);
            this.label5.TabIndex = 22;
            this.label5.Text = "[0.1 секунд]";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(365, 16);
            this.label6.TabIndex = 21;
            this.label6.Text = "&Длительность управляющего импульса на запирающее устройство:";
            // 
            // spinEditTimeControlImpulse
            // 
            this.spinEditTimeControlImpulse.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditTimeControlImpulse.Location = new System.Drawing.Point(16, 40);
            this.spinEditTimeControlImpulse.Name = "spinEditTimeControlImpulse";
            this.spinEditTimeControlImpulse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTimeControlImpulse.Properties.IsFloatValue = false;
            this.spinEditTimeControlImpulse.Properties.Mask.EditMask = "##0";
            this.spinEditTimeControlImpulse.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spinEditTimeControlImpulse.Properties.MaxValue = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.spinEditTimeControlImpulse.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditTimeControlImpulse.Size = new System.Drawing.Size(45, 20);
            this.spinEditTimeControlImpulse.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(296, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 16);
            this.label3.TabIndex = 19;
            this.label3.Text = "[0.1 секунд]";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(248, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(184, 16);
            this.label4.TabIndex = 18;
            this.label4.Text = "Время ожидания &закрытия двери:";
            // 
            // spinEditTimeWaitCloseDoor
            // 
            this.spinEditTimeWaitCloseDoor.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTimeWaitCloseDoor.Location = new System.Drawing.Point(248, 88);
            this.spinEditTimeWaitCloseDoor.Name = "spinEditTimeWaitCloseDoor";
            this.spinEditTimeWaitCloseDoor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTimeWaitCloseDoor.Properties.IsFloatValue = false;
            this.spinEditTimeWaitCloseDoor.Properties.Mask.EditMask = "##0";
            this.spinEditTimeWaitCloseDoor.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spinEditTimeWaitCloseDoor.Properties.MaxValue = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.spinEditTimeWaitCloseDoor.Size = new System.Drawing.Size(45, 20);
            this.spinEditTimeWaitCloseDoor.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(64, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 16);
            this.label2.TabIndex = 16;
            this.label2.Text = "[0.1 секунд]";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(184, 16);
            this.label1.TabIndex = 15;
            this.label1.Text = "Время ожидания &открытия двери:";
            // 
            // spinEditTimeWaitOpenDoor
            // 
            this.spinEditTimeWaitOpenDoor.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditTimeWaitOpenDoor.Location = new System.Drawing.Point(16, 88);
            this.spinEditTimeWaitOpenDoor.Name = "spinEditTimeWaitOpenDoor";
            this.spinEditTimeWaitOpenDoor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditTimeWaitOpenDoor.Properties.IsFloatValue = false;
            this.spinEditTimeWaitOpenDoor.Properties.Mask.EditMask = "##0";
            this.spinEditTimeWaitOpenDoor.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spinEditTimeWaitOpenDoor.Properties.MaxValue = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.spinEditTimeWaitOpenDoor.Size = new System.Drawing.Size(45, 20);
            this.spinEditTimeWaitOpenDoor.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBoxContactNumber);
            this.groupBox2.Controls.Add(this.labelContactNumber);
            this.groupBox2.Controls.Add(this.textBoxCQ);
            this.groupBox2.Controls.Add(this.labelMName);
            this.groupBox2.Controls.Add(this.textBoxD);
            this.groupBox2.Controls.Add(this.labelFName);
            this.groupBox2.Controls.Add(this.textBoxDS);
            this.groupBox2.Controls.Add(this.labelLName);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(466, 216);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "&Идентификация точки доступа";
            // 
            // textBoxContactNumber
            // 
            this.textBoxContactNumber.Location = new System.Drawing.Point(16, 184);
            this.textBoxContactNumber.MaxLength = 256;
            this.textBoxContactNumber.Name = "textBoxContactNumber";
            this.textBoxContactNumber.ReadOnly = true;
            this.textBoxContactNumber.Size = new System.Drawing.Size(432, 20);
            this.textBoxContactNumber.TabIndex = 15;
            this.textBoxContactNumber.Text = "1234567890123456789012345678901234567890123456789012345678901234";
            // 
            // labelContactNumber
            // 
            this.labelContactNumber.AutoSize = true;
            this.labelContactNumber.Location = new System.Drawing.Point(16, 168);
            this.labelContactNumber.Name = "labelContactNumber";
            this.labelContactNumber.Size = new System.Drawing.Size(157, 16);
            this.labelContactNumber.TabIndex = 14;
            this.labelContactNumber.Text = "Номер &двери в контроллере:";
            // 
            // textBoxCQ
            // 
            this.textBoxCQ.Location = new System.Drawing.Point(16, 136);
            this.textBoxCQ.MaxLength = 64;
            this.textBoxCQ.Name = "textBoxCQ";
            this.textBoxCQ.ReadOnly = true;
            this.textBoxCQ.Size = new System.Drawing.Size(432, 20);
            this.textBoxCQ.TabIndex = 13;
            this.textBoxCQ.Text = "1234567890123456789012345678901234567890123456789012345678901234";
            // 
            // labelMName
            // 
            this.labelMName.AutoSize = true;
            this.labelMName.Location = new System.Drawing.Point(16, 120);
            this.labelMName.Name = "labelMName";
            this.labelMName.Size = new System.Drawing.Size(71, 16);
            this.labelMName.TabIndex = 12;
            this.labelMName.Text = "&Контроллер:";
            // 
            // textBoxD
            // 
            this.textBoxD.Location = new System.Drawing.Point(16, 88);
            this.textBoxD.MaxLength = 64;
            this.textBoxD.Name = "textBoxD";
            this.textBoxD.ReadOnly = true;
            this.textBoxD.Size = new System.Drawing.Size(432, 20);
            this.textBoxD.TabIndex = 11;
            this.textBoxD.Text = "1234567890123456789012345678901234567890123456789012345678901234";
            // 
            // labelFName
            // 
            this.labelFName.AutoSize = true;
            this.labelFName.Location = new System.Drawing.Point(16, 72);
            this.labelFName.Name = "labelFName";
            this.labelFName.Size = new System.Drawing.Size(115, 16);
            this.labelFName.TabIndex = 10;
            this.labelFName.Text = "&Ветка контроллеров:";
            // 
            // textBoxDS
            // 
            this.textBoxDS.Location = new System.Drawing.Point(16, 40);
            this.textBoxDS.MaxLength = 64;
            this.textBoxDS.Name = "textBoxDS";
            this.textBoxDS.ReadOnly = true;
            this.textBoxDS.Size = new System.Drawing.Size(432, 20);
            this.textBoxDS.TabIndex = 9;
            this.textBoxDS.Text = "1234567890123456789012345678901234567890123456789012345678901234";
            // 
            // labelLName
            // 
            this.labelLName.AutoSize = true;
            this.labelLName.Location = new System.Drawing.Point(16, 24);
            this.labelLName.Name = "labelLName";
            this.labelLName.Size = new System.Drawing.Size(102, 16);
            this.labelLName.TabIndex = 8;
            this.labelLName.Text = "&Сервер устройств:";
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.label7);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxName.Location = new System.Drawing.Point(0, 0);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(466, 72);
            this.groupBoxName.TabIndex = 9;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Общая &информация";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 16);
            this.label7.TabIndex = 10;
            this.label7.Text = "&Наименование:";
            // 
            // textBoxName
            // 
            this.textBoxName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.textBoxName.Location = new System.Drawing.Point(16, 40);
            this.textBoxName.MaxLength = 64;
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(432, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.Text = "textBoxName";
            // 
            // tabPageDetail
            // 
            this.tabPageDetail.Controls.Add(this.groupBox6);
            this.tabPageDetail.Controls.Add(this.groupBox5);
            this.tabPageDetail.Controls.Add(this.groupBoxPassDirection);
            this.tabPageDetail.Location = new System.Drawing.Point(4, 22);
            this.tabPageDetail.Name = "tabPageDetail";
            this.tabPageDetail.Size = new System.Drawing.Size(466, 414);
            this.tabPageDetail.TabIndex = 1;
            this.tabPageDetail.Text = "Дополнительно";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.textBoxAccessPointsGroup_APB);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.checkEdit_SaveUnknownKey);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0, 192);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(466, 222);
            this.groupBox6.TabIndex = 15;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "&Специальные возможности:";
            // 
            // textBoxAccessPointsGroup_APB
            // 
            this.textBoxAccessPointsGroup_APB.Location = new System.Drawing.Point(17, 72);
            this.textBoxAccessPointsGroup_APB.MaxLength = 64;
            this.textBoxAccessPointsGroup_APB.Name = "textBoxAccessPointsGroup_APB";
            this.textBoxAccessPointsGroup_APB.ReadOnly = true;
            this.textBoxAccessPointsGroup_APB.Size = new System.Drawing.Size(432, 20);
            this.textBoxAccessPointsGroup_APB.TabIndex = 15;
            this.textBoxAccessPointsGroup_APB.Text = "1234567890123456789012345678901234567890123456789012345678901234";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(188, 16);
            this.label8.TabIndex = 14;
            this.label8.Text = "&Зона запрета повторного прохода:";
            // 
            // checkEdit_SaveUnknownKey
            // 
            this.checkEdit_SaveUnknownKey.Location = new System.Drawing.Point(16, 24);
            this.checkEdit_SaveUnknownKey.Name = "checkEdit_SaveUnknownKey";
            this.checkEdit_SaveUnknownKey.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEdit_SaveUnknownKey.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEdit_SaveUnknownKey.Properties.AutoHeight = false;
            this.checkEdit_SaveUnknownKey.Properties.Caption = "&Автоматическое занесение неизвестных ключей в список свободных ключей";
            this.checkEdit_SaveUnknownKey.Size = new System.Drawing.Size(432, 24);
            this.checkEdit_SaveUnknownKey.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.radioButton_Stile);
            this.groupBox5.Controls.Add(this.radioButton_Door);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(0, 96);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(466, 96);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "&Тип точки доступа:";
            // 
            // radioButton_Stile
            // 
            this.radioButton_Stile.Location = new System.Drawing.Point(17, 56);
            this.radioButton_Stile.Name = "radioButton_Stile";
            this.radioButton_Stile.Size = new System.Drawing.Size(431, 24);
            this.radioButton_Stile.TabIndex = 3;
            this.radioButton_Stile.Text = "Т&урникет";
            // 
            // radioButton_Door
            // 
            this.radioButton_Door.Checked = true;
            this.radioButton_Door.Location = new System.Drawing.Point(17, 24);
            this.radioButton_Door.Name = "radioButton_Door";
            this.radioButton_Door.Size = new System.Drawing.Size(431, 24);
            this.radioButton_Door.TabIndex = 2;
            this.radioButton_Door.TabStop = true;
            this.radioButton_Door.Text = "Две&рь";
            // 
            // groupBoxPassDirection
            // 
            this.groupBoxPassDirection.Controls.Add(this.radioButtonReader1ExitReader2Enter);
            this.groupBoxPassDirection.Controls.Add(this.radioButtonReaderNExit);
            this.groupBoxPassDirection.Controls.Add(this.radioButtonReaderNEnter);
            this.groupBoxPassDirection.Controls.Add(this.radioButtonReader1EnterReader2Exit);
            this.groupBoxPassDirection.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxPassDirection.Location = new System.Drawing.Point(0, 0);
            this.groupBoxPassDirection.Name = "groupBoxPassDirection";
            this.groupBoxPassDirection.Size = new System.Drawing.Size(466, 96);
            this.groupBoxPassDirection.TabIndex = 13;
            this.groupBoxPassDirection.TabStop = false;
            this.groupBoxPassDirection.Text = "Тип события при &проходе:";
            this.groupBoxPassDirection.Enter += new System.EventHandler(this.groupBox4_Enter);
            // 
            // radioButtonReader1ExitReader2Enter
            // 
            this.radioButtonReader1ExitReader2Enter.Location = new System.Drawing.Point(17, 56);
            this.radioButtonReader1ExitReader2Enter.Name = "radioButtonReader1ExitReader2Enter";
            this.radioButtonReader1ExitReader2Enter.Size = new System.Drawing.Size(431, 24);
            this.radioButtonReader1ExitReader2Enter.TabIndex = 3;
            this.radioButtonReader1ExitReader2Enter.Text = "Проход &по считывателю 2 - вход, по считывателю 1 - выход";
            // 
            // radioButtonReaderNExit
            // 
            this.radioButtonReaderNExit.Location = new System.Drawing.Point(16, 56);
            this.radioButtonReaderNExit.Name = "radioButtonReaderNExit";
            this.radioButtonReaderNExit.Size = new System.Drawing.Size(440, 24);
            this.radioButtonReaderNExit.TabIndex = 1;
            this.radioButtonReaderNExit.Text = "Проход по считывателю {0} - выход";
            // 
            // radioButtonReaderNEnter
            // 
            this.radioButtonReaderNEnter.Checked = true;
            this.radioButtonReaderNEnter.Location = new System.Drawing.Point(16, 24);
            this.radioButtonReaderNEnter.Name = "radioButtonReaderNEnter";
            this.radioButtonReaderNEnter.Size = new System.Drawing.Size(432, 24);
            this.radioButtonReaderNEnter.TabIndex = 0;
            this.radioButtonReaderNEnter.TabStop = true;
            this.radioButtonReaderNEnter.Text = "Проход по &считывателю {0} - вход";
            // 
            // radioButtonReader1EnterReader2Exit
            // 
            this.radioButtonReader1EnterReader2Exit.Checked = true;
            this.radioButtonReader1EnterReader2Exit.Location = new System.Drawing.Point(17, 24);
            this.radioButtonReader1EnterReader2Exit.Name = "radioButtonReader1EnterReader2Exit";
            this.radioButtonReader1EnterReader2Exit.Size = new System.Drawing.Size(440, 24);
            this.radioButtonReader1EnterReader2Exit.TabIndex = 2;
            this.radioButtonReader1EnterReader2Exit.TabStop = true;
            this.radioButtonReader1EnterReader2Exit.Text = "Проход по считывателю 1 - вход, по считывателю 2 - выход";
            // 
            // Editor_AccessPointQuest
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(474, 488);
            this.Controls.Add(this.tabControl);
            this.Name = "Editor_AccessPointQuest";
            this.Text = "Точка доступа Quest";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.tabControl.ResumeLayout(false);
            this.tabPageCommon.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeControlImpulse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeWaitCloseDoor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditTimeWaitOpenDoor.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBoxName.ResumeLayout(false);
            this.tabPageDetail.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_SaveUnknownKey.Properties)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBoxPassDirection.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected override View GetCurrentView()
        {
            return myView;
        }

        /// <summary>
        /// Works only when dbObj is an AccessPointQuest; for any other object, or null, the
        /// controls stay as they are.
        /// </summary>
        protected override void DataToEditor(Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject dbObj)
        {
            AccessPointQuest ap = dbObj as AccessPointQuest;
            if (ap != null)
            {
                textBoxName.Text = ap.Name;

                Controller_Quest controller = ap.Controller;
                if (controller != null)
                {
                    textBoxCQ.Text = controller.GetDescriptionString();

                    // A controller with exactly two doors means this point owns one reader,
                    // numbered by ContactNumber. Any other door count means readers 1 and 2 both
                    // belong to this point. With no controller, twinDoor keeps its previous value.
                    twinDoor = controller.DoorCount == 2;

                    textBoxContactNumber.Visible = twinDoor;
                    labelContactNumber.Visible = twinDoor;
                    textBoxContactNumber.Text = ap.ContactNumber.ToString();

                    // While anti-passback is supported, the pass direction is shown but cannot be
                    // changed.
                    groupBoxPassDirection.Enabled = !ap.SupportAPB;

                    if (twinDoor)
                    {
                        // Fills the {0} placeholder in the designer text with the contact number.
                        // For example, contact 2 gives "Проход по считывателю 2 - вход".
                        radioButtonReaderNEnter.Text = string.Format(radioButtonReaderNEnter.Text, ap.ContactNumber);
                        radioButtonReaderNExit.Text = string.Format(radioButtonReaderNExit.Text, ap.ContactNumber);

                        radioButtonReaderNEnter.Checked = (ap.GetPassEventType(ap.ContactNumber) == EventTypeEnum.Entrance);
                        radioButtonReaderNExit.Checked = !radioButtonReaderNEnter.Checked;

                        radioButtonReaderNEnter.BringToFront();
                        radioButtonReaderNExit.BringToFront();
                    }
                    else
                    {
                        // Only reader 1 is read. The pair of buttons assumes reader 2 has the
                        // opposite event type.
                        radioButtonReader1EnterReader2Exit.Checked = (ap.GetPassEventType(1) == EventTypeEnum.Entrance);
                        radioButtonReader1ExitReader2Enter.Checked = !radioButtonReader1EnterReader2Exit.Checked;

                        radioButtonReader1EnterReader2Exit.BringToFront();
                        radioButtonReader1ExitReader2Enter.BringToFront();
                    }
                }

                Device device = ap.DeviceMy;
                if (device != null)
                {
                    textBoxD.Text = device.GetDescriptionString();
                }

                DeviceServer deviceServer = ap.DeviceServerMy;
                if (deviceServer != null)
                {
                    textBoxDS.Text = deviceServer.GetDescriptionString();
                }

                // These assignments pass the stored values to the spin edits, whose limits are set
                // in the designer.
                spinEditTimeWaitOpenDoor.Value = ap.TimeWaitOpenDoor;
                spinEditTimeWaitCloseDoor.Value = ap.TimeWaitCloseDoor;
                spinEditTimeControlImpulse.Value = ap.TimeControlImpulse;

                // An unlisted type leaves the radio buttons as they are.
                switch (ap.AccessPointType)
                {
                    case AccessPointQuest.en_AccessPointType.Door:
                        radioButton_Door.Checked = true;
                        break;
                    case AccessPointQuest.en_AccessPointType.Stile:
                        radioButton_Stile.Checked = true;
                        break;
                }
                checkEdit_SaveUnknownKey.Checked = ap.SaveUnknownKey;
                textBoxAccessPointsGroup_APB.Text = ap.AccessPointGroup_APBName;

                // Puts focus on the name with its text selected, so typing replaces it.
                textBoxName.SelectAll();
                textBoxName.Focus();
            }
        }

        protected override void EditorToData(Pribeza.Quest2.CommonLibrary.Classes.DatabaseObject dbObj)
        {
            AccessPointQuest ap = dbObj as AccessPointQuest;
            if (ap != null)
            {
                ap.Name = textBoxName.Text;

                // Uses the door-count decision made by DataToEditor. In two-door mode, only the
                // event type of this point's own reader changes.
                if (twinDoor)
                {
                    if (radioButtonReaderNEnter.Checked)
                    {
                        ap.SetPassEventType(ap.ContactNumber, EventTypeEnum.Entrance);
                    }
                    else
                    {
                        ap.SetPassEventType(ap.ContactNumber, EventTypeEnum.Exit);
                    }
                }
                else
                {
                    // One choice sets both readers at once. For example, "reader 1 enter" writes
                    // reader 1 = Entrance and reader 2 = Exit.
                    if (radioButtonReader1EnterReader2Exit.Checked)
                    {
                        ap.SetPassEventType(1, EventTypeEnum.Entrance);
                        ap.SetPassEventType(2, EventTypeEnum.Exit);
                    }
                    else
                    {
                        ap.SetPassEventType(1, EventTypeEnum.Exit);
                        ap.SetPassEventType(2, EventTypeEnum.Entrance);
                    }
                }


                // The casts drop no fraction, because the spin edits hold whole numbers only
                // (IsFloatValue is false and the mask is "##0").
                ap.TimeWaitOpenDoor = (int)spinEditTimeWaitOpenDoor.Value;
                ap.TimeWaitCloseDoor = (int)spinEditTimeWaitCloseDoor.Value;
                ap.TimeControlImpulse = (int)spinEditTimeControlImpulse.Value;
                // Any state other than Door checked is saved as Stile.
                if (radioButton_Door.Checked)
                {
                    ap.AccessPointType = AccessPointQuest.en_AccessPointType.Door;
                }
                else
                {
                    ap.AccessPointType = AccessPointQuest.en_AccessPointType.Stile;
                }

                ap.SaveUnknownKey = checkEdit_SaveUnknownKey.Checked;
            }
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }
  

    }
}
