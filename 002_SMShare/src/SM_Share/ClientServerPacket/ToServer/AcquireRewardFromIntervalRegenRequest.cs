/*
 * Serialized with protobuf-net, this request names an interval regen type and lists the countable
 * items to acquire from it. It also gives how many regen uses this spends and the current use
 * count.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    using ClientServerPacket.ShareFormat;

	[ProtoContract]
    public partial class AcquireRewardFromIntervalRegenRequest : ClientServerPacketBase
    {
        [ProtoMember(1)]
        public Int64 UserKey { get; set; }

        [ProtoMember(2)]
        public String UserUUID { get; set; }

        [ProtoMember(3)]
        public Int32 ServerKey { get; set; }

        [ProtoMember(4)]
        public GlobalConsts.IntervalRegenTypes IntervalRegenType { get; set; }

        /// <summary>
        /// No initializer is given, so the list is null until something assigns it.
        /// </summary>
        [ProtoMember(5)]
		public List<CountableItemData> AcquireItemList { get; set; }

        [ProtoMember(6)]
        public Int32 UseIntervalRegenCount { get; set; }

        [ProtoMember(7)]
        public Int32 CurrentUseIntervalRegenCount { get; set; }
    }
}
