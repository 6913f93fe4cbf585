namespace Pribeza.Quest2.CommonLibrary.Classes {
    /// <summary>
    /// Типы карт пользователей
    /// </summary>
    public enum BadgeType : int {
        /// <summary>
        /// Numbering starts at 1, so a default zero value matches no badge type.
        /// </summary>
        User = 1,//Карта однозначно для пользователя
        Car = 2,//Карта однозначно для машины
    }
}
