namespace Pribeza.Quest2.CommonLibrary.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class CommonLibraryRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal CommonLibraryRes() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Pribeza.Quest2.CommonLibrary.Resources.CommonLibraryRes", typeof(CommonLibraryRes).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
