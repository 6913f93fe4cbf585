/*
 * Wizard form built on the editor base: a Scenario of Flows decides which tab of tabControlWizard
 * is shown, and the Back and Next buttons move through it. The OK button is re-evaluated on the
 * editor's check timer. Every move first copies the controls into the first edited object and
 * validates it, so an invalid page blocks navigation. Subclasses should set Scenario or call
 * SetSelectedFlow after building their tabs, because button states are refreshed only through
 * those paths and the click handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pribeza.Quest2.QuestWindowsControlLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for BaseWizard.
	/// </summary>
	public class BaseWizard : BaseEditor
	{
		/// <summary>
		/// Null until a subclass assigns it, and while it is null both navigation buttons stay
		/// disabled.
		/// </summary>
		protected Scenario scenario = null;
		protected TabControl tabControlWizard;
		
		private System.ComponentModel.Container components = null;

		private void updateButtons()
		{
			buttonBack.Enabled = scenario!=null && scenario.CanBack;
			buttonNext.Enabled = scenario!=null && scenario.CanNext;
			// Runs the check at once so OK follows the new Next state instead of waiting for the
			// next tick.
			if(timerCheckChange.Enabled)
			{
				timerCheckChange_Tick(null,null);
			}
		}

		protected Scenario Scenario
		{
			set
			{
				scenario = value;
				updateButtons();
			}
			get
			{
				return scenario;
			}
		}

		private bool checkSelf()
		{
			OperationResult oResult = new OperationResult(true);

			// With no objects there is nothing to validate, so navigation is allowed.
			if(dbObjectList==null || dbObjectList.Count==0)
			{
				return oResult;
			}

			//взять первый элемент  
			DatabaseObject currentObject = dbObjectList[0] as DatabaseObject;

			if (currentObject != null && needDataBaseOblectCheckSelf)
			{
				//перенести данные из контролов в объект
				EditorToData(currentObject);
				//проверка
				oResult = currentObject.CheckSelf();
				if(!oResult)
				{
					MessageBox.Show(oResult.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			return oResult;

		}
		
		protected virtual void buttonNext_Click(object sender, System.EventArgs e)
		{
			// Relies on the button being disabled while scenario is null; a failed check keeps the
			// current page.
			if(checkSelf())
			{
				scenario.Next();
				updateButtons();
			}
		}

		protected virtual void buttonBack_Click(object sender, System.EventArgs e)
		{
			if(checkSelf())
			{
				scenario.Back();
				updateButtons();
			}
		}

		protected override void timerCheckChange_Tick(object sender, System.EventArgs e)
		{
			timerCheckChange.Stop();
			// Unless allowAlwaysPressOK is set, OK can start enabled only where Next is disabled,
			// which is the last page of the flow.
			bool bEnabled = allowAlwaysPressOK || !buttonNext.Enabled;
			
			// Change detection runs only when exactly one object is being edited.
			if( bEnabled && dbObjectList!=null && dbObjectList.Count!=0 && dbObjectList.Count == 1 )
			{
				DatabaseObject currentObject = dbObjectList[0] as DatabaseObject;
				//Перенести данные из контролов в объект
				EditorToData(currentObject);
				OperationResult oResult = currentObject.CheckSelf();
				if (oResult) 
				{
					//сформировать строку отличий
					DatabaseObject baseObject = WSContext.wsModel.GetDatabaseObjectByID(currentObject.GetType(), currentObject.ID );
					currentObject.GetDifferenceString(baseObject);
				}
					
				// A valid object still disables OK when its result text equals the no-difference
				// message, that is, when nothing was edited. An invalid object falls back to
				// CheckChange.
				if(oResult)
				{
					bEnabled = oResult.ToString() != CommonLibraryContext.lsResourse.Message_WrongData_NoDifference(currentObject.ToString());
				}
				else
				{
					//определяем новый ли элемент
					bEnabled = CheckChange();
				}

			}

			buttonOK.Enabled = bEnabled;
			// The timer is stopped for the check and restarted afterwards, so the interval counts
			// from the end of each check, including direct calls.
			timerCheckChange.Start();
		}
		#region Designer

		public BaseWizard()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private DevExpress.XtraEditors.SimpleButton buttonBack;
		private DevExpress.XtraEditors.SimpleButton buttonNext;

		private void InitializeComponent()
		{
			this.tabControlWizard = new System.Windows.Forms.TabControl();
			this.buttonBack = new DevExpress.XtraEditors.SimpleButton();
			this.buttonNext = new DevExpress.XtraEditors.SimpleButton();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.buttonNext);
			this.groupBox1.Controls.Add(this.buttonBack);
			this.groupBox1.Location = new System.Drawing.Point(0, 407);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Controls.SetChildIndex(this.buttonBack, 0);
			this.groupBox1.Controls.SetChildIndex(this.buttonNext, 0);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "Готово";
			// 
			// tabControlWizard
			// 
			this.tabControlWizard.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabControlWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControlWizard.Location = new System.Drawing.Point(0, -21);
			this.tabControlWizard.Name = "tabControlWizard";
			this.tabControlWizard.SelectedIndex = 0;
			this.tabControlWizard.Size = new System.Drawing.Size(634, 428);
			this.tabControlWizard.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControlWizard.TabIndex = 0;
			// 
			// buttonBack
			// 
			this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonBack.Location = new System.Drawing.Point(282, 16);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.TabIndex = 0;
			this.buttonBack.Text = " << Назад";
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNext.Location = new System.Drawing.Point(368, 16);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.TabIndex = 1;
			this.buttonNext.Text = "Далее >>";
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// BaseWizard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(634, 455);
			this.Controls.Add(this.tabControlWizard);
			this.DockPadding.Top = -21;
			this.Name = "BaseWizard";
			this.Text = "Мастер";
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.tabControlWizard, 0);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected bool allowAlwaysPressOK = false;
		/// <summary>
		/// Switches to another flow, keeping the current page when the new flow contains it, then
		/// refreshes the buttons. Scenario must already be set.
		/// </summary>
		protected void SetSelectedFlow(Flow flow)
		{
			scenario.SelectedFlow = flow;
			updateButtons();
		}
	}
}
