/*
 * Feeds a device-server auto-configuration wizard with the configuration object it edits and with
 * port and item data that arrive as events. The dialog hook runs the base preparation and hands
 * the object to the wizard. For a QuestConfig it also calls SetNewConfig with that object's Empty
 * flag. The event handler ignores events for other device servers. For Config events it copies the
 * ports or items payload into the wizard, and skips any payload of the wrong type.
 */
using Pribeza.Quest2.CommonLibrary.Classes;


namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Вид для мастера автоматической конфигурации сервера устройств
	/// </summary>
	public class View_Wizard_AutoConfigQuest:View
	{

		private WizardAutoConfigQuest myWizard;

		public View_Wizard_AutoConfigQuest(Model model, WizardAutoConfigQuest myWizard): base(model)
		{
			this.myWizard = myWizard;
		}


		public override bool PrepareDataForTransmiteToDialog(DatabaseObject dbObj, BaseEditor.EditorOperation currOperation )
		{
			base.PrepareDataForTransmiteToDialog(dbObj, currOperation);

			QuestConfig obj = dbObj as QuestConfig;
			// CurQuestConfig is assigned before the type check, so a non-QuestConfig object leaves
			// the wizard holding null.
			myWizard.CurQuestConfig = obj;
			
			// показывает, что не имеем дела с таблицей конфигурации
			if(!(dbObj is QuestConfig))
			{
				return true;
			}

			myWizard.SetNewConfig(obj.Empty);
			
			return true;
		}

        public override void TreatEvent(Event ev)
        {
            base.TreatEvent (ev);
			// если данное событие не про наш сервер устройств - выйти
			if(myWizard.DeviceServerID != ev.DeviceServerId)
			{
				return;
			}

            if(ev.EventType==EventTypeEnum.Config)
			{
                switch(ev.SubEventType)
                {
                    case SubEventTypeEnum.PortsInfo:
                        Event.PortsData_Description pd_desc = ev.Additional as Event.PortsData_Description;
                        if(pd_desc==null)
                            break;
                        myWizard.PortsInfo = pd_desc.ports;
                        break;

                    case SubEventTypeEnum.ItemsInfo:
                        Event.ItemsData_Quest_Description id_desc = ev.Additional as Event.ItemsData_Quest_Description;
                        if(id_desc==null)
                            break;
                        myWizard.ItemsInfo = id_desc.items;
                        break;
                }
            }
        }

    }
}
