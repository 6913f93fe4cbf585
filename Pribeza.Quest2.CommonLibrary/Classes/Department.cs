/*
 * Models a department in a parent–child tree linked by ParentDepartmentId, which is -1 on a new
 * department. It walks the model's full department list to find children and descendants, and to
 * compute nesting depth. CheckSelf caps the depth at 16 levels.
 */
using System;
namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class Department : DatabaseObjectWithName
	{
		#region Data
		private int parentDepartmentId = -1;		
		string _nameEng = "";	
		public Department() : base(CommonLibraryContext.lsResourse.DepartmentNew,255)
		{
			
		}
		#endregion
		#region Methods
		#region Get&Set
		[GetFromDB]
		[SetToDB]
		public int ParentDepartmentId{get{return parentDepartmentId;} set{parentDepartmentId = value;}}
		public int ParentID{get{return parentDepartmentId;}}
		[SetToDB]
		[GetFromDB]
		public string NameEng
		{
			get{return _nameEng;} 
			set{_nameEng = value;}
		}
		/// <summary>
		/// A department is read-only as soon as any department names it as parent, so only leaves
		/// are editable.
		/// </summary>
		public override bool ReadOnly
		{
			get
			{
				DatabaseObjectList deps = model.GetDatabaseObjectList(typeof(Department));
				foreach(DatabaseObject d in deps)
				{
					Department dr = d as Department;
					if(dr != null && dr.ParentDepartmentId == Id)
						return true;
				}
				return false;
			}
		}
		public Department ParentDepartment{get{return model.GetDatabaseObjectByID(typeof(Department),ParentDepartmentId) as Department;}}
		/// <summary>
		/// Counts levels by following parents upward: a department whose parent lookup yields no
		/// Department is level 1. Its child is level 2, and so on.
		/// </summary>
		public int ParentLevel
		{
			get
			{
				Department parent = ParentDepartment; 
				if(parent == null)
					return 1; 
				return 1 + parent.ParentLevel;
			}
		}
		/// <summary>
		/// The deepest level CheckSelf accepts.
		/// </summary>
		int max_parent_level = 16;
		public string ParentDepartmentName {get{return getNameByType(typeof(Department),ParentDepartmentId);}}
		#endregion
		#region Additional Functions
		/// <summary>
		/// Returns every department that is neither this one nor one of its descendants. For a
		/// chain A→B→C, the list for B excludes B and C but keeps A.
		/// </summary>
		public DatabaseObjectList DepartmentNotChildList
		{
			get
			{
				DatabaseObjectList excludeList = new DatabaseObjectList(this.GetType());
				GetObjectExcludeList(excludeList,this);
				DatabaseObjectList allDepartments = model.GetDatabaseObjectList(typeof(Department));
				DatabaseObjectList notChildList = new DatabaseObjectList(this.GetType());

				foreach(DatabaseObject d1 in allDepartments)
				{
					bool isChild = false;
					Department d1d = d1 as Department;
					if( d1d != null)
					{
						foreach(DatabaseObject d2 in excludeList)
						{
							Department d2d = d2 as Department;
							if(d2d != null && d1d.Id == d2d.Id)
							{
								isChild = true;
								break;
							}
						}
						if(!isChild)
							notChildList.Add(d1d);
					}
				}

				return notChildList;
			}
		}
		/// <summary>
		/// Adds the department, then recurses into each department whose parent is it, collecting
		/// the whole subtree.
		/// </summary>
		private void GetObjectExcludeList(DatabaseObjectList list,Department dep)
		{
			list.Add(dep);
			DatabaseObjectList dbList = model.GetDatabaseObjectList(typeof(Department));
			foreach(DatabaseObject db in dbList)
			{
				Department d = db as Department;
				if(d != null && d.ParentDepartmentId == dep.Id)
				{
					GetObjectExcludeList(list,d);
				}
			}
		}
		#endregion
		#region override Methods
		/// <summary>
		/// Copies the two department fields onto the base clone; a null base clone is returned as
		/// is.
		/// </summary>
		public override object Clone()
		{
			Department dRes = (Department)base.Clone();
			if(dRes == null)
				return dRes;
			dRes.ParentDepartmentId = ParentDepartmentId;
			dRes.NameEng = NameEng;
			return dRes;
		}
		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string res = base.GetDifferenceString(oldObject);
			Department dOld = oldObject as Department;
			if(dOld != null)
			{
				// The parent is compared by its resolved name, not by id.
				if(ParentDepartmentName != dOld.ParentDepartmentName)
					res += CommonLibraryContext.resEvent.Difference_Format
						(CommonLibraryContext.resEvent.Difference_ParentDepartment,
						 dOld.ParentDepartmentName,
						 ParentDepartmentName);
				if(NameEng != dOld.NameEng)
					res += CommonLibraryContext.resEvent.Difference_Format
						(CommonLibraryContext.resEvent.Difference_DepartmentEng,
						 dOld.NameEng,
						 NameEng);
			}

			return res;
		}
		/// <summary>
		/// A department deeper than 16 levels, counting itself, is rejected; this runs only if the
		/// base check passes.
		/// </summary>
		public override OperationResult CheckSelf()
		{
			OperationResult result = base.CheckSelf ();
			if((bool)result)
			{
				if(this.ParentLevel > this.max_parent_level)
					result = new OperationResult(false,CommonLibraryContext.lsResourse.Message_WrongData_MaxParent(ParentLevel.ToString(),max_parent_level.ToString()));			
			}
			return result;
		}
		#endregion
		#endregion
	}
}
