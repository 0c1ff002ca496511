/*
 * Holds a user's game state in dense, id-indexed stores shared by client and server.
 * LinearDataStorageWithCount keeps one counted slot per id starting at 1, and
 * LinearDataStorageWithEnable packs one on/off flag per id into a list of long bit chunks; both
 * check their input list in the constructor and throw ShareUserGameDataFormatException on bad
 * input. UserGameDataInfo groups these stores with plain currency and level fields, while the
 * town, avatar and flowerpot classes carry per-slot data, with avatar dress flags held as bits of
 * a single int.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ShareUserGameDataFormat
{
    public class ShareUserGameDataFormatException : System.Exception
    {
        public ShareUserGameDataFormatException(string message) : base(message)
        {

        }

        public ShareUserGameDataFormatException(string message, Exception innerException) : base(message, innerException)
        {

        }
    }

    /// <summary>
    /// Currency and level values are plain ints; the store fields are assigned separately and stay
    /// null until then.
    /// </summary>
    public class UserGameDataInfo
    {
        public int Money;
        public int Star;
        public int Level;
		public int Exp;
		public int Heart;
		public int HeartExp;

        public LinearDataStorageWithCount InventoryList;
        public LinearDataStorageWithCount MandrakeNormalList;
        public LinearDataStorageWithCount IllustList;
        public LinearDataStorageWithEnable MandrakeCompositeList;
        public LinearDataStorageWithEnable ExploreCompleteList;
        public LinearDataStorageWithCount SeedUnconcumableInventory;
    }

    /// <summary>
    /// Maps id N to list index N - 1, so ids run from 1 to the list length with no gaps; the list
    /// passed in is kept by reference and its slots are changed in place.
    /// </summary>
    public class LinearDataStorageWithCount
    {
        public const int FIRST_ID = 1;

        private readonly string storageNameTag;
        private readonly int limitMaxId;
        private List<ItemSlot> itemList;

        /// <summary>
        /// Rejects any list where slot i does not carry id i + 1 or has a zero key; for example
        /// slots with ids 1, 2, 4 fail at index 2. An empty list passes and leaves every id
        /// invalid.
        /// </summary>
        public LinearDataStorageWithCount(string storageNameTag, List<ItemSlot> itemList)
        {
            this.storageNameTag = storageNameTag;
            this.limitMaxId = itemList.Count;
            this.itemList = itemList;

            int count = itemList.Count;
            for (int i = 0; count > i; ++i)
            {
                var slot = itemList[i];
                if (i != GetListIndex(slot.Id))
                {
                    throw new ShareUserGameDataFormatException(string.Format(
                        "LinearDataStorageWithCount.LinearDataStorageWithCount, "
                        + "invalid itemList, "
                        + "storage tag : {0}, index : {1}, id : {2}", storageNameTag, i, slot.Id));
                }
                
                if (0 == slot.Key)
                {
                    throw new ShareUserGameDataFormatException(string.Format(
                        "LinearDataStorageWithCount.LinearDataStorageWithCount, "
                        + "invalid key in itemList.ItemSlot, storage tag : {0}, id : {1}, key : {2}", storageNameTag, slot.Id, slot.Key));
                }
            }
        }

        /// <summary>
        /// Both properties equal the slot count fixed at construction.
        /// </summary>
        public int LimitMaxId { get { return limitMaxId; } }
        public int MaxStroageCount { get { return limitMaxId; } }

        public ItemSlot GetItem(int id)
        {
            if (false == IsValidId(id))
            {
                throw new ShareUserGameDataFormatException(string.Format(
                    "LinearDataStorageWithCount.GetItem, "
                    + "invalid id, storage tag : {0}, id : {1}", storageNameTag, id));
            }

            int index = GetListIndex(id);
            ItemSlot itemSlot = itemList[index];

            // IsValidId only checks the range, so this confirms the slot at that index still holds
            // the requested id.
            if (id != itemSlot.Id)
            {
                throw new ShareUserGameDataFormatException(string.Format(
                    "LinearDataStorageWithCount.GetItem, "
                    + "broken item data, storage tag : {0}, id : {1}", storageNameTag, id));
            }

            return itemSlot;
        }

        public int GetItemCount(int id)
        {
            var slot = GetItem(id);
            return slot.Count;
        }

        /// <summary>
        /// Adds count to the stored slot directly, since ItemSlot is a class; no range is applied
        /// to the result, and Decrease works the same way by subtraction.
        /// </summary>
        public void Increase(int id, int count)
        {
            var slot = GetItem(id);
            slot.Count += count;
        }

        public void Decrease(int id, int count)
        {
            var slot = GetItem(id);
            slot.Count -= count;
        }
        
        /// <summary>
        /// An id below 1 gives a negative index and fails the second check; for a 3-slot list, ids
        /// 1 to 3 are valid while 0 and 4 are not.
        /// </summary>
        public bool IsValidId(int id)
        {
            if (limitMaxId < id)
            {
                return false;
            }

            int index = GetListIndex(id);
            if (0 > index || itemList.Count <= index)
            {
                return false;
            }

            return true;
        }

        private static int GetListIndex(int id)
        {
            return id - FIRST_ID;
        }

        /// <summary>
        /// Key must be nonzero when the storage is built; Key and Id are fixed, only Count changes.
        /// </summary>
        public class ItemSlot
        {
            public readonly long Key;
            public readonly int Id;
            public int Count;
            
            public ItemSlot(long key, int id, int count)
            {
                this.Key = key;
                this.Id = id;
                this.Count = count;
            }
        }
    }

    /// <summary>
    /// Stores flags for ids 1 to chunkSize times the chunk count; id N uses bit (N - 1) % chunkSize
    /// of chunk (N - 1) / chunkSize, so with chunkSize 60, id 61 maps to chunk 1, bit 0. The chunk
    /// list is kept by reference.
    /// </summary>
    public class LinearDataStorageWithEnable
    {
        public const int FIRST_ID = 1;

        private readonly int chunkSize;

        private readonly string storageNameTag;
        private readonly int limitMaxId;
        private List<long> bitChunkList;

        public LinearDataStorageWithEnable(string stroageNameTag, List<long> chunkList, int chunkSize)
        {
            this.storageNameTag = stroageNameTag;
            this.chunkSize = chunkSize;
            // The id range is derived from the chunk count, so 2 chunks at size 60 cover ids 1 to
            // 120.
            this.limitMaxId = chunkSize * chunkList.Count;
            this.bitChunkList = chunkList;

            int chunkLenght = CalculateChunkCount(limitMaxId, chunkSize);
            if (chunkLenght != chunkList.Count)
            {
                throw new ShareUserGameDataFormatException(string.Format(
                    "LinearDataStorageWithEnable.LinearDataStorageWithEnable, "
                     + "invalid chunk, stroage : {0}, {1}/{2}", storageNameTag, chunkLenght, chunkList.Count));
            }
        }

        public int LimitMaxId { get { return limitMaxId; } }
        public int MaxStroageCount { get { return limitMaxId; } }

        public void SetEnable(int id)
        {
            if (false == IsValidId(id))
            {
                throw new ShareUserGameDataFormatException(string.Format(
                    "LinearDataStorageWithEnable.SetEnable, "
                    + "stroage : {0}, invalid id : {1}", storageNameTag, id));
            }
            
            int index = GetIdToIndex(id);
            int chunkIndex = CalculateChunkIndex(index, chunkSize);
            long field = CalculateField(index, chunkSize);

            // OR sets this bit and leaves the chunk's other flags untouched; enabling an already
            // enabled id changes nothing.
            this.bitChunkList[chunkIndex] |= field;
        }

        public void SetDisable(int id)
        {
            if (false == IsValidId(id))
            {
                throw new ShareUserGameDataFormatException(string.Format(
                    "LinearDataStorageWithEnable.SetDisable, "
                    + "stroage : {0}, invalid id : {1}", storageNameTag, id));
            }

            int index = GetIdToIndex(id);
            int chunkIndex = CalculateChunkIndex(index, chunkSize);
            long field = CalculateField(index, chunkSize);

            // XOR would toggle, so it runs only when the bit is set, which makes it a clear;
            // disabling an already disabled id returns early.
            if (0 == (this.bitChunkList[chunkIndex] & field))
            {
                return;
            }

            this.bitChunkList[chunkIndex] ^= field;

        }

        public bool IsEnable(int id)
        {
            if (false == IsValidId(id))
            {
                throw new ShareUserGameDataFormatException(string.Format(
                    "LinearDataStorageWithEnable.IsEnable, "
                    + "stroage : {0}, invalid id : {1}", storageNameTag, id));
            }

            int index = GetIdToIndex(id);
            int chunkIndex = CalculateChunkIndex(index, chunkSize);
            long field = CalculateField(index, chunkSize);

            // True only when the id's single bit is set in its chunk.
            if (field == (this.bitChunkList[chunkIndex] & field))
            {
                return true;
            }

            return false;
        }

        public bool IsValidId(int id)
        {
            if (FIRST_ID > id || limitMaxId < id)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rounds up: 130 ids at size 60 give 2 with remainder 10, so 3 chunks.
        /// </summary>
        private static int CalculateChunkCount(int maxField, int chunkSize)
        {
            int chunkCnt = maxField / chunkSize;
            if (0 < maxField % chunkSize)
            {
                ++chunkCnt;
            }

            return chunkCnt;
        }

        private static int GetIdToIndex(int id)
        {
            return id - FIRST_ID;
        }
        
        private static int CalculateChunkIndex(int index, int chunkSize)
        {
            return index / chunkSize;
        }

        /// <summary>
        /// Bit position within the chunk; with chunkSize 60, index 59 yields 1L &lt;&lt; 59, the
        /// highest bit used.
        /// </summary>
        private static long CalculateField(int index, int chunkSize)
        {
            int shl = index % chunkSize;
            return 1L << shl;
        }
    }

    public class TownUserData
    {
        public int	TownBackgroundId;
        public int	TownTileId;

		public TownUserData(){}
		public TownUserData( int townBackgroundId, int townTileId )
		{
            this.TownBackgroundId	= townBackgroundId;
            this.TownTileId	        = townTileId;
		}
    }

	/// <summary>
	/// 마을 유저 아바타 데이터
	/// </summary>
	public class TownUserAvataData
	{
		public int		            TownAvataId;
        /// <summary>
        /// Settable only through the full constructor; the parameterless one leaves the slot at 0
        /// and the dress state null.
        /// </summary>
        public short                TownAvataSlot { get; private set; }
		public AvataDressEnableStore TownAvataDressState;
		public bool		            IsUnlock;
        public bool                 IsMasterAvata;

        /// <summary>
		/// 아바타 정보가 없는 상태인지 여부
		/// </summary>
		/// <returns>true-avataIdx값이 잘못되었음</returns>
		public bool IsEmpty()
		{
			if( TownAvataId == 0 ) return true;
			return false;
		}

		public TownUserAvataData(){ TownAvataId = 0; IsUnlock = false; }
		public TownUserAvataData( short townAvataSlot, int townAvataId, int townAvataDressField, bool isUnlock, bool isMasterAvata )
		{
			this.TownAvataSlot		= townAvataSlot;
			this.TownAvataId		= townAvataId;
			this.TownAvataDressState= new AvataDressEnableStore(townAvataDressField);
			this.IsUnlock			= isUnlock;
            this.IsMasterAvata      = isMasterAvata;
		}
	}

	/// <summary>
	/// 아바타의 각각 의상의 툭정 장착 여부를 저장하는 클래스
	/// </summary>
	/// <remarks>
	/// 각 비트별로 장착여부를 나타낸다. ( AvataDressTypes을 참조 )
	/// </remarks>
	public class AvataDressEnableStore
	{
		//아바타의 화장, 의상, 헤어스타일을 표현한 필드
		public int avataDressField;

		public AvataDressEnableStore(int avataDressField)
		{
			this.avataDressField = avataDressField;
		}

		/// <summary>
		/// True when the dress type's bit is set; for example Top (3) tests mask 8.
		/// </summary>
		public bool IsEnable(GlobalConsts.AvataDressTypes dressType)
		{
			int field = MakeField(dressType);
			if (field == (this.avataDressField & field))
			{
				return true;
			}

			return false;
		}

		public void SetEnable(GlobalConsts.AvataDressTypes dressType)
		{
			if (IsEnable(dressType))
			{
				return;
			}

			int field = MakeField(dressType);
			this.avataDressField |= field;
		}

		public void SetDisable(GlobalConsts.AvataDressTypes dressType)
		{
			// The early return keeps the XOR from turning a cleared bit back on.
			if (false == IsEnable(dressType))
			{
				return;
			}

			int field = MakeField(dressType);
			this.avataDressField ^= field;
		}

		/// <summary>
		/// Exposes the raw bits for storage or transfer; setting it replaces all dress flags at
		/// once.
		/// </summary>
		public int AvataDressField
		{
			get
			{
				return avataDressField;
			}
			set
			{
				this.avataDressField = value;
			}
		}

		/// <summary>
		/// Each enum value is its own bit position, so SkinTop (28) maps to 1 &lt;&lt; 28 and None
		/// (0) to bit 0.
		/// </summary>
		private static int MakeField(GlobalConsts.AvataDressTypes dressType)
		{
			int enOffset = (int)dressType;
			int field = 1 << enOffset;

			return field;
		}
	}

    //화분정보
	public class UserFlowerpotData
	{
		/// <summary>
		/// IsEmpty looks only at MandrakeId; plant, seed and time fields are not checked.
		/// </summary>
		public short									SlotId;
		public GlobalConsts.PlantTypes				PlantType;
        public Int32                                    SeedId;
        public int                                      MandrakeId;
        public Int32                                    TalkCollectionId;       
        public short                                    DisplayType;
        public DateTime                                    CompleteTime;
        public TimeSpan                                    HarvestInterval;
        public bool                                        IsUnlock;

        /// <summary>
        /// 화분에서의 만드라고라 존재 여부
        /// </summary>
        /// <returns>true-화분에 만드라고라가 없음 / false-화분에 만드라고라가 있음</returns>
        public bool IsEmpty()
        {
            if (MandrakeId == 0) return true;
            return false;
        }

		/// <summary>
		/// 수확할 때 까지 남은 시간을 리턴합니다.
		/// </summary>
		/// <param name="now">현재 시간</param>
		/// <returns></returns>
		public TimeSpan GetLeftTime(DateTime now)
		{
            // Clamped at zero once complete; with CompleteTime 10:30 and now 10:00 the result is
            // 30 minutes.
            if (CompleteTime <= now)
            {
				return TimeSpan.Zero;
			}

            return CompleteTime - now;
		}
	}
}
