/*
 * Describes a protobuf-net message that sets three town ids: foreground, background and tile. Each
 * travels as a separate int tag.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class ChangeTownRequest : IToServerPacketUser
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
        public int TownForegoundId;

        [ProtoMember(5)]
        public int TownBackgoundId;

        [ProtoMember(6)]
        public int TownTileId;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "ChangeTown.aspx";
    }
}
