/*
 * Protobuf request carrying an agree flag and a target nickname, together with the device type and
 * the Adid string, after the three shared identity members.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class ConfirmNominateRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "ConfirmNominate.aspx";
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
		/// IsAgree is false unless the sender sets it, because false is the default value of a C#
		/// bool field.
		/// </summary>
		[ProtoMember(4)]
		public bool IsAgree;
		[ProtoMember(5)]
		public string TargetNickName;
		[ProtoMember(6)]
		public GlobalConsts.DeviceTypes DeviceType;
		[ProtoMember(7)]
		public string Adid;
	}
}
