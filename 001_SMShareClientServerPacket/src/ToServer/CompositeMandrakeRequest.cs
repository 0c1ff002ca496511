/*
 * Describes a protobuf-net message that combines up to three items, each an id and count pair,
 * into a composite mandrake. It carries money and star costs and an experience amount. It also
 * sends a current count for each used item and current money and star values.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class CompositeMandrakeRequest : IToServerPacketUser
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

        /// <summary>
        /// The used items sit in tags 4 to 9 as three id and count pairs. Their current counts
        /// follow in tags 14 to 16, in the same order.
        /// </summary>
        [ProtoMember(4)]
        public int UseItemId_1;

        [ProtoMember(5)]
        public int UseItemCount_1;

        [ProtoMember(6)]
        public int UseItemId_2;

        [ProtoMember(7)]
        public int UseItemCount_2;

        [ProtoMember(8)]
        public int UseItemId_3;

        [ProtoMember(9)]
        public int UseItemCount_3;

        [ProtoMember(10)]
        public int AcquireCompositeMandrakeId;

        [ProtoMember(11)]
        public int UseMoney;

        [ProtoMember(12)]
        public int UseStar;

        [ProtoMember(13)]
        public int AcquireExp;

        /// <summary>
        /// UseItemCurrentCount_1 to _3 line up with UseItemId_1 to _3, so reordering one group
        /// without the other would pair counts with the wrong item.
        /// </summary>
        [ProtoMember(14)]
        public int UseItemCurrentCount_1;

        [ProtoMember(15)]
        public int UseItemCurrentCount_2;

        [ProtoMember(16)]
        public int UseItemCurrentCount_3;

        [ProtoMember(17)]
        public int CurrentMoney;

        [ProtoMember(18)]
        public int CurrentStar;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "CompositeMandrake.aspx";
    }
}
