/*
 * Describes a protobuf-net message that acquires a talk collection by id. Its cost can be given in
 * money, stars or an item, and tags 9 to 11 repeat the current money, star and item count. Each
 * cost field is a plain int that defaults to zero when it is not set.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class AcquireRandomTalkCollectionRequest : IToServerPacketUser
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
        /// Tags 4 to 11 must stay stable across client and server builds, because protobuf-net
        /// matches fields by these numbers and not by their names.
        /// </summary>
        [ProtoMember(4)]
        public int TalkCollectionId;

        [ProtoMember(5)]
        public int UseMoney;

        [ProtoMember(6)]
        public int UseStar;

        [ProtoMember(7)]
        public int UseItemId;

        [ProtoMember(8)]
        public int UseItemCount;

        [ProtoMember(9)]
        public int CurrentMoney;

        [ProtoMember(10)]
        public int CurrentStar;

        [ProtoMember(11)]
        public int CurrentItemCount;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "AcquireRandomTalkCollection.aspx";
    }
}
