using System;

namespace Pribeza.Quest2.CommonLibrary.Classes
{
	/// <summary>
	/// содержит информацию о том, что оператор такой-то на комьпьтере с именем .. 
	/// вышел из QUEST-сервера (что-то случилось со связью), используется при рестарте сервера, чтобы
	/// разлогинить "старых" операторов
	/// </summary>
    [Serializable]
    public class LogoffOperatorInfo
    {
        public LogoffOperatorInfo() { }

        /// <summary>
        /// Defaults are -1 and an empty host name until set. The setters accept any value.
        /// </summary>
        protected int operatorID = -1;
        public int OperatorID 
        { 
            get { return operatorID; }
            set { operatorID = value; }
        }

        protected string host_name = "";
        public string HostName 
        {
            get { return host_name; }
            set { host_name = value; }
        }
    }
}
