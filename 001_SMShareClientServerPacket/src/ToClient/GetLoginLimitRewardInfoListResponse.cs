/*
 * Reply that lists login reward entries as LoginRewardInfo items under ResultNumber.
 */
using System.Collections.Generic;

using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetLoginLimitRewardInfoListResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        List<LoginRewardInfo> loginRewardList;
        [ProtoMember(2)]
        public List<LoginRewardInfo> LoginRewardList 
        {
            // Reading the list never yields null: a null backing field is replaced with a new
            // empty list, which is stored and reused by later reads. To a reader, a reply with an
            // empty list and a reply with no list look the same.
            get => (loginRewardList == null) ? loginRewardList = new List<LoginRewardInfo>() : loginRewardList; 
            set => loginRewardList = value; 
        }
    }
}
