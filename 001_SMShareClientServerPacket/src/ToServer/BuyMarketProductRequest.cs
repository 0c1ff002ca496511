/*
 * Describes a protobuf-net message that buys a shop product through a market. The market is chosen
 * by an enum, and the message carries an order id and a receipt token. OrderId defaults to an
 * empty string, but ReceiptToken has no default.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class BuyMarketProductRequest : IToServerPacketUser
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
        public GlobalConsts.MarketTypes MarketType;

        [ProtoMember(5)]
        public string OrderId
        {
            // Returns string.Empty in place of null and stores it in the backing field, so reads
            // never give null even after null has been assigned.
            get { return orderId ?? (orderId = string.Empty); }
            set { orderId = value; }
        }

        /// <summary>
        /// A plain field with no default, so it stays null unless it is set.
        /// </summary>
        [ProtoMember(6)]
        public string ReceiptToken;

        [ProtoMember(7)]
        public int ShopProductId;

        string orderId;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "BuyMarketProduct.aspx";
    }
}
