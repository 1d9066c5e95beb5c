/*
 * Holds the app's enumerations; here only the battery states, with Unknown first so it is the
 * default value.
 */
namespace ExplorerDx.Models
{
    /// <summary>
    /// 列挙体
    /// </summary>
    public static class EnumeratedType
    {
        // バッテリー状態
        public enum BatteryStatus
        {
            Unknown,
            Charging,
            Discharging,
            NotCharging,
            Full
        }
    }
}
