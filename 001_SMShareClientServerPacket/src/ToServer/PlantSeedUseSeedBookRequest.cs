/*
 * Protobuf request to plant with a seed book in one flowerpot slot. It sends the slot's current
 * plant type and its seed, mandrake and talk collection ids, then the new ids, a display type and
 * an interval, with an int-seconds view of that interval.
 */
using ProtoBuf;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.Constants;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
	[ProtoContract()]
	public class PlantSeedUseSeedBookRequest : IToServerPacketUser
	{
		public const string NEW_PAGE_NAME = "PlantSeedUseSeedBook.aspx";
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
		/// FlowerpotSlotId and PlantDisplayType are shorts, so each is limited to -32768 to 32767.
		/// </summary>
		[ProtoMember(4)]
		public short FlowerpotSlotId;
		[ProtoMember(5)]
		public GlobalConsts.PlantTypes CurrentPlantType;
		[ProtoMember(6)]
		public int CurrentSeedId;
		[ProtoMember(7)]
		public int CurrentMandrakeId;
		[ProtoMember(8)]
		public int CurrentTalkCollectionId;
		[ProtoMember(9)]
		public int PlantSeedId;
		[ProtoMember(10)]
		public int PlantMandrakeId;
		[ProtoMember(11)]
		public int PlantTalkCollectionId;
		[ProtoMember(12)]
		public short PlantDisplayType;
		[ProtoMember(13)]
		public System.TimeSpan PlantIntervalTime;
		/// <summary>
		/// Untagged, so only PlantIntervalTime is serialized. Setting 3600 stores
		/// TimeSpan.FromSeconds(3600), which is one hour, and reading it passes TotalSeconds 3600.0
		/// through RoundDown.DoubleToInt32.
		/// </summary>
		public int PlantIntervalSecond
		{
			get { return RoundDown.DoubleToInt32(PlantIntervalTime.TotalSeconds); }
			set { PlantIntervalTime = System.TimeSpan.FromSeconds(value); }
		}
	}
}
