using System;
using System.Drawing;
using System.Windows.Forms;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.LogicServer
{
  /// <summary>
  /// Окно редактирования конфигурации задач (меню рабочей станции):
  /// XML конфигурации читается из БД и записывается обратно
  /// </summary>
  public class TaskConfigEditForm : Form
  {
    private TextBox textBoxConfig;
    private Button buttonOk;
    private Button buttonCancel;

    public TaskConfigEditForm()
    {
      InitializeComponent();
      LoadConfig();
    }

    private void InitializeComponent()
    {
      this.textBoxConfig = new TextBox();
      this.buttonOk = new Button();
      this.buttonCancel = new Button();
      this.SuspendLayout();
      // 
      // textBoxConfig
      // 
      this.textBoxConfig.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.textBoxConfig.Location = new Point(8, 8);
      this.textBoxConfig.Multiline = true;
      this.textBoxConfig.ScrollBars = ScrollBars.Both;
      this.textBoxConfig.WordWrap = false;
      this.textBoxConfig.MaxLength = 0; // без ограничения: при 32767 TextBox Mono не принимает ввод в конфигурацию после сохранения
      this.textBoxConfig.Size = new Size(616, 384);
      this.textBoxConfig.Font = new Font(FontFamily.GenericMonospace, 9F);
      // 
      // buttonOk
      // 
      this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonOk.Location = new Point(468, 400);
      this.buttonOk.Size = new Size(75, 23);
      this.buttonOk.Text = "OK";
      this.buttonOk.Click += new EventHandler(this.buttonOk_Click);
      // 
      // buttonCancel
      // 
      this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.buttonCancel.DialogResult = DialogResult.Cancel;
      this.buttonCancel.Location = new Point(549, 400);
      this.buttonCancel.Size = new Size(75, 23);
      this.buttonCancel.Text = "Отмена";
      // 
      // TaskConfigEditForm
      // 
      this.AcceptButton = this.buttonOk;
      this.CancelButton = this.buttonCancel;
      this.ClientSize = new Size(632, 431);
      this.Controls.Add(this.textBoxConfig);
      this.Controls.Add(this.buttonOk);
      this.Controls.Add(this.buttonCancel);
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "Конфигурация задач";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// Чтение конфигурации задач из БД
    /// </summary>
    private void LoadConfig()
    {
      string serializedObject = null;
      OperationResult opResult = LogicServerContext.idp.GetSerializedObjectByType(typeof(TaskConfig), ref serializedObject);
      if (!opResult)
      {
        Quest2Logger.Write(opResult.Text, LogEventType.Error);
        MessageBox.Show(opResult.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // XML из БД бывает одной строкой, которую TextBox Mono отрисовывает очень долго: показывается с отступами, как при сохранении
      this.textBoxConfig.Text = SerializedObject.ToSerializedString(SerializedObject.DeserializeFrom(serializedObject));
    }

    /// <summary>
    /// Запись конфигурации задач в БД
    /// </summary>
    private void buttonOk_Click(object sender, EventArgs e)
    {
      OperationResult opResult;
      try
      {
        TaskConfig taskConfig = (TaskConfig)SerializedObject.DeserializeFrom(this.textBoxConfig.Text);
        opResult = LogicServerContext.idp.SetTaskConfig(taskConfig);
      }
      catch (Exception excp)
      {
        opResult = new OperationResult(excp);
      }
      if (!opResult)
      {
        MessageBox.Show(opResult.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      this.DialogResult = DialogResult.OK;
      this.Close();
    }
  }
}
