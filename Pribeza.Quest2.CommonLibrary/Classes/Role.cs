/*
 * Holds an operator role and connects it, through the model, to the security policies, operators
 * and access points linked to it. Editors fill policiesList, operatorsList and the banned-item
 * cache (via the ItemsTable setter) with IDs. Before a save, PrepareForSendToBD turns those lists
 * into the XML held in Links. GetDifferenceString compares the same pending lists with the links
 * the model already stores for the old role, to build the change log text. HaveRight, the name
 * strings and CanRemove read only the model's stored links, not the pending lists.
 */
using System;
using System.Data;
using System.Collections;
using System.IO;
using System.Xml;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Role - роль оператора
	/// </summary>
	[Serializable]
	public class Role: DatabaseObjectWithName
	{
		protected string description;
		/// <summary>
		/// XML built by PrepareForSendToBD from the three ID lists; it is exposed through the
		/// SetToDB property Links and has no other setter.
		/// </summary>
		protected string links;
		protected bool check;

		/// <summary>
		/// Both lists must hold boxed int IDs, because PrepareForSendToBD and GetDifferenceString
		/// enumerate them with an int loop variable.
		/// </summary>
		public ArrayList policiesList=new ArrayList();
		public ArrayList operatorsList=new ArrayList();
		/// <summary>Кэш запрещённых ресурсов</summary>
		private ArrayList bannedItemsCasheList=new ArrayList();

		/// <summary>
		/// Конструктор
		/// </summary>
		public Role() :base(CommonLibraryContext.lsResourse.DefaultValue_Role_Name,256)
		{
		}
		/// <summary>
		/// признак неизменяемости
		/// </summary>
		[GetFromDB]
		public override bool ReadOnly
		{
			get
			{
				return readOnly;
			}
			set
			{
				this.readOnly = value;
			}
		}

		/// <summary>
		/// Описание роли
		/// </summary>
		[GetFromDB,SetToDB]
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		/// <summary>
		/// Связи роли с объектами
		/// </summary>
		[SetToDB]
		public string Links
		{
			get
			{
				return links;
			}
		}

		/// <summary>
		/// возможность удаления
		/// </summary>
		public override bool CanRemove
		{
			get
			{
				// Operators_Name stays null only when no operator in the model has this RoleID, so
				// any assigned operator blocks removal.
				if(ReadOnly==true || 
					Operators_Name!=null) return false;
				else return true;
			}
		}

		/// <summary>
		/// возможность проверки
		/// </summary>
		public bool Check
		{
			get
			{
				return check;
			}
			set
			{
				this.check = value;
			}
		}

		/// <summary>Возвращает строку с названиями политик безопасности, назначенных роли</summary>
		public string SecurityPolicies_Name
		{
			get
			{
				string buf=null;
				// Yields null rather than an empty string when there is no model or nothing
				// matches.
				if(model!=null)
				{
					DatabaseObjectList links=model.GetDatabaseObjectList(typeof(Link_SecurityPolicyAndRole));
					bool first=true;
					foreach(DatabaseObject link in links)
					{
						Link_SecurityPolicyAndRole oper=link as Link_SecurityPolicyAndRole;
						if(oper.RoleID==this.Id)
						{
							SecurityPolicy role=model.GetDatabaseObjectByID(typeof(SecurityPolicy),oper.SecurityPolicyID) as SecurityPolicy;
							// Policies whose ParentID is still -1 (the SecurityPolicy default) are
							// left out of the list.
							if(role!=null && role.ParentID!=-1)
							{
								// The first match turns null into "" so that names are joined as
								// "A; B" with no leading separator.
								if(first==false) {buf+="; ";}
								else
								{
									buf="";
									first=false;
								}
								buf+=role.ToString();
							}
						}
					}
				}
				return buf;
			}
		}
		/// <summary>Возвращает строку с именами операторов, соответствующих данной роли</summary>
		public string Operators_Name
		{
			get
			{
				string buf=null;
				bool first=true;
				if(model!=null)
				{
					DatabaseObjectList links=model.GetDatabaseObjectList(typeof(Operator));
					foreach(DatabaseObject link in links)
					{
						Operator oper=link as Operator;
						if(oper.RoleID==this.Id)
						{
							if(first==false) {buf+="; ";}
							else
							{
								buf="";
								first=false;
							}
							buf+=link.ToString();
						}
					}
				}
				return buf;
			}
		}

		/// <summary>
		/// Переопределен метод из класса DatabaseObject. Добавлена обработка связей роли.
		/// </summary>
		/// <param name="objOper">Операция выполняемая над объектом</param>
		/// <param name="operatorId">ID оператора от имени которого выполняется операция</param>
		/// <param name="extSystemTypeID">Тип внешней системы.</param>
		public override void PrepareForSendToBD(ObjectOperation objOper,int operatorId,int extSystemTypeID)
		{
			base.PrepareForSendToBD(objOper,operatorId,extSystemTypeID);
			// On Remove the XML is not rebuilt, so Links keeps whatever value it held before.
			if(objOper!=ObjectOperation.Remove)
			{
				using(MemoryStream stream=new MemoryStream())
				{
					// With a null encoding, XmlTextWriter writes UTF-8, which StreamReader then
					// reads back.
					XmlTextWriter writer=new XmlTextWriter(stream,null);

					writer.WriteStartElement("Root");

					writer.WriteStartElement("SecurityPolicies");
					foreach(int item in policiesList)
					{
						writer.WriteStartElement("SecurityPolicy");
						writer.WriteAttributeString("ID",item.ToString());
						writer.WriteEndElement();
					}
					writer.WriteEndElement();

					writer.WriteStartElement("Operators");
					foreach(int item in operatorsList)
					{
						writer.WriteStartElement("Operator");
						writer.WriteAttributeString("ID",item.ToString());
						writer.WriteEndElement();
					}
					writer.WriteEndElement();

					writer.WriteStartElement("Items");
					foreach(int item in bannedItemsCasheList)
					{
						writer.WriteStartElement("Item");
						writer.WriteAttributeString("ID",item.ToString());
						writer.WriteEndElement();
					}
					writer.WriteEndElement();

					writer.WriteEndElement();

					// The writer must be flushed and Position reset to 0 before reading; otherwise
					// ReadToEnd would return nothing.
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
		/// Переопределен метод из класса DatabaseObject. Добавлена обработка связей роли.
		/// </summary>
		public override object Clone()
		{
			Role item=base.Clone() as Role;
			if(item==null) return item;
			item.Description=this.Description;
			// The copy starts with empty pending link lists, so edits made on this instance are
			// not carried into the clone.
			item.policiesList=new ArrayList();
			item.operatorsList=new ArrayList();
			item.bannedItemsCasheList=new ArrayList();
			return item;
		}

		/// <summary>
		/// Метод определяет, есть ли у текущей роли требуемый доступ
		/// </summary>
		/// <param name="right">Право</param>
		/// <returns>Есть ли у текущей роли требуемый доступ</returns>
		public bool HaveRight(RightForObject right)
		{
			// Reset first, so a false result always leaves NoAccess in right.
			right.RightType=RightForObject.en_RightType.NoAccess;
			if(model!=null)
			{
				DatabaseObjectList links=model.GetDatabaseObjectList(typeof(Link_SecurityPolicyAndRole));
				foreach(DatabaseObject obj in links)
				{
					Link_SecurityPolicyAndRole link=obj as Link_SecurityPolicyAndRole;
					if(link!=null)
					{
						if(link.RoleID==this.Id)
						{
							SecurityPolicy securityPolicy=model.GetDatabaseObjectByID(typeof(SecurityPolicy),link.SecurityPolicyID) as SecurityPolicy;
							if(securityPolicy!=null)
							{
								// SecurityPolicy.HaveRight copies the matched entry's RightType
								// into right, and the first policy with any match ends the search.
								// A match whose type is NoAccess still returns true, so callers
								// must read right.RightType.
								if(securityPolicy.HaveRight(right))
								{
									return true;
								}
							}
						}
					}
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
			Role old=oldObject as Role;
			if(old==null) return s;

			if(this.Description!=old.Description)
			{
				s+=CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Description,old.Description,this.Description);
			}

			// Policy IDs the model currently links to the old role; policiesList holds the edited
			// set. Example: stored {1,2} and edited {2,3} report 1 as removed and 3 as added.
			ArrayList arrBuferOld=new ArrayList();
			if(model!=null)
			{
				DatabaseObjectList links=model.GetDatabaseObjectList(typeof(Link_SecurityPolicyAndRole));
				foreach(DatabaseObject obj in links)
				{
					Link_SecurityPolicyAndRole link=obj as Link_SecurityPolicyAndRole;
					if(link!=null && link.RoleID==old.Id)
					{
						arrBuferOld.Add(link.SecurityPolicyID);
					}
				}

				bool first=true;
				foreach(int id in arrBuferOld)
				{
					// IDs that are unchanged are skipped. IDs that no longer resolve to a policy
					// are skipped silently, and the section prefix is only used by the first
					// printed name.
					if(policiesList.IndexOf(id)>-1) continue;
					SecurityPolicy policy=model.GetDatabaseObjectByID(typeof(SecurityPolicy),id) as SecurityPolicy;
					if(policy==null) continue;
					if(first==true)
					{
						s+=CommonLibraryContext.resEvent.Difference_RemovedPolicy(policy.Name);
						first=false;
					}
					else
					{
						s+=CommonLibraryContext.resEvent.Difference_Next(policy.Name);
					}
				}
				// EndSection is appended only if at least one name was written.
				if(first==false) s+=CommonLibraryContext.resEvent.Difference_EndSection;

				first=true;
				foreach(int id in policiesList)
				{
					if(arrBuferOld.IndexOf(id)>-1) continue;
					SecurityPolicy policy=model.GetDatabaseObjectByID(typeof(SecurityPolicy),id) as SecurityPolicy;
					if(policy==null) continue;
					if(first==true)
					{
						s+=CommonLibraryContext.resEvent.Difference_AddedPolicy(policy.Name);
						first=false;
					}
					else
					{
						s+=CommonLibraryContext.resEvent.Difference_Next(policy.Name);
					}
				}
				if(first==false) s+=CommonLibraryContext.resEvent.Difference_EndSection;
			}

			ArrayList arrBufer=new ArrayList();
			if(model!=null)
			{
				DatabaseObjectList links=model.GetDatabaseObjectList(typeof(Operator));
				// Operators are matched by their own RoleID, not through a link table.
				foreach(Operator oper in links)
				{
					if(oper.RoleID==old.Id)
					{
						arrBufer.Add(oper.Id);
					}
				}

				bool first=true;
				foreach(int id in arrBufer)
				{
					if(operatorsList.IndexOf(id)>-1) continue;
					Operator oper=model.GetDatabaseObjectByID(typeof(Operator),id) as Operator;
					if(oper==null) continue;
					if(first==true)
					{
						s+=CommonLibraryContext.resEvent.Difference_RemovedOperator(oper.Login);
						first=false;
					}
					else
					{
						s+=CommonLibraryContext.resEvent.Difference_Next(oper.Login);
					}
				}
				if(first==false) s+=CommonLibraryContext.resEvent.Difference_EndSection;

				first=true;
				foreach(int id in operatorsList)
				{
					if(arrBufer.IndexOf(id)>-1) continue;
					Operator oper=model.GetDatabaseObjectByID(typeof(Operator),id) as Operator;
					if(oper==null) continue;
					if(first==true)
					{
						s+=CommonLibraryContext.resEvent.Difference_AddedOperator(oper.Login);
						first=false;
					}
					else
					{
						s+=CommonLibraryContext.resEvent.Difference_Next(oper.Login);
					}
				}
				if(first==false) s+=CommonLibraryContext.resEvent.Difference_EndSection;
			}

			// oldItems comes from stored Link_ItemAndRole rows, while bannedItemsCasheList is the
			// set edited through ItemsTable.
			ArrayList oldItems=this.GetItems(old);
			// Items that are banned now but were not before; they are reported with the "removed"
			// wording, as access taken away.
			ArrayList removedItems=SubstractIntArray(this.bannedItemsCasheList,oldItems);
			// Items banned before but not now are reported as added, since access to them is
			// restored. Example: old {4,5}, cache {5,6} gives added {4} and removed {6}.
			ArrayList addedItems=SubstractIntArray(oldItems,this.bannedItemsCasheList);
			string removedItemsString=this.GetDifferenceString(addedItems,true);
			string addedItemsString=this.GetDifferenceString(removedItems,false);
			s=s + removedItemsString + addedItemsString;

			return s;
		}

		/// <summary>
		/// Поставщик данных для отображения таблицы из 3 колонок - ID ресурса, значки, таблица
		/// отражающие разрешённые для данной роли ресурсы.
		/// </summary>
		public DataTable ItemsTable
		{
			get
			{
				DataTable dt=new DataTable();
				DatabaseObjectList itemsList=null;
				if(model!=null)
				{
					// If there is no model, the table is returned with no columns and no rows.
					itemsList=model.GetDatabaseObjectList(typeof(AccessPointBase));
				}
				// The getter reads the stored links through BannedItemsList, not the pending
				// cache.
				ArrayList bannedItemsList=this.BannedItemsList;
				if(dt!=null && itemsList!=null)
				{
					dt.Columns.Add("ItemID",typeof(Int32));
					dt.Columns.Add("checkColumn",typeof(Boolean));
					dt.Columns.Add("ItemColumn",typeof(String));
					
					if(bannedItemsList!=null)
					{
						foreach(DatabaseObjectWithName item in itemsList)
						{
							// A ticked row means the item is allowed, so check is the inverse of
							// being banned.
							bool check=!IsBannedItem(bannedItemsList,item.Id);
							string overall=item.Name;

							object [] table_row=new object[]{item.Id,check,overall};
							dt.Rows.Add(table_row);
						}
					}
				}

				return dt;
			}
			set
			{
				DataTable dt=value;
				if(bannedItemsCasheList==null) return;
				// The cache is rebuilt in full from the table; a null table leaves it empty.
				bannedItemsCasheList.Clear();
				if(dt==null) return;
				int idOrdinal=dt.Columns["ItemID"].Ordinal,checkOrdinal=dt.Columns["checkColumn"].Ordinal;
				if(idOrdinal==-1 || checkOrdinal==-1) return;
				foreach (DataRow dr in dt.Rows)
				{
					// Each row is unboxed as bool and int, so the columns must have the types the
					// getter creates.
					bool check=(bool) dr.ItemArray[checkOrdinal];
					int id=(int) dr.ItemArray[idOrdinal];
					if(check==false)
						bannedItemsCasheList.Add(id);
				}
			}
		}

		/// <summary>
		/// Возвращает, входит ли продукт в список разрешённых.
		/// </summary>
		/// <param name="bannedItemList">Список ID продуктов на который идёт проверка</param>
		/// <param name="itemID">ID продукта, подлежащего проверке</param>
		/// <returns>Если входит в список - возвращается True, иначе - False</returns>
		static public bool IsBannedItem(ArrayList bannedItemList,int itemID)
		{
			// A null list counts as banning nothing.
			if(bannedItemList==null) return false;
			if(bannedItemList.Contains(itemID) == true) return true;
			return false;
		}

		/// <summary>Возвращает список ID продуктов, разрешённых для данной роли</summary>
		public ArrayList BannedItemsList
		{
			get
			{
				// Builds a new list from the model on every call; it is not the cache the
				// ItemsTable setter fills.
				return GetItems(this);
			}
		}

		/// <summary>
		/// Возвращает список продуктов принадлежащих указанной роли
		/// </summary>
		/// <param name="role">Роль по которой идёт поиск</param>
		/// <returns>Список продуктов</returns>
		private ArrayList GetItems(Role role)
		{
			ArrayList arrBuffer=new ArrayList();
			
			DatabaseObjectList itemList=null;
			if(model!=null)
			{
				itemList=model.GetDatabaseObjectList(typeof(Link_ItemAndRole));
			}
			// Returns an empty list when there is no model or the role is null.
			if(arrBuffer!=null && itemList!=null && role!=null)
			{
				foreach(Link_ItemAndRole item in itemList)
				{
					if(item.RoleID==role.Id)
					{
						arrBuffer.Add(item.ItemID);
					}
				}
			}
			return arrBuffer;
		}

		/// <summary>
		/// Вычитает массив одних целочисленных значений из другого
		/// </summary>
		/// <param name="minuendList">Массив из которого вычитают</param>
		/// <param name="subtrahendList">Массив который вычитают</param>
		/// <returns>Разница массивов</returns>
		static private ArrayList SubstractIntArray(ArrayList minuendList,ArrayList subtrahendList)
		{
			// Works on a copy so neither argument changes. Each subtrahend value removes only one
			// occurrence: {5,5,7} minus {5} gives {5,7}.
			ArrayList tmpMinuendList=(ArrayList)minuendList.Clone();
			if(tmpMinuendList!=null && subtrahendList!=null)
			{
				foreach(int item in subtrahendList)
				{
					int index=tmpMinuendList.IndexOf(item);
					if(index!=-1)
						tmpMinuendList.RemoveAt(index);
				}
			}
			return tmpMinuendList;
		}

		/// <summary>
		/// Создаёт строковое представление всех разрешённых ресурсов
		/// </summary>
		/// <param name="list">Список ресурсов</param>
		/// <param name="addedItems">Для первого слова в строковом представлении, если True, то Добавлены иначе - Удалены</param>
		/// <returns>строковое представление всех разрешённых ресурсов</returns>
		private string GetDifferenceString(ArrayList list,bool addedItems)
		{
			string str="";
			if(list!=null && model!=null)
			{
				foreach(int id in list)
				{
					// IDs are looked up as Item objects; IDs that do not resolve are skipped and
					// do not start the section.
					DatabaseObjectWithName obj=model.GetDatabaseObjectByID(typeof(Item),id) as DatabaseObjectWithName;
					if(obj!=null)
					{
						if(str!="")
						{
							str+=CommonLibraryContext.resEvent.Difference_Next(obj.Name);
						}
						else
						{
							if(addedItems)
							{
								str+=CommonLibraryContext.resEvent.Difference_AddedItem(obj.Name);
							}
							else
							{
								str+=CommonLibraryContext.resEvent.Difference_RemovedItem(obj.Name);
							}
						}
					}
				}
				// Closes the section only when at least one name was written, so an empty result
				// stays "".
				if(str!="")	str+=CommonLibraryContext.resEvent.Difference_EndSection;
			}
			return str;
		}
	}
}
