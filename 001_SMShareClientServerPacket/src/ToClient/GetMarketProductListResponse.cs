/*
 * Reply that lists market products as ShopMarketProductInfo entries. Like
 * GetNormalProductListResponse, it has no account-not-found code, only the general failure, input
 * and version codes.
 */
using System.Collections.Generic;

using ProtoBuf;

using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetMarketProductListResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
        }

        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        List<ShopMarketProductInfo> marketProductList;
        [ProtoMember(2)]
        public List<ShopMarketProductInfo> MarketProductList
        {
            // The getter is null-safe: a missing list becomes an empty one, which is kept for
            // later reads.
            get => (marketProductList == null) ? marketProductList = new List<ShopMarketProductInfo>() : marketProductList;
            set => marketProductList = value;
        }
    }
}
