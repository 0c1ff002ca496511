/*
 * Describes a protobuf-net message that sends a whole TownAvataData object as its only payload, in
 * tag 4.
 */
using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class ChangeTownAvataRequest : IToServerPacketUser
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
        public TownAvataData ChangeTownUserAvata
        {
            // Never returns null. If the field is unset or has been assigned null, the getter
            // creates and caches a new TownAvataData.
            get { return changeTownUserAvata ?? (changeTownUserAvata = new TownAvataData()); }
            set { changeTownUserAvata = value; }
        }

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "ChangeTownAvata.aspx";

        TownAvataData changeTownUserAvata;
    }
}
