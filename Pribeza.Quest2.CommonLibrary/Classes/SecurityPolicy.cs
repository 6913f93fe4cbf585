using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Права доступа к объекту
	/// </summary>
	[Serializable]
	public class RightForObject
	{
		/// <summary>
		/// Типы объектов
		/// </summary>
		public enum en_ObjectType
		{
			/// <summary>
			/// Starts at 1, so 0 is not a member. The field below is therefore initialised to
			/// TaskGroup.
			/// </summary>
			TaskGroup=1,
			Task
		}

		/// <summary>
		/// Типы доступа
		/// </summary>
		public enum en_RightType
		{
			/// <summary>
			/// NoAccess is 0 and is the value HaveRight callers see when no right is found.
			/// </summary>
			NoAccess=0,
			Full
		}

		/// <summary>
		/// Тип объекта
		/// </summary>
		public en_ObjectType ObjectType
		{
			get {return objectType;}
			set {objectType=value;}
		}

		/// <summary>
		/// Доступ к объекту
		/// </summary>
		public en_RightType RightType
		{
			get {return righjtType;}
			set {righjtType=value;}
		}

		/// <summary>
		/// ID объекта
		/// </summary>
		public int ObjectID
		{
			get {return objectID;}
			set {objectID=value;}
		}

		/// <summary>
		/// Тип объекта
		/// </summary>
		private en_ObjectType objectType=en_ObjectType.TaskGroup;

		/// <summary>
		/// Доступ к объекту
		/// </summary>
		private en_RightType righjtType=en_RightType.NoAccess;

		/// <summary>
		/// ID объекта
		/// </summary>
		private int objectID=-1;

		/// <summary>
		/// Конструктор
		/// </summary>
		public RightForObject()
		{
		}
	}
	
	/// <summary>
	/// Описание класса в двух словах. Это формирователь прав доступа
	/// </summary>
	[Serializable]
	public class SecurityPolicy : DatabaseObjectWithName
	{
		#region Fields

		/// <summary>
		/// Возможные состояния буллеана
		/// </summary>
		public enum en_Check
		{
			/// <summary>
			/// Checked is 0, so default(en_Check) is Checked, while new objects start as Unchecked.
			/// </summary>
			Checked=0,
			Unchecked,
			Indeterminate
		}

		/// <summary>
		/// Права доступа к объектам
		/// </summary>
		public ArrayList rights=new ArrayList();

		/// <summary>
		/// Роли, которым назначен объект
		/// </summary>
		public ArrayList rolesList=new ArrayList();

		/// <summary>
		/// Текущее состояние буллеана
		/// </summary>
		private en_Check currCheckState=en_Check.Unchecked;

		/// <summary>
		/// Описание формировщика прав
		/// </summary>
		private string description="Description";

		/// <summary>
		/// Links 
		/// </summary>
		protected string links;

		/// <summary>
		/// Check 
		/// </summary>
		protected bool check;

		/// <summary>
		/// ID родительского формировщика прав
		/// </summary>
		private int parentID=-1;
		#endregion

		#region Constructor
		/// <summary>
		/// Конструктор
		/// </summary>
		public SecurityPolicy() : base(CommonLibraryContext.lsResourse.DefaultValue_SecurityPolicy_Name,256)
		{
			
		}
		#endregion

		/// <summary>
		/// Функция заполняет список ролей, которым назначен данный формировщик прав
		/// </summary>
		/// <returns>Результат выполнения операции</returns>
		public bool FillRolesList()
		{
			// The list is cleared before the model check, so a false return leaves it empty. The
			// link list must contain only Link_SecurityPolicyAndRole objects.
			rolesList.Clear();
			if(model==null) return false;
			DatabaseObjectList links=model.GetDatabaseObjectList(typeof(Link_SecurityPolicyAndRole));
			foreach(DatabaseObject link in links)
			{
				Link_SecurityPolicyAndRole link_r=link as Link_SecurityPolicyAndRole;
				if(link_r.SecurityPolicyID==this.Id)
				{
					rolesList.Add(link_r.RoleID);
				}
			}
			return true;
		}
		
		/// <summary>
		/// Возвращает строку с именами ролей, которым присвоен данный формировщик прав
		/// </summary>
		public string Roles_Name
		{
			get
			{
				// Unlike Role's name properties, this returns an empty string, not null, when
				// nothing matches. Names are sorted before being joined with "; ".
				if(model==null) return "";
				ArrayList buffer=new ArrayList();

				DatabaseObjectList links=model.GetDatabaseObjectList(typeof(Link_SecurityPolicyAndRole));
				foreach(DatabaseObject obj in links)
				{
					Link_SecurityPolicyAndRole link=obj as Link_SecurityPolicyAndRole;
					if(link.SecurityPolicyID==this.Id)
					{
						Role role=model.GetDatabaseObjectByID(typeof(Role),link.RoleID) as Role;
						if(role!=null)
						{
							buffer.Add(role.ToString());
						}
					}
				}

				buffer.Sort();

				bool first=true;
				string result="";
				foreach(string item in buffer)
				{
					if(first==false)
					{
						result+="; ";
					}
					result+=item;
					first=false;
				}
				return result;
			}
		}

		/// <summary>
		/// Текущее состояние буллеан (проверен/непроверен)
		/// </summary>
		public bool Check
		{
			get {return check;}
			set {check=value;}
		}
		#region Methods
		/// <summary>
		/// Переопределен метод из класса DatabaseObject. Производится клонирование объекта
		/// </summary>
		/// <returns>Результат выполнения операции - объект, который является копией текущего, если она не была успешной - null</returns>
		public override object Clone()
		{
			// The new rights list holds the same RightForObject instances as the original, so
			// changing one right changes both. Check state, links and roles start reset.
			SecurityPolicy item=base.Clone() as SecurityPolicy;
			if(item==null) return item;
			item.Description=this.Description;
			item.rights=new ArrayList();
			item.rights.AddRange(this.rights);
			item.parentID=this.parentID;
			item.check=false;
			item.currCheckState=en_Check.Unchecked;
			item.links=null;
			item.rolesList=new ArrayList();
			return item;
		}

		/// <summary>
		/// Переопределен метод из класса DatabaseObject. Добавлена обработка связей формировщика прав.
		/// </summary>
		/// <param name="objOper">Операция выполняемая над объектом</param>
		/// <param name="operatorId">ID оператора от имени которого выполняется операция</param>
		public override void PrepareForSendToBD(ObjectOperation objOper,int operatorId,int extSystemTypeID)
		{
			base.PrepareForSendToBD(objOper,operatorId,extSystemTypeID);
			if(objOper!=ObjectOperation.Remove)
			{
				using(MemoryStream stream=new MemoryStream())
				{
					// Only role IDs are written, for example <Root><Roles><Role ID="7"
					// /></Roles></Root>. The flush and rewind matter as in Role.
					XmlTextWriter writer=new XmlTextWriter(stream,null);

					writer.WriteStartElement("Root");

					writer.WriteStartElement("Roles");
					foreach(int item in rolesList)
					{
						writer.WriteStartElement("Role");
						writer.WriteAttributeString("ID",item.ToString());
						writer.WriteEndElement();
					}
					writer.WriteEndElement();

					writer.WriteEndElement();

					writer.Flush();
					stream.Flush();
					StreamReader sr=new StreamReader(stream);
					stream.Position=0;
					this.links=sr.ReadToEnd();
					writer.Close();
				}
			}
		}

		/// <summary>
		/// Метод, который формирует список прав доступа к объектам для текущего формировщика
		/// </summary>
		/// <param name="list">Список прав</param>
		public void GetRights(ArrayList list)
		{
			// Appends without clearing, so rights from several policies can be gathered into one
			// list. list must not be null.
			list.AddRange(rights);
		}

		/// <summary>
		/// Метод определяет, имеет ли текущий формировщик право на указанный объект.
		/// Если право найдено - его тип доступа записывается в right.
		/// </summary>
		/// <param name="right">Право, на наличие которого проверяется формировщик</param>
		/// <returns>Наличие права у формировщика</returns>
		public bool HaveRight(RightForObject right)
		{
			// The first entry with the same ID and type wins. True means an entry exists, even
			// when its type is NoAccess.
			foreach(RightForObject var in rights)
			{
				if((var.ObjectID==right.ObjectID) && (var.ObjectType==right.ObjectType))
				{
					right.RightType=var.RightType;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Возвращает строку описания различий между данными объектами
		/// </summary>
		/// <param name="oldObject">Объект с которым идёт сравнение</param>
		/// <returns>Строка с описанием различий</returns>
		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string s=base.GetDifferenceString(oldObject);
			SecurityPolicy old=oldObject as SecurityPolicy;
			if(old==null) return s;

			ArrayList arrBufer=new ArrayList();

			// Needs model to be set; there is no null check here.
			DatabaseObjectList links=model.GetDatabaseObjectList(typeof(Link_SecurityPolicyAndRole));
			foreach(DatabaseObject obj in links)
			{
				Link_SecurityPolicyAndRole link=obj as Link_SecurityPolicyAndRole;
				if(link!=null && link.SecurityPolicyID==old.Id)
				{
					arrBufer.Add(link.RoleID);
				}
			}

			bool first=true;
			foreach(int id in arrBufer)
			{
				if(rolesList.IndexOf(id)>-1) continue;
				Role role=model.GetDatabaseObjectByID(typeof(Role),id) as Role;
				if(role==null) continue;
				if(first==true)
				{
					s+=CommonLibraryContext.resEvent.Difference_RemovedRole(role.Name);
					first=false;
				}
				else
				{
					s+=CommonLibraryContext.resEvent.Difference_Next(role.Name);
				}
			}
			if(first==false) s+=CommonLibraryContext.resEvent.Difference_EndSection;


			first=true;
			foreach(int id in rolesList)
			{
				if(arrBufer.IndexOf(id)>-1) continue;
				Role role=model.GetDatabaseObjectByID(typeof(Role),id) as Role;
				if(role==null) continue;
				if(first==true)
				{
					s+=CommonLibraryContext.resEvent.Difference_AddedRole(role.Name);
					first=false;
				}
				else
				{
					s+=CommonLibraryContext.resEvent.Difference_Next(role.Name);
				}
			}
			if(first==false) s+=CommonLibraryContext.resEvent.Difference_EndSection;

			return s;
		}

		/// <summary>
		/// Метод, который достает из текущего объекта all-child объекты.
		/// </summary>
		/// <param name="child">Список детей</param>
		public void GetAllChild(DatabaseObjectList child)
		{
			// Collects all descendants depth-first into child. Skipping its own ID stops a policy
			// whose ParentID is its own ID from recursing on itself.
			DatabaseObjectList children=model.GetDatabaseObjectList(typeof(SecurityPolicy));
			foreach(DatabaseObject obj in children)
			{
				if(obj.Id!=this.Id)
				{
					SecurityPolicy item=obj as SecurityPolicy;
					if(item!=null && item.ParentID==this.Id)
					{
						child.Add(item);
						item.GetAllChild(child);
					}
				}
			}
		}

		/// <summary>
		/// Текущее состояние тернального буллеана
		/// </summary>
		public en_Check CurrCheckState
		{
			get
			{
				return currCheckState;
			}
			set
			{
				currCheckState=value;
				// Indeterminate also sets Check to true, so only Unchecked clears it.
				switch (value)
				{
					case en_Check.Checked:
						this.Check=true;
						break;
					case en_Check.Indeterminate:
						this.Check=true;
						break;
					case en_Check.Unchecked:
					default:
						this.Check=false;
						break;
				}
			}
		}

		#endregion

		#region Properties
		///<summary>
		/// Предыдущий на иерархическом уровне формировщик прав
		/// </summary>
		[GetFromDB,SetToDB]
		public int ParentID
		{
			// -1 marks a top-level policy. Role.SecurityPolicies_Name leaves such policies out.
			get {return parentID;}
			set {parentID=value;}
		}

		/// <summary>
		/// Права объекта "Формировщик привилегий" в XML-формате
		/// </summary>
		[GetFromDB,SetToDB]
		public string Rights
		{
			// The rights list is stored as a serialized string. Assigning replaces the list, and
			// the value must deserialize to an ArrayList.
			get {return SerializedObject.ToSerializedString(rights);}
			set {rights=(ArrayList)SerializedObject.DeserializeFrom(value);}
		}

		/// <summary>
		/// Описание формировщика прав
		/// </summary>
		[GetFromDB,SetToDB]
		public string Description
		{
			get {return description;}
			set {description = value;}
		}

		/// <summary>
		/// Возможность редактирования и удаления формировщика
		/// </summary>
		[GetFromDB]
		public override bool ReadOnly
		{
			get		{return this.readOnly;}
			set		{this.readOnly = value;}
		}

		/// <summary>
		/// Связи формировщика
		/// </summary>
		[SetToDB]
		public string Links
		{
			get {return links;}
		}

		/// <summary>
		/// Признак - может ли быть объект добавлен в БД
		/// </summary>
		public override bool CanAdd
		{
			// Always false for this type.
			get {return false;}
		}
		#endregion
	}
}
