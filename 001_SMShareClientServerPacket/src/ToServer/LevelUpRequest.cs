/*
 * Declares the protobuf-net level-up request. It sends CurrentLevel and MaxExpOnCurrentLevel at
 * tags 4 and 5, after the identity fields in tags 1 to 3.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class LevelUpRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "LevelUp.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public int CurrentLevel;

        [ProtoMember(5)]
        public int MaxExpOnCurrentLevel;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        /// <summary>
        /// Not serialized. It always returns NEW_PAGE_NAME.
        /// </summary>
        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
