using System;

namespace Pribeza.Quest2.QuestExtCommonLibrary
{
    /// <summary>
    /// Сервер логики для внешней системы (видеонаблюдение, VN): команды, события, точки доступа.
    /// Команды принимаются через ISend.SendCommand.
    /// </summary>
    public interface ILSforES
    {
        QuestOrderList GetQuestOrderList();
        QuestEventList GetQuestEventList(ref int lastEventId);
        AccessPointList GetAccessPointList();
        EventKindList GetEventKindList();
    }

    /// <summary>
    /// Команды, доступные внешней системе
    /// </summary>
    [Serializable]
    public class QuestOrderList
    {
        public int[] orderIdList = new int[0];
        public string[] orderNameList = new string[0];
    }

    /// <summary>
    /// События точек доступа для внешней системы
    /// </summary>
    [Serializable]
    public class QuestEventList
    {
        public int[] eventKindIdList = new int[0];
        public int[] accessPointIdList = new int[0];
        public string[] eventDescriptionList = new string[0];
    }

    /// <summary>
    /// Точки доступа
    /// </summary>
    [Serializable]
    public class AccessPointList
    {
        public int[] accessPointIdList = new int[0];
        public string[] accessPointNameList = new string[0];
    }

    /// <summary>
    /// Виды событий
    /// </summary>
    [Serializable]
    public class EventKindList
    {
        public int[] eventKindIdList = new int[0];
        public string[] eventKindNameList = new string[0];
    }
}
