/*
 * Protobuf request carrying a list of town object slots to move, after the three shared identity
 * members.
 */
using System.Collections.Generic;
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class MoveTownObjectRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "MoveTownObject.aspx";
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
		/// The MoveObjectList getter replaces a null value here with a new empty list, so callers
		/// can add slots without a null check, even after null has been set.
		/// </summary>
		private List<TownObjectSlot> moveObjectList;
		[ProtoMember(4)]
		public List<TownObjectSlot> MoveObjectList { get { return this.moveObjectList ?? (this.moveObjectList = new List<TownObjectSlot>()); } set { this.moveObjectList = value; } }
	}
}
