/*
 * Sends workstation edits to the server and keeps the attached Model linked to this controller.
 * Each operation first stamps the object or objects with the operation kind and
 * WSContext.OperatorID through PrepareForSendToBD, then calls the matching WSContext.LSforWS
 * method. Single-object operations call ForceTimeout on the event request thread only when the
 * call succeeds and a model is attached. List operations suspend that thread around the server
 * call and the direct model refresh. Once the call returns, they always force a timeout.
 */
using System;
using System.Collections;
using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;
using Pribeza.Quest2.CommonLibrary.Interface;
using Pribeza.Quest2.WorkStation;

namespace Pribeza.Quest2.WorkStation
{
    public class Controller : ControllerBase
    {
        Model model = null;

        /// <summary>
        /// Sets the back-reference so the model can reach this controller.
        /// </summary>
        public Controller(Model model)
        {
            this.model = model;
            model.controller = this;
        }

        /// <summary>
        /// Clears the model's back-reference when this controller is finalized.
        /// </summary>
        ~Controller()
        {
            model.controller = null;
        }

        public override OperationResult Add(DatabaseObject dbObj)
        {
            dbObj.PrepareForSendToBD(ObjectOperation.Add, WSContext.OperatorID, -1);
            int dbObjid;
            OperationResult res = WSContext.LSforWS.AddDatabaseObject(dbObj, out dbObjid);
            // The out id is copied into dbObj even when res.Result is false.
            dbObj.Id = dbObjid;
            if (res.Result && model != null)
            {
                WSContext.eventRequestThread.ForceTimeout();
            }
            return res;
        }

        public override OperationResult Remove(DatabaseObject dbObj)
        {
            dbObj.PrepareForSendToBD(ObjectOperation.Remove, WSContext.OperatorID, -1);
            OperationResult result = WSContext.LSforWS.RemoveDatabaseObjectById(dbObj.GetType(), dbObj.Id, dbObj.Event);
            if (result.Result && model != null)
            {
                WSContext.eventRequestThread.ForceTimeout();
            }
            return result;
        }

		public override OperationResult Remove(DatabaseObjectList dbObjList)
		{
			ArrayList removeList = new ArrayList();
            // Holds the type of the last object in the list and stays null when the list is empty.
            // RefreshDbObjList receives this single type for the whole batch.
            Type dbObjType = null;
            foreach (DatabaseObject dbObj in dbObjList)
			{
				dbObj.PrepareForSendToBD(ObjectOperation.Remove, WSContext.OperatorID, -1);
				RemoveItem ri = new RemoveItem();
				ri.event_descr = dbObj.Event;
				ri.item_id = dbObj.ID;
				ri.item_type = dbObj.GetType();
				removeList.Add(ri);
                dbObjType = dbObj.GetType();
			}
            // Keeps the event request thread paused during the batch removal and model refresh.
            // The finally block resumes it even if either step throws.
            WSContext.eventRequestThread.Suspend();
            OperationResult result;
            try
            {
                result = WSContext.LSforWS.RemoveDatabaseObjectList(removeList);
                if (result.Result && model != null)
                {
                    model.RefreshDbObjList(dbObjType, ObjectOperation.Remove, removeList);
                }
            }
            finally
            {
                WSContext.eventRequestThread.Resume();
            }
            // Runs whether or not the removal succeeded, unlike the single-object methods. It is
            // skipped only if an exception propagates.
            WSContext.eventRequestThread.ForceTimeout();
			return result;
		}

		public override OperationResult Change(DatabaseObject dbObj)
		{
            dbObj.PrepareForSendToBD(ObjectOperation.Change, WSContext.OperatorID, -1);
			OperationResult res = WSContext.LSforWS.SetDatabaseObjectById(dbObj);
            if (res.Result && model != null)
            {
                WSContext.eventRequestThread.ForceTimeout();
            }
			return res;
		}

		public override OperationResult Change(DatabaseObjectList dbObjList)
		{
            Type dbObjType = null;
            foreach (DatabaseObject dbObj in dbObjList)
            {
                dbObj.PrepareForSendToBD(ObjectOperation.Change, WSContext.OperatorID, -1);
                dbObjType = dbObj.GetType();
            }
            WSContext.eventRequestThread.Suspend();
            OperationResult res;
            try
            {
                res = WSContext.LSforWS.SetDatabaseObjectById(dbObjList);
                if (res.Result && model != null)
                {
                    // Unlike Remove, this refresh passes no item list, only the type and
                    // operation.
                    model.RefreshDbObjList(dbObjType, ObjectOperation.Change);
                }
            }
            finally
            {
                WSContext.eventRequestThread.Resume();
            }
            WSContext.eventRequestThread.ForceTimeout();
			return res;
		}
	}
}
