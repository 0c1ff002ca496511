/*
 * Reduces acquired items or shop rewards to a list of distinct item ids that qualify as inventory
 * acquisitions. The three public Convert overloads are static and share no state. Each builds a
 * new list and keeps ids in first-seen order. The list and single-item overloads test
 * CountableItemData with IsEmpty, ItemType against GlobalConsts.ItemTypes.INVENTORY, and
 * ItemCount. The shop-product overload checks its three reward slots through
 * IsAcquireInventoryItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SM_Share.ClientServerPacket.ShareFormat;


namespace SM_Share.ClientServerPacket.ToClient
{
    /// <summary>
    /// ItemCollectbaleResponseUtil 는 ItemCollectionableResponse 일시 이용하기 편하기 위한 Util 입니다.
    /// 그렇기에, 클래스이름만 이렇게 지은겁니다.
    /// 
    /// 패킷 클래스 지정 이후 코드에 넣어야합니다.
    /// </summary>
    public class ItemCollectionableResponseUtil
    {
        /// <summary>
        /// acquireList must not be null, because its Count is read first. Example: (INVENTORY, id
        /// 7, count 2), (INVENTORY, 7, 1), another type with id 9, and (INVENTORY, 3, 0) give [7].
        /// </summary>
        public static List<int> Convert(List<CountableItemData> acquireList)
        {
            List<int> result = new List<int>(acquireList.Count);

            for (int i = 0, iMax = acquireList.Count; i < iMax; i++)
            {
                CountableItemData item = acquireList[i];

                // An item is kept only if it is non-empty, of inventory type and has a positive
                // count. A failing item is skipped without stopping the loop.
                if (true == item.IsEmpty() ||
                    GlobalConsts.ItemTypes.INVENTORY != item.ItemType ||
                    0 >= item.ItemCount)
	                continue;


                // A repeated id is dropped by this linear Contains, so each id keeps the position
                // of its first occurrence.
                if (true == result.Contains(item.ItemId))
	                continue;


                result.Add(item.ItemId);
            }



            return result;
        }

        /// <summary>
        /// Returns either an empty list or a list with just this item's id. It applies the same
        /// three tests as the list overload.
        /// </summary>
        public static List<int> Convert(CountableItemData acquireItem)
        {
            List<int> result = new List<int>();

            if (true == acquireItem.IsEmpty())
	            return result;

            if (GlobalConsts.ItemTypes.INVENTORY != acquireItem.ItemType)
	            return result;

            if (0 >= acquireItem.ItemCount)
	            return result;

            if (true == result.Contains(acquireItem.ItemId))
	            return result;


            result.Add(acquireItem.ItemId);

            return result;
        }

        /// <summary>
        /// Slots are tested in order 1, 2, 3, and a failing slot does not stop the later ones.
        /// Example: slots (2, 10, 1), (2, 10, 3) and (2, 11, 1) give [10, 11].
        /// </summary>
        public static List<int> Convert(IShopProductInfo shopProduct)
        {
            List<int> result = new List<int>();

            // ==================================================
            if (true == IsAcquireInventoryItem(shopProduct.RewardItemType_1, shopProduct.RewardItemId_1, shopProduct.RewardItemCount_1))
                result.Add(shopProduct.RewardItemId_1);                



            // ==================================================
            if ((true == IsAcquireInventoryItem(shopProduct.RewardItemType_2, shopProduct.RewardItemId_2, shopProduct.RewardItemCount_2))
                &&
                (false == result.Contains(shopProduct.RewardItemId_2)))
                result.Add(shopProduct.RewardItemId_2);


            // ==================================================
            if ((true == IsAcquireInventoryItem(shopProduct.RewardItemType_3, shopProduct.RewardItemId_3, shopProduct.RewardItemCount_3))
                &&
                (false == result.Contains(shopProduct.RewardItemId_3)))
                result.Add(shopProduct.RewardItemId_3);

            return result;
        }                
        

        /// <summary>
        /// Returns true only when itemType equals 2 and both itemId and itemCount are positive. It
        /// tests the id directly rather than calling IsEmpty as the other overloads do.
        /// </summary>
        private static bool IsAcquireInventoryItem(short itemType, int itemId, int itemCount)
        {
            if (2 != itemType)
	            return false;

            if (0 >= itemId)
	            return false;

            if (0 >= itemCount)
                return false;

            return true;
        }   
    }
}
