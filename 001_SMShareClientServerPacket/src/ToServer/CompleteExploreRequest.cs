/*
 * Describes a protobuf-net message that completes an explore by id. It carries an unlimited-type
 * flag, an explored count and an experience amount. The bool at tag 4 is false when it is not set.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class CompleteExploreRequest : IToServerPacketUser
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
        public bool IsUnlimitedType;

        [ProtoMember(5)]
        public int ExploreId;

        [ProtoMember(6)]
        public int ExploredCount;

        [ProtoMember(7)]
        public int AcquireExp;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "CompleteExplore.aspx";
    }
}
