using System;
using Pribeza.Quest2.CommonLibrary.Classes;
namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for View_Editor_User_AddAccessRightLinks.
	/// </summary>
	public class View_Editor_User_AddAccessRightLinks : View
	{
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_User_AddAccessRightLinks myEditor;

        /// <summary>
        /// Конструктор
        /// </summary>
        public View_Editor_User_AddAccessRightLinks(Model model, Editor_User_AddAccessRightLinks myEditor)
            : base(model)
        {
            this.myEditor = myEditor;
            this.typesAndRefreshDelegates[typeof(AccessRight)] = new RefreshDelegate(FullItemsListRefresh);
        }

        /// <summary>
        /// Метод для обновления представления свободных прав доступа. 
        /// Вызывается при создании или удалении каких-либо классов. 
        /// Для того, делегата. Который вызывает метод
        /// </summary>
        /// <param name="type">Тип события. Не важно.</param>
        /// <param name="obj">Объект события. Не важно. </param>
        /// <param name="oper">Тип операции. Не важно.</param>
        /// <returns></returns>
        public bool FullItemsListRefresh(Type type, DatabaseObject obj, ObjectOperation oper)
        {
            myEditor.gridControlFreeAR.Invoke(new DUpdateFreeKeys(myEditor.UpdateFreeAR));
            return true;
        }

        public delegate void DUpdateFreeKeys();
    }
}
