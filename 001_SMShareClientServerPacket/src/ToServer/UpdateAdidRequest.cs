/*
 * Declares the protobuf-net request that updates a user's Adid string. The device type goes at tag
 * 4 and the Adid at tag 5, after the identity fields.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class UpdateAdidRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "UpdateAdid.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public GlobalConsts.DeviceTypes DeviceType;

        [ProtoMember(5)]
        public string Adid;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        public string PageName
        {
            // Not serialized. It always returns NEW_PAGE_NAME.
            get { return NEW_PAGE_NAME; }
        }
    }
}
