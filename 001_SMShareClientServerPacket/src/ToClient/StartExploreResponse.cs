/*
 * Protobuf response to starting an exploration: a result code, the exploration id, the money,
 * stars and inventory item spent, and event data. The event's remaining start and end times travel
 * as TimeSpans. Two int-second properties sit on top of those TimeSpans and are not serialized.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class StartExploreResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        /// <summary>
        /// This is the widest set of failure codes among these responses, covering exploration
        /// state, currency, event data and item deduction.
        /// </summary>
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            InvalidExplorationID            = 546,
            ExistRunningExplore             = 547,
            CannotHelpedExploreFriend       = 549,
            AlradyCompletedExplore          = 551,
            NEED_SYNC_CURRENCY              = 511,
            INVALID_EVENT_INFO              = 558,
            NEED_SYNC_EVENT                 = 559,
            INVALID_DECREASE_ITEM           = 569,
        }
        [ProtoMember(2)]
        public int ExploreId;
        [ProtoMember(3)]
        public int UseMoney;
        [ProtoMember(4)]
        public int UseStar;
        [ProtoMember(5)]
        public int UseInventoryItemId;
        [ProtoMember(6)]
        public int UseInventoryItemCount;

        [ProtoMember(7)]
        public int EventKey;
        [ProtoMember(8)]
        public System.TimeSpan EventLeftEnableStartTime;
        [ProtoMember(9)]
        public System.TimeSpan EventLeftEnableEndTime;
        /// <summary>
        /// Reads EventLeftEnableStartTime in whole seconds through RoundDown.DoubleToInt32 and
        /// writes it back with TimeSpan.FromSeconds. For example, setting 30 stores a 30-second
        /// span. This property is not serialized.
        /// </summary>
        public int EventLeftEnableStartSecond
        {
            get
            {
                return OwlLibForUnity.Types.RoundDown.DoubleToInt32(EventLeftEnableStartTime.TotalSeconds);
            }
            set
            {
                EventLeftEnableStartTime = System.TimeSpan.FromSeconds(value);
            }
        }
        /// <summary>
        /// Applies the same conversion as EventLeftEnableStartSecond, but to
        /// EventLeftEnableEndTime.
        /// </summary>
        public int EventLeftEnableEndSecond
        {
            get
            {
                return OwlLibForUnity.Types.RoundDown.DoubleToInt32(EventLeftEnableEndTime.TotalSeconds);
            }
            set
            {
                EventLeftEnableEndTime = System.TimeSpan.FromSeconds(value);
            }
        }
    }
}
