/*
 * Protobuf request to equip an inventory item as a town object. It sends the inventory item id and
 * the current town object slot.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class EquipTownObjectRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "EquipTownObject.aspx";
		#region IToServerPacketUser members
		[ProtoMember(1)]
		public long UserKey { get; set; }
		[ProtoMember(2)]
		public string UserUUID { get; set; }
		[ProtoMember(3)]
		public int ServerKey { get; set; }
		#endregion		
		public string PageName { get { return NEW_PAGE_NAME; } }
		[ProtoMember(4)]
		public int InventoryItemId;
		/// <summary>
		/// The property getter builds a new TownObjectSlot whenever this field is null, so a read
		/// returns a fresh slot rather than null when none was set.
		/// </summary>
		private TownObjectSlot currentTownObjectSlot;
		[ProtoMember(5)]
		public TownObjectSlot CurrentTownObjectSlot { get { return this.currentTownObjectSlot ?? (this.currentTownObjectSlot = new TownObjectSlot()); } set { this.currentTownObjectSlot = value; } }
	}
}
