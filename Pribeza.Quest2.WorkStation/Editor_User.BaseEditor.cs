/*
 * Moves a User record between this editor's controls and the object, either for one user or for a
 * list of several users edited together. Single-user loading fills every field and shows or hides
 * tabs and fields by the current licence. Loading also stores the user in editUser and the licence
 * flags in fields, and the single-user save then reads them, so a load must come before a save.
 * Group loading merges the users' access-right groups into their common part and marks the
 * schedule, door group and badge with -2 when the users differ. Group saving then applies only the
 * values the operator actually changed.
 */
#region Using directives
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using Pribeza.Quest2.CommonLibrary.Classes;
using DevExpress.Data;

using QuestExtLanviTo.Utils;
using Daldenor.Quest2.QuestExtLanvito;
#endregion

namespace Pribeza.Quest2.WorkStation {
  public partial class Editor_User : BaseEditor {

    #region Implementation of BaseEditor's abstract members

    protected override View GetCurrentView() {
      return myView;
    }

    protected override void DataToEditor(DatabaseObject dbObj) {

      // The loaded user is kept in editUser because the key toolbar and the single-user save work
      // on it. A null or non-User argument returns at once and leaves the controls as they were.
      editUser = dbObj as User;
      if (editUser == null) {
        return;
      }

      textBoxLastName.Text = editUser.LastName;
      textBoxFirstName.Text = editUser.FirstName;
      textBoxMiddleName.Text = editUser.MiddleName;
      textBoxDescription.Text = editUser.Description;
      textBoxLastNameEng.Text = editUser.LastNameEng;
      textBoxFirstNameEng.Text = editUser.FirstNameEng;
      // A null or empty QuestID hides the field and its label. The LanviTo licence check further
      // down can hide them again even when a QuestID is set.
      if ((editUser.QuestID == null) || (editUser.QuestID != null && editUser.QuestID.Length == 0)) {
        textBoxQuestID.Visible = false;
        labelQuestID.Visible = false;
      } else {
        textBoxQuestID.Text = editUser.QuestID;
        textBoxQuestID.Visible = true;
        labelQuestID.Visible = true;        
      }

      textBoxPassportSerial.Text = editUser.PassportSerial;
      textBoxPassportNumber.Text = editUser.PassportNumber;
      textBoxPassportProvider.Text = editUser.PassportProvider;
      // The picker cannot hold a value below its MinDate, so an unset date such as
      // DateTime.MinValue is shown as today. Saving then writes today back as the receipt date.
      dateTimePassportDate.Value = (editUser.PassportReceiptDate < dateTimePassportDate.MinDate) ? DateTime.Today : editUser.PassportReceiptDate;
      textBoxPassportProviderCode.Text = editUser.PassportProviderCode;

      textBoxPhoneWork.Text = editUser.PnoneNumberWork;
      textBoxPhonePersonal.Text = editUser.PnoneNumberPersonal;
      textBoxPhoneAdd1.Text = editUser.PnoneNumberAdditional1;
      textBoxPhoneAdd2.Text = editUser.PnoneNumberAdditional2;

      // The tab control stays hidden while pages are removed, added and bound, and is shown again
      // at the end of the load.
      tabControlUser.Hide();
      questPopupControlTreeListDepart.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(Department));

      questPopupControlTreeListDepart.EditValue = editUser.Department;

      questPopupControlGridPost.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(Post));
      questPopupControlGridPost.EditValue = editUser.Post;

      questPopupControlGridFirm.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(Firm));
      questPopupControlGridFirm.EditValue = editUser.Firm;
      textBoxUserNumber.Text = editUser.UserNumber;

      editAccessRightGroup = editUser.AccessRightGroup;
      gridControlAccessRights.DataSource = editAccessRightGroup.Link_EntityAndGroupList;
      gridControlAccessPoints.DataSource = editAccessRightGroup.AP_Schedule_ARList;
      // This checkbox only matters when several users are edited, so a single-user load hides it.
      checkBox_StorePersonalAccess.Visible = false;

      gridControlKey.DataSource = editUser.KeyGroup.Link_EntityAndGroupList;
      gridControlCars.DataSource = editUser.CarGroup.Link_EntityAndGroupList;

      LicenceDescrition currentLicence;
      // The licence is read again on every load. The three flags are kept in fields so the save
      // path and the rest of the load can check the same result.
      WSContext.LSforWS.GetCurrentLicence(out currentLicence);

      _isIntegration_LanviTo_Accessible = (currentLicence != null && currentLicence.IsIntegration_LanviTo_Accessible());
      _isPhotoAccessible = (currentLicence != null && currentLicence.IsPhotoVerificationAccessible);

      _isTimeLimitedCardsAccessible = (currentLicence != null && currentLicence.IsTimeLimitedCardAccessible);

      // Without the time-limited card licence, the checkbox and the From/Till panel stay hidden
      // and their values are not loaded. The save path skips them too, so the stored limits stay
      // unchanged.
      if (_isTimeLimitedCardsAccessible) {
          checkBoxTimeLimitedParamEnabled.Visible = true;
          panelTimeParam.Visible = true;

          checkBoxTimeLimitedParamEnabled.Checked = editUser.AccessTimeLimited_On;
          qDTCTimeLimit_From.EditValue = editUser.AccessTimeLimited_From;
          qDTCTimeLimit_Till.EditValue = editUser.AccessTimeLimited_Till;
      } else {
          checkBoxTimeLimitedParamEnabled.Visible = false;
          panelTimeParam.Visible = false;
      }

      // Pages are removed when the licence lacks a feature and added back when it has it. The
      // Contains checks keep a page from being added twice when the same form is loaded again.
      if ((currentLicence == null) || !currentLicence.IsPhotoVerificationAccessible) {
        tabControlUser.TabPages.Remove(userPhotoTabPage);
      } else {
        if (!tabControlUser.TabPages.Contains(userPhotoTabPage)) {
          tabControlUser.TabPages.Add(userPhotoTabPage);
        }
        UserPhoto photo = UserPhoto.GetUserPhotoFromDB(WSContext.LSforWS, editUser.Id);

    
        SetUserPhoto(photo, true);
      }

      if ((currentLicence == null) || !currentLicence.IsTimeControlAccessible()) {
        tabControlUser.TabPages.Remove(tabPageWorktime);
      } else {
        if (!tabControlUser.TabPages.Contains(tabPageWorktime)) {
          tabControlUser.TabPages.Add(tabPageWorktime);
        }
        // AddNotDefinedItem lets the operator pick no schedule. On save, a value that is not a
        // DatabaseObject becomes id -1.
        questPopupControlGridWS.AddNotDefinedItem= true;
        questPopupControlGridWS.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(WorkSchedule));
        questPopupControlGridWS.EditValue = editUser.WorkSchedule;
        questPopupControlGridWTDG.AddNotDefinedItem= true;
        questPopupControlGridWTDG.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(WorkTimeDoorGroup));
        // The handler is attached before EditValue is set, so assigning the user's door group
        // already fills gridControlWTDG with that group's items.
        questPopupControlGridWTDG.EditValueChanged += new EventHandler(questPopupControlGridWTDG_Click);
        questPopupControlGridWTDG.EditValue = editUser.WorkTimeDoorGroup;
      }

      questPopupControlGridBadge.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(Badge));
      questPopupControlGridBadge.EditValue = editUser.Badge;
      // The badge handler is attached after the initial EditValue is set, so loading the user's
      // own badge does not raise it.
      questPopupControlGridBadge.EditValueChanged += new EventHandler(questPopupControlGridBadge_EditValueChanged);
      if ((currentLicence == null) || !currentLicence.IsIntegration_LanviTo_Accessible()) {
        if (tabControlUser.TabPages.Contains(tabPageLanviTo)) {
          tabControlUser.TabPages.Remove(tabPageLanviTo);
        }

        textBoxQuestID.Visible = false;
        labelQuestID.Visible = false;

      } else {
        if (!tabControlUser.TabPages.Contains(tabPageLanviTo)) {
          tabControlUser.TabPages.Add(tabPageLanviTo);
        }

        // FindItem matches a combobox item by the integer value of the enum. The worker type and
        // company are matched by their stored integer ids.
        lanviToStatusCombobox.SelectedItem = EnumDescription.FindItem(lanviToStatusCombobox.Properties.Items.GetEnumerator(), (int) editUser.UserLanviToStatus);
        textBoxDateChange.Text = editUser.DateChange.ToString();
      
        textBoxWID.Text=editUser.WID;

        workerTypeComboBox.SelectedItem = EnumDescription.FindItem(workerTypeComboBox.Properties.Items.GetEnumerator(), editUser.WorkTypeID);
        companyComboBox.SelectedItem = EnumDescription.FindItem(companyComboBox.Properties.Items.GetEnumerator(), editUser.CompanyID);
      }

      // Refreshes the Remove buttons for the newly bound grids and runs UpdateBadge for the loaded
      // user.
      updateButtons();

      tabControlUser.SelectedTab = tabPageCommon;
      tabControlUser.Show();
      textBoxLastName.SelectAll();
      textBoxLastName.Focus();
    }

    // перенос из полей, расположенных на панели
    // в объект класса User
    protected override void EditorToData(DatabaseObject dbObj) {
      // Clears group mode so that SetLabels and other code treat the form as single-user again.
      groupEdit = false;
      User currEditUser = dbObj as User;
      if (currEditUser == null) {
        return;
      }

      currEditUser.LastName = textBoxLastName.Text;
      currEditUser.FirstName = textBoxFirstName.Text;
      currEditUser.MiddleName = textBoxMiddleName.Text;
        
      currEditUser.FirstNameEng = textBoxFirstNameEng.Text;
      currEditUser.LastNameEng = textBoxLastNameEng.Text;

      currEditUser.Description = textBoxDescription.Text;
      // A popup holding anything other than a DatabaseObject, such as an empty or "not defined"
      // entry, is saved as id -1.
      currEditUser.DepartmentId = ((questPopupControlTreeListDepart.EditValue is DatabaseObject) ? (questPopupControlTreeListDepart.EditValue as DatabaseObject).Id : -1);
      currEditUser.PostId = ((questPopupControlGridPost.EditValue is DatabaseObject) ? (questPopupControlGridPost.EditValue as DatabaseObject).Id : -1);
      currEditUser.UserNumber = textBoxUserNumber.Text;
      currEditUser.BadgeId = ((questPopupControlGridBadge.EditValue is DatabaseObject) ? (questPopupControlGridBadge.EditValue as DatabaseObject).Id : -1);
      currEditUser.FirmId = ((questPopupControlGridFirm.EditValue is DatabaseObject) ? (questPopupControlGridFirm.EditValue as DatabaseObject).Id : -1);
      
      // Passport, phone, time-limit and LanviTo values go to editUser, the object set by the last
      // single-user DataToEditor call, not to the dbObj argument.
      editUser.PassportSerial = textBoxPassportSerial.Text;
      editUser.PassportNumber = textBoxPassportNumber.Text;
      editUser.PassportProvider = textBoxPassportProvider.Text;
      editUser.PassportReceiptDate = dateTimePassportDate.Value;
      editUser.PassportProviderCode = textBoxPassportProviderCode.Text;

      editUser.PnoneNumberWork = textBoxPhoneWork.Text;
      editUser.PnoneNumberPersonal = textBoxPhonePersonal.Text;
      editUser.PnoneNumberAdditional1 = textBoxPhoneAdd1.Text;
      editUser.PnoneNumberAdditional2 = textBoxPhoneAdd2.Text;

      if (_isTimeLimitedCardsAccessible) {
          editUser.AccessTimeLimited_On = checkBoxTimeLimitedParamEnabled.Checked;
          editUser.AccessTimeLimited_From = qDTCTimeLimit_From.EditValue;
          editUser.AccessTimeLimited_Till = qDTCTimeLimit_Till.EditValue;
      }

      // Work-time and photo values are written only when their tab is present. That happens only
      // if the licence allowed it at load, so unlicensed data is left untouched.
      if (tabControlUser.TabPages.Contains(tabPageWorktime)) {
        currEditUser.WorkScheduleId = ((questPopupControlGridWS.EditValue is DatabaseObject) ? (questPopupControlGridWS.EditValue as DatabaseObject).Id : -1);
        currEditUser.WorkTimeDoorGroupId = ((questPopupControlGridWTDG.EditValue is DatabaseObject) ? (questPopupControlGridWTDG.EditValue as DatabaseObject).Id : -1);
      }
      if (tabControlUser.TabPages.Contains(userPhotoTabPage)) {
        // An enabled restore button is taken as a changed photo, and that state is copied into
        // Dirty.
        currEditUser.Dirty = restoreButton.Enabled;
        currEditUser.SetUserPhoto(this.currentUserPhoto);
      }
        

      currEditUser.WID = textBoxWID.Text;

      // A combobox with no matching selection leaves the stored value unchanged.
      EnumDescription ds = lanviToStatusCombobox.SelectedItem as EnumDescription;
      if (ds != null) {
        editUser.UserLanviToStatus = (LanviToUserStatus) ds.EnumValue;
      }

      EnumDescription ds2 = workerTypeComboBox.SelectedItem as EnumDescription;
      if (ds2 != null) {
        editUser.WorkTypeID = (int) ds2.EnumValue;
      }

      EnumDescription ds3 = companyComboBox.SelectedItem as EnumDescription;
      if (ds3 != null) {
        editUser.CompanyID = (int) ds3.EnumValue;
      }

      // UpdateBadge runs once per pending badge change, then the flag is cleared.
      if (_changedBadge) {
        UpdateBadge();
        _changedBadge = false;
      }
    }

    #endregion

    /// <summary>
    /// Add opens the free-key picker. On OK, a key link is constructed in editUser.KeyGroup for
    /// each selected key, and the newly linked keys are then selected in the user's key grid.
    /// </summary>
    private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e) {

      if (e.Button == this.toolBarButtonAdd) {
        Editor_KeyToUser editor = new Editor_KeyToUser(this);

        if (editor.ShowDialog() == DialogResult.OK) {
          int[] selectedRows = editor.gridViewFreeKeys.GetSelectedRows();
          if (selectedRows != null) {
            for (int j = 0; j < selectedRows.Length; j++) {
              if (selectedRows[j] != GridControl.InvalidRowHandle) {
                Key key = editor.gridViewFreeKeys.GetRow(selectedRows[j]) as Key;
                if (key != null) {
                  new Link_KeyAndUser(editUser.KeyGroup, key.Id);
                }
              }
            }
            gridControlKey.RefreshDataSource();

            // After the refresh, rows are matched by EntityId so the keys just added become the
            // selected rows. The nested loop costs one pass over the grid for each picked key.
            for (int i = 0; i < selectedRows.Length; i++) {
              if (selectedRows[i] != GridControl.InvalidRowHandle) {
                Key key = editor.gridViewFreeKeys.GetRow(selectedRows[i]) as Key;
                for (int j = 0; j < gridViewKey.RowCount; j++) {
                  Link_KeyAndUser link = gridViewKey.GetRow(j) as Link_KeyAndUser;
                  if (link != null && link.EntityId == key.Id) {
                    gridViewKey.SelectRow(j);
                  }
                }
              }
            }
          }
        }
        // Called whether the dialog returned OK or not.
        editor.ClearDelegates();
      }
      // Remove drops the links behind the grid's current rows from the user's key group.
      if (e.Button == this.toolBarButtonRemove) {
        if (gridViewKey != null) {
          editUser.KeyGroup.Link_EntityAndGroupList.RemoveList(WSUtils.GetCurGridObjectList(gridViewKey));
        }
        gridControlKey.RefreshDataSource();
      }
      updateButtons();
    }

    private void questPopupControlGridAccessRight_Click(object sender, EventArgs e) {

    }

    /// <summary>
    /// Despite the name, this handles EditValueChanged. It binds the grid to the chosen door
    /// group's item list, or clears the grid when no door group is chosen.
    /// </summary>
    private void questPopupControlGridWTDG_Click(object sender, EventArgs e) {
      WorkTimeDoorGroup wtdg = questPopupControlGridWTDG.EditValue as WorkTimeDoorGroup;
      if (wtdg != null) {
        gridControlWTDG.DataSource = wtdg.Link_WorkTimeDoorGroupAndItemList;
      } else {
        gridControlWTDG.DataSource = null;
      }
    }

    /// <summary>
    /// Each Remove button is enabled only while its grid has at least one selected row. The key
    /// row-count handler and UpdateBadge are refreshed on the same pass.
    /// </summary>
    private void updateButtons() {
      int[] selRows = gridViewKey.GetSelectedRows();
      toolBarButtonRemove.Enabled = (selRows != null && selRows.Length > 0);

      selRows = gridViewAccessRights.GetSelectedRows();
      toolBarButton_RemoveAccessRight.Enabled = (selRows != null && selRows.Length > 0);

      gridViewKey_RowCountChanged(null, null);
      
      selRows = gridViewCars.GetSelectedRows();
      toolBarCarsButtonRemove.Enabled = (selRows != null && selRows.Length > 0);

      UpdateBadge();
    }

    private void gridViewKey_SelectionChanged(object sender, SelectionChangedEventArgs e) {
      updateButtons();
    }

    #region IBaseEditor Members

    /// <summary>
    /// Always true, so a list of two or more users always reaches the group-edit code below.
    /// </summary>
    public override bool CanChangeList {
      get {
        return true;
      }
    }

    /// <summary>
    /// An empty or null list goes to the single-user load with null, which returns early. A
    /// one-item list is edited as a single user.
    /// </summary>
    protected override void DataToEditor(DatabaseObjectList dbObjList) {
      if ((dbObjList == null) || (dbObjList.Count == 0)) {
        DataToEditor((DatabaseObject)null);
        return;
      }
      if (dbObjList.Count == 1) {
        DataToEditor(dbObjList[0] as DatabaseObject);
        return;
      }

      if (!CanChangeList) {
        return;
      }

      groupEdit = true;
      sameAccess = true;
      sameBadge = true;

      // In group mode only the access-right, work-time (if licensed) and badge pages are shown.
      // The personal fields are never offered for several users at once.
      tabControlUser.Controls.Clear();
      tabControlUser.Controls.Add(tabPageAccessRight);
      LicenceDescrition currentLicence;
      WSContext.LSforWS.GetCurrentLicence(out currentLicence);

      _isIntegration_LanviTo_Accessible = (currentLicence != null && currentLicence.IsIntegration_LanviTo_Accessible());
      _isPhotoAccessible = (currentLicence != null && currentLicence.IsPhotoVerificationAccessible);

      if ((currentLicence != null) && currentLicence.IsTimeControlAccessible()) {
        tabControlUser.Controls.Add(tabPageWorktime);
      }

      User firstUser = dbObjList[0] as User;

      WorkSchedule wsItem = firstUser.WorkSchedule;
      WorkTimeDoorGroup wtdgItem = firstUser.WorkTimeDoorGroup;
      Badge bdgitem = firstUser.Badge;

      // Both groups start from the first user. The loop cuts them down to the entries every user
      // has. Removing at the same index in both keeps them aligned: with A,B,C first and A,C next,
      // B at index 1 leaves both, giving A,C.
      oldAccessRightGroup = new AccessRightGroup_User(firstUser.Model, firstUser.Id);
      editAccessRightGroup = new AccessRightGroup_User(firstUser.Model, firstUser.Id);

      // -1 means the first user has none. A -2 written in the loop means the users differ. For
      // schedules 5,5,7, the third user sets the id to -2, and it stays -2 because later real ids
      // differ from it.
      oldWorkScheduleId = (wsItem != null) ? wsItem.ID : -1;
      oldWorkTimeDoorGroupId = (wtdgItem != null) ? wtdgItem.ID : -1;
      oldBadgeId = (bdgitem != null) ? bdgitem.ID : -1;

      foreach (User curUser in dbObjList) {
        if (!curUser.AccessRightGroup.Equals(editAccessRightGroup)) {
          sameAccess = false;
          for (int j = editAccessRightGroup.Link_EntityAndGroupList.Count - 1; j >= 0; j--) {
            Link_AccessRightAndUser link = editAccessRightGroup.Link_EntityAndGroupList[j] as Link_AccessRightAndUser;
            if (link != null && !curUser.AccessRightGroup.ContainsEntityById(link.EntityId)) {
              editAccessRightGroup.Link_EntityAndGroupList.RemoveAt(j);
              oldAccessRightGroup.Link_EntityAndGroupList.RemoveAt(j);
            }
          }
        }
        if (curUser.WorkScheduleId != oldWorkScheduleId) {
          oldWorkScheduleId = -2;
        }
        if (curUser.WorkTimeDoorGroupId != oldWorkTimeDoorGroupId) {
          oldWorkTimeDoorGroupId = -2;
        }
        if (curUser.BadgeId != oldBadgeId) {
          sameBadge = false;
          oldBadgeId = -2;
        }

      }

      gridControlAccessRights.DataSource = editAccessRightGroup.Link_EntityAndGroupList;
      gridControlAccessPoints.DataSource = editAccessRightGroup.AP_Schedule_ARList;
      // The checkbox for keeping personal access is offered only when the users' groups were not
      // all equal.
      checkBox_StorePersonalAccess.Visible = !sameAccess;
      SetLabels();

      questPopupControlGridWS.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(WorkSchedule));
      // EmptyField leaves the popup blank when the users differ. A blank popup is read back as
      // "keep each user's value".
      if (-2 == oldWorkScheduleId) {
        questPopupControlGridWS.EmptyField = true;
      } else {
        questPopupControlGridWS.EditValue = wsItem;
        // The old id is re-read from what the control holds, so the save compares like with like.
        oldWorkScheduleId = CommonLibrary.Utils.GetDababaseObjectId(this.questPopupControlGridWS.EditValue);
      }

      questPopupControlGridWTDG.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(WorkTimeDoorGroup));
      questPopupControlGridWTDG.EditValueChanged += new EventHandler(questPopupControlGridWTDG_Click);
      if (-2 == oldWorkTimeDoorGroupId) {
        questPopupControlGridWTDG.EmptyField = true;
      } else {
        questPopupControlGridWTDG.EditValue = wtdgItem;
        oldWorkTimeDoorGroupId = CommonLibrary.Utils.GetDababaseObjectId(this.questPopupControlGridWTDG.EditValue);
      }

      tabControlUser.Controls.Add(tabPageBadge);
      questPopupControlGridBadge.DataSource = WSContext.wsModel.GetDatabaseObjectList(typeof(Badge));
      questPopupControlGridBadge.EditValueChanged += new EventHandler(questPopupControlGridBadge_EditValueChanged);
      if (sameBadge) {
        questPopupControlGridBadge.EditValue = bdgitem;
        oldBadgeId = CommonLibrary.Utils.GetDababaseObjectId(this.questPopupControlGridBadge.EditValue);
      } else {
        questPopupControlGridBadge.EmptyField = true;
      }

      updateButtons();
      gridControlAccessRights.Focus();
    }

    /// <summary>
    /// Sets the captions for single or group mode. When group access differs and personal access is
    /// kept, the captions stress that only the shared groups and access points are listed.
    /// </summary>
    private void SetLabels() {
      if (groupEdit) {
        if (sameAccess) {
          groupBoxAccessRights.Text = "&Группы доступа, в которые включены все пользователи:";
          groupBoxAP.Text = "&Объединенный список разрешенных точек доступа и расписаний прохода:";
        } else {
          if (checkBox_StorePersonalAccess.Checked) {
            groupBoxAccessRights.Text = "&ОБЩИЕ группы доступа, в которые включены все пользователи:";
            groupBoxAP.Text = "&Объединенный список ОБЩИХ разрешенных точек доступа и расписаний прохода:";
          } else {
            groupBoxAccessRights.Text = "&Группы доступа, в которые включены все пользователи:";
            groupBoxAP.Text = "&Объединенный список разрешенных точек доступа и расписаний прохода:";
          }
        }
      } else {
        groupBoxAccessRights.Text = "&Группы доступа, в которые включен пользователь:";
        groupBoxAP.Text = "&Объединенный список разрешенных точек доступа и расписаний прохода:";
      }
    }


    /// <summary>
    /// Each new id starts at -2, meaning "field left blank, keep each user's value". An id is read
    /// only when the operator filled the popup.
    /// </summary>
    protected override void EditorToData(DatabaseObjectList dbObjList) {
      if ((dbObjList == null) || (dbObjList.Count == 0)) {
        EditorToData((DatabaseObject)null);
        return;
      }
      if (dbObjList.Count == 1) {
        EditorToData(dbObjList[0] as DatabaseObject);
        return;
      }

      if (!CanChangeList) {
        return;
      }

      int newWSId = -2;
      if (!questPopupControlGridWS.EmptyField) {
        newWSId = CommonLibrary.Utils.GetDababaseObjectId(this.questPopupControlGridWS.EditValue);
      }
      int newWTDGId = -2;
      if (!questPopupControlGridWTDG.EmptyField) {
        newWTDGId = CommonLibrary.Utils.GetDababaseObjectId(this.questPopupControlGridWTDG.EditValue);
      }
      int newBadgeId = -2;
      if (!questPopupControlGridBadge.EmptyField) {
        newBadgeId = CommonLibrary.Utils.GetDababaseObjectId(this.questPopupControlGridBadge.EditValue);
      }

      foreach (User curUser in dbObjList) {
        // When all users had equal groups or personal access is not kept, each user's list is
        // cleared and rebuilt from the edited list. Otherwise only common entries the operator
        // removed are dropped. For example, with common A,C and a user who also has D, removing C
        // and adding E leaves that user with A,D,E.
        if (sameAccess || (checkBox_StorePersonalAccess.Checked==false)) {
          curUser.AccessRightGroup.Link_EntityAndGroupList.Clear();
        } else {
          for (int j = curUser.AccessRightGroup.Link_EntityAndGroupList.Count - 1; j >= 0; j--) {
            Link_AccessRightAndUser link = curUser.AccessRightGroup.Link_EntityAndGroupList[j] as Link_AccessRightAndUser;
            if (link != null && oldAccessRightGroup.ContainsEntityById(link.EntityId) && !editAccessRightGroup.ContainsEntityById(link.EntityId)) {
              curUser.AccessRightGroup.Link_EntityAndGroupList.RemoveAt(j);
            }
          }
        }
        // Adds every edited entry the user does not already have, so shared additions reach all
        // users without duplicates.
        foreach (Link_EntityAndEntityGroup link in editAccessRightGroup.Link_EntityAndGroupList) {
          if (!curUser.AccessRightGroup.ContainsEntityById(link.EntityId)) {
            new Link_AccessRightAndUser(curUser.AccessRightGroup, link.EntityId);
          }
        }

        // A new value is applied only if it was filled in, differs from the common value at load,
        // and is not idDoNotChange. An unchanged popup therefore leaves each user's own schedule
        // alone.
        if ((newWSId != -2) && (newWSId != oldWorkScheduleId) && (newWSId != idDoNotChange)) {
          curUser.WorkScheduleId = newWSId;
        }
        if ((newWTDGId != -2) && (newWTDGId != oldWorkTimeDoorGroupId) && (newWTDGId != idDoNotChange)) {
          curUser.WorkTimeDoorGroupId = newWTDGId;
        }
        if ((newBadgeId != -2) && (newBadgeId != oldBadgeId) && (newBadgeId != idDoNotChange)) {
          curUser.BadgeId = newBadgeId;
        }
      }

      // The same badge update as the single-user save, run once after all users are changed.
      if (_changedBadge) {
        UpdateBadge();
        _changedBadge = false;
      }

    }


    #endregion
  }
}
