/*
 * Keeps an in-memory cache of database objects for the logic server, with one DatabaseObjectList
 * per registered type held in a hashtable keyed by Type. Types are registered with null
 * placeholders, then LoadLists fills them from LogicServerContext.idp, and LoadList can later
 * reload a single list that is already loaded. LoadEventByRequest pulls new events from the
 * database and replays their add, edit and delete operations into the cache through Refresh, then
 * trims the event journal. LSModel registers its concrete types and sends TreatEvent through a
 * queue whose handler offers each event to the cached objects and stores it when needed.
 */
using System;
using System.Collections;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;
using Pribeza.Quest2.CommonLibrary;

namespace Pribeza.Quest2.LogicServer
{
  /// <summary>
  /// Summary description for LSModel.
  /// </summary>
  public abstract class Model : ModelBase
  {
    /// <summary>
    /// Maps a Type to its DatabaseObjectList. The value stays null from AddListObj until LoadLists
    /// runs, and LoadList and Refresh treat a null value the same as an unregistered type.
    /// </summary>
    protected Hashtable hashObjList = new Hashtable();
    /// <summary>
    /// Maps a Type to an ArrayList of ids, which CheckEntityDatabaseObjectLinkByID searches.
    /// </summary>
    protected Hashtable hashObjLinkList = new Hashtable();

    public override ModelBase.en_Type TypeOfModel
    {
      get { return ModelBase.en_Type.QuestLogicServer; }
    }

    protected Model()
    {
    }
    
    #region Table data management methods

    /// <summary>
    /// Registers the type with a null placeholder. Registering it again resets a loaded list to
    /// null. Always returns true.
    /// </summary>
    public bool AddListObj(Type type)
    {
      hashObjList[type] = null;
      return true;
    }

    /// <summary>
    /// Puts a new empty ArrayList in place of any existing link list for the type.
    /// </summary>
    public bool AddListObjLink(Type type)
    {
      ArrayList arrLinkList = new ArrayList();
      hashObjLinkList[type] = arrLinkList;
      return true;
    }

    public int HashObjListCount()
    {
      return hashObjList.Count;
    }

    /// <summary>
    /// Loads every registered type from the database. Returns the last failure if any load failed,
    /// otherwise the last load's result. With no registered types it returns the initial false
    /// result.
    /// </summary>
    public OperationResult LoadLists()
    {
      OperationResult resultWithData, r;

      resultWithData = new OperationResult(false);
      r              = new OperationResult(true);

      try
      {
        // The keys are copied out first because the loop writes to hashObjList, and writing while
        // enumerating Keys would invalidate the enumerator.
        Array types = Array.CreateInstance(typeof(Type), hashObjList.Count);
        hashObjList.Keys.CopyTo(types, 0);

        for(int i = 0; i < hashObjList.Count; i++)
        {
          DatabaseObjectList objList = new DatabaseObjectList(types.GetValue(i) as Type);

          // Failures do not stop the loop. r keeps the latest failure so that a later success
          // cannot hide it.
          resultWithData = LogicServerContext.idp.GetDatabaseObjectList(objList);
          if(!resultWithData)
            r = resultWithData;

          // Objects are bound to the shared LogicServerContext.model, not necessarily to this
          // instance.
          foreach(DatabaseObject dbObj in objList)
            dbObj.Model = LogicServerContext.model;
          hashObjList[objList.ItemType] = objList;
        }
        
        // After the loop the Event entry is always set to a fresh empty list, even if Event was
        // never registered. LoadEventByRequest appends to it.
        hashObjList[typeof(Event)] = new DatabaseObjectList(typeof(Event));
      }
      catch(Exception e)
      {
        Quest2Logger.Write(e);
      }

      // Example: type A fails and type B succeeds last. resultWithData is B's success and r is A's
      // failure, so A's failure is returned.
      if(!r && resultWithData)
        resultWithData = r;

      return resultWithData;
    }

    /// <summary>
    /// The base model has no queue, so TreatEvent fails here unless a subclass overrides this
    /// method, as LSModel does.
    /// </summary>
    public override OperationResult PostEventToQueue(Event ev)
    {
      return new OperationResult(false);
    }

    /// <summary>
    /// Sends a Service/StartWork event through TreatEvent, so in LSModel it is queued instead of
    /// being handled at once.
    /// </summary>
    public void StartWork()
    {
      Event ev = new Event(EventTypeEnum.Service, SubEventTypeEnum.StartWork, this);
      this.TreatEvent(ev);
    }

    #region Methods for special objects
    /// <summary>
    /// Reloads one type only if it already holds a loaded list. Returns false for types that are
    /// unregistered or not yet loaded, and when an exception is thrown before the fetch result is
    /// stored.
    /// </summary>
    public bool LoadList(Type type)
    {
      bool result = false;
      if(hashObjList[type] == null)
        return result;

      try
      {
        DatabaseObjectList tmpList = new DatabaseObjectList(type);

        result = LogicServerContext.idp.GetDatabaseObjectList(tmpList);

        // The new contents go into the existing list object instead of a new hashtable entry, so
        // code holding that list object sees them. They are swapped in even if the fetch reported
        // failure.
        foreach(DatabaseObject dbObj in tmpList)
          dbObj.Model = LogicServerContext.model;

        (hashObjList[type] as DatabaseObjectList).ObjectList = tmpList.ObjectList;
      }
      catch(Exception e)
      {
        Quest2Logger.Write(e);
      }
      return result;
    }

    /// <summary>
    /// Applies one add, delete or edit to the cache. Lists are looked up by the object's exact
    /// runtime type, so an object whose exact type has no loaded list takes the add branch below or
    /// is ignored.
    /// </summary>
    public virtual void Refresh(DatabaseObject obj, ObjectOperation oper)
    {
      obj.Model = this;

      switch(oper)
      {
        case ObjectOperation.oAdd : 
                                      DatabaseObjectList objListForAdd = hashObjList[obj.GetType()] as DatabaseObjectList;
                                      if(objListForAdd == null)
                                      {
                                        // A QuestConfig has no list of its own. Adding one reloads
                                        // the device, controller and access point lists, then
                                        // queues a BreakCommunication event for the DeviceServer
                                        // whose id is obj.Id.
                                        if(obj is QuestConfig)
                                        {
                                          LoadList(typeof(Device_Quest));
                                          LoadList(typeof(Controller_Quest));
                                          LoadList(typeof(AccessPointQuest));

                                          Event ev = new Event(EventTypeEnum.Configuration, SubEventTypeEnum.BreakCommunication, this);
                                          ev.SetEntity(Event.en_EntityType.DeviceServer, obj.Id);
                                          TreatEvent(ev);
                                        }
                                      }
                                      else
                                      {
                                        // Dependent lists are reloaded before the object is added,
                                        // so the new object's AddPost runs against the fresh
                                        // lists.
                                        if(obj.GetType() == typeof(User))
                                        {
                                          LoadList(typeof(Key));
                                          LoadList(typeof(Link_AccessRightAndUser));
                                        }
                                        if(obj.GetType() == typeof(AccessRight))
                                        {
                                          LoadList(typeof(Link_ScheduleAndItem));
                                        }
                                        if(obj.GetType() == typeof(AccessPointGroup_APB))
                                        {
                                          LoadList(typeof(Link_AccessPointAndAccessPointGroup_APB));
                                        }

                                        objListForAdd.Add(obj);
                                        obj.AddPost();
                                      }
                                      break;

        case ObjectOperation.oDelete : 
                                      DatabaseObjectList objListForDelete = hashObjList[obj.GetType()] as DatabaseObjectList;
                                      if(objListForDelete == null)
                                        break;

                                      // DelPre runs while the object is still in its list. The
                                      // dependent lists are reloaded only after it has been
                                      // removed.
                                      obj.DelPre();
                                      objListForDelete.Remove(obj);

                                      if(obj.GetType() == typeof(User))
                                      {
                                        LoadList(typeof(Key));
                                        LoadList(typeof(Absence));
                                        LoadList(typeof(Link_AccessRightAndUser));
                                      }
                                      if(obj.GetType() == typeof(AccessPointGroup_APB))
                                      {
                                        LoadList(typeof(Link_AccessPointAndAccessPointGroup_APB));
                                      }
                                      if(obj.GetType().IsSubclassOf(typeof(AccessPointBase)))
                                      {
                                        LoadList(typeof(Link_AccessPointAndAccessPointGroup_APB));
                                        LoadList(typeof(AccessPointGroup_APB));
                                      }
                                      break;

        case ObjectOperation.oEdit : 
                                      DatabaseObjectList objListForEdit = hashObjList[obj.GetType()] as DatabaseObjectList;
                                      if(objListForEdit == null)
                                        break;

                                      // The incoming copy comes from the database and would lose
                                      // the runtime States, so they are carried over from the
                                      // cached instance before it is replaced.
                                      if(obj is DatabaseObjectWithState)
                                      {
                                        DatabaseObjectWithState oldStateObj = GetDatabaseObjectByID(obj.GetType(), obj.ID) as DatabaseObjectWithState;
                                        if(oldStateObj != null)
                                          (obj as DatabaseObjectWithState).States = oldStateObj.States;
                                      }
                                      
                                      DatabaseObject tempObj = objListForEdit.GetById(obj.Id);
                                      // ChangePre is called on the cached instance with the new
                                      // data. The same instance, or null if it was not cached, is
                                      // then passed to ChangePost on the new object after SetById
                                      // swaps them.
                                      if(tempObj != null)
                                        tempObj.ChangePre(obj);
                                      
                                      if(obj.GetType() == typeof(User))
                                      {
                                        LoadList(typeof(Key));
                                        LoadList(typeof(Link_AccessRightAndUser));
                                      }
                                      if(obj.GetType() == typeof(AccessRight))
                                      {
                                        LoadList(typeof(Link_ScheduleAndItem));
                                      }
                                      if(obj.GetType() == typeof(AccessPointGroup_APB))
                                      {
                                        LoadList(typeof(Link_AccessPointAndAccessPointGroup_APB));
                                      }

                                      objListForEdit.SetById(obj.Id, obj);

                                      obj.ChangePost(tempObj);
                                      break;
      }
    }

    /// <summary>
    /// Fetches events from the database, passing LastEventID. Each one is appended to the cached
    /// Event list and its object operation is replayed into the cache. Any exception stops the
    /// remaining events and is logged, and the method returns true in every case.
    /// </summary>
    public bool LoadEventByRequest() 
    {
      try
      {
        Type type = typeof(Event);

        DatabaseObjectList objList = new DatabaseObjectList(type);

        LogicServerContext.idp.GetDatabaseObjectListLast(objList, LogicServerContext.LastEventID);

        DatabaseObjectList tmpList = hashObjList[type] as DatabaseObjectList;
        if(tmpList == null)
        {
          tmpList = new DatabaseObjectList(type);
          hashObjList[type] = tmpList;
        }

        bool b = false;
        foreach(DatabaseObject dbObj in objList)
        {
          dbObj.Model = this;
          Event ev = dbObj as Event;
          if(ev != null)
          {
            tmpList.Add(dbObj);
            // LastEventID only moves forward, to the highest id seen.
            if(dbObj.ID > LogicServerContext.LastEventID)
              LogicServerContext.LastEventID = dbObj.ID;

            if((ev.GetObjectOperation == ObjectOperation.oAdd) || (ev.GetObjectOperation == ObjectOperation.oEdit))
            {
              // Snapshot events are journaled but not replayed.
              if(ev.SubEventType != SubEventTypeEnum.EventsSnapshot)
              {
                Type objType = ev.GetObjectTypeForObjectOperation;
                if(objType == typeof(QuestConfig))
                {
                  // QuestConfig is built from the cached DeviceServer named by the event rather
                  // than read by id.
                  Refresh(new QuestConfig(GetDatabaseObjectByID(typeof(DeviceServer), ev.DeviceServerId) as DeviceServer), ev.GetObjectOperation);
                }
                else
                {
                  // A type that does not yield a DatabaseObject skips only this event's replay.
                  // Creating the instance needs a parameterless constructor, and otherwise it
                  // throws.
                  DatabaseObject obj = Activator.CreateInstance(objType) as DatabaseObject;
                  if(obj == null)
                    continue;
                  
                  if(LogicServerContext.idp.GetDatabaseObjectById(ev.GetObjectIDForObjectOperation, obj).Result)
                  {
                    DatabaseObject tmpObj = GetDatabaseEntityObjectByID(objType, ev.GetObjectIDForObjectOperation);
                    // An add for an object that is already cached is skipped so it is not listed
                    // twice. Edits always go through.
                    if(!(ev.GetObjectOperation == ObjectOperation.oAdd && tmpObj != null))
                    {
                        obj.Model = this;
                        Refresh(obj, ev.GetObjectOperation);
                    }
                  }
                }
              }
            }
            if(ev.GetObjectOperation == ObjectOperation.oDelete)
            {
              // Deletes are replayed only for objects still in the cache. The cached instance, not
              // a database copy, is passed to Refresh.
              DatabaseObject obj = GetDatabaseObjectByID(ev.GetObjectTypeForObjectOperation, ev.GetObjectIDForObjectOperation);
              if(obj != null)
              {
                DatabaseObject tmpObj = GetDatabaseEntityObjectByID(ev.GetObjectTypeForObjectOperation, ev.GetObjectIDForObjectOperation);
                if(tmpObj != null)
                {
                  Refresh(obj, ev.GetObjectOperation);
                }
              }
            }

            b = true;
          }
        }

        // Trimming happens only when this call added events and the limit is a maximum count above
        // zero. The oldest entries are removed first. Example: with a maximum of 1000 and 1003
        // cached events, three RemoveAt(0) calls leave 1000.
        if(b && LogicServerContext.monitoringData.LimitingType != Monitoring.EventsJournalLimitingType.TimeIntervalForStoringEvents)
          if(LogicServerContext.monitoringData.LimitingType == Monitoring.EventsJournalLimitingType.MaximumNumberOfStoredEvents)
            if(LogicServerContext.monitoringData.MaxEventsCount > 0)
              while(tmpList.Count > LogicServerContext.monitoringData.MaxEventsCount)
                tmpList.RemoveAt(0);
      }
      catch(Exception e)
      {
        Quest2Logger.Write(e);
      }

      return true;
    }

    public override DatabaseObject GetDatabaseObjectByID(Type type, int id)
    {
      DatabaseObject result = null;

      if(type != null)
      {
        result = GetDatabaseEntityObjectByID(type, id);
      }
      return result;
    }

    /// <summary>
    /// With deleted set to true this always returns null.
    /// </summary>
    public override DatabaseObject GetDatabaseObjectByID(Type type, int id, bool deleted)
    {
      DatabaseObject result = null;

      if(type != null)
      {
        if(!deleted)
          result = GetDatabaseEntityObjectByID(type, id);
      }

      return result;
    }

    /// <summary>
    /// Tries the list for the exact type first. If there is none, or it is still a null
    /// placeholder, it searches the lists of registered subclasses and returns the first hit.
    /// Hashtable key order is unspecified, so if several subclasses hold the same id, which one is
    /// returned is not fixed.
    /// </summary>
    public DatabaseObject GetDatabaseEntityObjectByID(Type type, int id)
    {
      DatabaseObject result = null;
      if(type != null)
      {
        DatabaseObjectList dbObjList = hashObjList[type] as DatabaseObjectList;
        if(dbObjList != null)
        {
          result = dbObjList.GetById(id);
        }
        else
        {
          foreach(Type t in hashObjList.Keys)
          {
            if(t.IsSubclassOf(type))
            {
              dbObjList = hashObjList[t] as DatabaseObjectList;
              if(dbObjList != null)
              {
                result = dbObjList.GetById(id);
                if(result != null)
                  break;
              }
            }
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Always returns null.
    /// </summary>
    public override DatabaseObjectList GetFiltredObjectList(DatabaseRequest request)
    {
      return null;
    }

    /// <summary>
    /// If the exact type has no loaded list, it returns a QuestDataSource that combines the lists
    /// of registered subclasses. It returns null when qds reports no lists.
    /// </summary>
    public override DatabaseObjectList GetDatabaseObjectList(Type type)
    {
      DatabaseObjectList result = hashObjList[type] as DatabaseObjectList;

      if(result == null)
      {
        QuestDataSource qds = new QuestDataSource(type);
        foreach(Type t in hashObjList.Keys)
        {
          if(t.IsSubclassOf(type))
          {
            qds.AddList(hashObjList[t] as DatabaseObjectList);
          }
        }
        if(qds.ListCount > 0)
          result = qds;
      }

      return result;
    }

    public override ArrayList GetDatabaseObjectLinkList(Type type)
    {
      return hashObjLinkList[type] as ArrayList;
    }

    /// <summary>
    /// ArrayList.Contains compares with Equals, so the int id matches only stored values that are
    /// boxed ints equal to it.
    /// </summary>
    public override bool CheckEntityDatabaseObjectLinkByID(Type type, int id)
    {
      if(!(hashObjLinkList[type] is ArrayList))
        return false;

      return (hashObjLinkList[type] as ArrayList).Contains(id);
    }

    public override OperationResult TreatEvent(Event ev)
    {
      return PostEventToQueue(ev);
    }

    public override OperationResult SendOrder(Order order)
    {
      return LogicServerContext.dmMediator.SendCommand(order);
    }

    /// <summary>
    /// Passes -1 for both the operator id and the external system type.
    /// </summary>
    public OperationResult AddDatabaseObject(DatabaseObject obj)
    {
      return AddDatabaseObject(obj, -1, -1);
    }

    public override OperationResult AddDatabaseObject(DatabaseObject obj, int oper_id, int ext_system_type)
    {
      // The object is prepared for an add before it is sent to the database. The cache is not
      // updated here.
      obj.PrepareForSendToBD(ObjectOperation.oAdd, oper_id, ext_system_type);
      return LogicServerContext.idp.AddDatabaseObject(obj);
    }
    #endregion

    #endregion
  }

  /// <summary>
  /// Summary description for LSModel.
  /// </summary>
  public class LSModel : Model
  {
    /// <summary>
    /// Created at the end of the constructor. PostEventToQueue depends on it.
    /// </summary>
    QueueEventForSBLModel eventQueue = null;

    /// <summary>
    /// Creates the controller bound to this model and registers 30 types as null placeholders.
    /// Event is not registered here, and LoadLists adds it.
    /// </summary>
    public LSModel()
    {
      controller = new Controller(this);

      AddListObj(typeof(User));
      AddListObj(typeof(Post));
      AddListObj(typeof(Department));
      AddListObj(typeof(KeyType));
      AddListObj(typeof(Key));
      AddListObj(typeof(ScheduleType));
      AddListObj(typeof(Schedule));
      AddListObj(typeof(AccessRight));
      AddListObj(typeof(Link_ScheduleAndItem));
      AddListObj(typeof(AccessPointQuest));
      AddListObj(typeof(AccessPointQuest2));
      AddListObj(typeof(DeviceServer));
      AddListObj(typeof(BusinessLogicalServer));
      AddListObj(typeof(Device_Quest));
      AddListObj(typeof(Car));
      AddListObj(typeof(EventType));
      AddListObj(typeof(SubEventType));
      AddListObj(typeof(Link_EventTypeAndSubEventType));
      AddListObj(typeof(Controller_Quest));
      AddListObj(typeof(DeviceType));
      AddListObj(typeof(AccessPointGroup_APB));
      AddListObj(typeof(Link_AccessPointAndAccessPointGroup_APB));
      AddListObj(typeof(Link_AccessRightAndUser));
      AddListObj(typeof(WorkSchedule));
      AddListObj(typeof(WorkTimeDoorGroup));
      AddListObj(typeof(Absence));
      AddListObj(typeof(AbsenceType));
      AddListObj(typeof(Calendar));
      AddListObj(typeof(PassageWindow));
      AddListObj(typeof(Firm));

      // The queue is given TreatEventInternal as its handler, so events posted through TreatEvent
      // reach that method through the queue rather than directly.
      eventQueue = new QueueEventForSBLModel(new Pribeza.Quest2.CommonLibrary.Classes.QueueEventForSBLModel.DTreatEvent(this.TreatEventInternal), "QueueEventForSBLModel - поток событий");
    }

    /// <summary>
    /// Reports success as soon as the event is queued, whatever the later handling returns.
    /// </summary>
    public override OperationResult PostEventToQueue(Event ev)
    {
      eventQueue.AddCommand(ev);

      return new OperationResult(true);
    }

    /// <summary>
    /// Offers the event to every non-null object in every loaded list. All of them share one
    /// TreatEventResult, so each object sees the flags set by the ones before it.
    /// </summary>
    protected OperationResult TreatEventInternal(Event ev)
    {
      DatabaseObject.TreatEventResult tmp = new DatabaseObject.TreatEventResult();
      OperationResult res = null;

      foreach(DatabaseObjectList objList in hashObjList.Values)
        if(objList != null)
          foreach(DatabaseObject dbObj in objList)
          if(dbObj != null)          
          {
            res = dbObj.TreatEvent(ev, tmp);
            // A failure stops the loop and is returned at once, so the event is not stored. A
            // FinishProcessing result never stops the loop.
            if (res.ResultType != OperationResultType.FinishProcessing && !res)
              return res;
          }

      // The event is stored if any object asked for journaling, or if no object marked it as
      // treated.
      if(tmp.journal || (!tmp.treated))
        return LogicServerContext.idp.AddDatabaseObject(ev);

      return new OperationResult(true);
    }

    #region Table data management methods

    #region Methods for special objects
    #endregion

    #endregion
  }
}
