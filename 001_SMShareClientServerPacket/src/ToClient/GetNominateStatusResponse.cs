/*
 * Reply that describes whether the user can nominate, how many nominations exist against a
 * maximum, and two rewards. One reward is for the nominating owner and one for the nominated
 * target, each given as item type, id and count. The member names keep the spelling Nomiate as
 * written, and code that refers to them must use it too.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetNominateStatusResponse : IToClientPacketBase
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
        /// <summary>
        /// IsNominatable is sent as its own flag and is not derived here from the two counts below.
        /// </summary>
        [ProtoMember(2)]
        public bool IsNominatable;
        [ProtoMember(3)]
        public int NominatedCount;
        [ProtoMember(4)]
        public int MaxNominatedCount;
        [ProtoMember(5)]
        public GlobalConsts.ItemTypes NomiateOwnerRewardItemType;
        [ProtoMember(6)]
        public int NomiateOwnerRewardItemId;
        [ProtoMember(7)]
        public int NomiateOwnerRewardItemCount;
        [ProtoMember(8)]
        public GlobalConsts.ItemTypes NomiatedTargetRewardItemType;
        [ProtoMember(9)]
        public int NomiatedTargetRewardItemId;
        [ProtoMember(10)]
        public int NomiatedTargetRewardItemCount;
    }
}
