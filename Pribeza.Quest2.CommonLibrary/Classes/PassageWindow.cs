using System;
using System.Windows.Forms;
using System.Drawing;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// Класс, описывающий окошко для получения любой информации с любой точки доступа
	/// </summary>
	[global::System.Serializable]
	public class PassageWindow : DatabaseObject
	{
		#region "поля и свойства"
		int itemId;
		Event passageEvent = null;
		int passageNumber = 0;
		bool isVisible = false;
		
		/// <summary>
		/// Возвращает или задает ID точки доступа.
		/// </summary>
		[SetToDB, GetFromDB]
		public int ItemId
		{
			get { return itemId; }
			set { itemId = value; }
		}

		/// <summary>
		/// Возвращает или задает номер прохода, по которому ожидается получить информацию.
		/// </summary>
		/// <value>Номер прохода.</value>
		[GetFromDB, SetToDB]
		public int PassageNumber
		{
			get { return passageNumber; }
			set { passageNumber = value; }
		}
		/// <summary>
		/// Возвращает или задает, видимо ли окно.
		/// </summary>
		/// <value>Данный параметр показывает, видимо ли окно.</value>
		public bool IsVisible
		{
			get { return isVisible; }
			set { isVisible = value; }
		}

		/// <summary>
		/// Clones this instance.
		/// </summary>
		/// <returns>Клонированный объект</returns>
		public override object Clone()
		{
			PassageWindow res = base.Clone() as PassageWindow;
			if (res != null)
			{
				res.ItemId = ItemId;
				res.PassageNumber = PassageNumber;
				res.IsVisible = IsVisible;
			}
			return res;
		}

		/// <summary>
		/// Выдает имя точки доступа.
		/// </summary>
		/// <value>Имя точки доступа.</value>
		public string ItemName
		{
			get
			{
				return getNameByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Item), itemId);
			}
		}

		/// <summary>
		/// Выдает ссылку на точку доступа по её ID
		/// </summary>
		public Pribeza.Quest2.CommonLibrary.Classes.Item Item
		{
			get
			{
				return getEntityByType(typeof(Pribeza.Quest2.CommonLibrary.Classes.Item), itemId) as Pribeza.Quest2.CommonLibrary.Classes.Item;
			}
		}
		
		/// <summary>
		/// Возвращает указатель на базу возможных точек доступа, которые может выбрать оператор
		/// </summary>
		public DatabaseObjectList AccessPointSourceList
		{
			get
			{
				return model == null ? null : model.GetDatabaseObjectList(typeof(Pribeza.Quest2.CommonLibrary.Classes.AccessPointBase));
			}
		}
		#endregion
		/// <summary>
		/// Функция используется для проверки ошибок в данных, находящихся в выбранном объекте. Если условие корректности функции не выполняется,
		/// то функция возвращает OperationResult с кодом "false" и описанием ошибки.
		/// </summary>
		/// <returns></returns>
		public override OperationResult CheckSelf()
		{
			OperationResult res = base.CheckSelf();
			if (!res)
				return res;
			if (itemId < 0)
				return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_NotSetItem);
			if (PassageNumber <= 0)
				return new OperationResult(false, CommonLibraryContext.lsResourse.Message_WrongData_NotSetPassageNumber);
			return res;
		}

		/// <summary>
		/// Выполняет определение строки, представляющей текущий объект.
		/// </summary>
		/// <returns>
		/// Строка, представляющая текущий объект.
		/// </returns>
		public override string ToString()
		{
			DatabaseObject AccessPointInfo   = model.GetDatabaseObjectByID(typeof(Pribeza.Quest2.CommonLibrary.Classes.Item), ItemId);
			return AccessPointInfo != null ? AccessPointInfo.ToString() : "";
		}

		/// <summary>
		/// Присваивает значение событию
		/// </summary>
		public Pribeza.Quest2.CommonLibrary.Classes.Event PassageEvent
		{
			set { passageEvent = value; }
		}
		/// <summary>
		/// Проверяет, может ли объект быть удален или нет
		/// </summary>
		/// <value></value>
		public override bool CanRemove
		{
			get { return true; }
		}

		/// <summary>
		/// Является ли объект только для просмотра?
		/// </summary>
		/// <value>if  object only for review; otherwise, <c>false</c>.</value>
		public override bool ReadOnly
		{
			get { return false; }
		}
		/// <summary>
		/// Возвращает дату-время события
		/// </summary>
		public string EventDate
		{
			get
			{
				if (passageEvent == null)
					return "";
				return passageEvent.Time.ToString();
			}
		}
		/// <summary>
		/// Возвращает вид события
		/// </summary>
		public string EventKind
		{
			get
			{
				if (passageEvent == null)
					return "";
				return passageEvent.KindName;
			}
		}
		/// <summary>
		/// Возвращает имя пользователя
		/// </summary>
		public string UserName
		{
			get
			{
				if (passageEvent == null)
					return "";
				return passageEvent.UserName;
			}
		}
		/// <summary>
		/// Возвращает название компании
		/// </summary>
		public string FirmName
		{
			get
			{
				if (passageEvent == null)
					return "";
				if (passageEvent.UserRet == null)
					return "";
				return passageEvent.UserRet.FirmName;
			}
		}

		/// <summary>
		/// Выдает Дата до оторой действует карта идругие ограничения.
		/// </summary>
		public string AccessTimeLimited_Till_Description
		{
			get
			{
				if (passageEvent == null)
					return "";
				if (passageEvent.UserRet == null)
					return "";
				return passageEvent.UserRet.AccessTimeLimited_Till_Description;
			}
		}
		/// <summary>
		/// Метод, возвращающий сообщение прерывания
		/// </summary>
		/// <returns></returns>
		public bool ThumbnailCallback()
		{
			return false;
		}

		/// <summary>
		/// Возвращает фотографию пользователя
		/// </summary>
		public Image UserPhoto
		{
			get
			{
					int w = cnt != null ? cnt.Size.Width * 10 / 35 : 200;
				if (w < 0) 
					w = 200;
				int h = cnt != null ? (cnt.Size.Height - 288) / 2 : 300;
				if (h < 0)
					h = 16;
				h = h / 3;
				w = w / 2;
				int size = Math.Min(h, w);
				w = size * 2;
				h = size * 3;
				// соотношение сторон 2:3
				Image img;
				if (passageEvent != null)
				{
					img = passageEvent.GetUserPhoto(new Size(w, h));
					if (img == null)
						return CommonLibraryContext.DefaultPhoto.GetThumbnailImage(w, h, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
				}
				else
					img = CommonLibraryContext.NoEventPhoto.GetThumbnailImage(w, h, new Image.GetThumbnailImageAbort(ThumbnailCallback), IntPtr.Zero);
				return img;
			}
		}

		/// <summary>
		/// Контрол, отображающий окно
		/// </summary>
		public Control cnt = null;
		
		/// <summary>
		/// Возбразает разницу между текущим объектом и объектом, который был до этого.
		/// </summary>
		/// <param name="oldObject">Старый объект.</param>
		/// <returns></returns>
		public override string GetDifferenceString(DatabaseObject oldObject)
		{
			string res = base.GetDifferenceString(oldObject);
			PassageWindow o = oldObject as PassageWindow;
			if (o != null)
			{
				string new_value = ItemName;
				string old_value = o.ItemName;
					if (new_value != old_value)
					res += CommonLibraryContext.resEvent.Difference_Format(
								CommonLibraryContext.resEvent.Difference_ItemName,
								old_value, new_value);
			}
			return res;
		}

		/// <summary>
		/// Подготавливает объект к отправке в БД, например, отсоединяет элементы, содержаниее указатели и ссылки на объекты и которые нельзя передавать по сети.
		/// </summary>
		/// <param name="objOper"></param>
		/// <param name="operatorId">The operator logininfo.</param>
		/// <param name="extSystemTypeID">The ext system type ID.</param>
		public override void PrepareForSendToBD(Pribeza.Quest2.CommonLibrary.Classes.ObjectOperation objOper, int operatorId, int extSystemTypeID)
		{
			base.PrepareForSendToBD(objOper, operatorId, extSystemTypeID);
			cnt = null;
			passageEvent = null;
		}
	}
}
