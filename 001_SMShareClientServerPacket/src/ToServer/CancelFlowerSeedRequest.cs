/*
 * Describes a protobuf-net message that cancels the seed in one flowerpot slot. It carries the
 * seed, mandrake and talk collection ids currently in that slot.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class CancelFlowerSeedRequest : IToServerPacketUser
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

        /// <summary>
        /// The slot id is a short, matching FlowerpotSlotId in AcquireUnityAdsRewardRequest.
        /// </summary>
        [ProtoMember(4)]
        public short FlowerpotSlotId;

        [ProtoMember(5)]
        public int CurrentSeedId;

        [ProtoMember(6)]
        public int CurrentMandrakeId;

        [ProtoMember(7)]
        public int CurrentTalkCollectionId;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "CancelFlowerSeed.aspx";
    }
}
