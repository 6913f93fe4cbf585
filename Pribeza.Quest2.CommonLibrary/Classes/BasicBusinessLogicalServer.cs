/*
 * Describes a business-logic server record that always reports itself read-only, keeps a stored
 * description and turns integer command error codes into localized text.
 */
using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
    [Serializable]
    public class BusinessLogicalServer : DatabaseObjectWithState
    {
        #region [en_Type]
        /// <summary>
        /// Values are implicit: Unknown is 0, Ok is 1 and DSDisconnect is 2, and these integers are
        /// what GetCommandDoneErrorTypeDescription receives.
        /// </summary>
        public enum en_ErrorType
        {
            Unknown,                                // Неизвестная ошибка.
            Ok,                                     // Ошибки нет.
            DSDisconnect,                           // Доступ к DeviceServer-у прерван.
        }
        #endregion [en_Type]

        #region [Конструктор]
        public BusinessLogicalServer()
        :
            base("", 64)
        { }
        #endregion [Конструктор]

        #region [Свойства]

        // Чтение только.
        public override bool ReadOnly
        {
            get
            {
                return true;
            }
        }

        // Пояснение.
        private string description;
        [SetToDB, GetFromDB]
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }
        #endregion [Свойства]

        #region [Методы]

        // Отличия
        public override string GetDifferenceString(DatabaseObject oldObject)
        {
            // Appends a description change line only when the old object is also a
            // BusinessLogicalServer and the two descriptions differ.
            string result = base.GetDifferenceString(oldObject);
            BusinessLogicalServer entity = oldObject as BusinessLogicalServer;
            if (entity != null)
            {
                if (this.Description != entity.Description)
                {
                    result += CommonLibraryContext.resEvent.Difference_Format(CommonLibraryContext.resEvent.Difference_Description, entity.Description, this.Description);
                }
            }
            return result;
        }

        // Клонирование.
        public override object Clone()
        {
            // A shallow copy made without calling the base Clone: every field, including the
            // description reference, is copied as is.
            return MemberwiseClone();
        }
        #endregion [Методы]

        #region [Состояния]

        public override string GetCommandDoneErrorTypeDescription(int type)
        {
            // The cast accepts any integer; 0 (Unknown) and values outside the enum such as 7 both
            // fall to the default branch and give the unknown-error text.
            en_ErrorType errorType = (en_ErrorType)type;

            switch (errorType)
            {
                case en_ErrorType.Ok:
                    return CommonLibraryContext.resResource.CommandDoneError_Type_SBL_Ok;
                case en_ErrorType.DSDisconnect:
                    return CommonLibraryContext.resResource.CommandDoneError_Type_SBL_DSDisconnect;
                default:
                    return CommonLibraryContext.resResource.CommandDoneError_Type_SBL_Unknown;
            }
        }
        #endregion [Состояния]
    }
}
