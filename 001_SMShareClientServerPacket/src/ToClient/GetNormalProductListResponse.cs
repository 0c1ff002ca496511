/*
 * Reply that lists normal shop products as ShopNormalProductInfo entries, with only the general
 * failure, input and version codes.
 */
using System.Collections.Generic;

using ProtoBuf;

using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetNormalProductListResponse : IToClientPacketBase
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
        List<ShopNormalProductInfo> normalProductList;
        [ProtoMember(2)]
        public List<ShopNormalProductInfo> NormalProductList
        {
            // A null backing list is replaced on read by an empty one, which is kept, so the list
            // can be counted or looped over without a null check.
            get => (normalProductList == null) ? normalProductList = new List<ShopNormalProductInfo>() : normalProductList;
            set => normalProductList = value;
        } // 일반 상품 정보 리스트
    }
}
