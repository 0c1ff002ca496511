/*
 * Declares the protobuf-net request to sell an inventory item. It gives the item id, how many to
 * sell, the money gained and the count currently held.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class SellInventoryItemRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "SellInventoryItem.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public int SellInventoryItemId;

        [ProtoMember(5)]
        public int SellInventoryItemCount;

        [ProtoMember(6)]
        public int AcquireMoney;

        /// <summary>
        /// Sent alongside SellInventoryItemCount as a separate field. The packet itself does not
        /// compare the two.
        /// </summary>
        [ProtoMember(7)]
        public int CurrentSellInventoryItemCount;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
