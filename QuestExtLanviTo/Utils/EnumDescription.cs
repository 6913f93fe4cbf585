/*
 * Pairs enum values with display text read from assembly resources, builds such pairs for every
 * member of an enum type, and finds a pair by its numeric code. GetListValues calls
 * GetResourceByEnum for each member, and FindItem can then scan the resulting list by value.
 */
using System;
using System.Collections;


namespace QuestExtLanviTo.Utils
{
	public class EnumDescription
	{
		private object  _enumValue;
        private string   _description;

		public object EnumValue
		{
			get { return _enumValue; }
		}

        public string Description
        {
            get { return _description; }
        }

        public EnumDescription(object enumValue, string description)
        {
            _enumValue = enumValue;
            _description = description;
        }

        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// Поиск записи в коллекции по числовому значению перечисляемой константы
        /// </summary>
        /// <param name="arrayList">Коллекция объектов</param>
        /// <param name="enumValue">Числовое значение</param>
        public static object FindItem(IEnumerator arrayList, int enumValue)
        {
            if(arrayList==null)
            {
                throw new ArgumentNullException("arrayList");
            }
            
        	arrayList.Reset();
        	while(arrayList.MoveNext())
        	{
        	    EnumDescription ed = (EnumDescription ) arrayList.Current;
        	    if((int)ed.EnumValue == enumValue)
        	    {
        	        return ed;
        	    }
        	}
        
        	return null;
        }

        public static string GetResourceByEnum(Enum en)
        {
            // Resource key is TypeName_MemberName, for example WorkerType_Staff.
            string name = en.GetType().Name + "_" + en.ToString();
            string res = string.Empty;
            // Lookup exceptions are swallowed; a missing or empty resource falls back to the key
            // itself.
            try
            {
                res = Resources.ResourceManager.GetString(name);
            }catch(Exception)
            {}

            if(res==null || string.Empty == res)
            {
                res = name;
            }

            return res;
        }

        public static ArrayList GetListValues(Type enumType)
        {
            if(enumType == null)
            {
                throw new ArgumentNullException("enumType");
            }

            if(false == enumType.IsEnum)
            {
                throw new ArgumentException("Класс должен быть перечисляемым", "enumType");
            }

            ArrayList al = new ArrayList();

            // One entry per member name; parsing the name back yields the boxed enum value.
            foreach(string name in Enum.GetNames(enumType))
            {
                object val = Enum.Parse(enumType, name, true);
                string desc = GetResourceByEnum((Enum)val);

                EnumDescription ed = new EnumDescription(val, desc);

                al.Add(ed);
            }

            return al;

        }
	}
}
