namespace Pribeza.Quest2.CommonLibrary.Classes
{
    /// <summary>
    /// Вспомогательный интерфейс для выполнения задач задачника.
    /// </summary>
    public interface ITaskExecutor
    {
        /// <summary>
        /// Метод заставляет окно выполнения задачи показать себя.
        /// </summary>
        void Show();
    }
}
