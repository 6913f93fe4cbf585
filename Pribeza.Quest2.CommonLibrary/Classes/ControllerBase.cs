/*
 * Declares the abstract add, remove and change operations, for single objects and lists, that each
 * concrete controller must implement.
 */
namespace Pribeza.Quest2.CommonLibrary.Classes
{
	public abstract class ControllerBase
	{
		public abstract OperationResult Add(DatabaseObject dbObj);
		public abstract OperationResult Remove(DatabaseObject dbObj);
		public abstract OperationResult Remove(DatabaseObjectList dbObjList);
		public abstract OperationResult Change(DatabaseObject dbObj);
		public abstract OperationResult Change(DatabaseObjectList dbObjList);

	}
}
