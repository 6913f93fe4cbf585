using System;
using Pribeza.Quest2.CommonLibrary.Classes;

namespace Pribeza.Quest2.WorkStation
{
	/// <summary>
	/// Summary description for View_Editor_CarToUser.
	/// </summary>
	public class View_Editor_CarToUser : View
	{
        /// <summary>
        /// Редактор (визуальный компонент)
        /// </summary>
        private Editor_CarToUser myEditor;

        public View_Editor_CarToUser(Model model, Editor_CarToUser myEditor): base(model)
        {
            this.myEditor = myEditor;
            this.typesAndRefreshDelegates[typeof(Car)] = new RefreshDelegate(FullItemsListRefresh);
            this.typesAndRefreshDelegates[typeof(User)] = new RefreshDelegate(FullItemsListRefresh);
        }
        /// <summary>
        /// Метод для обновления представления свободных карточек. 
        /// Вызывается при создании или удалении каких-либо классов. 
        /// Для того, делегата. Который вызывает метод
        /// </summary>
        /// <param name="type">Тип события. Не важно.</param>
        /// <param name="obj">Объект события. Не важно. </param>
        /// <param name="oper">Тип операции. Не важно.</param>
        /// <returns></returns>
        public bool FullItemsListRefresh(Type type, DatabaseObject obj, ObjectOperation oper)
        {
            myEditor.gridControlFreeCars.Invoke(new DUpdateFreeCars(myEditor.UpdateFreeCars));
            return true;
        }
        public delegate void DUpdateFreeCars(); 

    }
}
