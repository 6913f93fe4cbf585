/*
 * Views that listen to a model and redraw WinForms and DevExpress controls when database objects
 * change. A view registers with its model when it is built and unregisters on Dispose. In between,
 * Refresh and BeforeRefresh take a changed object and walk its type up the inheritance chain to
 * the nearest registered type. They then call the delegates stored for that type in four
 * hashtables: before-refresh work, a before event, the refresh itself and a done event.
 * View_BaseControl_ItemsList binds object lists to grids or trees and pushes updates onto the UI
 * thread through Control.Invoke. The editor views hold an editor reference, and the badge view
 * asks the user for a badge kind before an append dialog opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes;

using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;


namespace Pribeza.Quest2.WorkStation
{
    /// <summary>
    /// Представление модели
    /// </summary>
    public abstract class View : IDisposable
    {
        #region Ctor

        /// <summary>
        /// коструктор
        /// </summary>
        /// <param name="model">слушаемая модель</param>
        protected View(Model model)
        {
            // A null model is accepted. The view is then not registered and model stays null, so
            // Dispose skips RemoveView and wsModel returns null.
            if (model != null)
            {
                this.model = model;
                // Registration is how the model reaches this view. Dispose undoes it, so a view
                // built with a model stays registered with it until Dispose is called.
                model.AddView(this);
            }
        }

        #endregion Ctor

        #region Поля

        /// <summary>
        /// Set only by the constructor, and only when it is non-null. Dispose uses it to
        /// unregister.
        /// </summary>
        protected Model model = null;               // модель

        /// <summary>
        /// View_BaseControl_ItemsList.Fill sets this after binding its controls, so later Fill
        /// calls do not rebind them.
        /// </summary>
        protected bool fill = false;                // были ли заполнения графических элементов

        protected delegate bool BeforeRefreshDelegate(Type type, DatabaseObject obj, ObjectOperation oper);             // по объекту то, что делаем перед обновлением

        public delegate bool RefreshBeforeDelegate(Type type);  // для событий перед обновлением

        /// <summary>
        /// Maps a type to a RefreshDelegate. These keys also decide which objects the view accepts,
        /// because GetMyType looks only here. A type stored only in the other three tables is never
        /// resolved, so its delegates are never reached.
        /// </summary>
        protected Hashtable typesAndRefreshDelegates = new Hashtable();               // типы с делегатами функций обновления представления
        
        protected delegate bool RefreshDelegate(Type type, DatabaseObject obj, ObjectOperation oper);                 // делега функции обновления представления

        public delegate bool RefreshDoneDelegate(Type type);               // делега функции обработки события после обновления

        /// <summary>
        /// Keyed by the same resolved type as typesAndRefreshDelegates. Refresh calls a done
        /// handler only when the refresh for that type reported success.
        /// </summary>
        protected Hashtable typesAndRefreshDoneEventDelegates = new Hashtable();   // типы с делегатами функций обработки события после обновления

        /// <summary>
        /// BeforeRefresh calls these after the before-refresh delegate, whatever that delegate
        /// returned.
        /// </summary>
        protected Hashtable typesAndRefreshBeforeEventDelegates = new Hashtable(); // типы с делегатами функций обработки события перед обновлением

        /// <summary>
        /// BeforeRefresh looks these up by resolved type, and their result becomes its return
        /// value. The same type must also be a key in typesAndRefreshDelegates, or resolution never
        /// reaches this entry.
        /// </summary>
        protected Hashtable typesAndBeforeRefreshDelegates = new Hashtable();         // типы с делегатами функций обновления представления

        /// <summary>
        /// очередь для не вспомогательных представлений, в которую кладутся все запросы на выполнение, к которым представление должно быть по возможности не причастно
        /// </summary>
        public Queue RequestQueue = Queue.Synchronized(new Queue());

        #endregion Поля

        #region Свойства

        /// <summary>
        /// The as cast gives null when the model is not a WSModel or no model was given.
        /// </summary>
        public WSModel wsModel { get { return (this.model as WSModel); } }

        #endregion Свойства

        #region Методы

        /// <summary>
        /// заполняет данными контролы
        /// </summary>
        public virtual void Fill() 
        {
        }

        /// <summary>
        /// Обновить представление
        /// </summary>
        /// <param name="obj">Изменившийся объект</param>
        /// <param name="oper">Операция над объектом</param>
        public virtual bool Refresh(DatabaseObject obj, ObjectOperation oper)
        {
            // An object counts as this view's when its type or any base type is a key in
            // typesAndRefreshDelegates. Null or unregistered objects return false and no delegate
            // is called.
            bool refreshDone = IsMyObject(obj);
            if (refreshDone)
            {
                // Delegates are keyed by the registered ancestor, not the concrete type. For
                // example, a class derived from AccessPointBase that is not itself registered
                // resolves to AccessPointBase in View_Editor_AccessPointGroup_APB_AddLinks.
                Type myType = GetMyType(obj.GetType());
                RefreshDelegate rdelegate = typesAndRefreshDelegates[myType] as RefreshDelegate;
                if (rdelegate != null)
                {
                    // With no delegate stored, refreshDone stays true from the ownership check, so
                    // the done handler below still runs.
                    refreshDone = rdelegate(myType, obj, oper);
                }

                if (refreshDone)
                {
                    RefreshDoneDelegate rght = typesAndRefreshDoneEventDelegates[myType] as RefreshDoneDelegate;
                    if (rght != null)
                    {
                        rght(myType);
                    }
                }
            }

            return refreshDone;
        }

        /// <summary>
        /// Unlike Refresh, the before event runs whatever the delegate returned. The result is the
        /// delegate's value, or true for an owned type that has no before-refresh delegate, and
        /// false for objects the view does not own.
        /// </summary>
        public virtual bool BeforeRefresh(DatabaseObject obj, ObjectOperation oper)
        {
            bool refreshDone = IsMyObject(obj);
            if (refreshDone)
            {
                Type myType = GetMyType(obj.GetType());
                RefreshDelegate rdelegate = typesAndBeforeRefreshDelegates[myType] as RefreshDelegate;
                if (rdelegate != null)
                {
                    refreshDone = rdelegate(myType, obj, oper);
                }

                // The Hashtable indexer returns null for a missing key, so this null test serves
                // as the presence check.
                if (typesAndRefreshBeforeEventDelegates[myType] != null)
                {
                    (typesAndRefreshBeforeEventDelegates[myType] as RefreshBeforeDelegate)(myType);
                }
            }

            return refreshDone;
        }

        /// <summary>
        /// обновляет представление
        /// </summary>
        public virtual bool Refresh()
        {
            // Refreshes each registered type in turn and stops at the first one whose delegate
            // returns false, leaving later types unrefreshed and returning false. Hashtable
            // enumeration order is not defined, so which types were already refreshed at that
            // point is not fixed. With no registered types the result is false.
            bool refreshDone = false;
            foreach (Type myType in typesAndRefreshDelegates.Keys)
            {
                RefreshDelegate rdelegate = typesAndRefreshDelegates[myType] as RefreshDelegate;
                if (rdelegate != null)
                {
                    // Delegates called this way receive a null object, so any RefreshDelegate
                    // stored in typesAndRefreshDelegates must cope with null. ItemsListRefresh and
                    // FullItemsListRefresh do not read it.
                    refreshDone = rdelegate(myType, null, ObjectOperation.None);
                }

                if (refreshDone)
                {
                    RefreshDoneDelegate rght = typesAndRefreshDoneEventDelegates[myType] as RefreshDoneDelegate;
                    if (rght != null)
                    {
                        rght(myType);
                    }
                }
                else
                {
                    break;
                }
            }

            return refreshDone;
        }

        /// <summary>
        /// проверяет, слушает ли этот элемент модель данный объект
        /// </summary>
        /// <param name="obj">объект для проверки</param>
        /// <returns>true - да
        /// false - нет</returns>
        public virtual bool IsMyObject(DatabaseObject obj)
        {
            // Returning false for null means Refresh and BeforeRefresh never call GetType on a
            // null object.
            if (obj != null)
            {
                return GetMyType(obj.GetType()) != null;
            }
            return false;
        }

        public virtual bool IsMyObjectType(Type type)
        {
            return GetMyType(type) != null;
        }

        /// <summary>
        /// Walks BaseType from the given type until it finds a key of typesAndRefreshDelegates, and
        /// returns that key. If no ancestor is registered, the walk passes System.Object, whose
        /// BaseType is null, and that null is the "not mine" result. For example, with only
        /// AccessPointBase registered, an unrelated type climbs to null.
        /// </summary>
        public virtual Type GetMyType(Type type)
        {
            Type myType = type;
            while (!typesAndRefreshDelegates.ContainsKey(myType))
            {
                myType = myType.BaseType;

                if (myType == null)
                {
                    break;
                }
            }

            return myType;
        }

        /// <summary>
        /// Подготавливает объект к передаче в ДБ
        /// </summary>
        /// <param name="dbObj">объект, который готовим к передаче в ДБ</param>
        public virtual void PrepareDataForTransmiteToDB(DatabaseObject dbObj)
        {
        }
        /// <summary>
        /// Подготавливает объект перед тем как передать в диалог
        /// </summary>
        /// <param name="dbObj">объект, который готовим к передаче в диалог</param>
        /// <param name="currOperation">вид операции для диалога, по другому - тип диалога</param>
        /// <returns>true - все нормально, можно продолжать
        /// false - с объектом что-то случилось</returns>
        public virtual bool PrepareDataForTransmiteToDialog(DatabaseObject dbObj, BaseEditor.EditorOperation currOperation)
        {
            // The base accepts every object. View_Editor_Badge overrides this and returns false
            // when the user cancels its question.
            return true;
        }
        /// <summary>
        /// Подготавливает объект к передаче в ДБ
        /// </summary>
        /// <param name="dbObj">объект, который готовим к передаче в ДБ</param>
        public virtual void PrepareDataForTransmiteToDB(DatabaseObjectList dbObj)
        {
        }
        /// <summary>
        /// Подготавливает объект перед тем как передать в диалог
        /// </summary>
        /// <param name="dbObj">объект, который готовим к передаче в диалог</param>
        /// <param name="currOperation">вид операции для диалога, по другому - тип диалога</param>
        /// <returns>true - все нормально, можно продолжать
        /// false - с объектом что-то случилось</returns>
        public virtual bool PrepareDataForTransmiteToDialog(DatabaseObjectList dbObj, BaseEditor.EditorOperation currOperation)
        {
            // Same default as the single-object overload: every list is accepted.
            return true;
        }

        /// <summary>
        /// Получает событие
        /// </summary>
        /// <param name="ev">событие</param>
        public virtual void TreatEvent(Event ev)
        {
        }

        /// <summary>
        /// After this the view owns no types. IsMyObject then returns false for every object, and
        /// Refresh() returns false.
        /// </summary>
        public void ClearDelegates()
        {
            typesAndBeforeRefreshDelegates.Clear();
            typesAndRefreshBeforeEventDelegates.Clear();
            typesAndRefreshDelegates.Clear();
            typesAndRefreshDoneEventDelegates.Clear();
        }

        public void Dispose()
        {
            // Delegates are dropped before unregistering, so a notification that still reaches the
            // view finds no registered type and does nothing.
            ClearDelegates();

            if (model != null)
            {
                model.RemoveView(this);
            }
        }

        #endregion Методы
    }

    /// <summary>
    /// УСТАРЕЛ ЭТО ПРЕДСТАВЛЕНИЕ. СЕЙЧАС НЕ ИСПОЛЬЗУЕТСЯ НИГДЕ
    /// </summary>
    [Obsolete("данный класс сейчас не используется", true)]
    public class PostView : View
    {
        #region Поля

        /// <summary>
        /// PostView is marked Obsolete with the error flag, so any code that names the class fails
        /// to compile.
        /// </summary>
        DevExpress.XtraGrid.GridControl gridControl = null;

        #endregion Поля

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="model"></param>
        /// <param name="grid"></param>
        public PostView(Model model, DevExpress.XtraGrid.GridControl grid)
            : base(model)
        {
            this.gridControl = grid;
        }

        #region Методы

        /// <summary>
        /// заполняет контролы данными
        /// </summary>
        public override void Fill()
        {
            if (fill == false && gridControl != null)
            {
                fill = false;
            }
        }

        #endregion Методы
    }

    /// <summary>
    /// Базовое клас, которое отображает списки объектов на таблице или дереве
    /// </summary>
    public class View_BaseControl_ItemsList : View
    {
        #region Поля

        /// <summary>
        /// списки объектов и отображающие их контролы
        /// </summary>
        protected Hashtable itemListsAndControl = new Hashtable();

        #endregion Поля

        #region Ctor

        /// <summary>
        /// The grid is keyed by the model's own list for myList.ItemType, not by myList itself, and
        /// Fill binds that list. Both the refresh and before-refresh delegates are stored under
        /// that exact item type. Nothing is registered when model or myList is null.
        /// </summary>
        public View_BaseControl_ItemsList(Model model, DatabaseObjectList myList, GridControl grid)
            : base(model)
        {
            if ((model != null) && (myList != null))
            {
                itemListsAndControl[model.GetDatabaseObjectList(myList.ItemType)] = grid;
                typesAndRefreshDelegates[myList.ItemType] = new RefreshDelegate(ItemsListRefresh);
                typesAndBeforeRefreshDelegates[myList.ItemType] = new RefreshDelegate(ItemsListBeforeRefresh);
            }
        }

        /// <summary>
        /// Tree form of the constructor above. Here model and myList must be non-null, since both
        /// are dereferenced directly.
        /// </summary>
        public View_BaseControl_ItemsList(Model model, DatabaseObjectList myList, TreeList tree)
            : base(model)
        {
            itemListsAndControl[model.GetDatabaseObjectList(myList.ItemType)] = tree;
            typesAndRefreshDelegates[myList.ItemType] = new RefreshDelegate(ItemsListRefresh);
            typesAndBeforeRefreshDelegates[myList.ItemType] = new RefreshDelegate(ItemsListBeforeRefresh);
        }

        /// <summary>
        /// FullItemsListRefresh is stored for each listed type instead of the item type, so a
        /// change to any of those types, or to types derived from them, redraws the tree. No
        /// before-refresh delegate is stored, so BeforeRefresh does no unselect step for this view.
        /// types must not be null.
        /// </summary>
        public View_BaseControl_ItemsList(Model model, DatabaseObjectList myList, TreeList tree, Type[] types)
            : base(model)
        {
            itemListsAndControl[model.GetDatabaseObjectList(myList.ItemType)] = tree;

            foreach (Type type in types)
            {
                typesAndRefreshDelegates[type] = new RefreshDelegate(FullItemsListRefresh);
            }
        }

        public View_BaseControl_ItemsList(Model model, DatabaseObjectList myList, GridControl tree, Type[] types)
            : base(model)
        {
            itemListsAndControl[model.GetDatabaseObjectList(myList.ItemType)] = tree;

            foreach (Type type in types)
            {
                typesAndRefreshDelegates[type] = new RefreshDelegate(FullItemsListRefresh);
            }
        }

        /// <summary>
        /// The done handler is stored under myList.ItemType, but Refresh looks handlers up by the
        /// resolved type. It therefore runs only for changes that resolve to ItemType, which
        /// requires ItemType to be one of the listed types.
        /// </summary>
        public View_BaseControl_ItemsList(Model model, DatabaseObjectList myList, GridControl tree, Type[] types, RefreshDoneDelegate eventRefreshDone)
            : base(model)
        {
            itemListsAndControl[model.GetDatabaseObjectList(myList.ItemType)] = tree;

            foreach (Type type in types)
            {
                typesAndRefreshDelegates[type] = new RefreshDelegate(FullItemsListRefresh);
            }
            typesAndRefreshDoneEventDelegates[myList.ItemType] = eventRefreshDone;
        }

        /// <summary>
        /// Pairs dols[i] with controls[i] by index, and here the lists themselves are the keys. On
        /// a length mismatch the constructor logs an error and registers nothing, leaving a view
        /// that owns no types.
        /// </summary>
        public View_BaseControl_ItemsList(Model model, DatabaseObjectList[] dols, DevExpress.XtraEditors.Container.EditorContainer[] controls)
            : base(model)
        {
            if (dols.Length == controls.Length)
            {
                for (int i = 0; i < dols.Length; i++)
                {
                    itemListsAndControl[dols[i]] = controls[i];
                    typesAndRefreshDelegates[dols[i].ItemType] = new RefreshDelegate(ItemsListRefresh);
                    typesAndBeforeRefreshDelegates[dols[i].ItemType] = new RefreshDelegate(ItemsListBeforeRefresh);
                }
            }
            else
            {
                Quest2Logger.Write("View_BaseControl_ItemsList different length of DatabaseObjectList[] and Control[]", LogEventCategory.Errors);
            }
        }

        /// <summary>
        /// eventRefreshDone and eventRefreshBefore are indexed like dols, so each needs at least
        /// dols.Length entries. A null entry just leaves that type without a handler.
        /// </summary>
        public View_BaseControl_ItemsList(Model model, DatabaseObjectList[] dols, DevExpress.XtraEditors.Container.EditorContainer[] controls, RefreshDoneDelegate[] eventRefreshDone, RefreshBeforeDelegate[] eventRefreshBefore)
            : base(model)
        {
            if (dols.Length == controls.Length)
            {
                for (int i = 0; i < dols.Length; i++)
                {
                    itemListsAndControl[dols[i]] = controls[i];
                    typesAndRefreshDelegates[dols[i].ItemType] = new RefreshDelegate(ItemsListRefresh);
                    typesAndBeforeRefreshDelegates[dols[i].ItemType] = new RefreshDelegate(ItemsListBeforeRefresh);

                    if (eventRefreshDone[i] != null)
                    {
                        typesAndRefreshDoneEventDelegates[dols[i].ItemType] = eventRefreshDone[i];
                    }

                    if (eventRefreshBefore[i] != null)
                    {
                        typesAndRefreshBeforeEventDelegates[dols[i].ItemType] = eventRefreshBefore[i];
                    }
                }
            }
            else
            {
                Quest2Logger.Write("View_BaseControl_ItemsList different length of DatabaseObjectList[] and Control[]", LogEventCategory.Errors);
            }
        }

        #endregion Ctor

        #region Методы

        /// <summary>
        /// Заполнение данными контрола
        /// </summary>
        public override void Fill()
        {
            // Runs once per view. A control that is neither grid nor tree is logged and skipped,
            // yet fill is still set, so it is not retried. DataSource is set directly, with no
            // Invoke, so this runs on the caller's thread.
            if(fill == false)
            {
                foreach (DatabaseObjectList dol in itemListsAndControl.Keys)
                {
                    if (itemListsAndControl[dol] is GridControl)
                    {
                        GridControl grid = itemListsAndControl[dol] as GridControl;

                        grid.DataSource = dol;
                        if (grid.MainView is GridView)
                        {
                            (grid.MainView as GridView).MoveFirst();
                        }
                        else if (grid.MainView is CardView)
                        {
                            CardView cwEvents = grid.MainView as CardView;
                            // Row 0 is selected only when the card view has rows, so an empty list
                            // leaves the selection alone.
                            if ((cwEvents != null) && (cwEvents.RowCount != 0))
                            {
                                cwEvents.MoveFirst();
                                cwEvents.SelectRow(0);
                            }
                        }
                    }
                    else if (itemListsAndControl[dol] is TreeList)
                    {
                        TreeList treeList = itemListsAndControl[dol] as TreeList;
                        treeList.DataSource = dol;
                        treeList.MoveFirst();
                    }
                    else
                    {
                        Quest2Logger.Write("View_BaseControl_ItemsList.Fill() unknown Control: " + itemListsAndControl[dol].GetType().Name + " in itemListsAndControl", LogEventCategory.Errors);
                    }
                }

                fill = true;
            }
        }

        /// <summary>
        /// Ignores type, obj and oper, and updates only the first grid or tree met while
        /// enumerating itemListsAndControl. The break leaves any other controls untouched. It
        /// returns false only when no entry is a grid or tree.
        /// </summary>
        public bool FullItemsListRefresh(Type type, DatabaseObject obj, ObjectOperation oper)
        {
            bool refreshDone = false;
            foreach (DatabaseObjectList dol in itemListsAndControl.Keys)
            {
                if (itemListsAndControl[dol] is GridControl)
                {
                    GridControl grid = itemListsAndControl[dol] as GridControl;

                    // Control.Invoke runs the update on the thread that created the grid and waits
                    // for it to finish, so a worker thread calling this blocks until the UI thread
                    // has run it.
                    grid.Invoke(new WSUtils.DUpdateGridControl(WSUtils.UpdateGridControl), grid);
                    refreshDone = true;
                    break;
                }
                else if (itemListsAndControl[dol] is TreeList)
                {
                    TreeList treeList = itemListsAndControl[dol] as TreeList;

                    treeList.Invoke(new WSUtils.DUpdateTreeList(WSUtils.UpdateTreeList), treeList);
                    refreshDone = true;
                    break;
                }
                else
                {
                    Quest2Logger.Write("View_BaseControl_ItemsList.ItemsListRefresh() unknown Control: " + itemListsAndControl[dol].GetType().Name + " in itemListsAndControl", LogEventCategory.Errors);
                }
            }

            return refreshDone;
        }

        /// <summary>
        /// просто обновляет контрол
        /// </summary>
        /// <param name="type">тип объекта</param>
        /// <returns>true - все обновилось
        /// false - чето пошло не так</returns>
        public bool ItemsListRefresh(Type type, DatabaseObject obj, ObjectOperation oper)
        {
            // Compares ItemType exactly with the resolved type that Refresh passes in. The
            // constructors store this delegate under ItemType, so a matching list exists for types
            // they registered. With no matching grid or tree the result is false, which makes
            // Refresh() stop at this type.
            bool refreshDone = false;
            foreach (DatabaseObjectList dol in itemListsAndControl.Keys)
            {
                if (dol.ItemType == type)
                {
                    if (itemListsAndControl[dol] is GridControl)
                    {
                        GridControl grid = itemListsAndControl[dol] as GridControl;

                        grid.Invoke(new WSUtils.DUpdateGridControl(WSUtils.UpdateGridControl), grid);
                        refreshDone = true;
                        break;
                    }
                    else if (itemListsAndControl[dol] is TreeList)
                    {
                        TreeList treeList = itemListsAndControl[dol] as TreeList;

                        treeList.Invoke(new WSUtils.DUpdateTreeList(WSUtils.UpdateTreeList), treeList);
                        refreshDone = true;
                        break;
                    }
                    else
                    {
                        Quest2Logger.Write("View_BaseControl_ItemsList.ItemsListRefresh() unknown Control: " + itemListsAndControl[dol].GetType().Name + " in itemListsAndControl", LogEventCategory.Errors);
                    }
                }
            }

            return refreshDone;
        }

        /// <summary>
        /// обновляет контрол перед удалением объекта из БД объектов
        /// </summary>
        /// <param name="type">тип объекта</param>
        /// <returns>true - все обновилось
        /// false - чето пошло не так</returns>
        public bool ItemsListBeforeRefresh(Type type, DatabaseObject obj, ObjectOperation oper)
        {
            // Acts only for ObjectOperation.Remove. Any other operation returns false, so
            // BeforeRefresh returns false for it as well.
            bool refreshDone = false;

            if (oper == ObjectOperation.Remove)
            {
                foreach (DatabaseObjectList dol in itemListsAndControl.Keys)
                {
                    if (dol.ItemType == type)
                    {
                        if (itemListsAndControl[dol] is GridControl)
                        {
                            GridControl grid = itemListsAndControl[dol] as GridControl;

                            // The grid's MainView and the removed object go to the unselect helper
                            // on the UI thread. For a tree, the tree itself is passed.
                            grid.Invoke(new WSUtils.DUnselectRemovingRow(WSUtils.UnselectRemovingRow), grid.MainView, obj);
                            refreshDone = true;
                            break;
                        }
                        else if (itemListsAndControl[dol] is TreeList)
                        {
                            TreeList treeList = itemListsAndControl[dol] as TreeList;

                            treeList.Invoke(new WSUtils.DUnselectRemovingNode(WSUtils.UnselectRemovingNode), treeList, obj);
                            refreshDone = true;
                            break;
                        }
                        else
                        {
                            Quest2Logger.Write("View_BaseControl_ItemsList.ItemsListRefresh() unknown Control: " + itemListsAndControl[dol].GetType().Name + " in itemListsAndControl", LogEventCategory.Errors);
                        }
                    }
                }
            }

            return refreshDone;
        }

        #endregion Методы
    }

    #region View_Editor

    /// <summary>
    /// Registers no delegates, so it owns no types: Refresh and BeforeRefresh return false for
    /// every object, and Refresh() returns false. It only links the model to an editor given
    /// through MyEditor.
    /// </summary>
    public class View_Editor_Absence : View
    {
        private Editor_Absence myEditor;
        public Editor_Absence MyEditor
        {
            set { this.myEditor = value; }
        }

        public View_Editor_Absence(Model model)
            : base(model)
        {
        }
    }

    /// <summary>
    /// Like View_Editor_Absence, this owns no types and ignores model notifications.
    /// </summary>
    public class View_Editor_AbsenceType : View
    {
        private Editor_AbsenceType myEditor;
        public Editor_AbsenceType MyEditor
        {
            set { this.myEditor = value; }
        }

        public View_Editor_AbsenceType(Model model)
            : base(model)
        {
        }
    }

    /// <summary>
    /// Owns no types. The editor comes only through the MyEditor setter.
    /// </summary>
    public class View_Editor_AccessPointGroup_APB : View
    {
        private Editor_AccessPointGroup_APB myEditor;
        public Editor_AccessPointGroup_APB MyEditor
        {
            set { this.myEditor = value; }
        }

        public View_Editor_AccessPointGroup_APB(Model model)
            : base(model)
        {
        }
    }

    public class View_Editor_AccessPointGroup_APB_AddLinks : View
    {
        #region Поля

        private Editor_AccessPointGroup_APB_AddLinks myEditor = null;

        /// <summary>
        /// Matches UpdateFreeAP, which takes no arguments and returns nothing, so it can be handed
        /// to Control.Invoke.
        /// </summary>
        public delegate void DUpdateFreeKeys();             // обновление списка свободных точек доступа

        #endregion Поля

        /// <summary>
        /// конструктор
        /// </summary>
        /// <param name="model"></param>
        /// <param name="myEditor"></param>
        public View_Editor_AccessPointGroup_APB_AddLinks(Model model, Editor_AccessPointGroup_APB_AddLinks myEditor)
            : base(model)
        {
            this.myEditor = myEditor;

            // Both types share one delegate. GetMyType also resolves unregistered subclasses of
            // AccessPointBase to it, so a change to such an access point redraws the free list
            // too.
            typesAndRefreshDelegates[typeof(AccessPointBase)] = new RefreshDelegate(FullItemsListRefresh);
            typesAndRefreshDelegates[typeof(AccessPointGroup_APB)] = new RefreshDelegate(FullItemsListRefresh);
        }

        public bool FullItemsListRefresh(Type type, DatabaseObject obj, ObjectOperation oper)
        {
            // myEditor must be non-null, since it is dereferenced here. The update runs on the
            // free-AP grid's UI thread, and the call waits for it.
            myEditor.gridControlFreeAP.Invoke(new DUpdateFreeKeys(myEditor.UpdateFreeAP));

            // Always true, so Refresh() never stops at these types.
            return true;
        }

    }

    /// <summary>
    /// Owns no types, so model changes do not reach this editor through the view.
    /// </summary>
    public class View_Editor_AccessPointQuest : View
    {
        private Editor_AccessPointQuest myEditor;
        public Editor_AccessPointQuest MyEditor
        {
            set { this.myEditor = value; }
        }

        public View_Editor_AccessPointQuest(Model model)
            : base(model)
        {
        }
    }

    /// <summary>
    /// Owns no types. The stored editor is set only through MyEditor.
    /// </summary>
    public class View_Editor_AccessRight : View
    {
        private Editor_AccessRight myEditor;
        public Editor_AccessRight MyEditor
        {
            set { this.myEditor = value; }
        }

        public View_Editor_AccessRight(Model model)
            : base(model)
        {
        }
    }

    /// <summary>
    /// Same shape as the other editor views: no delegates and a write-only editor reference.
    /// </summary>
    public class View_Editor_AccessRight_AddLink : View
    {
        private Editor_AccessRight_AddLink myEditor;
        public Editor_AccessRight_AddLink MyEditor
        {
            set { this.myEditor = value; }
        }

        public View_Editor_AccessRight_AddLink(Model model)
            : base(model)
        {
        }
    }

    /// <summary>
    /// Представление для Editor_Badge
    /// </summary>
    public class View_Editor_Badge : View
    {
        private Editor_Badge myEditor;
        public Editor_Badge MyEditor
        {
            set { this.myEditor = value; }
        }

        public View_Editor_Badge(Model model)
            : base(model)
        {
        }

        /// <summary>
        /// Готовит объект перед передачей в диалог
        /// </summary>
        /// <param name="dbObj">Готовый объект</param>
        public override bool PrepareDataForTransmiteToDialog(DatabaseObject dbObj, WorkStation.BaseEditor.EditorOperation currOperation)
        {
            // Objects that are not badges pass through with true.
            Badge badge = dbObj as Badge;

            if (badge == null)
            {
                return true;
            }

            // тут объект еще не появился в ДБ, поэтому нужно спросить у юзера что за контрол у нас появится
            if (currOperation == BaseEditor.EditorOperation.Append)
            {
                Ask_Badge dlgAskBadge = new Ask_Badge();
                dlgAskBadge.ShowDialog();

                // Closing or cancelling the dialog gives false, and the badge is left unchanged.
                bool result = dlgAskBadge.DialogResult == DialogResult.OK;

                if (result)
                {

                    // The user-badge choice sets Type 1 with width 86 and height 54. Any other
                    // choice sets Type 2 with width 100 and height 70.
                    if (dlgAskBadge.radioBadgeUser.Checked)
                    {
                        badge.Type = 1;
                        badge.badgeData.Width = 86;
                        badge.badgeData.Height = 54;
                    }
                    else
                    {
                        badge.Type = 2;
                        badge.badgeData.Width = 100;
                        badge.badgeData.Height = 70;
                    }
                }

                // A form shown with ShowDialog is not disposed on close, so it is disposed here on
                // both outcomes.
                dlgAskBadge.Dispose();
                return result;
            }

            // Operations other than Append ask nothing and return true.
            return true;
        }
    }

    /// <summary>
    /// Owns no types and only keeps the editor given through MyEditor.
    /// </summary>
    public class View_Editor_BaseWorkSchedule : View
    {
        private Editor_BaseWorkSchedule myEditor;
        public Editor_BaseWorkSchedule MyEditor
        {
            set { this.myEditor = value; }
        }

        public View_Editor_BaseWorkSchedule(Model model)
            : base(model)
        {
        }
    }

    #endregion View_Editor
}
