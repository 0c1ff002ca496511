/*
 * Describes a protobuf-net message that changes the avatar and its illustration. It sends money
 * and star costs, the current money and star values, and the current avatar and illustration ids.
 * The new and current values sit in separate tags: 4 and 5 for the new avatar, 10 and 11 for the
 * current one.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class ChangeAvataRequest : IToServerPacketUser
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
        public int AvataId;

        [ProtoMember(5)]
        public int AvataIllustId;

        [ProtoMember(6)]
        public int UseMoney;

        [ProtoMember(7)]
        public int UseStar;

        [ProtoMember(8)]
        public int CurrentMoney;

        [ProtoMember(9)]
        public int CurrentStar;

        [ProtoMember(10)]
        public int CurrentAvataId;

        [ProtoMember(11)]
        public int CurrentAvataIllustId;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "ChangeAvata.aspx";
    }
}
