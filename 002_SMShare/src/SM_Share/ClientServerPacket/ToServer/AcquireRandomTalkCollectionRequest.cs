/*
 * A protobuf-net request to acquire a talk collection entry by id. It states what is spent in
 * money, stars and one item, followed by the current money, star and item balances.
 */
using System;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public partial class AcquireRandomTalkCollectionRequest : ClientServerPacketBase
    {
        [ProtoMember(1)]
        public Int64 UserKey { get; set; }
        [ProtoMember(2)]
        public String UserUUID { get; set; }
        [ProtoMember(3)]
        public Int32 ServerKey { get; set; }

        [ProtoMember(4)]
        public Int32 TalkCollectionId { get; set; }
        [ProtoMember(5)]
        public Int32 UseMoney { get; set; }
        [ProtoMember(6)]
        public Int32 UseStar { get; set; }
        [ProtoMember(7)]
        public Int32 UseItemId { get; set; }
        [ProtoMember(8)]
        public Int32 UseItemCount { get; set; }

        /// <summary>
        /// The Current values sit beside the Use amounts, and this class enforces no relation
        /// between them, such as current being at least what is spent.
        /// </summary>
        [ProtoMember(9)]
        public Int32 CurrentMoney { get; set; }
        [ProtoMember(10)]
        public Int32 CurrentStar { get; set; }
        [ProtoMember(11)]
        public Int32 CurrentItemCount { get; set; }
    }
}
