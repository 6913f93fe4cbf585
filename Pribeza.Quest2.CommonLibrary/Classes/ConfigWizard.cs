/*
 * Wraps a named database object as a node in a configuration tree, keeping its type, id and parent
 * node id and resolving the real object through the model on each access. Properties such as Name,
 * ReadOnly and CanAdd delegate to that object and fall back to empty or restrictive values when it
 * cannot be found. ImageIndex picks an icon number from the element's type.
 */
using System;

using Pribeza.Quest2.CommonLibrary.Classes;


namespace Pribeza.Quest2.CommonLibrary.Classes
{
    public class ConfigElement : DatabaseObject
    {
        #region [Статические данные]
        /// <summary>
        /// Shared by all instances: the first node built gets id 0, the next gets 1, and so on for
        /// the lifetime of the process, independent of the element's own id.
        /// </summary>
        private static int counter = -1;
        #endregion [Статические данные]

        #region [Конструктор]
        public ConfigElement()
        { 
        }

        public ConfigElement(ModelBase model, DatabaseObjectWithName element, ConfigElement parent)
            : base(model)
        {
            this.elementType = element.GetType();
            this.elementId = element.Id;
            this.id = ++counter;
            if (parent != null)
            {
                // Stores the parent node's id, not the parent element's id; a root node gets -1.
                this.parentElementId = parent.Id;
            }
            else
            {
                this.parentElementId = -1;
            }
        }

        #endregion [Конструктор]

        #region [Свойства]

        // тип элемента.
        private Type elementType;

        // id элемента.
        private int elementId;

        // id родителя.
        private int parentElementId;
        public int ParentID
        {
            get { return this.parentElementId; }
        }

        // id картинки.
        public int ImageIndex
        {
            get
            {
                // The AccessPointBase subclass test runs first and the rest are exact type
                // matches, so a subclass of Controller_Quest that is not an access point gets -1.
                if (elementType.IsSubclassOf(typeof(AccessPointBase)))
                    return 4;
                if (elementType == typeof(Controller_Quest))
                    return 3;
                if (elementType == typeof(Device_Quest))
                    return 2;
                if (elementType == typeof(DeviceServer))
                    return 1;
                if (elementType == typeof(BusinessLogicalServer))
                    return 0;
                return -1;
            }
        }

        // элемент.
        public DatabaseObjectWithName Element
        {
            get
            {
                if (this.model != null)
                    return model.GetDatabaseObjectByID(elementType, elementId) as DatabaseObjectWithName;
                return null;
            }
        }

        public string Name
        {
            get
            {
                DatabaseObjectWithName element = Element;
                if (element != null)
                    return element.Name;
                return "";
            }
        }

        // Чтение только.
        public override bool ReadOnly
        {
            get
            {
                DatabaseObjectWithName element = Element;
                // A missing element counts as read-only, so a node whose object has gone cannot be
                // edited.
                return element == null || element.ReadOnly;
            }
        }

        // Можем добавить.
        public override bool CanAdd
        {
            get
            {
                DatabaseObjectWithName element = Element;
                // A node with a missing element cannot accept additions.
                return element != null && element.CanAdd;
            }
        }

        // Автоконфигурация.
        public bool CanAutoConfig
        {
            get
            {
                DatabaseObjectWithName element = Element;
                // Exact type match: only a DeviceServer itself, not a subclass of it, allows
                // auto-configuration.
                return element != null && element.GetType() == typeof(DeviceServer);
            }
        }

        // Check состояние.
        private en_Check checkFlag = en_Check.Unchecked;
        public en_Check CheckFlag
        {
            get { return this.checkFlag; }
            set { this.checkFlag = value; }
        }
        #endregion [Свойства]

    }
}
