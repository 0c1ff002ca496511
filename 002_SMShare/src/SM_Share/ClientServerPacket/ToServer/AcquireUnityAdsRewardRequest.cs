/*
 * A protobuf-net request tied to one flowerpot slot, carrying a time reduction, the next cooldown
 * interval and a running total play count.
 */
using System;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
	using System;
    using ClientServerPacket.ShareFormat;

    [ProtoContract]
    public partial class AcquireUnityAdsRewardRequest : ClientServerPacketBase
    {
        [ProtoMember(1)]
        public Int64 UserKey { get; set; }

        [ProtoMember(2)]
        public String UserUUID { get; set; }

        [ProtoMember(3)]
        public Int32 ServerKey { get; set; }

        [ProtoMember(4)]
        public Int16 FlowerpotSlotId { get; set; }

        /// <summary>
        /// Both TimeSpan members are value types, so an unset one is TimeSpan.Zero rather than
        /// null.
        /// </summary>
        [ProtoMember(5)]
        public TimeSpan ReduceTime { get; set; }

        [ProtoMember(6)]
        public TimeSpan NextCoolDownInterval { get; set; }

        [ProtoMember(7)]
        public Int32 CurrentTotalPlayCount { get; set; }
    }
}
