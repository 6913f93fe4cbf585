using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// ScheduleType - тип расписания
	/// </summary>
	[Serializable]
	public class ScheduleType : DatabaseObjectWithName
	{
	
		/// <summary>
		/// ToString returns Description, so the type is shown by its description, not its name.
		/// </summary>
		public ScheduleType() : base("", 256)
		{
		}

		public ScheduleType(int id, string name, string description) : base(name, 256)
		{
			// Sets the base id directly, for a type whose key is already known.
			this.id = id;
			this.description =  description;
		}

		public ScheduleType(string name, string description) : base(name, 256)
		{
			this.description =  description;
		}

		/// <summary>
		/// Описание типа расписания
		/// </summary>
		private string description = "";

		/// <summary>
		/// Возвращает описание типа
		/// </summary>
		public override string ToString()
		{
			return Description;
		}

		/// <summary>
		/// Устанавливает/возвращает описание типа
		/// </summary>
		[GetFromDB,SetToDB]
		public string Description
		{
			get
			{
				return this.description;
			}
			set
			{
				this.description = value;
			}
		}
	}
}
