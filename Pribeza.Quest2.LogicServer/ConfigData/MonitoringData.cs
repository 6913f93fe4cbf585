using Pribeza.Quest2.CommonLibrary;
using Pribeza.Quest2.CommonLibrary.Classes.ConfigData;

namespace Pribeza.Quest2.LogicServer.ConfigData
{
  /// <summary>
  /// Summary description for MonitoringData.
  /// </summary>
  public class MonitoringData : Monitoring
  {
    /// <summary>
    /// Adds no members; all settings come from the Monitoring base.
    /// </summary>
    public MonitoringData() : base()
    {
    }
  }
}
