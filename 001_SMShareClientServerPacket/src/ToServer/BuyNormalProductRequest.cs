/*
 * Describes a protobuf-net message that buys a shop product with a cost given as a currency type
 * and an amount. It also sends a current value for that currency type. Up to three rewards follow,
 * each a type, id and count triple in tags 8 to 10, 11 to 13 and 14 to 16. Unused reward slots
 * keep their default values: zero for the ints and the zero value of the ItemTypes enum.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class BuyNormalProductRequest : IToServerPacketUser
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
        public int ShopProductId;

        /// <summary>
        /// CostType chooses which currency CostAmount and CurrenctValueWithCostType refer to. All
        /// three travel as integers.
        /// </summary>
        [ProtoMember(5)]
        public GlobalConsts.CurrencyTypes CostType;

        [ProtoMember(6)]
        public int CostAmount;

        [ProtoMember(7)]
        public int CurrenctValueWithCostType;

        /// <summary>
        /// Reward slot 1, with tags 8 to 10. Slots 2 and 3 repeat the same pattern, and only the
        /// tag numbers tell them apart on the wire.
        /// </summary>
        [ProtoMember(8)]
        public GlobalConsts.ItemTypes RewardItemType_1
        {
            get;set;
        }


        [ProtoMember(9)]
        public int RewardItemId_1
        {
            get;
            set;
        }

        [ProtoMember(10)]
        public int RewardItemCount_1
        {
            get;
            set;
        }

        [ProtoMember(11)]
        public GlobalConsts.ItemTypes RewardItemType_2
        {
            get;
            set;
        }


        [ProtoMember(12)]
        public int RewardItemId_2
        {
            get;
            set;
        }

        [ProtoMember(13)]
        public int RewardItemCount_2
        {
            get;
            set;
        }

        [ProtoMember(14)]
        public GlobalConsts.ItemTypes RewardItemType_3
        {
            get;
            set;
        }


        [ProtoMember(15)]
        public int RewardItemId_3
        {
            get;
            set;
        }

        [ProtoMember(16)]
        public int RewardItemCount_3
        {
            get;
            set;
        }

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "BuyNormalProduct.aspx";
    }
}
