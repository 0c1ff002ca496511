/*
 * A protobuf-net message for a request to the server that names the user and server, a login day,
 * and one reward item by type, id and count.
 */
using System;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public partial class AcquireLoginRewardRequest : ClientServerPacketBase
    {
        /// <summary>
        /// ProtoMember numbers are the wire tags, so renumbering or reusing one stops older packets
        /// from decoding into the same properties.
        /// </summary>
        [ProtoMember(1)]
        public Int64 UserKey { get; set; }
        [ProtoMember(2)]
        public String UserUUID { get; set; }
        [ProtoMember(3)]
        public Int32 ServerKey { get; set; }

        [ProtoMember(4)]
        public Int16 RewardLoginDay { get; set; }

        [ProtoMember(5)]
        public SM_Share.GlobalConsts.ItemTypes RewardItemType { get; set; }
        [ProtoMember(6)]
        public Int32 RewardItemID { get; set; }
        [ProtoMember(7)]
        public Int32 RewardItemCount { get; set; }
    }
}
