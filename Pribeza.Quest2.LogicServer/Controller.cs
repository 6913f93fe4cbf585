/*
 * Passes edits and deletions of single database objects to the data provider in
 * LogicServerContext, then copies each successful change into the bound Model's cached lists
 * through Refresh. The constructor links the pair both ways by setting the model's controller
 * field to itself, and the finalizer clears that link again. Additions and list operations return
 * a failed OperationResult and leave the store alone.
 */
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;


namespace Pribeza.Quest2.LogicServer
{
  /// <summary>
  /// Summary description for Controller.
  /// </summary>
  public class Controller : ControllerBase
  {
    private Model model = null;

    public Controller(Model model)
    {
      this.model = model;

      model.controller = this;
    }

    ~Controller()
    {
      model.controller = null;
    }

    public override OperationResult Add(DatabaseObject dbObj)
    {
      return new OperationResult(false);
    }

    public override OperationResult Remove(DatabaseObject dbObj)
    {
      // Marks the object as a delete with no operator and no external system (both -1) before the
      // store call. The cache is refreshed only when the store reports success, so a failed delete
      // leaves the in-memory list as it was.
      dbObj.PrepareForSendToBD(ObjectOperation.oDelete, -1, -1);
      OperationResult or = LogicServerContext.idp.RemoveDatabaseObjectById(dbObj.GetType(), dbObj.Id, dbObj.Event);

      if(or.Result && model != null)
        model.Refresh(dbObj, ObjectOperation.oDelete);

      return or;
    }

    public override OperationResult Remove(DatabaseObjectList dbObjList)
    {
      return new OperationResult(false);
    }

    public override OperationResult Change(DatabaseObject dbObj)
    {

      // Uses the same order as Remove: mark the object as an edit, write it, and refresh the
      // cached copy only on success.
      dbObj.PrepareForSendToBD(ObjectOperation.oEdit, -1, -1);
      OperationResult or = LogicServerContext.idp.SetDatabaseObjectById(dbObj);

      if(or.Result && model != null)
        model.Refresh(dbObj, ObjectOperation.oEdit);

      return or;
    }

    public override OperationResult Change(DatabaseObjectList dbObjList)
    {
      return new OperationResult(false);
    }
  }
}
