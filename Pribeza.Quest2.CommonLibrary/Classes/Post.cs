using System;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Класс, описывающий должности.
	/// </summary>
	[global::System.Serializable]
	public class Post : DatabaseObjectWithName
	{
		/// <summary>
		/// Возвращает или задает английское наименование должности.
		/// </summary>
		/// <value>Наименование должности на английском языке.</value>
		[GetFromDB, SetToDB]
		public string NameEng
		{
			get { return _nameEng; }
			set { _nameEng = value; }
		}
		private string _nameEng = "";

		/// <summary>
		/// Конструктор класса.
		/// </summary>
		public Post()
			: base(CommonLibraryContext.lsResourse.DefaultValue_Post_Name, 255)
		{
		}

		/// <summary>
		/// Возвращает количество пользователей, на которых имеются ссылки с текущий должности.
		/// </summary>
		public int postUserCount
		{
			get
			{
				int res = 0;
				DatabaseObjectList list = model.GetDatabaseObjectList(typeof(User));
				foreach (User user in list)
				{
					if (user.PostId == Id)
						res++;
				}
				return res;
			}
		}

		/// <summary>
		/// Является ли объект только для просмотра?
		/// </summary>
		/// <value>if  object only for review; otherwise, <c>false</c>.</value>
		public override bool ReadOnly
		{
			get { return postUserCount > 0; }
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>Клонированный объект</returns>
		public override object Clone()
		{
			Post res = base.Clone() as Post;
			if (res == null)
				return res;

			res.NameEng = NameEng;
			return res;
		}

		/// <summary>
		/// Возбразает разницу между текущим объектом и объектом, который был до этого.
		/// </summary>
		/// <param name="oldObject"> Старый объект.</param>
		/// <returns>Строка, представляющая разницу между текущим объектом и объектом, который был до этого.</returns>
		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string res = base.GetDifferenceString(oldObject);
			Post o = oldObject as Post;
			if (o != null && NameEng != o.NameEng)
				res += CommonLibraryContext.resEvent.Difference_Format(
						CommonLibraryContext.resEvent.Difference_PostEng,
						o.NameEng, NameEng);
			return res;
		}
	}
}
