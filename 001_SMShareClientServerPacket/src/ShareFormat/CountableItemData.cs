/*
 * Protobuf contract for an item type, id and count, used as one countable item entry.
 */
using ProtoBuf;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ShareFormat
{
  [ProtoContract]
  public class CountableItemData
  {
    [ProtoMember(1)]
    public GlobalConsts.ItemTypes ItemType { get; set; }

    [ProtoMember(2)]
    public int ItemId { get; set; }

    [ProtoMember(3)]
    public int ItemCount { get; set; }

    public CountableItemData()
    {

    }

    public CountableItemData(GlobalConsts.ItemTypes itemType, int itemId, int itemCount)
    {
      ItemType = itemType;
      ItemId = itemId;
      ItemCount = itemCount;
    }

    /// <summary>
    /// Only ItemId decides emptiness, so id 0 is empty even with a nonzero count or a type other
    /// than NONE.
    /// </summary>
    public bool IsEmpty() { if (ItemId == 0) return true; return false; }

    public static CountableItemData CreateEmptyData() {return new CountableItemData (GlobalConsts.ItemTypes.NONE, 0, 0); }
  }
}
