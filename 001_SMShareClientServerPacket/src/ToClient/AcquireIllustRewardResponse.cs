/*
 * Reply to an illustration reward claim: ResultNumber reports the outcome along with the illust id
 * and the type, id and count of the reward item. Results gives every code an explicit number, so
 * its entries can be reordered without changing what is sent.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class AcquireIllustRewardResponse : IToClientPacketBase
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            INVALID_REWARD_ITEM = 553,
            NEED_SYNC_ILLUST_REWARD_RECORD = 701,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        [ProtoMember(2)]
        public int IllustId;
        [ProtoMember(3)]
        public GlobalConsts.ItemTypes RewardItemType;
        [ProtoMember(4)]
        public int RewardItemId;
        [ProtoMember(5)]
        public int RewardItemCount;
    }
}
