#region Using directives
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.QuestWindowsControlLibrary;

using QuestExtLanviTo.Utils;
using Daldenor.Quest2.QuestExtLanvito;
#endregion

namespace Pribeza.Quest2.WorkStation {
  /// <summary>
  /// Обработчики событий контролов редактора сотрудника
  /// </summary>
  public partial class Editor_User : BaseEditor {

    #region Фильтры ввода (телефоны, паспорт)

    private bool IsPhoneChar(char c) {
      return char.IsDigit(c) || c == ' ' || Array.IndexOf(phoneSpecialChars, c) >= 0;
    }

    private bool IsNumericChar(char c) {
      return char.IsDigit(c);
    }

    private bool IsLetterNumericOrSpaceChar(char c) {
      return char.IsLetterOrDigit(c) || c == ' ';
    }

    private delegate bool DCharFilter(char c);

    private DCharFilter GetCharFilter(object box) {
      if (box == textBoxPassportNumber) {
        return new DCharFilter(IsNumericChar);
      }
      if (box == textBoxPassportSerial) {
        return new DCharFilter(IsLetterNumericOrSpaceChar);
      }
      return new DCharFilter(IsPhoneChar);
    }

    // убирает из поля недопустимые символы (вставка из буфера обмена)
    private void FilterText(TextBox box) {
      DCharFilter filter = GetCharFilter(box);
      string text = box.Text;
      System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
      foreach (char c in text) {
        if (filter(c)) {
          sb.Append(c);
        }
      }
      if (sb.Length != text.Length) {
        int pos = Math.Max(0, box.SelectionStart - (text.Length - sb.Length));
        box.Text = sb.ToString();
        box.SelectionStart = Math.Min(pos, box.Text.Length);
      }
    }

    // вставка из буфера обмена с недопустимыми символами не выполняется
    private void FilteredEditBox_KeyDown(object sender, KeyEventArgs e) {
      bool paste = (e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert);
      if (!paste) {
        return;
      }
      string text = Clipboard.GetText();
      DCharFilter filter = GetCharFilter(sender);
      foreach (char c in text) {
        if (!filter(c)) {
          e.Handled = true;
          e.SuppressKeyPress = true;
          return;
        }
      }
    }

    private void PhoneFilteredEditBox_KeyDown(object sender, KeyPressEventArgs e) {
      e.Handled = !char.IsControl(e.KeyChar) && !IsPhoneChar(e.KeyChar);
    }

    private void NumericFilteredEditBox_KeyDown(object sender, KeyPressEventArgs e) {
      e.Handled = !char.IsControl(e.KeyChar) && !IsNumericChar(e.KeyChar);
    }

    private void LetterNumericAndSpaceFilteredEditBox_KeyDown(object sender, KeyPressEventArgs e) {
      e.Handled = !char.IsControl(e.KeyChar) && !IsLetterNumericOrSpaceChar(e.KeyChar);
    }

    private void textBoxPhoneWork_TextChanged(object sender, EventArgs e) {
      FilterText(textBoxPhoneWork);
    }

    private void textBoxPhonePersonal_TextChanged(object sender, EventArgs e) {
      FilterText(textBoxPhonePersonal);
    }

    private void textBoxPhoneAdd1_TextChanged(object sender, EventArgs e) {
      FilterText(textBoxPhoneAdd1);
    }

    private void textBoxPhoneAdd2_TextChanged(object sender, EventArgs e) {
      FilterText(textBoxPhoneAdd2);
    }

    private void textBoxPassportSerial_TextChanged(object sender, EventArgs e) {
      FilterText(textBoxPassportSerial);
    }

    private void textBoxPassportNumber_TextChanged(object sender, EventArgs e) {
      FilterText(textBoxPassportNumber);
    }

    #endregion

    #region Фотография

    // показывает фотографию; initial - фотография из БД (восстанавливать нечего)
    private void SetUserPhoto(UserPhoto photo, bool initial) {
      currentUserPhoto = photo;
      if (initial) {
        initialUserPhoto = photo;
      }
      restoreButton.Enabled = !initial;

      System.Drawing.Image image = null;
      if (photo != null) {
        try {
          image = photo.GetThumbnailImage(photoImageBox.Size);
        } catch (Exception ex) {
          Pribeza.Quest2.CommonLibrary.Quest2Logger.Write(ex);
        }
      }
      if (image == null && defaultPhotoImage.Images.Count > 0) {
        image = defaultPhotoImage.Images[0];
      }
      photoImageBox.Image = image;
    }

    private void OpenFileButton_Click(object sender, EventArgs e) {
      if (userPhotoConfig == null) {
        userPhotoConfig = UserPhotoConfig.LoadConfig();
      }

      string fileName = null;
      if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
        openFileDialogEx1.InitialDirectory = userPhotoConfig.InitialPath;
        if (openFileDialogEx1.ShowDialog(this.Handle) == DialogResult.OK) {
          fileName = openFileDialogEx1.FileName;
        }
      } else {
        // диалог Win32 (comdlg32) есть только в Windows
        using (OpenFileDialog dlg = new OpenFileDialog()) {
          dlg.Title = openFileDialogEx1.DialogTitle;
          dlg.Filter = openFileDialogEx1.ExtensionFilter;
          dlg.InitialDirectory = userPhotoConfig.InitialPath;
          if (dlg.ShowDialog(this) == DialogResult.OK) {
            fileName = dlg.FileName;
          }
        }
      }
      if (fileName == null || fileName.Length == 0) {
        return;
      }

      byte[] data;
      try {
        data = File.ReadAllBytes(fileName);
      } catch (Exception ex) {
        MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      if (userPhotoConfig.FileLengthLimit > 0 && data.Length > userPhotoConfig.FileLengthLimit) {
        MessageBox.Show(String.Format("Размер файла фотографии больше {0} байт.", userPhotoConfig.FileLengthLimit), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      MemoryStream memoryImage = new MemoryStream(data);
      if (!UserPhoto.IsContainCorrectJPG(memoryImage)) {
        MessageBox.Show("Файл не является изображением JPEG.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      SetUserPhoto(new UserPhoto(memoryImage), false);

      userPhotoConfig.InitialPath = Path.GetDirectoryName(fileName);
      userPhotoConfig.SaveConfig();
    }

    private void photoImageBox_Click(object sender, EventArgs e) {
      OpenFileButton_Click(sender, e);
    }

    private void ClearButton_Click(object sender, EventArgs e) {
      SetUserPhoto(null, false);
    }

    private void restoreButton_Click(object sender, EventArgs e) {
      SetUserPhoto(initialUserPhoto, true);
    }

    #endregion

    #region Пропуск (шаблон и печать)

    // заполняет образец пропуска данными сотрудника
    private void UpdateBadge() {
      Badge badge = questPopupControlGridBadge.EditValue as Badge;
      if (badge == null || editUser == null || groupEdit) {
        badgeControlPreview.Badge = null;
        btnBadgePrint.Enabled = false;
        return;
      }
      LicenceDescrition currentLicence;
      WSContext.LSforWS.GetCurrentLicence(out currentLicence);

      Badge preview = badge.Clone() as Badge;
      preview.FillFromDatabaseObject(editUser, currentLicence);
      badgeControlPreview.Badge = preview;
      btnBadgePrint.Enabled = true;
    }

    // образец показывает то, что в редакторе (и ещё не сохранено): поля переносятся в редактируемую копию,
    // как при OK, и EditorToData обновляет образец
    private void UpdateBadgeFromEditor() {
      _changedBadge = true;
      if (Visible && !groupEdit) {
        EditorToData(editUser);
      } else {
        UpdateBadge();
      }
    }

    private void questPopupControlGridBadge_EditValueChanged(object sender, EventArgs e) {
      UpdateBadgeFromEditor();
    }

    private void btnBadgePrint_Click(object sender, EventArgs e) {
      UpdateBadgeFromEditor();
      if (badgeControlPreview.Badge == null) {
        MessageBox.Show(WSContext.wsResourse.Message_Warning_UsersDontHaveBages, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      ArrayList printObjList = new ArrayList();
      printObjList.Add(badgeControlPreview.Badge);
      printableComponentLink1.Component = new BadgeListPrint(printObjList);
      printableComponentLink1.ShowPreview();
    }

    private void tabControlUser_Enter(object sender, EventArgs e) {
      if (tabControlUser.SelectedTab == tabPageBadge) {
        UpdateBadgeFromEditor();
      }
    }

    #endregion

    #region Ключи, группы доступа, автомобили

    private void gridControlKey_DataSourceChanged(object sender, EventArgs e) {
      gridViewKey_RowCountChanged(sender, e);
    }

    private void gridViewKey_RowCountChanged(object sender, EventArgs e) {
      tabPageKeys.Text = "Ключи (" + gridViewKey.RowCount + ")";
    }

    private void toolBarAccessRights_ButtonClick(object sender, ToolBarButtonClickEventArgs e) {
      if (e.Button == toolBarButton_AddAccessRight) {
        Editor_User_AddAccessRightLinks editor = new Editor_User_AddAccessRightLinks(this);
        if (editor.ShowDialog() == DialogResult.OK) {
          int[] selectedRows = editor.gridViewFreeAR.GetSelectedRows();
          if (selectedRows != null) {
            for (int i = 0; i < selectedRows.Length; i++) {
              if (selectedRows[i] != GridControl.InvalidRowHandle) {
                AccessRight ar = editor.gridViewFreeAR.GetRow(selectedRows[i]) as AccessRight;
                if (ar != null && !editAccessRightGroup.ContainsEntityById(ar.Id)) {
                  new Link_AccessRightAndUser(editAccessRightGroup, ar.Id);
                }
              }
            }
          }
        }
        editor.Dispose();
      }
      if (e.Button == toolBarButton_RemoveAccessRight) {
        editAccessRightGroup.Link_EntityAndGroupList.RemoveList(WSUtils.GetCurGridObjectList(gridViewAccessRights));
      }
      gridControlAccessRights.DataSource = editAccessRightGroup.Link_EntityAndGroupList;
      gridControlAccessRights.RefreshDataSource();
      gridControlAccessPoints.DataSource = editAccessRightGroup.AP_Schedule_ARList;
      gridControlAccessPoints.RefreshDataSource();
      updateButtons();
    }

    private void checkBox_StorePersonalAccess_CheckedChanged(object sender, EventArgs e) {
      SetLabels();
    }

    private void checkBoxTimeLimitedParamEnabled_CheckedChanged(object sender, EventArgs e) {
      panelTimeParam.Enabled = checkBoxTimeLimitedParamEnabled.Checked;
    }

    private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e) {
      if (e.Button == toolBarCarsButtonAdd) {
        Editor_CarToUser editor = new Editor_CarToUser(this);
        if (editor.ShowDialog() == DialogResult.OK) {
          int[] selectedRows = editor.gridViewFreeCars.GetSelectedRows();
          if (selectedRows != null) {
            for (int i = 0; i < selectedRows.Length; i++) {
              if (selectedRows[i] != GridControl.InvalidRowHandle) {
                Car car = editor.gridViewFreeCars.GetRow(selectedRows[i]) as Car;
                if (car != null && !editUser.CarGroup.ContainsEntityById(car.Id)) {
                  new Link_CarAndUser(editUser.CarGroup, car.Id);
                }
              }
            }
          }
        }
        editor.Dispose();
      }
      if (e.Button == toolBarCarsButtonRemove) {
        editUser.CarGroup.Link_EntityAndGroupList.RemoveList(WSUtils.GetCurGridObjectList(gridViewCars));
      }
      gridControlCars.RefreshDataSource();
      updateButtons();
    }

    #endregion

    #region LanviTo

    // изменение сотрудника обработано: статус LanviTo "обновлен"
    private void resolvedButton_Click(object sender, EventArgs e) {
      lanviToStatusCombobox.SelectedItem = EnumDescription.FindItem(lanviToStatusCombobox.Properties.Items.GetEnumerator(), (int) LanviToUserStatus.Updated);
      textBoxDateChange.Text = DateTime.Now.ToString();
    }

    #endregion
  }
}
