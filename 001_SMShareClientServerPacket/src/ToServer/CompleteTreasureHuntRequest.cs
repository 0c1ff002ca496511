/*
 * Describes a protobuf-net message that completes a treasure hunt slot. It carries a star cost, a
 * money and star reward, a composite mandrake id and two inventory rewards given as id and count
 * pairs. Tags 13 and 14 give the treasure hunt's mandrake type and id.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class CompleteTreasureHuntRequest : IToServerPacketUser
    {
        [ProtoMember(1)]
        public long UserKey
        {
            get;
            set;
        }

        [ProtoMember(2)]
        public string UserUUID
        {
            get;
            set;
        }

        [ProtoMember(3)]
        public int ServerKey
        {
            get;
            set;
        }

        [ProtoMember(4)]
        public short TreasureHuntSlotIdx;

        [ProtoMember(5)]
        public int UseStar;

        [ProtoMember(6)]
        public int RewardMoney;

        [ProtoMember(7)]
        public int RewardStar;

        [ProtoMember(8)]
        public int RewardMandrakeCompositeId;

        [ProtoMember(9)]
        public int RewardInventoryItemId;

        [ProtoMember(10)]
        public int RewardInventoryItemCount;

        /// <summary>
        /// The second inventory reward pair. It sits in tags 11 and 12 because tags 9 and 10
        /// already hold the first pair.
        /// </summary>
        [ProtoMember(11)]
        public int RewardInventoryItemId_2;

        [ProtoMember(12)]
        public int RewardInventoryItemCount_2;

        [ProtoMember(13)]
        public GlobalConsts.MandrakeTypes TreasureHuntMandrakeType;

        [ProtoMember(14)]
        public int TreasureHuntMandrakeId;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "CompleteTreasureHunt.aspx";
    }
}
