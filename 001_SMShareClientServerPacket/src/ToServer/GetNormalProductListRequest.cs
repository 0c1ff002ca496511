/*
 * Sends only a shop version number as tag 1, with page name GetNormalProductList.aspx.
 */
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;


namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract]
	public class GetNormalProductListRequest : IToServerPacketBase
	{
		[ProtoMember( 1 )] public int			ShopVersion;

		public const string NEW_PAGE_NAME = "GetNormalProductList.aspx";
		public string PageName { get { return NEW_PAGE_NAME; } }
	}
}
