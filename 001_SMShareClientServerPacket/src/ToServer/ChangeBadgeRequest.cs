/*
 * Describes a protobuf-net message that puts a badge, given by a short id, into a slot chosen by
 * the BadgeSlotNumber enum.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class ChangeBadgeRequest : IToServerPacketUser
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
        /// The slot is sent as the enum's integer value, so renumbering BadgeSlotNumber changes
        /// which slot old messages point to.
        /// </summary>
        [ProtoMember(4)]
        public GlobalConsts.BadgeSlotNumber BadgeSlotNumber;

        [ProtoMember(5)]
        public short BadgeId;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "ChangeBadge.aspx";
    }
}
