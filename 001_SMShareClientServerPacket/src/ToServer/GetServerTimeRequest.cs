/*
 * Server-time request sending one integer, RandomValue, as tag 1, with page name
 * GetServerTime.aspx.
 */
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract]
	public class GetServerTimeRequest : IToServerPacketBase
	{
		[ProtoMember( 1 )] public int			RandomValue;

		public const string NEW_PAGE_NAME = "GetServerTime.aspx";
		public string PageName { get { return NEW_PAGE_NAME; } }
	}
}
