namespace Pribeza.Quest2.WorkStation
{
    partial class ViewControl_AbsenceType
    {
        /// <summary> 
        /// Набор требуемых переменных конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent( )
        {
            this.components                         = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( ViewControl_AbsenceType ) );
            this.gridControl_AbsenceType            = new DevExpress.XtraGrid.GridControl();
            this.gridView_AbsenceType               = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName                     = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnWorktimeRate             = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDescription              = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1            = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tabPageGrid.SuspendLayout();
            this.tabPagePreview.SuspendLayout();
            this.tabControlItemList.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.gridControl_AbsenceType ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.gridView_AbsenceType ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemTextEdit1 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // labelTaslConfigCaption
            // 
            this.labelTaslConfigCaption.Name = "labelTaslConfigCaption";
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add( this.gridControl_AbsenceType );
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Controls.SetChildIndex( this.gridControl_AbsenceType , 0 );
            // 
            // tabPagePreview
            // 
            this.tabPagePreview.Name = "tabPagePreview";
            // 
            // tabControlItemList
            // 
            this.tabControlItemList.Name = "tabControlItemList";
            // 
            // toolBar
            // 
            this.toolBar.Name = "toolBar";
            // 
            // questPrintPreviewControl
            // 
            this.questPrintPreviewControl.Name = "questPrintPreviewControl";
            // 
            // gridControl_AbsenceType
            // 
            this.gridControl_AbsenceType.AccessibleDescription = resources.GetString( "gridControl_AbsenceType.AccessibleDescription" );
            this.gridControl_AbsenceType.AccessibleName = resources.GetString( "gridControl_AbsenceType.AccessibleName" );
            this.gridControl_AbsenceType.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "gridControl_AbsenceType.Anchor" ) ) );
            this.gridControl_AbsenceType.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "gridControl_AbsenceType.BackgroundImage" ) ) );
            this.gridControl_AbsenceType.DataMember = resources.GetString( "gridControl_AbsenceType.DataMember" );
            this.gridControl_AbsenceType.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "gridControl_AbsenceType.Dock" ) ) );
            // 
            // gridControl_AbsenceType.EmbeddedNavigator
            // 
            this.gridControl_AbsenceType.EmbeddedNavigator.AccessibleDescription = resources.GetString( "gridControl_AbsenceType.EmbeddedNavigator.AccessibleDescription" );
            this.gridControl_AbsenceType.EmbeddedNavigator.AccessibleName = resources.GetString( "gridControl_AbsenceType.EmbeddedNavigator.AccessibleName" );
            this.gridControl_AbsenceType.EmbeddedNavigator.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "gridControl_AbsenceType.EmbeddedNavigator.Anchor" ) ) );
            this.gridControl_AbsenceType.EmbeddedNavigator.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "gridControl_AbsenceType.EmbeddedNavigator.BackgroundImage" ) ) );
            this.gridControl_AbsenceType.EmbeddedNavigator.Enabled = ( (bool)( resources.GetObject( "gridControl_AbsenceType.EmbeddedNavigator.Enabled" ) ) );
            this.gridControl_AbsenceType.EmbeddedNavigator.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "gridControl_AbsenceType.EmbeddedNavigator.ImeMode" ) ) );
            this.gridControl_AbsenceType.EmbeddedNavigator.Name = "";
            this.gridControl_AbsenceType.EmbeddedNavigator.Text = resources.GetString( "gridControl_AbsenceType.EmbeddedNavigator.Text" );
            this.gridControl_AbsenceType.EmbeddedNavigator.TextLocation = ( (DevExpress.XtraEditors.NavigatorButtonsTextLocation)( resources.GetObject( "gridControl_AbsenceType.EmbeddedNavigator.TextLocation" ) ) );
            this.gridControl_AbsenceType.EmbeddedNavigator.TextStringFormat = resources.GetString( "gridControl_AbsenceType.EmbeddedNavigator.TextStringFormat" );
            this.gridControl_AbsenceType.EmbeddedNavigator.ToolTip = resources.GetString( "gridControl_AbsenceType.EmbeddedNavigator.ToolTip" );
            this.gridControl_AbsenceType.EmbeddedNavigator.ToolTipIconType = ( (DevExpress.Utils.ToolTipIconType)( resources.GetObject( "gridControl_AbsenceType.EmbeddedNavigator.ToolTipIconType" ) ) );
            this.gridControl_AbsenceType.EmbeddedNavigator.ToolTipTitle = resources.GetString( "gridControl_AbsenceType.EmbeddedNavigator.ToolTipTitle" );
            this.gridControl_AbsenceType.Enabled = ( (bool)( resources.GetObject( "gridControl_AbsenceType.Enabled" ) ) );
            this.gridControl_AbsenceType.Font = ( (System.Drawing.Font)( resources.GetObject( "gridControl_AbsenceType.Font" ) ) );
            this.gridControl_AbsenceType.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "gridControl_AbsenceType.ImeMode" ) ) );
            this.gridControl_AbsenceType.Location = ( (System.Drawing.Point)( resources.GetObject( "gridControl_AbsenceType.Location" ) ) );
            this.gridControl_AbsenceType.MainView = this.gridView_AbsenceType;
            this.gridControl_AbsenceType.Name = "gridControl_AbsenceType";
            this.gridControl_AbsenceType.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1} );
            this.gridControl_AbsenceType.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "gridControl_AbsenceType.RightToLeft" ) ) );
            this.gridControl_AbsenceType.Size = ( (System.Drawing.Size)( resources.GetObject( "gridControl_AbsenceType.Size" ) ) );
            this.gridControl_AbsenceType.TabIndex = ( (int)( resources.GetObject( "gridControl_AbsenceType.TabIndex" ) ) );
            this.gridControl_AbsenceType.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_AbsenceType} );
            this.gridControl_AbsenceType.Visible = ( (bool)( resources.GetObject( "gridControl_AbsenceType.Visible" ) ) );
            // 
            // gridView_AbsenceType
            // 
            this.gridView_AbsenceType.ChildGridLevelName = resources.GetString( "gridView_AbsenceType.ChildGridLevelName" );
            this.gridView_AbsenceType.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName,
            this.gridColumnWorktimeRate,
            this.gridColumnDescription} );
            this.gridView_AbsenceType.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView_AbsenceType.GridControl = this.gridControl_AbsenceType;
            this.gridView_AbsenceType.GroupFormat = resources.GetString( "gridView_AbsenceType.GroupFormat" );
            this.gridView_AbsenceType.GroupPanelText = resources.GetString( "gridView_AbsenceType.GroupPanelText" );
            this.gridView_AbsenceType.GroupSummary.AddRange( new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem( DevExpress.Data.SummaryItemType.Count , "" , null , "(Кол-во: {0})" )} );
            this.gridView_AbsenceType.Name = "gridView_AbsenceType";
            this.gridView_AbsenceType.NewItemRowText = resources.GetString( "gridView_AbsenceType.NewItemRowText" );
            this.gridView_AbsenceType.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView_AbsenceType.OptionsView.ShowAutoFilterRow = true;
            this.gridView_AbsenceType.PreviewFieldName = resources.GetString( "gridView_AbsenceType.PreviewFieldName" );
            this.gridView_AbsenceType.SortInfo.AddRange( new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo( this.gridColumnName , DevExpress.Data.ColumnSortOrder.Ascending )} );
            this.gridView_AbsenceType.VertScrollTipFieldName = resources.GetString( "gridView_AbsenceType.VertScrollTipFieldName" );
            this.gridView_AbsenceType.ViewCaption = resources.GetString( "gridView_AbsenceType.ViewCaption" );
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = resources.GetString( "gridColumnName.Caption" );
            this.gridColumnName.CustomizationCaption = resources.GetString( "gridColumnName.CustomizationCaption" );
            this.gridColumnName.FieldName = "Name";
            this.gridColumnName.Fixed = ( (DevExpress.XtraGrid.Columns.FixedStyle)( resources.GetObject( "gridColumnName.Fixed" ) ) );
            this.gridColumnName.ImageAlignment = ( (System.Drawing.StringAlignment)( resources.GetObject( "gridColumnName.ImageAlignment" ) ) );
            this.gridColumnName.ImageIndex = ( (int)( resources.GetObject( "gridColumnName.ImageIndex" ) ) );
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.OptionsColumn.AllowEdit = false;
            this.gridColumnName.OptionsColumn.AllowFocus = false;
            this.gridColumnName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnName.OptionsColumn.ReadOnly = true;
            this.gridColumnName.ToolTip = resources.GetString( "gridColumnName.ToolTip" );
            this.gridColumnName.Visible = ( (bool)( resources.GetObject( "gridColumnName.Visible" ) ) );
            this.gridColumnName.VisibleIndex = ( (int)( resources.GetObject( "gridColumnName.VisibleIndex" ) ) );
            this.gridColumnName.Width = ( (int)( resources.GetObject( "gridColumnName.Width" ) ) );
            // 
            // gridColumnWorktimeRate
            // 
            this.gridColumnWorktimeRate.Caption = resources.GetString( "gridColumnWorktimeRate.Caption" );
            this.gridColumnWorktimeRate.ColumnEdit = this.repositoryItemTextEdit1;
            this.gridColumnWorktimeRate.CustomizationCaption = resources.GetString( "gridColumnWorktimeRate.CustomizationCaption" );
            this.gridColumnWorktimeRate.FieldName = "WorktimeRate";
            this.gridColumnWorktimeRate.Fixed = ( (DevExpress.XtraGrid.Columns.FixedStyle)( resources.GetObject( "gridColumnWorktimeRate.Fixed" ) ) );
            this.gridColumnWorktimeRate.ImageAlignment = ( (System.Drawing.StringAlignment)( resources.GetObject( "gridColumnWorktimeRate.ImageAlignment" ) ) );
            this.gridColumnWorktimeRate.ImageIndex = ( (int)( resources.GetObject( "gridColumnWorktimeRate.ImageIndex" ) ) );
            this.gridColumnWorktimeRate.Name = "gridColumnWorktimeRate";
            this.gridColumnWorktimeRate.OptionsColumn.AllowEdit = false;
            this.gridColumnWorktimeRate.OptionsColumn.AllowFocus = false;
            this.gridColumnWorktimeRate.OptionsColumn.ReadOnly = true;
            this.gridColumnWorktimeRate.ToolTip = resources.GetString( "gridColumnWorktimeRate.ToolTip" );
            this.gridColumnWorktimeRate.Visible = ( (bool)( resources.GetObject( "gridColumnWorktimeRate.Visible" ) ) );
            this.gridColumnWorktimeRate.VisibleIndex = ( (int)( resources.GetObject( "gridColumnWorktimeRate.VisibleIndex" ) ) );
            this.gridColumnWorktimeRate.Width = ( (int)( resources.GetObject( "gridColumnWorktimeRate.Width" ) ) );
            // 
            // gridColumnDescription
            // 
            this.gridColumnDescription.Caption = resources.GetString( "gridColumnDescription.Caption" );
            this.gridColumnDescription.CustomizationCaption = resources.GetString( "gridColumnDescription.CustomizationCaption" );
            this.gridColumnDescription.FieldName = "GridDescription";
            this.gridColumnDescription.Fixed = ( (DevExpress.XtraGrid.Columns.FixedStyle)( resources.GetObject( "gridColumnDescription.Fixed" ) ) );
            this.gridColumnDescription.ImageAlignment = ( (System.Drawing.StringAlignment)( resources.GetObject( "gridColumnDescription.ImageAlignment" ) ) );
            this.gridColumnDescription.ImageIndex = ( (int)( resources.GetObject( "gridColumnDescription.ImageIndex" ) ) );
            this.gridColumnDescription.Name = "gridColumnDescription";
            this.gridColumnDescription.OptionsColumn.AllowEdit = false;
            this.gridColumnDescription.OptionsColumn.AllowFocus = false;
            this.gridColumnDescription.OptionsColumn.ReadOnly = true;
            this.gridColumnDescription.SummaryItem.DisplayFormat = resources.GetString( "gridColumnDescription.SummaryItem.DisplayFormat" );
            this.gridColumnDescription.SummaryItem.FieldName = resources.GetString( "gridColumnDescription.SummaryItem.FieldName" );
            this.gridColumnDescription.SummaryItem.SummaryType = ( (DevExpress.Data.SummaryItemType)( resources.GetObject( "gridColumnDescription.SummaryItem.SummaryType" ) ) );
            this.gridColumnDescription.ToolTip = resources.GetString( "gridColumnDescription.ToolTip" );
            this.gridColumnDescription.Visible = ( (bool)( resources.GetObject( "gridColumnDescription.Visible" ) ) );
            this.gridColumnDescription.VisibleIndex = ( (int)( resources.GetObject( "gridColumnDescription.VisibleIndex" ) ) );
            this.gridColumnDescription.Width = ( (int)( resources.GetObject( "gridColumnDescription.Width" ) ) );
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AccessibleDescription = resources.GetString( "repositoryItemTextEdit1.AccessibleDescription" );
            this.repositoryItemTextEdit1.AccessibleName = resources.GetString( "repositoryItemTextEdit1.AccessibleName" );
            this.repositoryItemTextEdit1.AutoHeight = ( (bool)( resources.GetObject( "repositoryItemTextEdit1.AutoHeight" ) ) );
            this.repositoryItemTextEdit1.Mask.AutoComplete = ( (DevExpress.XtraEditors.Mask.AutoCompleteType)( resources.GetObject( "repositoryItemTextEdit1.Mask.AutoComplete" ) ) );
            this.repositoryItemTextEdit1.Mask.BeepOnError = ( (bool)( resources.GetObject( "repositoryItemTextEdit1.Mask.BeepOnError" ) ) );
            this.repositoryItemTextEdit1.Mask.EditMask = resources.GetString( "repositoryItemTextEdit1.Mask.EditMask" );
            this.repositoryItemTextEdit1.Mask.IgnoreMaskBlank = ( (bool)( resources.GetObject( "repositoryItemTextEdit1.Mask.IgnoreMaskBlank" ) ) );
            this.repositoryItemTextEdit1.Mask.MaskType = ( (DevExpress.XtraEditors.Mask.MaskType)( resources.GetObject( "repositoryItemTextEdit1.Mask.MaskType" ) ) );
            this.repositoryItemTextEdit1.Mask.PlaceHolder = ( (char)( resources.GetObject( "repositoryItemTextEdit1.Mask.PlaceHolder" ) ) );
            this.repositoryItemTextEdit1.Mask.SaveLiteral = ( (bool)( resources.GetObject( "repositoryItemTextEdit1.Mask.SaveLiteral" ) ) );
            this.repositoryItemTextEdit1.Mask.ShowPlaceHolders = ( (bool)( resources.GetObject( "repositoryItemTextEdit1.Mask.ShowPlaceHolders" ) ) );
            this.repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = ( (bool)( resources.GetObject( "repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat" ) ) );
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.NullText = resources.GetString( "repositoryItemTextEdit1.NullText" );
            // 
            // ViewControl_AbsenceType
            // 
            this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
            this.AccessibleName = resources.GetString( "$this.AccessibleName" );
            this.AutoScroll = ( (bool)( resources.GetObject( "$this.AutoScroll" ) ) );
            this.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMargin" ) ) );
            this.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
            this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
            this.Enabled = ( (bool)( resources.GetObject( "$this.Enabled" ) ) );
            this.Font = ( (System.Drawing.Font)( resources.GetObject( "$this.Font" ) ) );
            this.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "$this.ImeMode" ) ) );
            this.Location = ( (System.Drawing.Point)( resources.GetObject( "$this.Location" ) ) );
            this.Name = "ViewControl_AbsenceType";
            this.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "$this.RightToLeft" ) ) );
            this.Size = ( (System.Drawing.Size)( resources.GetObject( "$this.Size" ) ) );
            this.tabPageGrid.ResumeLayout( false );
            this.tabPagePreview.ResumeLayout( false );
            this.tabControlItemList.ResumeLayout( false );
            ( (System.ComponentModel.ISupportInitialize)( this.gridControl_AbsenceType ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.gridView_AbsenceType ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( this.repositoryItemTextEdit1 ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion

        private DevExpress.XtraGrid.GridControl           gridControl_AbsenceType;
        private DevExpress.XtraGrid.Views.Grid.GridView   gridView_AbsenceType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnWorktimeRate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
    }
}
