/*
 * Holds rows of item ids grouped by a slot group index and flattens them into a
 * LinearDataStorageWithCount, numbering each slot from its group and its position. Both list
 * properties create an empty list on first read, so callers and deserialization never see null.
 */
using ProtoBuf;
using ShareUserGameDataFormat;
using System.Collections.Generic;

namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract()]
    public class SlotGroupList
    {
        private List<SlotGroupRow> rowList;
        [ProtoMember(1)]
        public List<SlotGroupRow> RowList
        {
            get
            {
                // A null passed to the setter is also replaced by a new empty list on the next
                // read.
                return rowList ?? (rowList = new List<SlotGroupRow>());
            }
            set
            {
                rowList = value;
            }
        }

        [ProtoContract()]
        public class SlotGroupRow
        {
            [ProtoMember(1)]
            public long RowKey;
            [ProtoMember(2)]
            public ushort SlotGroupIndex;
            private List<int> slotList;
            [ProtoMember(3)]
            public List<int> SlotList
            {
                get
                {
                    return slotList ?? (slotList = new List<int>());
                }
                set
                {
                    slotList = value;
                }
            }
        }

        public void Sort()
        {
            // List.Sort is not stable, so rows sharing a SlotGroupIndex may change their relative
            // order.
            RowList.Sort((a, b) => a.SlotGroupIndex.CompareTo(b.SlotGroupIndex));
        }

        public LinearDataStorageWithCount ToLinearDataStorageWithCount(string storageNameTag)
        {
            // Sorts RowList in place, so the stored row order changes as a side effect of
            // converting.
            this.Sort();
            List<LinearDataStorageWithCount.ItemSlot> itemSlots = new List<LinearDataStorageWithCount.ItemSlot>();

            for(int i = 0, iMax = this.RowList.Count; i < iMax; ++i)
            {
                SlotGroupRow row = this.RowList[i];
                for(int j = 0, jMax = row.SlotList.Count; j < jMax; ++j)
                {
                    int itemId = row.SlotList[j];
                    long rowKey = row.RowKey;
                    // Each group covers ten 1-based indexes. Group 2 at position j = 3 gives (2 -
                    // 1) * 10 + 3 + 1 = 14, and group 1 starts at index 1.
                    int slotIndex = (row.SlotGroupIndex - 1) * 10 + j + 1;
                    LinearDataStorageWithCount.ItemSlot itemSlot = new LinearDataStorageWithCount.ItemSlot(rowKey, slotIndex, itemId);
                    itemSlots.Add(itemSlot);
                }
            }
            return new LinearDataStorageWithCount(storageNameTag, itemSlots);
        }
    }
}
