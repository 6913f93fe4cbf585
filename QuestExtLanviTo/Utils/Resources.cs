/*
 * Gives shared access to the QuestExtLanviTo.Resources resource set stored in this assembly.
 */
using System.Resources;
using System.Reflection;

namespace QuestExtLanviTo.Utils
{
    public class Resources
    {
        private static System.Resources.ResourceManager _resourceManager = null;

        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created on first access and kept for all later calls.
                if (_resourceManager==null)
                {
                    _resourceManager = new ResourceManager("QuestExtLanviTo.Resources",typeof(Resources).Assembly);
                }
                return _resourceManager;
            }
        }
    }
}
