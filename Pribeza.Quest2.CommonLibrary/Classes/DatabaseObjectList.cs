/*
 * Holds database objects keyed by Id in a synchronized SortedList, so enumeration and positional
 * access follow ascending Id. It implements the list and binding interfaces for data binding. Init
 * builds a DataTable schema from TableColumn-marked properties of the item type, and FillDataTable
 * then copies the current objects into it; FillDataTable must only be called after Init.
 * Enumeration goes through SortedEnumerator, which locks the inner list until disposed. The list
 * also serializes itself to XML using SetToXML-marked properties.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Reflection;
using System.Collections;
using System.ComponentModel;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	[Serializable]
	public class DatabaseObjectList : ITypedList, IList, ICollection, IEnumerable
	{
		/// <summary>
		/// Keys are DatabaseObject.Id values, so no two stored objects can share an Id.
		/// </summary>
		SortedList objectList;

		#region Properties
		public SortedList ObjectList
		{
			get
			{
				return objectList;
			}
			set
			{
				objectList = value;
			}
		}

		#region DataView
		/// <summary>
		/// Neither the table nor the column list is serialized, so Init must run again after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		public System.Data.DataTable objectDataTable;
		[NonSerialized]
		private System.Collections.ArrayList piTableColumn;
		#endregion
		#endregion
		#region Methods
		private System.Type itemType =  null;
		public DatabaseObjectList(System.Type itemType)
		{
			objectList = SortedList.Synchronized(new SortedList());
			this.itemType = itemType;
		}
		public System.Type ItemType
		{
			get
			{
				return itemType;
			}
		}
		public DatabaseObject GetById(int id)
		{	
			// An absent id gives null from the indexer.
			return (DatabaseObject)objectList[id];
		}
		/// <summary>
		/// Only replaces an existing entry; an unknown id returns false and adds nothing.
		/// </summary>
		public bool SetById(int id,object value)	
		{
			if(objectList.ContainsKey(id))
			{
				objectList[id] = value;
				return true;
			}
			return false;
		}

		public DatabaseObject GetByIndex(int index)
		{	
			return (DatabaseObject)objectList.GetByIndex(index);
		}
		#region DataView
		public DataView DataSource
		{
			get
			{
				DataView dtView = new DataView(objectDataTable);
				return dtView;
			}
		}
		/// <summary>
		/// piTableColumn records properties in the same order as the columns are created, which
		/// FillDataTable relies on to match values to columns by position. Each property with a
		/// TablePrimaryKey attribute replaces the key, so the last one found wins.
		/// </summary>
		public void Init()
		//инициалиирует таблицу обьектами DataColumn по аттрибутам типа элементов
		{
			piTableColumn = new System.Collections.ArrayList();

			objectDataTable = new System.Data.DataTable();

			TableColumnAttribute TableColumn;
			PropertyInfo[] properties;
			
			properties = itemType.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			foreach(PropertyInfo pi in properties)
			{
				TableColumn = (TableColumnAttribute)Attribute.GetCustomAttribute(pi,typeof(TableColumnAttribute));
				if(TableColumn != null)
				{
					piTableColumn.Add(pi);					
					try
					{
						System.Data.DataColumn tmpColumn = new System.Data.DataColumn(pi.Name, pi.PropertyType);
						objectDataTable.Columns.Add(tmpColumn);
						TablePrimaryKeyAttribute tableAttrPK = (TablePrimaryKeyAttribute)Attribute.GetCustomAttribute(pi,typeof(TablePrimaryKeyAttribute));
						if(tableAttrPK != null)
						{
							System.Data.DataColumn[] pk = new System.Data.DataColumn[1];
							pk[0] = tmpColumn;
							objectDataTable.PrimaryKey = pk;
						}
					}
					catch(Exception e)
					{
						Quest2Logger.Write(e); 
					}
				}
			}
		}
		/// <summary>
		/// Rebuilds all rows from the current objects in Id order. The values array is reused for
		/// each row because Rows.Add copies the values into the new row. AcceptChanges leaves every
		/// row in the Unchanged state.
		/// </summary>
		public void FillDataTable()
		{
			objectDataTable.Clear ();
			int columnCount = piTableColumn.Count;

			Object[] current = new object[columnCount];
			int i;
			PropertyInfo pi;

			foreach(DatabaseObject dbObj in objectList.Values)
			{
				for(i = 0; i < columnCount;++i)
				{
					pi = (PropertyInfo)piTableColumn[i];
					current[i] = pi.GetValue(dbObj,null);
				}
				objectDataTable.Rows.Add(current);
			}
			objectDataTable.AcceptChanges ();
		}
	
		/// <summary>
		/// The returned enumerator holds the list's monitor until disposed. foreach disposes it at
		/// loop end, but a caller using it by hand must call Dispose.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new SortedEnumerator(this);
		}
		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			return itemType.Name;
		}
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			PropertyDescriptorCollection result = TypeDescriptor.GetProperties(itemType);
			return result;
		}
		#endregion
		#endregion

		/// <summary>
		/// Removing an absent id does nothing.
		/// </summary>
		public void RemoveById(int id)
		{
			System.Threading.Monitor.Enter(objectList);
			objectList.Remove(id);
			System.Threading.Monitor.Exit(objectList);
		}
		#region ICollection

		/// <summary>
		/// Throws ArgumentException for anything that is not a DatabaseObject, and SortedList.Add
		/// throws for a duplicate Id. The return is always 1, not the position of the new entry.
		/// </summary>
		public int Add(object dbObj)
		{
			DatabaseObject db = dbObj as DatabaseObject;
			if(db == null)
				throw new ArgumentException("DatabaseObjectList.Add(object dbObj): dbObj as DatabaseObject is null");
			System.Threading.Monitor.Enter(objectList);
			try
			{
				objectList.Add(db.Id,dbObj);
			}
			finally
			{
				System.Threading.Monitor.Exit(objectList);
			}
			return 1;
		}

		public void Clear()
		{
			System.Threading.Monitor.Enter(objectList);
			objectList.Clear();
			System.Threading.Monitor.Exit(objectList);
		}
		public bool IsFixedSize {get{return objectList.IsFixedSize;}}
		public bool IsReadOnly {get{return objectList.IsReadOnly;}}
		/// <summary>
		/// Reads outside the valid range return null instead of throwing, while writes rely on
		/// SortedList bounds checking.
		/// </summary>
		public virtual object this[int index]
		{
			get
			{
				if(index >= 0 && index < objectList.Count)
					return objectList.GetByIndex(index);
				return null;
			}
			set
			{
				objectList.SetByIndex(index,value);
			}
		}
		public bool ContainsId(int id)
		{
			return objectList.ContainsKey(id);
		}
		public bool Contains(object value)
		{
			return objectList.ContainsValue(value);
		}
		public int IndexOf(object value)
		{
			return objectList.IndexOfValue(value);
		}
		/// <summary>
		/// The index is ignored: the value is placed by its Id like any Add.
		/// </summary>
		public void Insert(int index, object value)
		{
			Add(value);
		}
		/// <summary>
		/// The value must be present; for an absent value IndexOfValue gives -1 and RemoveAt
		/// throws.
		/// </summary>
		public void Remove(object value)
		{
			objectList.RemoveAt(objectList.IndexOfValue(value));
		}
		public void RemoveAt(int index)
		{
			objectList.RemoveAt(index);
		}
		public void RemoveList(DatabaseObjectList values)
		{
			if(values != null)
				foreach(DatabaseObject v in values)
				{
					objectList.RemoveAt(objectList.IndexOfValue(v));
				}
		}
		public virtual int Count
		{
			get{return objectList.Count;}
		}
		public bool IsSynchronized
		{
			get{return objectList.IsSynchronized;}
		}
		public object SyncRoot
		{
			get{return objectList.SyncRoot;}
		}
		public void CopyTo(System.Array array, int index)
		{
			objectList.CopyTo(array,index);
		}
		#endregion
		/// <summary>
		/// The new container holds the same object references, not clones.
		/// </summary>
		public DatabaseObjectList CopyContainer()
		{
			DatabaseObjectList dboList = new DatabaseObjectList(itemType);
			if(dboList != null && objectList != null)
			{
				foreach(DatabaseObject dbo in this)
				{
					dboList.Add(dbo);
				}
			}
			
			return dboList;
		}
		
		/// <summary>
		/// Produces Root, then an element named after the item type plus "List", then one element
		/// per object whose attributes are its SetToXML properties. Null values are written as
		/// empty strings, DateTime values as dd.MM.yyyy HH:mm:ss, and enums as their integer value.
		/// Properties are read from the declared item type, so subclass-only properties are not
		/// written.
		/// </summary>
		public string ToXmlString()
		{
			string res = "";
			using(MemoryStream mStream = new MemoryStream())
			{
				XmlTextWriter xmlW = new XmlTextWriter(mStream,null);
				xmlW.WriteStartElement("Root");
				xmlW.WriteStartElement(itemType.Name + "List");

				SetToXMLAttribute atrSetToXML;
				
				foreach(DatabaseObject db in this)
				{
					xmlW.WriteStartElement(itemType.Name);

					PropertyInfo[] properties;
			
					properties = itemType.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
					foreach(PropertyInfo pi in properties)
					{
						atrSetToXML = (SetToXMLAttribute)Attribute.GetCustomAttribute(pi,typeof(SetToXMLAttribute));
						if(atrSetToXML != null)
						{
							string xmlValue;
							object objValue = pi.GetValue(db,null);
							if(objValue == null)
								objValue = "";
							Type type = objValue.GetType();
							xmlValue = "";
							if(type == typeof(DateTime))
								xmlValue = ((DateTime)objValue).ToString("dd.MM.yyyy HH:mm:ss");
							else
								if(type.IsEnum)
									xmlValue = ((int)objValue).ToString();
								else
									xmlValue = objValue.ToString();
							xmlW.WriteAttributeString(pi.Name,xmlValue);
						}
					}

					xmlW.WriteEndElement();
				}
				xmlW.WriteEndElement();//NAME+LIST
				xmlW.WriteEndElement();//ROOT
				xmlW.Flush();
				mStream.Flush();
				{
					StreamReader sr = new StreamReader(mStream);
					// The stream is rewound after writing so the reader starts from the beginning
					// of the XML.
					mStream.Position = 0;
					res = sr.ReadToEnd();
					xmlW.Close();
				}
			}
			return res;
		}
		public override string ToString()
		{
			return ToString("; ");
		}

		public virtual string ToString(string separator)
		{
			string result = "";
			foreach(DatabaseObject dbo in this)
			{
				result = Utils.AddWithSeparator(result,dbo.ToString(),separator);
			}

			return result;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		/// <summary>
		/// Lists are equal when they share the item type, have the same count, and every Id here
		/// appears in the other. The stored objects themselves are not compared.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result = false;
			DatabaseObjectList objList = obj as DatabaseObjectList;
			if(objList != null)
			{
				result = this.ItemType == objList.ItemType && (Count == objList.Count);
				if(result)
					foreach(DatabaseObject dbo in this)
						if(!objList.ContainsId(dbo.Id))
						{
							result = false;
							break;
						}
			}
			return result;
		}
		#region sortedArrayList Implementation

		/// <summary>
		/// Walks the list by position and calls Count on every step, so it reflects changes made
		/// during iteration. The monitor taken in the constructor is reentrant, so the same thread
		/// can still modify the list inside a foreach.
		/// </summary>
		public class SortedEnumerator : System.Collections.IEnumerator, IDisposable
		{
			private int nIndex;
			private DatabaseObjectList collection;
			private object locker;

			//---------------------------------------------------------------
			public SortedEnumerator(DatabaseObjectList coll)
			{
				collection = coll;
				nIndex = -1;
				System.Threading.Monitor.Enter(locker = collection.ObjectList);
			}
			//---------------------------------------------------------------
			public void Reset()
			{
				nIndex = -1;
			}
			//---------------------------------------------------------------
			public bool MoveNext()
			{
				nIndex ++;
				return nIndex < collection.Count;
			}
			//---------------------------------------------------------------
			public object Current
			{
				get
				{
					return collection[nIndex];
				}
			}
			//---------------------------------------------------------------
			object System.Collections.IEnumerator.Current
			{
				get{	return Current;	}
			}
			//---------------------------------------------------------------
			public void Dispose() 
			{
				System.Threading.Monitor.Exit(locker);
				collection = null;
			}
			//---------------------------------------------------------------			
		}
		#endregion
	}
}
