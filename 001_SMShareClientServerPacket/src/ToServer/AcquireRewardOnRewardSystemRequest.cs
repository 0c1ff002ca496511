/*
 * Declares the protobuf-net request to acquire a reward record. Tags 1 to 3 carry the user
 * identity, and the record is named by RewardRecordType and RewardRecordId at tags 4 and 5.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class AcquireRewardOnRewardSystemRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "AcquireRewardOnRewardSystem.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public int RewardRecordType;

        [ProtoMember(5)]
        public int RewardRecordId;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        /// <summary>
        /// Not a ProtoMember, so it is never serialized. It only returns the constant page name.
        /// </summary>
        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
