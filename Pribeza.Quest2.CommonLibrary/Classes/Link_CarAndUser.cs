/*
 * Link between a Car and an entity group. CarNumber, CarModel and Color each fetch the car from
 * the model again and return an empty string when no Car has that ID.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    /// <summary>
    /// Линк пользователя и автомобиля.
    /// </summary>
    [Serializable]
    public class Link_CarAndUser : Link_EntityAndEntityGroup
    {	
        public Link_CarAndUser() : base(typeof(Car)) {}

        public Link_CarAndUser(EntityGroup_Base linkGroup, int entityId) : base(typeof(Car), linkGroup, entityId) {}

        public string CarNumber
        { get { string res = ""; Car car = model.GetDatabaseObjectByID(typeofEntity, entityId) as Car; if (car != null) { res = car.Number; } return res; } }

        public string CarModel
        { get { string res = ""; Car car = model.GetDatabaseObjectByID(typeofEntity, entityId) as Car; if (car != null) { res = car.CarModel; } return res; } }

        public string Color
        { get { string res = ""; Car car = model.GetDatabaseObjectByID(typeofEntity, entityId) as Car; if (car != null) { res = car.Color; } return res; } }

        /// <summary>
        /// Shows the car number instead of the base name lookup, so ToString and lists display the
        /// number; a missing car shows as an empty string.
        /// </summary>
        public override string EntityName
        {
            get
            {
                return CarNumber;
            }
        }
    }
}
