/*
 * Declares the protobuf-net request to reset a treasure hunt, with six slots as separate fields
 * rather than a list. Slot n has a GlobalConsts.MandrakeTypes type at tag 2n+2 and an int mandrake
 * id at tag 2n+3.
 */
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class ResetTreasureHuntRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "ResetTreasureHunt.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public GlobalConsts.MandrakeTypes Slot_1_MandrakeType;

        /// <summary>
        /// Example of the tag pattern: slot 1 uses tags 4 and 5, and slot 3 uses tags 8 and 9.
        /// </summary>
        [ProtoMember(5)]
        public int Slot_1_MandrakeId;

        [ProtoMember(6)]
        public GlobalConsts.MandrakeTypes Slot_2_MandrakeType;

        [ProtoMember(7)]
        public int Slot_2_MandrakeId;

        [ProtoMember(8)]
        public GlobalConsts.MandrakeTypes Slot_3_MandrakeType;

        [ProtoMember(9)]
        public int Slot_3_MandrakeId;

        [ProtoMember(10)]
        public GlobalConsts.MandrakeTypes Slot_4_MandrakeType;

        [ProtoMember(11)]
        public int Slot_4_MandrakeId;

        [ProtoMember(12)]
        public GlobalConsts.MandrakeTypes Slot_5_MandrakeType;

        [ProtoMember(13)]
        public int Slot_5_MandrakeId;

        [ProtoMember(14)]
        public GlobalConsts.MandrakeTypes Slot_6_MandrakeType;

        /// <summary>
        /// Tag 15 is the highest used. The identity properties take tags 1 to 3.
        /// </summary>
        [ProtoMember(15)]
        public int Slot_6_MandrakeId;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
