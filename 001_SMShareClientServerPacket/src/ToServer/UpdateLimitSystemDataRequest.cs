/*
 * Declares the protobuf-net request that sets a maximum count for one limit system. The system is
 * chosen by a GlobalConsts.LimitSystemTypes value at tag 4, with MaxCount at tag 5.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class UpdateLimitSystemDataRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "UpdateLimitSystemData.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public GlobalConsts.LimitSystemTypes LimitSystemType;

        [ProtoMember(5)]
        public int MaxCount;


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
