/*
 * Holds a Type supplied at construction plus a public string field.
 */
using System;

namespace Pribeza.Quest2.DatabaseProvider
{
    public class RecieverObject
    {
        public Type objectType = null;
        public string serializedObject = "";

        /// <summary>
        /// Sets only objectType, so serializedObject stays an empty string, not null, until
        /// assigned.
        /// </summary>
        public RecieverObject(Type objectType)
        {
            this.objectType = objectType;
        }
    }
}
