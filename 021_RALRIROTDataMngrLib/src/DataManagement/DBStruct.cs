
namespace RALRIRO.TDataMngrLib.DataManagement
{
    /// <summary>
    /// Кешируемая структура настроек телетрека.
    /// </summary>
    internal struct MobitelCfg
    {
        /// <summary>
        /// Primary key of the cache and unique within it; a duplicate overwrites the earlier entry.
        /// </summary>
        public int MobitelID;
        /// <summary>
        /// Also a cache key, so two units with the same DevIdShort map to whichever was added last.
        /// </summary>
        public string DevIdShort;
        public long LastPacketID;
    }//end struct MobitelCfg

    /// <summary>
    /// Кешируемая структура окна пропусков данных.
    /// </summary>
    internal struct LostDataRange
    {
        public int MobitelID;
        /// <summary>
        /// Key for the whole lost-data cache, so it must be unique across all units, not only
        /// within one unit.
        /// </summary>
        public long BeginSrvPacketID;
        public long EndSrvPacketID;
    }//end LostDataRange

}//end namespace
