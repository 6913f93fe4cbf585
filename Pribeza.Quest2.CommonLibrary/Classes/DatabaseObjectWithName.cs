using System;

using Pribeza.Quest2.CommonLibrary;

namespace Pribeza.Quest2.CommonLibrary.Classes {
	[Serializable]
	public abstract class DatabaseObjectWithName : DatabaseObject {
		protected	string		    name;
		private int					maxNameLenght;
		/// <summary>
		/// to overwrite to xml (for main_list)
		/// </summary>
		[SetToXML]
		[GetFromDB]
		[SetToDB]
		public string Name	{
			get { return name; }
			set	{ name = value; }
		}

		#region constructors
		protected DatabaseObjectWithName(string name, int maxNameLenght) {
			this.name = name;
			this.maxNameLenght = maxNameLenght;
		} //end of DatabaseObjectProxyWithName()
		#endregion

		#region methods
		public void uniqName() { // сделать новый уникальное имя в стиле
			if ( this.model != null ) {
				bool isGood = false;
				string resName = this.name;
				int index = 0;
				DatabaseObjectList doList = this.model.GetDatabaseObjectList(this.GetType());
                while (isGood == false)
                {
                    resName = this.name + " " + (++index).ToString();
                    isGood = true;
					foreach( DatabaseObjectWithName dboName in doList) {
						if ( dboName.name == resName ) {
							isGood = false;
							break;
						}
					} // end of foreach(DatabaseObjectWithName dboName
				} // end of while
				this.name = resName;
			} // end of if(this.model != null
		} //end of uniqName

		public int MaxNameLenght { get { return this.maxNameLenght; } }
		#endregion
		
		#region override methods
		public override string ToString() {
			return Name;
		}// end of ToString()

		public override object Clone() {
			DatabaseObjectWithName clonObj = base.Clone() as DatabaseObjectWithName;

			if ( clonObj != null) {
				clonObj.Name = this.Name;
			}
			return clonObj;
		} //end of class Clone()
		
		public override OperationResult CheckSelf() {
			OperationResult or = base.CheckSelf();
			if ( or ) {
				if ( ! Utils.CheckClassField_StringEmpty(this.name) ) {
					or = new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Name_Empty(this.name));
				}

				if ( or && ! Utils.CheckClassField_StringLong(this.name, this.maxNameLenght)) {
					or = new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Name_Long(this.name, this.maxNameLenght.ToString()));
				} 
				if ( or &&  model != null) {
					DatabaseObjectList doList = this.model.GetDatabaseObjectList(this.GetType());
					foreach (DatabaseObjectWithName dboCmp in doList) {
						if ( dboCmp.name == this.name && dboCmp.Id !=this.Id) {
							or = new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_Name_Exist(this.name));
							break;
						}
					}
				}
			}
			return or;
		} // end of CheckSelf()

		public override string GetDifferenceString(DatabaseObject oldObject) {
			string resultStr = base.GetDifferenceString(oldObject);
			DatabaseObjectWithName dbon = oldObject as DatabaseObjectWithName;
			if ( dbon != null) {
				if ( this.name != dbon.name) { resultStr +=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Name, dbon.name, this.name);}
			}
			return resultStr;
		} //end of GetDifferenceString

		public override string GetDescriptionString() {
			string resultStr = this.name;
			return resultStr;
		} //end of GetDescriptionString()

		#region implementation of IComparable
		public override int CompareTo(object obj) {
			DatabaseObjectWithName dbon = obj as DatabaseObjectWithName;
			if (dbon == null) {
				throw new ArgumentException("DatabaseObjectWithName.CompareTo(object obj): (obj as DatabaseObjectWithName) is null");
			}
			return Name.CompareTo(dbon.Name);
		} //end of CompareTo
		#endregion
		#endregion
	} //end of class DatabaseObjectWithName

} //end of namespace Pribeza.Quest2.CommonLibrary.Classes
