using System;
using Pribeza.Quest2.CommonLibrary.Classes;
namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Summary description for View_Editor_KeyToUser.
    /// </summary>
    public class View_Editor_KeyToUser : View
    {
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_KeyToUser myEditor;

        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_KeyToUser(Model model, Editor_KeyToUser myEditor)
            : base(model)
        {
            // Stored before the delegates are registered, since FullItemsListRefresh dereferences
            // it.
            this.myEditor = myEditor;
            // Any Key or User change triggers a full refresh of the free keys; the delegate
            // arguments are ignored.
            this.typesAndRefreshDelegates[typeof(Key)] = new RefreshDelegate(FullItemsListRefresh);
            this.typesAndRefreshDelegates[typeof(User)] = new RefreshDelegate(FullItemsListRefresh);

        }

        /// <summary>
        /// Метод для обновления представления свободных ключей. 
        /// Вызывается при создании или удалении каких-либо классов. 
        /// Для того, делегата. Который вызывает метод
        /// </summary>
        /// <param name="type">Тип события. Не важно.</param>
        /// <param name="obj">Объект события. Не важно. </param>
        /// <param name="oper">Тип операции. Не важно.</param>
        /// <returns></returns>
        public bool FullItemsListRefresh(Type type, DatabaseObject obj, ObjectOperation oper)
        {
            // Control.Invoke runs UpdateFreeKeys on the grid's UI thread and waits for it, so
            // notifications from another thread can update the grid.
            myEditor.gridControlFreeKeys.Invoke(new DUpdateFreeKeys(myEditor.UpdateFreeKeys));
            return true;
        }

        /// <summary>
        /// Parameterless, to match UpdateFreeKeys for Invoke.
        /// </summary>
        public delegate void DUpdateFreeKeys();
    }
}
