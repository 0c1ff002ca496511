/*
 * Carries a bit set as indexed rows of 64-bit words for protobuf transfer. Both helpers sort the
 * caller's list by GroupRowIndex and then walk each row's words in order. ToBleanList expands the
 * words into bools through BitUtil.ToList with the chunk size. ToLinearDataStorageWithEnable hands
 * the joined words to a LinearDataStorageWithEnable.
 */
using ProtoBuf;
using System.Collections.Generic;
using ShareGameDataStorage = ShareUserGameDataFormat;

namespace SM_Share.ClientServerPacket.ShareFormat
{
  [ProtoContract]
  public class BitGroupListRow
  {
    [ProtoMember(1)]
    public short GroupRowIndex;

    private List<long> rowList;

    [ProtoMember(2)]
    public List<long> RowList { get { return rowList ?? (rowList = new List<long>()); } set { rowList = value; } }

    public static List<bool> ToBleanList(List<BitGroupListRow> rowList, int chunkBlockSize)
    {
      // The sort changes the list passed in; List.Sort is unstable, so rows with equal
      // GroupRowIndex may come out in either order.
      rowList.Sort((left, right) =>
      {
        return left.GroupRowIndex.CompareTo(right.GroupRowIndex);
      });

      List<bool> r = new List<bool>();

      foreach (var x in rowList)
        foreach (var y in x.RowList)
        {
          BitUtil.ToList(ref r, y, chunkBlockSize);
        }
      return r;
    }

    public static ShareGameDataStorage.LinearDataStorageWithEnable ToLinearDataStorageWithEnable(string storageNameTag, List<BitGroupListRow> rowList, int chunkBlockSize)
    {
      rowList.Sort((left, right) =>
      {
        return left.GroupRowIndex.CompareTo(right.GroupRowIndex);
      });

      List<long> r = new List<long>();

      foreach (var x in rowList)
      {
        r.AddRange(x.RowList);
      }

      return new ShareGameDataStorage.LinearDataStorageWithEnable(storageNameTag, r, chunkBlockSize);
    }
  }
}
