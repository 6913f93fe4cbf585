using System;
using System.Collections;

using Pribeza.Quest2.CommonLibrary.Interface;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Класс является источником данных для грида
	/// Элементы берутся не из одного DatabaseObjectList, а из нескольких, имеющих базовый тип 
	/// равный типу этого класса.
	/// Используется следующим образом:
	/// При создании экземпляра этого класса задается базовый тип элемнтов и массив типов - потомков.
	/// В конструкторе для каждого из полученных типов у объекта модели запрашивается 
	/// DatabaseObjectList этого типа.
	/// Полученные таким образом классы DatabaseObjectList объедениются в коллекции
	/// arrDBList класса QuestDataSource и показываются в гриде.
	/// Таким образом получен нетипизированный грид, т.е. в одном гриде инормация о разных типах.
	/// </summary>
	[Serializable]
	public class QuestDataSource:DatabaseObjectList
	{
		/// <summary> Коллекция вложенных DatabaseObjectList.</summary>
		private ArrayList arrDBList = new ArrayList();

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="baseType">Базовый тип</param>
		/// <param name="arrType">Массив типов, унаследованных от базового</param>
		/// <param name="model">Объект модели</param>
		public QuestDataSource(Type baseType,Type[] arrType,IModel model):base(baseType)
		{
			// If model is null no lists are added, so the source stays empty. arrType must not be
			// null, or the foreach throws.
			foreach(Type t in arrType)
			{
				if(model!=null)
				{
					DatabaseObjectList dopList=model.GetDatabaseObjectList(t);
					arrDBList.Add(dopList);
				}
			}
		}

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="baseType">Базовый тип</param>
		public QuestDataSource(Type baseType):base(baseType)
		{
		}
		/// <summary>
		/// Добавление DatabaseObjectList
		/// </summary>
		/// <param name="links">Добавляемый объект класса DatabaseObjectList</param>
		public void AddList(DatabaseObjectList links)
		{
			arrDBList.Add(links);
		}

		/// <summary>
		/// количество DatabaseObjectList для отображения
		/// </summary>
		public int ListCount
		{
			get{return arrDBList.Count;}
		}


		public override object this[int index] 
		{
			get
			{
				if(index>=0 && index<this.Count)
				{
					int currInterval=0;
					int arrCount=arrDBList.Count;
					for(int i=0;i<arrCount;i++)
					{
						DatabaseObjectList dop=(DatabaseObjectList)arrDBList[i];
						int dopCount=dop.Count;
						// The nested lists are read as one sequence in the order they were added.
						// With counts 3 and 5, index 4 skips the first list (currInterval becomes
						// 3) and returns item 1 of the second.
						if(index<=currInterval+dopCount-1)
						{
							return dop.GetByIndex(index-currInterval);
						}
						else
						{
							currInterval=currInterval+dopCount;
						}
					}
					return null;
				}
				else
				{
					// An index outside 0..Count-1 returns null instead of throwing.
					return null;
				}
			}
			// Assignments are ignored, so the combined view is read-only through the indexer.
			set
			{
			}
		}

		/// <summary>
		/// Количество объектов Common.Model.DatabaseObjectList, вложенных в данный объект. Общее количество 
		/// элементов в этих списках.
		/// </summary>
		public override int Count
		{
			get
			{
				int count=0;
				foreach(Object o in arrDBList)
				{
					DatabaseObjectList list=o as DatabaseObjectList;
					// Every entry must be a non-null DatabaseObjectList, or this line throws.
					count+=list.Count;
				}
				return count;
			}
		}


		/// <summary>
		/// Хэш-код объекта. Не переопределен, т.е. совпадает с первоначальным.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// Проверка на эквивалентность. В этом случае - объекты равны если совпадают: базовый тип, 
		/// количество вложенных списков и ecли все вложенные списки равны.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool equals=false;
			QuestDataSource inputList=obj as QuestDataSource;
			if(inputList!=null)
			{
				// Lists are compared pairwise by position, so the same lists added in a different
				// order are not equal.
				equals=(this.ItemType==inputList.ItemType && arrDBList.Count==inputList.arrDBList.Count);
				if(equals==true)
				{
					int arrCount=arrDBList.Count;
					for(int i=0;i<arrCount;i++)
					{
						DatabaseObjectList thisList=(DatabaseObjectList)arrDBList[i];
						DatabaseObjectList paramList=(DatabaseObjectList)inputList.arrDBList[i];
						if(!thisList.Equals(paramList))
						{
							equals=false;
							break;
						}
					}
				}
			}
			return equals;
		}
	}
}
