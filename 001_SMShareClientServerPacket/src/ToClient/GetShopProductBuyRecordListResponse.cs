/*
 * Server reply carrying shop purchase records as a list of longs, which ToShareUserDataFormat
 * wraps into the shared LinearDataStorageWithEnable format under a fixed key.
 */
using System.Collections.Generic;
using ProtoBuf;
using ShareUserGameDataFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetShopProductBuyRecordListResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            UnkownFailed = 2
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        List<long> shopProductBuyRecordGroupList;
        [ProtoMember(2)]
        public List<long> ShopProductBuyRecordGroupList
        {
            get { return shopProductBuyRecordGroupList ?? (shopProductBuyRecordGroupList = new List<long>()); }
            set { shopProductBuyRecordGroupList = value; }
        }

        /// <summary>
        /// Builds a new wrapper on every call over ShopProductBuyRecordGroupList, whose getter
        /// ensures the list is non-null; the 60 argument is passed as it stands.
        /// </summary>
        public LinearDataStorageWithEnable ToShareUserDataFormat()
        {
            return new LinearDataStorageWithEnable("SHOP_PRODUCT_BUY_RECORD",
                ShopProductBuyRecordGroupList, 60);
        }
    }
}
