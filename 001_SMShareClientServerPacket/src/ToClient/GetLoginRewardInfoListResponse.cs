/*
 * Server reply listing login reward entries, serialized with protobuf-net: a result code at tag 1
 * and the reward list at tag 2.
 */
using System.Collections.Generic;
using ProtoBuf;
using OwlLibForUnity.Types;
using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetLoginRewardInfoListResponse : IToClientPacketBase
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

        List<LoginRewardInfo> loginRewardList;
        [ProtoMember(2)]
        public List<LoginRewardInfo> LoginRewardList
        {
            // Lazily creates the list, so an empty reply reads as an empty list, not null.
            get { return loginRewardList ?? (loginRewardList = new List<LoginRewardInfo>()); }
            set { loginRewardList = value; }
        }
    }
}
