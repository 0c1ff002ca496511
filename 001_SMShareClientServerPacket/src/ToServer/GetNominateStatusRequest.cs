/*
 * Protobuf request that adds the device type and an Adid string to the three shared identity
 * members.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class GetNominateStatusRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "GetNominateStatus.aspx";
		#region IToServerPacketUser members
		[ProtoMember(1)]
		public long UserKey { get; set; }
		[ProtoMember(2)]
		public string UserUUID { get; set; }
		[ProtoMember(3)]
		public int ServerKey { get; set; }
		#endregion		
		public string PageName { get { return NEW_PAGE_NAME; } }
		/// <summary>
		/// DeviceTypes is serialized as its integer value, so both ends need matching enum
		/// definitions for this field to mean the same device.
		/// </summary>
		[ProtoMember(4)]
		public GlobalConsts.DeviceTypes DeviceType;
		[ProtoMember(5)]
		public string Adid;
	}
}
