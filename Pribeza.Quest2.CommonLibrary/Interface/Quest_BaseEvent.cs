using System;

namespace Pribeza.Quest2.CommonLibrary.Interface
{
    /// <summary>
    /// Class base event
    /// </summary>
    [Serializable]
    public class Quest_BaseEvent
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Quest_BaseEvent()
        {
        }

        #endregion
    }
}
