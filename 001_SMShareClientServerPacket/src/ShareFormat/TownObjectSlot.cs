/*
 * Wire record placing one object, by slot type and slot id, at an X/Y position.
 */
using ProtoBuf;

/// <summary>
///  家/ポケット対応オブジェクト
///  どの家にどのオブジェクトを配置するのか、その対応情報を扱う
/// </summary>
namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract()]
    public class TownObjectSlot
    {
        [ProtoMember(1)]
        public GlobalConsts.TownObjectSlotTypes TownObjectSlotType;
        [ProtoMember(2)]
        public short SlotId;
        [ProtoMember(3)]
        public int ObjectId;
        [ProtoMember(4)]
        public double PositionX;
        [ProtoMember(5)]
        public double PositionY;

        /// <summary>
        /// DBへのINSERT(空データ設定)時だけ使う
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // An ObjectId of 0 counts as empty, whatever the slot type, slot id or position hold.
            if (this.ObjectId == 0) return true;
            return false;
        }
    }
}
