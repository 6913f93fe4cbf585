using System;

namespace Pribeza.Quest2.CommonLibrary
{
	/// <summary>
	/// Описание значения перечисления: ключ строки в ресурсах указанного класса
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class CommonLibraryEnumDescriptionAttribute : Attribute
	{
		private string resourceKey;
		private Type resourceType;

		public CommonLibraryEnumDescriptionAttribute(string resourceKey, Type resourceType)
		{
			this.resourceKey = resourceKey;
			this.resourceType = resourceType;
		}
	}
}
