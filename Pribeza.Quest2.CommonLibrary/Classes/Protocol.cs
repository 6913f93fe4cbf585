namespace Pribeza.Quest2.CommonLibrary.Classes
{
    /// <summary>
    /// Протоколы соединения
    /// </summary>
    public enum Protocol
    {
        /// <summary>
        /// TCP
        /// </summary>
        tcp,
        /// <summary>
        /// HTTP
        /// </summary>
        http
    }
}
