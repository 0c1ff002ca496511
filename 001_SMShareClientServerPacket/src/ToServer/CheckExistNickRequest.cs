using ProtoBuf;
using ProtoBuf.Meta;
#if OUT_SERVER || UNITY
#endif

namespace SM_Share.ClientServerPacket.ToServer
{
	#region CheckExistNickRequest
    [ProtoContract]
    public class CheckExistNickRequest : IToServerPacketBase
    {
        public const string NEW_PAGE_NAME = "CheckExistNick.aspx";
        public string PageName { get { return NEW_PAGE_NAME; } }

        [ProtoMember(1)]
        public string Nick;        
    }
	#endregion
}
