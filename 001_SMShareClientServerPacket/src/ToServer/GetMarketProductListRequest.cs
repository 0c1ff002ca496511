/*
 * Sends a market type plus shop and market version numbers as tags 1 to 3, with page name
 * GetMarketProductList.aspx.
 */
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;


namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract]
	public class GetMarketProductListRequest : IToServerPacketBase
	{
		[ProtoMember( 1 )] public GlobalConsts.MarketTypes	MarketType;
		[ProtoMember( 2 )] public int			ShopVersion;
		[ProtoMember( 3 )] public int			MarketVersion;

		public const string NEW_PAGE_NAME = "GetMarketProductList.aspx";
		public string PageName { get { return NEW_PAGE_NAME; } }
	}
}
