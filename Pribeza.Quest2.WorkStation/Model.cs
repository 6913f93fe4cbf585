/*
 * Keeps a client-side cache of database objects in four synchronized hashtables keyed by Type:
 * live lists, deleted lists, generated lists and link lists. Callers register types first with the
 * Add… methods, which store a null or empty entry. LoadLists and LoadDeletedLists then fill those
 * entries from WSContext.LSforWS, and the ConfigElement tree is rebuilt from the loaded lists.
 * LoadEventByRequest polls for events newer than WSContext.LastEventID, appends them to the Event
 * list, hands them to views, reloads changed objects through Refresh and trims the journal. Views
 * are queued by AddView and RemoveView and merged into the live view list by updateViews at the
 * start of each poll.
 */
using System;
using System.Collections;
using System.Threading;
using DevExpress.XtraGrid;
using Pribeza.Quest2.CommonLibrary.Classes;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Interface;
using EventsJournalLimitingType = Pribeza.Quest2.CommonLibrary.Classes.ConfigData.Monitoring.EventsJournalLimitingType;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Implements ISend by forwarding to WSContext.LSforWS; the repository-style ModelBase
	/// operations near the end only return failed results.
	/// </summary>
	public abstract class Model : ModelBase, ISend
	{
		#region Public methods

		/// <summary>
		/// The key's presence is what LoadLists iterates over. Calling this again for a type that
		/// is already loaded resets its entry to null, which drops the cached list. It always
		/// returns true.
		/// </summary>
		public bool AddListObj(Type type)
		{
			this.hashObjList[type] = null;
			return true;
		}
		
		/// <summary>
		/// Registers a type for LoadDeletedLists; as with AddListObj, the value stays null until
		/// that load runs.
		/// </summary>
		public bool AddDeletedListObj(Type type)
		{
			this.hashDeletedObjList[type] = null;
			return true;
		}

		/// <summary>
		/// Only the ConfigElement key is ever filled, by LoadGeneratedLists, whether or not it was
		/// registered here.
		/// </summary>
		public bool AddGeneratedListObj(Type type)
		{
			this.hashGeneratedObjList[type] = null;
			return true;
		}

		/// <summary>
		/// Replaces any existing link list for the type with an empty one, so
		/// CheckEntityDatabaseObjectLinkByID then answers false for every id.
		/// </summary>
		public bool AddListObjLink(Type type)
		{
			ArrayList list = new ArrayList();
			this.hashObjLinkList[type] = list;
			return true;
		}
		
		/// <summary>
		/// Counts registered types, not cached objects; registered-but-unloaded types count too.
		/// </summary>
		public int HashObjListCount()
		{
			return this.hashObjList.Count;
		}
		
		public int HashObjListDeletedCount()
		{
			return this.hashDeletedObjList.Count;
		}

		/// <summary>
		/// Types of DatabaseObjectList adding there
		/// It must be equal with types from DLoadSystem
		/// </summary>
		public bool LoadLists(DLoadSystem dLoadSystem)
		{
			// Combined with &= so one failed type makes the result false while the remaining types
			// are still loaded.
			bool result = true;
			try
			{
				// Keys are copied to an array because the loop writes back into hashObjList, and
				// changing a Hashtable while enumerating its Keys throws.
				Array a = Array.CreateInstance(typeof(System.Type), hashObjList.Count);
				hashObjList.Keys.CopyTo(a, 0);
				for (int i = 0; i < hashObjList.Count; ++i)
				{
					DatabaseObjectList list;
					System.Type type = a.GetValue(i) as System.Type;
					
					// Reports progress once per type through the caller's callback before that
					// type is fetched.
					dLoadSystem(WSContext.wsResourse.Message_LoadSystem_LoadElementsTypeOf + " " + type.ToString(), true);
					// Events are not fetched in bulk; only an empty list is created, and
					// LoadEventByRequest fills it incrementally.
					if (type != typeof(Event))
					{
						result &= (bool)WSContext.LSforWS.GetDatabaseObjectList(
							type, out list);
						if (list != null)
						{
							// Stored under the list's ItemType, not under the requested key.
							this.hashObjList[list.ItemType] = list;
						}
					}
					else
					{
						if (this.hashObjList[type] == null)
						{
							list = new DatabaseObjectList(type);
							this.hashObjList[type] = list;
						}
					}
					
				}
				// Runs after every base list is loaded because generateConfigElementList reads the
				// BusinessLogicalServer, DeviceServer, Device and Item lists.
				LoadGeneratedLists();
			}
			catch (Exception ex)
			{
				// Lists stored before the exception stay cached; only the result becomes false.
				Quest2Logger.Write(ex);
				result = false;
			}
			
			return result;
		}

		public void LoadDeletedLists()
		{
			DatabaseObjectList list;
			try
			{
				// Keys are copied first for the same reason as in LoadLists.
				Array list_types = Array.CreateInstance(typeof(System.Type), hashDeletedObjList.Count);
				hashDeletedObjList.Keys.CopyTo(list_types, 0);
				for (int i = 0; i < hashDeletedObjList.Count; ++i)
				{
					WSContext.LSforWS.GetDatabaseObjectDeletedList(list_types.GetValue(i) as System.Type, out list);
					// If the server call leaves list null, this dereference throws, the catch logs
					// it, and the types after it are not loaded.
					hashDeletedObjList[list.ItemType] = list;
				}
			}
			catch (Exception ex)
			{
				Quest2Logger.Write(ex);
			}
		}

		/// <summary>
		/// Builds a flat, depth-first list of ConfigElement nodes with parent links: business
		/// servers, then their device servers, devices, root items and direct child items. For
		/// example, server 1 → device server 5 → device 9 → item 20 (ParentID -1) → item 21
		/// (ParentID 20) yields five elements in exactly that order. Items nested deeper than one
		/// child level are not included.
		/// </summary>
		private DatabaseObjectList generateConfigElementList()
		{
			DatabaseObjectList link_list = new DatabaseObjectList(typeof(ConfigElement));

			DatabaseObjectList bl_list = GetDatabaseObjectList(typeof(BusinessLogicalServer));
			DatabaseObjectList ds_list = GetDatabaseObjectList(typeof(DeviceServer));
			DatabaseObjectList d_list = GetDatabaseObjectList(typeof(Device));
			DatabaseObjectList i_list = GetDatabaseObjectList(typeof(Item));

			// If any of the four lists is null, this enumeration throws; the exception is caught
			// by LoadGeneratedLists.
			foreach (BusinessLogicalServer bl in bl_list)
			{
				ConfigElement bl_el = new ConfigElement(
					this,
					bl,
					null);

				link_list.Add(bl_el);

				foreach (DeviceServer ds in ds_list)
				{
					if (ds.BusinessLogicServerID != bl.Id)
					{
						continue;
					}

					ConfigElement ds_el = new ConfigElement(
						this,
						ds,
						bl_el);

					link_list.Add(ds_el);

					foreach (Device d in d_list)
					{
						if (d.DeviceServerID != ds.Id)
						{
							continue;
						}

						ConfigElement d_el = new ConfigElement(
							this,
							d,
							ds_el);

						link_list.Add(d_el);

						foreach (Item i in i_list)
						{

							// Root items must belong to this device and have ParentID -1.
							if ((i.DeviceID != d.Id) ||
							    (i.ParentID != -1))
							{
								continue;
							}

							ConfigElement i_el = new ConfigElement(
								this,
								i,
								d_el);

							link_list.Add(i_el);

							// Child items are matched by ParentID alone, not by DeviceID.
							foreach (Item sub_i in i_list)
							{
								if (sub_i.ParentID != i.Id)
								{
									continue;
								}

								ConfigElement sub_i_el = new ConfigElement(
									this,
									sub_i,
									i_el);
								link_list.Add(sub_i_el);
							}
						}
					}
				}
			}

			return link_list;
		}

		public void LoadGeneratedLists()
		{
			try
			{
				// The first build stores a new list. Later builds swap ObjectList inside the
				// existing instance, so anything already holding that list object sees the new
				// contents.
				if (hashGeneratedObjList[typeof(ConfigElement)] == null)
				{
					hashGeneratedObjList[typeof(ConfigElement)] = generateConfigElementList();
				}
				else
				{
					(hashGeneratedObjList[typeof(ConfigElement)] as DatabaseObjectList).ObjectList = generateConfigElementList().ObjectList;
				}
			}
			catch (Exception ex)
			{
				Quest2Logger.Write(ex);
			}
		}

		public void RefreshDeletedLists()
		{
			// A Thread can be started only once, so a new one is created unless the held thread
			// has never been started. A previous run that is still going keeps running alongside
			// the new one.
			if (treadLoadDeletedLists == null || treadLoadDeletedLists.ThreadState != ThreadState.Unstarted)
			{
				treadLoadDeletedLists = new Thread(new ThreadStart(LoadDeletedLists));
				treadLoadDeletedLists.Name = "treadLoadDeletedLists - поток загрузки списка удаленных сущностей";
			}

			treadLoadDeletedLists.Start();
		}

		/// <summary>
		/// Reloads only types whose entry is already non-null. It returns false for unregistered
		/// types, for registered types that were never loaded, and for Event.
		/// </summary>
		public bool LoadList(Type type)
		{
			if (hashObjList[type] == null)
			{
				return false;
			}
			
			bool result = false;
			DatabaseObjectList list;
			try
			{
				if (type != typeof(Event))
				{
					result = (bool)WSContext.LSforWS.GetDatabaseObjectList(type, out list);

					if (list != null)
					{
                        // The entry can hold something other than a list here, so it is replaced
                        // before the contents are copied in.
                        if (!(hashObjList[type] is DatabaseObjectList))
                        {
                            hashObjList[type] = new DatabaseObjectList(type);
                        }
                        (hashObjList[type] as DatabaseObjectList).ObjectList = list.ObjectList;
					}
				}
			}
			catch (Exception ex)
			{
				Quest2Logger.Write(ex);
			}
			return result;
		}

		/// <summary>
		/// Applies queued view changes while holding views.SyncRoot, so no enumeration done under
		/// that lock sees views change. Additions are applied before removals, so a view queued for
		/// both in the same interval ends up absent. Both loops run backward, so RemoveAt never
		/// shifts an entry that has not been visited yet.
		/// </summary>
		private void updateViews()
		{
			int i;
			object locker;

			lock (views.SyncRoot)
			{

			Monitor.Enter(locker = addedViews.SyncRoot);
			try
			{
				for (i = addedViews.Count - 1; i >= 0; --i)
				{
					views.Add(addedViews[i]);
					addedViews.RemoveAt(i);
				}
			}
			finally
			{
				Monitor.Exit(locker);
			}

			Monitor.Enter(locker = removedViews.SyncRoot);
			try
			{
				for (i = removedViews.Count - 1; i >= 0; --i)
				{
					views.Remove(removedViews[i]);
					removedViews.RemoveAt(i);
				}
			}
			finally
			{
				Monitor.Exit(locker);
			}
			}
		}
		/// <summary>
		/// Запрашивает новые релевантные события от LS и помещает их в DatabaseObjectList
		/// </summary>
		public bool LoadEventByRequest()
		{
			// Queued views are merged first, so a view added since the last poll already receives
			// this batch.
			updateViews();

			try
			{
				Type type = typeof(Event);
				DatabaseObjectList list;

				// Asks only for events after LastEventID. The result code is not checked; a null
				// list just means no events are processed.
				OperationResult opres = WSContext.LSforWS.GetDatabaseObjectListLast(
						type,
						WSContext.LastEventID,
						out list);

				if (hashObjList[type] == null)
				{
					DatabaseObjectList eventList = new DatabaseObjectList(type);
					hashObjList[type] = eventList;
				}

				Role role = WSContext.Role;
				bool anyEvent = false;

				if (list != null)
				{
					foreach (DatabaseObject dbo in list)
					{
						if (dbo == null)
							continue;

						(hashObjList[type] as DatabaseObjectList).Add(dbo);

						// Tracks the highest id seen, so the next poll starts after the newest
						// event received (e.g., ids 101–105 set LastEventID to 105).
						if (dbo.ID > WSContext.LastEventID)
						{
							WSContext.LastEventID = dbo.ID;
						}

						Event lastEvent = dbo as Event;
						lastEvent.LogicServerConnection = WSContext.LSforWS;

						// Each view sees the raw event before the model reloads the object the
						// event refers to.
						foreach (View view in views)
						{
							view.TreatEvent(lastEvent);
						}

						#region Добавление объектов в hashObjList, у которых обновились данные.

						if (lastEvent.GetObjectOperation == ObjectOperation.Add ||
						    lastEvent.GetObjectOperation == ObjectOperation.Change)
						{
							// Events of type QuestConfigUpdated do not trigger a reload.
							if (lastEvent.SubEventType != SubEventTypeEnum.QuestConfigUpdated)
							{

								Type objectType = lastEvent.GetObjectTypeForObjectOperation;
								DatabaseObject loaded;
								// A QuestConfig is not fetched by id; it is constructed from the
								// cached DeviceServer named by the event.
								if (objectType == typeof(QuestConfig))
								{
									Refresh(
										new QuestConfig(GetDatabaseObjectByID(typeof(DeviceServer), lastEvent.DeviceServerId) as DeviceServer),
										lastEvent.GetObjectOperation);
								}
								else if (WSContext.LSforWS.GetDatabaseObjectById(objectType,
								                                            lastEvent.GetObjectIDForObjectOperation,
								                                            out loaded).Result == true)
								{
									DatabaseObject obj = GetDatabaseEntityObjectByID(objectType,
									                                                 lastEvent.GetObjectIDForObjectOperation);
									// On Add, Refresh runs only if the object is not yet cached,
									// which avoids adding a duplicate. On Change, the freshly
									// loaded copy always goes through Refresh.
									if (lastEvent.GetObjectOperation != ObjectOperation.Add || obj == null)
									{
										loaded.Model = this;
										Refresh(loaded, lastEvent.GetObjectOperation);
									}
								}
							}
						}
							
						#endregion

						#region Копирование объекта для отображения новых данных

						if (lastEvent.GetObjectOperation == ObjectOperation.Add ||
						    lastEvent.GetObjectOperation == ObjectOperation.Change)
						{
							DatabaseObject obj =
								GetDatabaseObjectByID(
									lastEvent.GetObjectTypeForObjectOperation, lastEvent.GetObjectIDForObjectOperation);
							if (obj != null)
							{
								DatabaseObject eObj =
									GetDatabaseEntityObjectByID(
										lastEvent.GetObjectTypeForObjectOperation, lastEvent.GetObjectIDForObjectOperation);
								// A PassageWindow entity receives the passage grid control from
								// the main form's passage view.
								if (eObj is PassageWindow)
								{
									(eObj as PassageWindow).cnt = WSContext.formMainExec.View_Passage.gridControlPassageWindow;
								}
							}
						}
						
						#endregion

						#region Обновление объектов, у которых обновились данные.
						// GetDatabaseObjectByID can fall back to the deleted list, so the second
						// lookup checks that the object is still a live entity before Refresh
						// removes it.
						if (lastEvent.GetObjectOperation == ObjectOperation.Remove)
						{
							DatabaseObject obj =
								GetDatabaseObjectByID(
									lastEvent.GetObjectTypeForObjectOperation, lastEvent.GetObjectIDForObjectOperation);
							if (obj != null)
							{
								DatabaseObject eObj =
									GetDatabaseEntityObjectByID(
										lastEvent.GetObjectTypeForObjectOperation, lastEvent.GetObjectIDForObjectOperation);
								if (eObj != null)
								{
									Refresh(obj, lastEvent.GetObjectOperation);
								}
							}
						}
						#endregion
						#region Обновление состояний объектов
						if (lastEvent.GetObjectOperation != ObjectOperation.Remove)
						{
							// -1 means the event names no entity, and the state refresh is then
							// skipped.
							int obj_id = -1;
							Type obj_type = null;
							if(lastEvent.EntityType != Event.en_EntityType.Unknown)
							{
								DatabaseObject db_object = lastEvent.GetMyDatabaseObject();
								obj_type = db_object.GetType();
								obj_id = db_object.ID;
							}
							if (obj_id != -1)
							{
								// The cached object is looked up through WSContext.wsModel, not
								// through this instance. States are replaced only when the server
								// call succeeds and returns a list.
								DatabaseObjectWithState dbo_with_state = WSContext.wsModel.GetDatabaseObjectByID(obj_type, obj_id) as DatabaseObjectWithState;
								if (dbo_with_state != null)
								{
									ArrayList states = null;
									if (WSContext.LSforWS.GetDatabaseObjectStatesById(obj_type, obj_id, out states) && states != null)
									{
										dbo_with_state.States = states;
									}
								}
							}
						}
						#endregion
						// Set only when at least one non-null event was processed, so an empty
						// poll skips filtering, trimming and redraws.
						anyEvent = true;
					}
				}

				if (anyEvent)
				{
					DatabaseObjectList listOfEvent = (hashObjList[type] as DatabaseObjectList);

					if (role != null && listOfEvent != null && list != null)
					{
						ArrayList arrIDBannedItemsList = role.BannedItemsList;

						if (arrIDBannedItemsList != null)
						{
							int count = list.Count;

							// Runs backward so RemoveAt(i) keeps the unvisited indexes valid.
							// Banned events are removed both from the cached journal and from this
							// batch, so the PassageWindow step below does not see them.
							for (int i = count - 1; i >= 0; --i)
							{
								Event ev = list[i] as Event;

								if (ev == null)
									continue;

								int item_id = ev.ItemId;

								if (Role.IsBannedItem(arrIDBannedItemsList, item_id))
								{
									listOfEvent.Remove(ev);
									list.RemoveAt(i);
								}
							}
						}
					}

					#region Установка для PassageWindow связанного события
					DatabaseObjectList passageWindowList = (hashObjList[typeof(PassageWindow)] as DatabaseObjectList);
					if (passageWindowList != null && list != null)
					{
						// Within a batch, later matching events overwrite earlier ones, so each
						// visible window ends up with the last event for its item that carries a
						// user id.
						foreach (Event e in list)
						{
							foreach (PassageWindow pw in passageWindowList)
							{
								if (pw.IsVisible && pw.ItemId == e.ItemId && e.UserId != -1)
									pw.PassageEvent = e;
							}
						}
					}
					#endregion
					EventsJournalLimitingType eventLimitType = WSContext.monitoringData.LimitingType;
					foreach (View view in views)
					{
						if (view != null)
						{
							// The oldest cached event, at index 0, is the sample object that
							// decides which views get BeforeRefresh.
							if (listOfEvent.Count > 0 && view.IsMyObject(listOfEvent[0] as DatabaseObject))
								view.BeforeRefresh(listOfEvent[0] as DatabaseObject, ObjectOperation.Refresh);
						}
					}
				
					
					#region Стирание устаревших событий

					// Events are appended at the end, so index 0 holds the oldest. Any other
					// limiting type leaves the journal untrimmed.
					switch (eventLimitType)
					{
						case EventsJournalLimitingType.CountLimiting:
							// For example, 1050 cached events with MaxEventsCount 1000 give delta
							// 50, and the 50 oldest are removed. A delta of zero or less removes
							// nothing.
							int delta = listOfEvent.Count - WSContext.monitoringData.MaxEventsCount ;
							for (int i = delta; i > 0; --i)
							{
								listOfEvent.RemoveAt(0);
							}
							break;
						case EventsJournalLimitingType.DayPeriodLimiting:
							{
								int months = WSContext.monitoringData.MaxDaysCount;
                                // MaxDaysCount is applied as a number of days. With 7, every event
                                // dated earlier than now minus 7 days is dropped.
                                DateTime maxTime = DateTime.Now - TimeSpan.FromDays(months);
                            	int count = listOfEvent.Count;
								// Runs backward so RemoveAt(k) does not skip the next element.
								for (int k = count - 1; k >= 0; --k)
								{
									Event delEvent = listOfEvent[k] as Event;
									if (delEvent == null)
									{
										continue;
									}
                                    DateTime time = delEvent.Date;
									if (time < maxTime)
									{
										listOfEvent.RemoveAt(k);
									}
								}
								break;
							}
					}

					foreach (View view in views)
					{
						// Only views that report a type for Event are redrawn.
						if (view.GetMyType(type) != null)
						{
							view.Refresh();
						}
					}
					
					#endregion
				}
			}
			catch (Exception ex)
			{
				// Errors are logged, and the method still returns true whether or not the poll
				// worked.
				Quest2Logger.Write(ex, false);
			}
			return true;
		}
		
		public void AddView(View view)
		{
			object locker;

			// Views are queued rather than added directly, so other threads never change views
			// while it is being enumerated. The queued view reaches views only when updateViews
			// runs at the start of LoadEventByRequest.
			Monitor.Enter(locker = addedViews.SyncRoot);
			try
			{
				// The duplicate check covers only the pending queue, not views itself.
				if (addedViews.IndexOf(view) == -1)
				{
					addedViews.Add(view);
				}
			}
			finally
			{
				Monitor.Exit(locker);
			}

			if (WSContext.eventRequestThread != null)
			{
				// Called only when an event request thread exists.
				WSContext.eventRequestThread.ForceTimeout();
			}
		}
		
		public void RemoveView(View view)
		{
			object locker;
			// Queued like AddView; removal takes effect only at the next updateViews.
			Monitor.Enter(locker = removedViews.SyncRoot);
			try
			{
				if (removedViews.IndexOf(view) == -1)
				{
					removedViews.Add(view);
				}
			}
			finally
			{
				Monitor.Exit(locker);
			}

			if (WSContext.eventRequestThread != null)
			{
				WSContext.eventRequestThread.ForceTimeout();
			}
		}
		/// <summary>
		/// Always returns null.
		/// </summary>
		[Obsolete]
		public View GetViewByType(Type type)
		{
			return null;
		}

		/// <summary>
		/// Обновление DatabaseObjectList после удачной команды на сервер
		/// </summary>
		/// <param name="type"></param>
		/// <param name="oper"></param>
		public virtual void RefreshDbObjList(Type type, ObjectOperation oper, ArrayList remove_item_list)
		{
			// Only Remove is handled; any other operation does nothing. Each entry's id is removed
			// only when its item_type equals type exactly, so entries of subclasses are skipped.
			if (oper == ObjectOperation.Remove)
			{
				DatabaseObjectList list = (hashObjList[type] as DatabaseObjectList);

				if (list == null)
					return;
				foreach (RemoveItem ri in remove_item_list)
				{
					if(ri.item_type==type)
						list.RemoveById(ri.item_id);
				}
				lock (views.SyncRoot)
				{
					foreach (View view in views)
					{
						if (view.IsMyObjectType(type))
							view.Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Загрузка из ДБ и установка определенного типа объектов и обновление отображения
		/// </summary>
		/// <param name="type"></param>
		/// <param name="oper"></param>
		public virtual void RefreshDbObjList(Type type, ObjectOperation oper)
		{
			DatabaseObjectList new_list = null;

			// On a failed fetch the cache is left as it was.
			OperationResult opres = WSContext.LSforWS.GetDatabaseObjectList(type, out new_list);
			if (opres == false)
				return;

			DatabaseObjectList old_list = (hashObjList[type] as DatabaseObjectList);
			// An unregistered type is not added; the fetched list is discarded.
			if (old_list == null)
				return;

			// Cleared and refilled in place so the list object's identity is kept. Readers can see
			// it empty between the clear and the refill.
			old_list.Clear();
			
			foreach (DatabaseObject dbo in new_list)
			{
				old_list.Add(dbo);
			}
			lock (views.SyncRoot)
			{
				foreach (View view in views)
				{
					if (view.IsMyObjectType(type))
						view.Refresh();
				}
			}
		}

		/// <summary>
		/// Обновление объекта после:
		/// 1) удачной команды на сервер
		/// 2) получения соответствующего события о его изменении
		/// выполняет следующие действия:
		/// 1) обновление соответствующего объекта в hashObjList либо удаление из него
		/// 2) обновление соответствующего объекта в hashDeletedObjList или добавление, если объект удален
		/// 3) перерисовывание отображений
		/// </summary>
		public virtual void Refresh(DatabaseObject obj, ObjectOperation oper)
		{
			// BeforeRefresh runs before the cache changes and Refresh(obj, oper) runs after.
			// LoadGeneratedLists runs between them, so the ConfigElement tree matches the cache
			// when views redraw.
			lock (views.SyncRoot)
			{
				foreach (View view in views)
				{
					if (view.IsMyObject(obj))
					{
						view.BeforeRefresh(obj, oper);
					}
				}
			}

			switch (oper)
			{
				case ObjectOperation.Add:
					{
						// Looked up by the object's exact runtime type; subclass lists are not
						// searched.
						DatabaseObjectList list = hashObjList[obj.GetType()] as DatabaseObjectList;
						if (list == null)
						{
							// Если список = null, дальнейшие обновления бессмысленны.
							// Если добавлен новый конфиг, тогда необходимо обновиться файлы
							if (obj is QuestConfig)
							{
								// A new config has no list of its own, so the three dependent
								// lists are reloaded instead.
								LoadList(typeof (Device_Quest));
								LoadList(typeof (Controller_Quest));
								LoadList(typeof (AccessPointQuest));
								break;
							}
							else
							{
								Quest2Logger.Write("Model.Refresh  (, Add)  list == null");
								break;
							}
						}
						
						DatabaseObjectWithState dbo_with_state = obj as DatabaseObjectWithState;
						if (dbo_with_state != null)
						{
							ArrayList states = null;
							// States are fetched before the object enters the list, so views see
							// it with current states.
							if (WSContext.LSforWS.GetDatabaseObjectStatesById(obj.GetType(), obj.ID, out states) && states != null)
							{
								dbo_with_state.States = states;
							}
						}
						
						if (obj.GetType() == typeof(Role))
						{
							LoadList(typeof(Link_SecurityPolicyAndRole));
							LoadList(typeof(Operator));
							LoadList(typeof(Link_ItemAndRole));
						}

						if (obj.GetType() == typeof(User))
						{
							LoadList(typeof(Key));
							LoadList(typeof(Car));
							LoadList(typeof(Link_AccessRightAndUser));
						}

						if (obj.GetType() == typeof(AccessRight))
						{
							LoadList(typeof(Link_ScheduleAndItem));
						}
						if (obj.GetType() == typeof(WorkTimeDoorGroup))
						{
							LoadList(typeof(Link_WorkTimeDoorGroupAndItem));
						}
						if(obj.GetType() == typeof(AccessPointGroup_APB))
						{
							LoadList(typeof(Link_AccessPointAndAccessPointGroup_APB));
						}
						// Appended without a duplicate check; LoadEventByRequest checks the cache
						// before calling this for Add.
						list.Add(obj);
					}
					break;

				case ObjectOperation.Remove:
					{
						DatabaseObjectList list = hashObjList[obj.GetType()] as DatabaseObjectList;
						if (list == null)
						{
							Quest2Logger.Write("Model.Refresh (, Remove) list == null");
						}
						else
						{
							// Finds the cached instance by id, which may come from a subclass
							// list.
							DatabaseObject old_entity_dbo = GetDatabaseEntityObjectByID(obj.GetType(), obj.ID);
							if (old_entity_dbo != null)
							{
								list.Remove(old_entity_dbo);
							}

							DatabaseObjectList deletedList = hashDeletedObjList[obj.GetType()] as DatabaseObjectList;
							if (deletedList == null)
							{
								Quest2Logger.Write("Model.Refresh (, Remove) deletedList == null");
								// When there is no deleted list, break also skips the dependent
								// list reloads below.
								break;
							}

							DatabaseObject old_dbo = GetDatabaseDeletedObjectByID(obj.GetType(), obj.ID);

							// The cached instance, not obj, is moved to the deleted list, and only
							// once.
							if (old_dbo == null && (old_entity_dbo != null))
							{
								deletedList.Add(old_entity_dbo);
							}
							if (obj.GetType() == typeof(Role))
							{
								LoadList(typeof(Link_SecurityPolicyAndRole));
								LoadList(typeof(Link_ItemAndRole));
							}
							if (obj.GetType() == typeof(AccessRight))
							{
								LoadList(typeof(Link_ScheduleAndItem));
							}
							if (obj.GetType() == typeof(User))
							{
								LoadList(typeof(Key));
								LoadList(typeof(Car));
								LoadList(typeof(Link_AccessRightAndUser));
								LoadList(typeof(Absence));//Блокировки
							}
							if (obj.GetType() == typeof(AccessPointGroup_APB))
							{
								LoadList(typeof(Link_AccessPointAndAccessPointGroup_APB));
							}
							// Removing any access point kind also reloads the APB groups, not just
							// their links.
							if (obj.GetType().IsSubclassOf(typeof(AccessPointBase)))
							{
								LoadList(typeof(Link_AccessPointAndAccessPointGroup_APB));
								LoadList(typeof(AccessPointGroup_APB));
							}
						}					
					}
					break;

				case ObjectOperation.Change:
					{
						DatabaseObjectList list = hashObjList[obj.GetType()] as DatabaseObjectList;
						
						DatabaseObjectWithState dbo_with_state = obj as DatabaseObjectWithState;
						if (dbo_with_state != null)
						{
							ArrayList states = null;
							if (WSContext.LSforWS.GetDatabaseObjectStatesById(obj.GetType(), obj.ID, out states) && states != null)
							{
								dbo_with_state.States = states;
							}
						}

						if (obj.GetType() == typeof(Role))
						{
							LoadList(typeof(Link_SecurityPolicyAndRole));
							LoadList(typeof(Link_ItemAndRole));

							DatabaseObjectList opList = hashObjList[typeof(Operator)] as DatabaseObjectList;
							if (opList != null)
							{
								try
								{
									// For a Role change, each cached Operator is replaced in place
									// with a fresh copy from the server.
									for (int i = 0; i < opList.Count; ++i)
									{
										DatabaseObject dbo;
										WSContext.LSforWS.GetDatabaseObjectById(typeof(Operator),
										                                        (opList[i] as DatabaseObject).Id,
										                                        out dbo);
										opList[i] = dbo;
									}
								}
								catch (Exception ex)
								{
									Quest2Logger.Write(ex);
								}
							}
						}
						else if (obj.GetType() == typeof(SecurityPolicy))
						{
							LoadList(typeof(Link_SecurityPolicyAndRole));
						}

						if (obj.GetType() == typeof(User))
						{
							LoadList(typeof(Key));
							LoadList(typeof(Car));
							LoadList(typeof(Link_AccessRightAndUser));
						}

						if (obj.GetType() == typeof(AccessRight))
						{
							LoadList(typeof(Link_ScheduleAndItem));
						}
						if (obj.GetType() == typeof(WorkTimeDoorGroup))
						{
							LoadList(typeof(Link_WorkTimeDoorGroupAndItem));
						}
						if (obj.GetType() == typeof(AccessPointGroup_APB))
						{
							LoadList(typeof(Link_AccessPointAndAccessPointGroup_APB));
						}
						// Replaces the cached instance with the same id by obj; with no list, obj
						// is not stored but views are still redrawn.
						if (list != null)
						{
							list.SetById(obj.Id, obj);
						}
					}
					break;
			}
			// Runs after every operation, even when the switch broke out early.
			LoadGeneratedLists();

			lock (views.SyncRoot)
			{
				foreach (View view in views)
				{
					if (view.IsMyObject(obj))
					{
						view.Refresh(obj, oper);
					}
				}
			}
		}

		/// <summary>
		/// Searches live objects first, then deleted ones; a null type yields null.
		/// </summary>
		public override DatabaseObject GetDatabaseObjectByID(System.Type type, int id)
		{
			DatabaseObject result = null;
			if (type != null)
			{
				result = GetDatabaseObjectByID(type, id, false);
				
				if (result == null)
				{
					result = GetDatabaseObjectByID(type, id, true);
				}
			}
			return result;
		}

		public override DatabaseObject GetDatabaseObjectByID(System.Type type, int id, bool deleted)
		{
			DatabaseObject result = null;
			
			if (type != null)
			{
				if(deleted)
				{
					result = GetDatabaseDeletedObjectByID(type, id);
				}
				else
				{
					result = GetDatabaseEntityObjectByID(type, id);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Tries the exact type first, then any registered subclass. Hashtable key order is
		/// unspecified, so if two subclass lists share an id, which one is found is not defined.
		/// The fallback also runs when the exact type is registered but still null.
		/// </summary>
		public DatabaseObject GetDatabaseEntityObjectByID(System.Type type, int id)
		{
			DatabaseObject result = null;
			if (type != null)
			{
				DatabaseObjectList list = hashObjList[type] as DatabaseObjectList;
				if (list != null)
				{
					result = list.GetById(id);
				}
				else
				{
					foreach (Type key in hashObjList.Keys)
					{
						if (key.IsSubclassOf(type))
						{
							list = hashObjList[key] as DatabaseObjectList;
							if (list != null)
							{
								result = list.GetById(id);
							}
							if (result != null)
							{
								break;
							}
						}
					}
				}
			}
			
			return result;
		}

		/// <summary>
		/// Mirrors the live lookup against the deleted lists. Unlike it, there is no null guard on
		/// type, and the Hashtable indexer throws on a null key.
		/// </summary>
		public DatabaseObject GetDatabaseDeletedObjectByID(System.Type type, int id)
		{
			DatabaseObject result = null;
	
			if (result == null)
			{
				DatabaseObjectList list = hashDeletedObjList[type] as DatabaseObjectList;
				if (list != null)
				{
					result = list.GetById(id);
				}
				else
				{
					foreach (Type key in hashDeletedObjList.Keys)
					{
						if (key.IsSubclassOf(type))
						{
							list = hashDeletedObjList[key] as DatabaseObjectList;
							if (list != null)
							{
								result = list.GetById(id);
								if (result != null)
								{
									break;
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Обращение к LS напрямую
		/// </summary>
		public override DatabaseObjectList GetFiltredObjectList(DatabaseRequest request)
		{
			// Queries the server directly. Null signals either a failed result or an exception,
			// and the caller cannot tell which.
			DatabaseObjectList source;
			try
			{
				OperationResult opres = WSContext.LSforWS.GetObjectListByFilter(request, out source);
				if (opres == false)
				{
					source = null;
				}
			}
			catch (Exception e)
			{
				Quest2Logger.Write(e);
				source = null;
			}

			return source;
		}

		/// <summary>
		/// Объединяет типизированные списки
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public override DatabaseObjectList GetDatabaseObjectList(Type type)
		{
			// Resolves in order: the exact list, then a QuestDataSource combining all subclass
			// lists, then the generated list. For example, asking for a base type with no entry of
			// its own returns the combined view over its registered subclasses.
			DatabaseObjectList list = (hashObjList[type] as DatabaseObjectList);
			
			if (list == null)
			{
				QuestDataSource l = new QuestDataSource(type);

				foreach (System.Type key in hashObjList.Keys)
				{
					if (key.IsSubclassOf(type))
					{
						l.AddList((hashObjList[key] as DatabaseObjectList));
					}
				}

				// With no subclass lists, it falls through to the generated lists.
				if (l.ListCount > 0)
				{
					list = l;
				}
			}

			if (list == null)
			{
				list = hashGeneratedObjList[type] as DatabaseObjectList;
			}

			return list;
		}

		public override ArrayList GetDatabaseObjectLinkList(Type type)
		{
			// Null for unregistered types.
			return hashObjLinkList[type] as ArrayList;
		}

		/// <summary>
		/// If type cannot be created - return false;
		/// </summary>
		public override bool CheckEntityDatabaseObjectLinkByID(Type type, int id)
		{
			if (!(hashObjLinkList[type] is ArrayList))
			{
				return false;
			}
			// ArrayList.Contains compares with Equals, so a boxed int id matches the same value.
			return (hashObjLinkList[type] as ArrayList).Contains(id);
		}

		/// <summary>
		/// Usages of LS as main Repository
		/// </summary>
		public override OperationResult AddDatabaseObject(DatabaseObject obj, int oper_id, int ext_system_id)
		{
			// Adding is not supported on the workstation and always fails.
			return new OperationResult(false, "this func isnt supported");
		}

		/// <summary>
		/// Открытый метод для вызова внешними объектами
		/// </summary>
		public OperationResult SendEvent(Event ev)
		{
			OperationResult result;
			try
			{
				// If LSforWS does not implement ISend, the as-cast yields null and the call
				// throws. Any exception is reported as SBLIsntFound, whatever its cause.
				result = (WSContext.LSforWS as ISend).SendEvent(ev);
			}
			catch (Exception e)
			{
				Quest2Logger.Write(e);
				return new OperationResult(OperationResultType.SBLIsntFound);
			}

			return result;
		}

		public OperationResult SendCommand(Order order)
		{
			OperationResult result;
			try
			{
				result = (WSContext.LSforWS as ISend).SendCommand(order);
			}
			catch (Exception e)
			{
				Quest2Logger.Write(e);
				return new OperationResult(OperationResultType.SBLIsntFound);
			}

			return result;
		}

		/// <summary>
		/// Not supported here; always returns a failed result.
		/// </summary>
		public override OperationResult TreatEvent(Event ev)
		{
			return new OperationResult(false, "this method doesnt supported");
		}

		public override OperationResult SendOrder(Order order)
		{
			return new OperationResult(false, "this method doesnt supported");
		}

		public override OperationResult PostEventToQueue(Event ev)
		{
			// Fails without a message.
			return new OperationResult(false);
		}

		#endregion

		#region Field

		/// <summary>
		/// A plain ArrayList guarded by locking its SyncRoot; only updateViews changes it. The two
		/// queues below are synchronized wrappers, and they are also locked explicitly while being
		/// drained.
		/// </summary>
		private ArrayList views = new ArrayList();
		private ArrayList addedViews = ArrayList.Synchronized(new ArrayList());
		private ArrayList removedViews = ArrayList.Synchronized(new ArrayList());
		
		/// <summary>
		/// The synchronized wrappers lock each single read or write. A check followed by a set, as
		/// in LoadList, is still two separate operations.
		/// </summary>
		protected Hashtable hashObjList = Hashtable.Synchronized(new Hashtable());
		protected Hashtable hashDeletedObjList = Hashtable.Synchronized(new Hashtable());
		protected Hashtable hashObjLinkList = Hashtable.Synchronized(new Hashtable());
		protected Hashtable hashGeneratedObjList = Hashtable.Synchronized(new Hashtable());

		/// <summary>
		/// Holds the latest thread started by RefreshDeletedLists.
		/// </summary>
		public Thread treadLoadDeletedLists = null;
		#endregion
	}
}
