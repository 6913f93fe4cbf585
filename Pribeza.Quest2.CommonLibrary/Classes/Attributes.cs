using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	// при заполнении полей объекта данными из XML будут считываться только поля с этим атрибутом
	[AttributeUsage(AttributeTargets.Property)]
		public class GetFromDBAttribute : System.Attribute
	{
		/// <summary>
		/// Marker only: it holds no data, so just its presence on a property matters.
		/// AttributeUsage leaves AllowMultiple false, so each marker goes at most once per
		/// property.
		/// </summary>
		public GetFromDBAttribute()
		{
		}
	}

	// при передаче полей объекта он будет добавляться в XML, который используется для посылки на сервер
	[AttributeUsage(AttributeTargets.Property)]
		public class SetToDBAttribute : System.Attribute
	{
		public SetToDBAttribute()
		{
		}
	}

	// при передаче полей объекта в параметрах к DataRow он будет добавляться в команду
	[AttributeUsage(AttributeTargets.Property)]
		public class SetParamToDBAttribute : System.Attribute
	{
		public SetParamToDBAttribute()
		{
		}
	}

	/// <summary>
	/// при передаче полей объекта он будет добавляться в XML, который используется для посылки на сервер
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
		public class SetToXMLAttribute : System.Attribute
	{
		public SetToXMLAttribute()
		{
		}
	}

	// при получении информации с сервер после выполнения запроса она может передаваться в XML
	// и при обработке ответа информация из XML будет возвращена в объект
	[AttributeUsage(AttributeTargets.Property)]
		public class ReturnFromDBAttribute : System.Attribute
	{
		public ReturnFromDBAttribute()
		{
		}
	}

	// для сохранения полей объекта при их передаче между различными обрабочиками INetProvider
	// (получение объекта, добавление/удаление/изменение объекта)
	[AttributeUsage(AttributeTargets.Property)]
		public class OutFromDBAttribute : System.Attribute
	{
		public OutFromDBAttribute()
		{
		}
	}
	//задает связь свойства с полем в таблице
	[AttributeUsage(AttributeTargets.Property)]
	public class TableColumnAttribute : System.Attribute
	{
		public TableColumnAttribute()
		{
		}
	}
	//задает свойство являющееся первичным ключом в таблице
	[AttributeUsage(AttributeTargets.Property)]
		public class TablePrimaryKeyAttribute : System.Attribute
	{
		public TablePrimaryKeyAttribute()
		{
		}
	}

	// задает публичное имя свойства для пропуска и имя свойства лицензии
	[AttributeUsage(AttributeTargets.Property)]
	public class UseInBadgeAttribute : System.Attribute
	{
		/// <summary>
		/// Plain backing fields; the constructor assigns them through the properties.
		/// </summary>
		private string _publicName;
		private string _licencePropertyName;

		/// <summary>
		/// Both arguments are stored as given with no check, so either may be null. The public
		/// setters also allow them to be set as named arguments.
		/// </summary>
		public UseInBadgeAttribute(string publicName, string licencePropertyName)
		{
			PublicName = publicName;
			LicencePropertyName = licencePropertyName;
		}

		public string PublicName
		{
			get { return _publicName; }
			set { _publicName = value; }
		}
		public string LicencePropertyName
		{
			get { return _licencePropertyName; }
			set { _licencePropertyName = value; }
		}
	}
}
