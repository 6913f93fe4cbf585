using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    //	структура, описывающая информацию о проходе, полученная из записи журнала событий
    public struct st_UserPass
    {
        public EventTypeEnum	type;			// тип события журнала
        public int				door_id;		// идентификатор двери, на которой произошло событие
        public int				user_id;		// идентификатор пользователя, ассоциированного с событием
        public DateTime			time;			// время проназождения события
    }

    /// <summary>
    /// Holds one st_UserPass; as both are structs, copies carry the pass fields by value.
    /// </summary>
    public struct st_SearchUserPass
    {
        public st_UserPass stUserPass;
    }
}
