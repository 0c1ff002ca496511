/*
 * Wire record for one town avatar slot, holding the avatar id, a packed dress field, and unlock
 * and master flags. ToShareUserDataFormat and FromShareUserDataFormat convert it to and from
 * TownUserAvataData.
 */
using ProtoBuf;
using ShareUserGameDataFormat;

namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract()]
    public class TownAvataData
    {
        [ProtoMember(1)]
        public short TownAvataSlot;
        [ProtoMember(2)]
        public int TownAvataId;
        [ProtoMember(3)]
        public int TownAvataDressField;
        [ProtoMember(4)]
        public bool IsMasterAvata;
        [ProtoMember(5)]
        public bool IsUnlock;

        public TownUserAvataData ToShareUserDataFormat()
        {
            // The constructor takes IsUnlock before IsMasterAvata, the reverse of this class's
            // field order.
            return new TownUserAvataData(this.TownAvataSlot, this.TownAvataId, this.TownAvataDressField, this.IsUnlock, this.IsMasterAvata);
        }

        /// <summary>
        /// The dress value is read back from TownAvataDressState.avataDressField rather than from a
        /// plain property.
        /// </summary>
        static public TownAvataData FromShareUserDataFormat(TownUserAvataData data)
        {
            TownAvataData townAvataData = new TownAvataData()
            {
                TownAvataSlot = data.TownAvataSlot,
                TownAvataId = data.TownAvataId,
                TownAvataDressField = data.TownAvataDressState.avataDressField,
                IsUnlock = data.IsUnlock,
                IsMasterAvata = data.IsMasterAvata
            };

            return townAvataData;
        }
    }


}
