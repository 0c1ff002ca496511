using UnityEngine;
using System;
using System.Collections.Generic;
using OwlDataAssetComponent;
using ShareUserGameDataFormat;
using SM_Share.ClientServerPacket.ShareFormat;

/// <summary>
/// MainSystem's data tables and the queries over them and over the player's data.
/// Tables come from the db bundle (OwlDataAssetManager). Rows are keyed by their "id" column;
/// a column written "name=kor" is also given as "name" in the current language (Lang).
/// </summary>
public partial class MainSystem {

	#region 테이블
	public Dictionary<string, string> SettingDB = new Dictionary<string, string>();
	public Dictionary<int, string> StringDB = new Dictionary<int, string>();
	public Dictionary<string, Dictionary<string, string>> ArtistDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> SeedDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> CostumeDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> IllustDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> ItemDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> GemDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> ConcertDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> StoryDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> CollectionRewardDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> InteriorDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> InteriorItemDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> InteriorSetDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> InteriorShopSettingDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> AvataIconDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<string, Dictionary<string, string>> SpineAnimationDB = new Dictionary<string, Dictionary<string, string>>();
	public Dictionary<int, Dictionary<string, string>> PotSettingDB = new Dictionary<int, Dictionary<string, string>>();
	public Dictionary<int, Dictionary<string, string>> LevelDB = new Dictionary<int, Dictionary<string, string>>();
	public Dictionary<int, int> ExpDB = new Dictionary<int, int>();
	public Dictionary<string, string> MeteorSubstitutionDB = new Dictionary<string, string>();

	Dictionary<string, Dictionary<string, string>> CurrencyDB = new Dictionary<string, Dictionary<string, string>>();
	List<string> FilterWords = new List<string>();

	// Rows still to be claimed, rebuilt by the Set*DataWithDisable methods for the alert badges.
	List<Dictionary<string, string>> m_OpenCollectionRewards = new List<Dictionary<string, string>>();
	List<Dictionary<string, string>> m_OpenStories = new List<Dictionary<string, string>>();
	List<Dictionary<string, string>> m_OpenDailyRewards = new List<Dictionary<string, string>>();

	/// <summary>
	/// Reads every table MainSystem keeps, after the db bundle was loaded into OwlDataAssetManager.
	/// </summary>
	public void InitDatabase() {
		SettingDB = LoadValues("setting");
		MeteorSubstitutionDB = LoadValues("meteor_substitution");

		StringDB = new Dictionary<int, string>();
		foreach(Dictionary<string, string> row in LoadRows("string")) {
			StringDB[row["id"].ToInt()] = row["text"];
		}

		ArtistDB = LoadTable("artist");
		SeedDB = LoadTable("seed");
		CostumeDB = LoadTable("costume");
		IllustDB = LoadTable("illust");
		ItemDB = LoadTable("item");
		GemDB = LoadTable("gem");
		ConcertDB = LoadTable("concert");
		StoryDB = LoadTable("story");
		CollectionRewardDB = LoadTable("collection_reward");
		InteriorDB = LoadTable("interior");
		InteriorItemDB = LoadTable("interior_item");
		InteriorSetDB = LoadTable("interior_set");
		InteriorShopSettingDB = LoadTable("interior_shop_setting");
		AvataIconDB = LoadTable("avata_icon");
		SpineAnimationDB = LoadTable("spine_animation");
		CurrencyDB = LoadTable("currency");

		PotSettingDB = new Dictionary<int, Dictionary<string, string>>();
		foreach(Dictionary<string, string> row in LoadRows("pot_setting")) {
			PotSettingDB[row["id"].ToInt()] = row;
		}
		LevelDB = new Dictionary<int, Dictionary<string, string>>();
		ExpDB = new Dictionary<int, int>();
		foreach(Dictionary<string, string> row in LoadRows("level")) {
			LevelDB[row["id"].ToInt()] = row;
			ExpDB[row["id"].ToInt()] = row["exp"].ToInt();
		}

		FilterWords = OwlDataAssetManager.Instance.GetStringDataAll("word_filter", "word");
		// The skeleton slots each dress part covers (table spine_slot).
		SpineSlotManager.Instance.InitSlotData();
	}

	/// <summary>The table's rows in table order, localized; empty if the table is missing.</summary>
	List<Dictionary<string, string>> LoadRows(string a_Table) {
		return ToList(OwlDataAssetManager.Instance.FindData(a_Table));
	}

	List<Dictionary<string, string>> ToList(Dictionary<int, Dictionary<string, string>> a_Rows) {
		List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
		if(a_Rows != null) {
			for(int i = 0; i < a_Rows.Count; i++) {
				result.Add(Localize(a_Rows[i]));
			}
		}
		return result;
	}

	Dictionary<string, Dictionary<string, string>> LoadTable(string a_Table) {
		Dictionary<string, Dictionary<string, string>> result = new Dictionary<string, Dictionary<string, string>>();
		foreach(Dictionary<string, string> row in LoadRows(a_Table)) {
			result[row["id"]] = row;
		}
		return result;
	}

	/// <summary>A key/value table: columns "id" and "value".</summary>
	Dictionary<string, string> LoadValues(string a_Table) {
		Dictionary<string, string> result = new Dictionary<string, string>();
		foreach(Dictionary<string, string> row in LoadRows(a_Table)) {
			result[row["id"]] = row["value"];
		}
		return result;
	}

	/// <summary>
	/// Adds "col" for each "col=lang" column: the current language's value, else the first
	/// language given.
	/// </summary>
	Dictionary<string, string> Localize(Dictionary<string, string> a_Row) {
		List<string> keys = new List<string>(a_Row.Keys);
		foreach(string key in keys) {
			int split = key.IndexOf('=');
			if(split < 0) {
				continue;
			}
			string name = key.Substring(0, split);
			if(key.Substring(split + 1) == Lang || !a_Row.ContainsKey(name)) {
				a_Row[name] = a_Row[key];
			}
		}
		return a_Row;
	}
	#endregion

	#region 플레이어 데이터 갱신
	public void Setup_DataList(ClientConsts.GameData a_Type, LinearDataStorageWithCount a_Data) {
		DataList_SlotType[a_Type] = a_Data;
	}

	public void Setup_DataList(ClientConsts.GameData a_Type, LinearDataStorageWithEnable a_Data) {
		DataList_BoolType[a_Type] = a_Data;
	}

	public void Setup_Cooltime(ClientConsts.CoolTimeType a_Type, int a_Seconds) {
		CoolTimeData[a_Type] = DateTime.Now.AddSeconds(a_Seconds);
	}

	public void Setup_Cooltime(GlobalConsts.LimitSystemTypes a_Type, int a_Seconds) {
		LimitCoolTimeData[a_Type] = DateTime.Now.AddSeconds(a_Seconds);
	}

	public void Setup_CountData(ClientConsts.CountType a_Type, int a_Count) {
		CountData[a_Type] = a_Count;
	}

	/// <summary>
	/// Applies a reward (a_IsUse false) or a spending (true) that the server confirmed to the local
	/// copy of the player's data.
	/// </summary>
	public void SetUpdateData(GlobalConsts.ItemTypes a_Type, int a_ID, int a_Count, bool a_IsUse = false) {
		int amount = a_IsUse ? -a_Count : a_Count;
		switch(a_Type) {
		case GlobalConsts.ItemTypes.CURRENCY:
			if(a_ID == (int)GlobalConsts.CurrencyTypes.COIN) {
				PlayerInfo[ClientConsts.PlayerInfo.Coin] += amount;
			} else if(a_ID == (int)GlobalConsts.CurrencyTypes.CASH) {
				PlayerInfo[ClientConsts.PlayerInfo.Cash] += amount;
			}
			break;
		case GlobalConsts.ItemTypes.CHARACTER_EXP:
			PlayerInfo[ClientConsts.PlayerInfo.Exp] += amount;
			break;
		case GlobalConsts.ItemTypes.INVENTORY:
			AddSlotCount(ClientConsts.GameData.Items, a_ID, amount);
			break;
		case GlobalConsts.ItemTypes.MANDRAKE_NORMAL:
			AddSlotCount(ClientConsts.GameData.Artist, a_ID, amount);
			break;
		case GlobalConsts.ItemTypes.ILLUST:
			AddSlotCount(ClientConsts.GameData.Illust, a_ID, amount);
			break;
		default:
			ClientConsts.GameData data;
			if(TryGetBoolData(a_Type, out data)) {
				SetEnable(data, a_ID, !a_IsUse);
			}
			break;
		}
	}

	/// <summary>Type 2 is GlobalConsts.ItemTypes.INVENTORY, as the callers pass it.</summary>
	public void SetUpdateData(int a_Type, int a_ID, int a_Count, bool a_IsUse = false) {
		SetUpdateData((GlobalConsts.ItemTypes)a_Type, a_ID, a_Count, a_IsUse);
	}

	/// <summary>Energy is the friend present, an inventory item.</summary>
	public void SetUpdateData(ClientConsts.UpdateData a_Type, int a_ID, int a_Count, bool a_IsUse = false) {
		SetUpdateData(GlobalConsts.ItemTypes.INVENTORY, a_ID, a_Count, a_IsUse);
	}

	/// <summary>Copies the counts the server reports after an action into AchievementData.</summary>
	public void UpdateAchievementData(AchievementAmountStatus a_Status) {
		if(a_Status == null) {
			return;
		}
		AchievementStatus status;
		if(!AchievementData.TryGetValue(a_Status.AchievementType, out status)) {
			status = new AchievementStatus();
			status.AchievementType = a_Status.AchievementType;
			AchievementData[a_Status.AchievementType] = status;
		}
		status.DailyCount = a_Status.DailyCount;
		status.TotalCount = a_Status.TotalCount;
		status.DailyExpireTimeUtc = a_Status.DailyExpireTimeUtc;
		status.LeftDailyExpireTime = a_Status.LeftDailyExpireTime;
		status.DailyCountRewardSavePoint = a_Status.DailyCountRewardSavePoint;
	}

	/// <summary>
	/// The dress every slot of the artist gets from the costumes the player owns; artist "0"
	/// (an emptied slot) takes every dress off.
	/// </summary>
	public AvataDressEnableStore UpToDateDressState(TownUserAvataData a_Avata, string a_ArtistID) {
		int field = (a_Avata != null && a_Avata.TownAvataDressState != null) ? a_Avata.TownAvataDressState.AvataDressField : 0;
		AvataDressEnableStore state = new AvataDressEnableStore(field);
		Dictionary<string, string> artist;
		ArtistDB.TryGetValue(a_ArtistID, out artist);
		foreach(GlobalConsts.AvataDressTypes dress in SpineSlotManager.Instance.DressTypeList) {
			string costume;
			if(artist != null && artist.TryGetValue(dress.ToString(), out costume) && IsEnable(ClientConsts.GameData.Costume, costume.ToInt())) {
				state.SetEnable(dress);
			} else {
				state.SetDisable(dress);
			}
		}
		return state;
	}
	#endregion

	#region 보유 확인
	int GetSlotCount(ClientConsts.GameData a_Data, int a_ID) {
		LinearDataStorageWithCount list;
		if(DataList_SlotType.TryGetValue(a_Data, out list) && list.IsValidId(a_ID)) {
			return list.GetItemCount(a_ID);
		}
		return 0;
	}

	void AddSlotCount(ClientConsts.GameData a_Data, int a_ID, int a_Amount) {
		LinearDataStorageWithCount list;
		if(DataList_SlotType.TryGetValue(a_Data, out list) && list.IsValidId(a_ID)) {
			list.Increase(a_ID, a_Amount);
		}
	}

	bool IsEnable(ClientConsts.GameData a_Data, int a_ID) {
		LinearDataStorageWithEnable list;
		return DataList_BoolType.TryGetValue(a_Data, out list) && list.IsValidId(a_ID) && list.IsEnable(a_ID);
	}

	void SetEnable(ClientConsts.GameData a_Data, int a_ID, bool a_Enable) {
		LinearDataStorageWithEnable list;
		if(DataList_BoolType.TryGetValue(a_Data, out list) && list.IsValidId(a_ID)) {
			if(a_Enable) {
				list.SetEnable(a_ID);
			} else {
				list.SetDisable(a_ID);
			}
		}
	}

	/// <summary>The item types kept as owned/not owned flags.</summary>
	static bool TryGetBoolData(GlobalConsts.ItemTypes a_Type, out ClientConsts.GameData a_Data) {
		switch(a_Type) {
		case GlobalConsts.ItemTypes.TALK_COLLECTION: a_Data = ClientConsts.GameData.Costume; return true;
		case GlobalConsts.ItemTypes.INTERIOR: a_Data = ClientConsts.GameData.Interior; return true;
		case GlobalConsts.ItemTypes.SEED_INVENTORY_UNCONSUMABLE: a_Data = ClientConsts.GameData.Seed; return true;
		case GlobalConsts.ItemTypes.MANDRAKE_COMPOSITE: a_Data = ClientConsts.GameData.ArtistMix; return true;
		}
		a_Data = ClientConsts.GameData.Items;
		return false;
	}

	public int Get_ItemCount(GlobalConsts.ItemTypes a_Type, int a_ID) {
		switch(a_Type) {
		case GlobalConsts.ItemTypes.CURRENCY:
			if(a_ID == (int)GlobalConsts.CurrencyTypes.COIN) {
				return PlayerInfo[ClientConsts.PlayerInfo.Coin];
			}
			if(a_ID == (int)GlobalConsts.CurrencyTypes.CASH) {
				return PlayerInfo[ClientConsts.PlayerInfo.Cash];
			}
			return 0;
		case GlobalConsts.ItemTypes.INVENTORY:
			return GetSlotCount(ClientConsts.GameData.Items, a_ID);
		case GlobalConsts.ItemTypes.MANDRAKE_NORMAL:
			return GetSlotCount(ClientConsts.GameData.Artist, a_ID);
		case GlobalConsts.ItemTypes.ILLUST:
			return GetSlotCount(ClientConsts.GameData.Illust, a_ID);
		}
		ClientConsts.GameData data;
		return TryGetBoolData(a_Type, out data) && IsEnable(data, a_ID) ? 1 : 0;
	}

	/// <summary>True for a one-of-a-kind reward the player already owns (costume, interior, seed).</summary>
	public bool RewardAleadyHave(GlobalConsts.ItemTypes a_Type, string a_ID) {
		ClientConsts.GameData data;
		return TryGetBoolData(a_Type, out data) && IsEnable(data, a_ID.ToInt());
	}

	public bool IsInteriorItem(string a_ID) {
		return InteriorItemDB.ContainsKey(a_ID);
	}

	/// <summary>An interior item can be sold when its sell_id names an item.</summary>
	public bool IsSellEnableItem(string a_SellID) {
		return a_SellID != null && ItemDB.ContainsKey(a_SellID);
	}
	#endregion

	#region 아이템 표시
	static readonly Dictionary<string, GlobalConsts.ItemTypes> ItemTypeNames = new Dictionary<string, GlobalConsts.ItemTypes> {
		{ "coin", GlobalConsts.ItemTypes.CURRENCY },
		{ "cash", GlobalConsts.ItemTypes.CURRENCY },
		{ "star", GlobalConsts.ItemTypes.CURRENCY },
		{ "item", GlobalConsts.ItemTypes.INVENTORY },
		{ "artist", GlobalConsts.ItemTypes.MANDRAKE_NORMAL },
		{ "costume", GlobalConsts.ItemTypes.TALK_COLLECTION },
		{ "illust", GlobalConsts.ItemTypes.ILLUST },
		{ "interior", GlobalConsts.ItemTypes.INTERIOR },
		{ "seed", GlobalConsts.ItemTypes.SEED_INVENTORY_UNCONSUMABLE },
		{ "exp", GlobalConsts.ItemTypes.CHARACTER_EXP },
	};

	static readonly Dictionary<string, GlobalConsts.CurrencyTypes> CurrencyNames = new Dictionary<string, GlobalConsts.CurrencyTypes> {
		{ "coin", GlobalConsts.CurrencyTypes.COIN },
		{ "cash", GlobalConsts.CurrencyTypes.CASH },
		{ "star", GlobalConsts.CurrencyTypes.CASH },
	};

	/// <summary>
	/// A table's type word (coin, cash, star, item, artist, costume, illust, interior, seed, exp) or
	/// a GlobalConsts.ItemTypes name; anything else (a number, "-") is NONE.
	/// </summary>
	public GlobalConsts.ItemTypes Get_ItemTypeStringToKey(string a_Type) {
		if(string.IsNullOrEmpty(a_Type)) {
			return GlobalConsts.ItemTypes.NONE;
		}
		GlobalConsts.ItemTypes type;
		if(ItemTypeNames.TryGetValue(a_Type.ToLower(), out type)) {
			return type;
		}
		if(char.IsLetter(a_Type[0]) && Enum.IsDefined(typeof(GlobalConsts.ItemTypes), a_Type.ToUpper())) {
			return (GlobalConsts.ItemTypes)Enum.Parse(typeof(GlobalConsts.ItemTypes), a_Type.ToUpper());
		}
		return GlobalConsts.ItemTypes.NONE;
	}

	/// <summary>The currency id (1 coin, 2 cash/star) of a currency word; 0 for other types.</summary>
	public int Get_ItemTypeStringToInt(string a_Type) {
		return (int)Get_CurrencyType(a_Type);
	}

	public GlobalConsts.CurrencyTypes Get_CurrencyType(string a_Type) {
		GlobalConsts.CurrencyTypes currency;
		if(a_Type != null && CurrencyNames.TryGetValue(a_Type.ToLower(), out currency)) {
			return currency;
		}
		return 0;
	}

	public GlobalConsts.ItemTypes Get_ItemTypeIntToKey(int a_Type) {
		return (GlobalConsts.ItemTypes)a_Type;
	}

	/// <summary>The currency's icon: PublicIcon named by the "icon" column of the currency table.</summary>
	public Sprite Get_SpriteCurrency(GlobalConsts.CurrencyTypes a_Currency) {
		return Get_SpriteCurrency((int)a_Currency);
	}

	public Sprite Get_SpriteCurrency(int a_Currency) {
		Dictionary<string, string> row;
		if(CurrencyDB.TryGetValue(a_Currency.ToString(), out row)) {
			return FindSprite(PublicIcon, row["icon"]);
		}
		return null;
	}

	/// <summary>
	/// The icon of one item. Interior items have no icon here (their icons are in their own
	/// bundle), nor have unknown types: both give null.
	/// </summary>
	public Sprite Get_ItemIcon(GlobalConsts.ItemTypes a_Type, int a_ID) {
		string id = a_ID.ToString();
		switch(a_Type) {
		case GlobalConsts.ItemTypes.CURRENCY:
			return Get_SpriteCurrency(a_ID);
		case GlobalConsts.ItemTypes.INVENTORY:
			return ItemDB.ContainsKey(id) ? FindSprite(PublicIcon, ItemDB[id]["icon"]) : null;
		case GlobalConsts.ItemTypes.MANDRAKE_NORMAL:
			return ArtistDB.ContainsKey(id) ? FindSprite(ArtistIcon, ArtistDB[id]["icon"].ToUpper()) : null;
		case GlobalConsts.ItemTypes.TALK_COLLECTION:
			return CostumeDB.ContainsKey(id) ? Get_ItemIcon(GlobalConsts.ItemTypes.MANDRAKE_NORMAL, CostumeDB[id]["artist_id"].ToInt()) : null;
		case GlobalConsts.ItemTypes.ILLUST:
			return IllustDB.ContainsKey(id) ? FindSprite(IllustIcon, IllustDB[id]["icon"]) : null;
		case GlobalConsts.ItemTypes.SEED_INVENTORY_UNCONSUMABLE:
			if(SeedDB.ContainsKey(id) && ArtistDB.ContainsKey(SeedDB[id]["artist_id"])) {
				return FindSprite(GemIcon, ArtistDB[SeedDB[id]["artist_id"]]["gem_icon"]);
			}
			return null;
		}
		return null;
	}

	public Sprite Get_ItemIcon(int a_Type, int a_ID) {
		return Get_ItemIcon((GlobalConsts.ItemTypes)a_Type, a_ID);
	}

	static Sprite FindSprite(Dictionary<string, Sprite> a_Sprites, string a_Name) {
		Sprite sprite;
		return a_Name != null && a_Sprites.TryGetValue(a_Name, out sprite) ? sprite : null;
	}

	/// <summary>The item's name, followed by " x&lt;count&gt;" when a count is given.</summary>
	public string Get_ItemName(GlobalConsts.ItemTypes a_Type, int a_ID, int a_Count = 0) {
		string name = GetItemNameText(a_Type, a_ID.ToString());
		return a_Count > 0 ? string.Format("{0} x{1}", name, a_Count) : name;
	}

	public string Get_ItemName(int a_Type, int a_ID, int a_Count = 0) {
		return Get_ItemName((GlobalConsts.ItemTypes)a_Type, a_ID, a_Count);
	}

	string GetItemNameText(GlobalConsts.ItemTypes a_Type, string a_ID) {
		Dictionary<string, Dictionary<string, string>> table = null;
		switch(a_Type) {
		case GlobalConsts.ItemTypes.CURRENCY: table = CurrencyDB; break;
		case GlobalConsts.ItemTypes.INVENTORY: table = ItemDB.ContainsKey(a_ID) ? ItemDB : InteriorItemDB; break;
		case GlobalConsts.ItemTypes.MANDRAKE_NORMAL: table = ArtistDB; break;
		case GlobalConsts.ItemTypes.TALK_COLLECTION: table = CostumeDB; break;
		case GlobalConsts.ItemTypes.ILLUST: table = IllustDB; break;
		case GlobalConsts.ItemTypes.INTERIOR: table = InteriorItemDB; break;
		case GlobalConsts.ItemTypes.SEED_INVENTORY_UNCONSUMABLE: table = SeedDB; break;
		}
		Dictionary<string, string> row;
		string name;
		if(table != null && table.TryGetValue(a_ID, out row) && row.TryGetValue("name", out name)) {
			return name;
		}
		return string.Empty;
	}
	#endregion

	#region 아티스트
	/// <summary>
	/// The costume rows of an artist (CostumeDB column artist_id).
	/// </summary>
	List<Dictionary<string, string>> GetCostumeList(string a_ArtistID) {
		List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
		foreach(Dictionary<string, string> row in CostumeDB.Values) {
			if(row["artist_id"] == a_ArtistID) {
				result.Add(row);
			}
		}
		return result;
	}

	/// <summary>The costumes a harvest of this artist can bring: those with a "prob" above 0.</summary>
	public List<Dictionary<string, string>> GetCostumeListWithPlantSeed(string a_ArtistID) {
		List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
		foreach(Dictionary<string, string> row in GetCostumeList(a_ArtistID)) {
			if(row["prob"].ToSingle() > 0f) {
				result.Add(row);
			}
		}
		return result;
	}

	/// <summary>An artist is mastered when owned together with all of its costumes.</summary>
	public bool CheckArtistMaster(string a_ArtistID) {
		if(GetSlotCount(ClientConsts.GameData.Artist, a_ArtistID.ToInt()) <= 0) {
			return false;
		}
		return GetArtistProgressRate(a_ArtistID) >= 1f;
	}

	/// <summary>Owned share (0..1) of the artist's costumes.</summary>
	public float GetArtistProgressRate(string a_ArtistID) {
		List<Dictionary<string, string>> costumes = GetCostumeList(a_ArtistID);
		if(costumes.Count == 0) {
			return GetSlotCount(ClientConsts.GameData.Artist, a_ArtistID.ToInt()) > 0 ? 1f : 0f;
		}
		int owned = 0;
		foreach(Dictionary<string, string> row in costumes) {
			if(IsEnable(ClientConsts.GameData.Costume, row["id"].ToInt())) {
				owned++;
			}
		}
		return (float)owned / costumes.Count;
	}

	/// <summary>All artist ids for "-", else those of the seeds with that concept_key.</summary>
	List<string> GetArtistIDs(string a_ConceptKey) {
		List<string> result = new List<string>();
		if(a_ConceptKey == "-") {
			result.AddRange(ArtistDB.Keys);
			return result;
		}
		foreach(Dictionary<string, string> seed in SeedDB.Values) {
			if(seed["concept_key"] == a_ConceptKey && !result.Contains(seed["artist_id"])) {
				result.Add(seed["artist_id"]);
			}
		}
		return result;
	}

	public int GetTotalCountOfHaveArtist(string a_ConceptKey) {
		int count = 0;
		foreach(string id in GetArtistIDs(a_ConceptKey)) {
			if(GetSlotCount(ClientConsts.GameData.Artist, id.ToInt()) > 0) {
				count++;
			}
		}
		return count;
	}

	public int GetTotalCountOfMasterArtist(string a_ConceptKey) {
		int count = 0;
		foreach(string id in GetArtistIDs(a_ConceptKey)) {
			if(CheckArtistMaster(id)) {
				count++;
			}
		}
		return count;
	}

	public int GetTotalCountOfArtistMax() {
		return ArtistDB.Count;
	}

	/// <summary>How many pots hold a flower of this seed.</summary>
	public int GetPotSeedIDCount(string a_SeedID) {
		int count = 0;
		foreach(UserFlowerpotData pot in FlowerData.Values) {
			if(!pot.IsEmpty() && pot.SeedId.ToString() == a_SeedID) {
				count++;
			}
		}
		return count;
	}

	/// <summary>Touch lines of the artist (talk_type "Touch"); lines marked master only for a mastered artist.</summary>
	public List<Dictionary<string, string>> GetTalkDBWithTouch(string a_ArtistID, bool a_IsMaster = false) {
		List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
		foreach(Dictionary<string, string> row in GetTalkList(a_ArtistID)) {
			if(row["talk_type"] == "Touch" && (a_IsMaster || !row["master"].ToBoolean())) {
				result.Add(row);
			}
		}
		return result;
	}

	public List<Dictionary<string, string>> GetTalkDBWithType(ClientConsts.TalkType a_Type, string a_ArtistID) {
		List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
		foreach(Dictionary<string, string> row in GetTalkList(a_ArtistID)) {
			if(row["talk_type"] == a_Type.ToString()) {
				result.Add(row);
			}
		}
		return result;
	}

	List<Dictionary<string, string>> GetTalkList(string a_ArtistID) {
		return ToList(OwlDataAssetManager.Instance.FindData("talk", "artist_id", a_ArtistID));
	}
	#endregion

	#region 일러스트 / 가구 / 스토리
	/// <summary>An illust is unlocked once the player holds its unlock_count pieces.</summary>
	public bool IsUnlockIllust(string a_IllustID) {
		Dictionary<string, string> row;
		if(!IllustDB.TryGetValue(a_IllustID, out row)) {
			return false;
		}
		return GetSlotCount(ClientConsts.GameData.Illust, a_IllustID.ToInt()) >= row["unlock_count"].ToInt();
	}

	public int GetTotalCountOfUnlockIllust() {
		int count = 0;
		foreach(string id in IllustDB.Keys) {
			if(IsUnlockIllust(id)) {
				count++;
			}
		}
		return count;
	}

	public int GetTotalCountOfIllustMax() {
		return IllustDB.Count;
	}

	/// <summary>Furniture shown in the collection: InteriorItemDB rows whose "show" is not "0".</summary>
	public int GetTotalCountOfFurnitureMax() {
		int count = 0;
		foreach(Dictionary<string, string> row in InteriorItemDB.Values) {
			if(row["show"] != "0") {
				count++;
			}
		}
		return count;
	}

	public int GetTotalCountOfUnlockFurniture() {
		int count = 0;
		foreach(Dictionary<string, string> row in InteriorItemDB.Values) {
			if(row["show"] != "0" && IsEnable(ClientConsts.GameData.CollectionFurniture, row["id"].ToInt())) {
				count++;
			}
		}
		return count;
	}

	/// <summary>A story is complete once the collection quest of its save_id was claimed.</summary>
	public bool CheckCompleteStory(string a_StoryID) {
		Dictionary<string, string> row;
		return StoryDB.TryGetValue(a_StoryID, out row) && IsEnable(ClientConsts.GameData.CollectionReward, row["save_id"].ToInt());
	}

	/// <summary>Stories counted in the collection: in a category and shown ("Show").</summary>
	public int GetTotalCountOfStoryMax() {
		int count = 0;
		foreach(Dictionary<string, string> row in StoryDB.Values) {
			if(row["category"] != "-" && row["show_type"] == "Show") {
				count++;
			}
		}
		return count;
	}

	public int GetTotalCountOfUnlockStory() {
		int count = 0;
		foreach(Dictionary<string, string> row in StoryDB.Values) {
			if(row["category"] != "-" && row["show_type"] == "Show" && CheckCompleteStory(row["id"])) {
				count++;
			}
		}
		return count;
	}
	#endregion

	#region 보상 알림
	/// <summary>Keeps the collection rewards not claimed yet, for CheckCollectionRewardEnable.</summary>
	public void SetCollectionDataWithDisable() {
		m_OpenCollectionRewards.Clear();
		foreach(Dictionary<string, string> row in CollectionRewardDB.Values) {
			if(row["show_type"] != "None" && !IsEnable(ClientConsts.GameData.CollectionReward, row["id"].ToInt())) {
				m_OpenCollectionRewards.Add(row);
			}
		}
	}

	/// <summary>True when an unclaimed collection reward meets both of its conditions.</summary>
	public bool CheckCollectionRewardEnable() {
		foreach(Dictionary<string, string> row in m_OpenCollectionRewards) {
			if(!IsEnable(ClientConsts.GameData.CollectionReward, row["id"].ToInt()) && CheckConditions(row, 2)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>Keeps the shown stories not completed yet, for CheckStoryListEnable.</summary>
	public void SetStoryDataWithDisable() {
		m_OpenStories.Clear();
		foreach(Dictionary<string, string> row in StoryDB.Values) {
			if(row["show"] == "1" && row["show_type"] != "None" && !IsEnable(ClientConsts.GameData.CollectionReward, row["save_id"].ToInt())) {
				m_OpenStories.Add(row);
			}
		}
	}

	/// <summary>True when a story not completed yet meets all eight of its conditions.</summary>
	public bool CheckStoryListEnable() {
		foreach(Dictionary<string, string> row in m_OpenStories) {
			if(!IsEnable(ClientConsts.GameData.CollectionReward, row["save_id"].ToInt()) && CheckConditions(row, 8)) {
				return true;
			}
		}
		return false;
	}

	/// <summary>Keeps the daily achievement rewards (table daily_reward) not claimed yet.</summary>
	public void SetAchievementDataWithDisable() {
		m_OpenDailyRewards.Clear();
		foreach(Dictionary<string, string> row in LoadRows("daily_reward")) {
			if(HasAchievement(row["type"]) && !ConditionManager.Instance.CheckAchievementReward(row["type"], row["reward_no"])) {
				m_OpenDailyRewards.Add(row);
			}
		}
	}

	/// <summary>
	/// True when a daily reward within the player's level can be claimed now: its goal is met and
	/// it is the next reward_no of its type.
	/// </summary>
	public bool CheckAchievementRewardEnable() {
		foreach(Dictionary<string, string> row in m_OpenDailyRewards) {
			if(PlayerInfo[ClientConsts.PlayerInfo.Lv] >= row["level_limit"].ToInt()
				&& ConditionManager.Instance.CheckAchievement(row["type"], row["condition_value"])
				&& row["reward_no"].ToInt() == ConditionManager.Instance.GetAchievementSaveID(row["type"]) + 1) {
				return true;
			}
		}
		return false;
	}

	bool HasAchievement(string a_Type) {
		return AchievementData.ContainsKey(ConditionManager.Instance.GetAchievementKeyFromString(a_Type));
	}

	/// <summary>Checks condition_type1..N / condition_value1..N of a row.</summary>
	static bool CheckConditions(Dictionary<string, string> a_Row, int a_Count) {
		for(int i = 1; i <= a_Count; i++) {
			if(!ConditionManager.Instance.CheckCondition(a_Row["condition_type" + i], a_Row["condition_value" + i])) {
				return false;
			}
		}
		return true;
	}
	#endregion

	#region 콘서트
	/// <summary>
	/// The concerts of a world-map hall (ConcertDB column hall_id), in table order, each with its
	/// list state "SlotType": Complete (a one-time concert, limit_type 0, done), Enable (previous
	/// concert done and condition met) or Disable.
	/// </summary>
	public List<Dictionary<string, string>> GetConcertList(string a_HallID) {
		List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
		foreach(Dictionary<string, string> row in ConcertDB.Values) {
			if(row["hall_id"] == a_HallID) {
				bool done = row["limit_type"] == "0" && IsEnable(ClientConsts.GameData.Concert, row["id"].ToInt());
				row["SlotType"] = done ? "Complete" : IsConcertOpen(row) ? "Enable" : "Disable";
				result.Add(row);
			}
		}
		return result;
	}

	/// <summary>How many concerts of the hall are open: previous concert done and condition met.</summary>
	public int GetConcertCountWithEnableCheck(string a_HallID) {
		int count = 0;
		foreach(Dictionary<string, string> row in GetConcertList(a_HallID)) {
			if(IsConcertOpen(row)) {
				count++;
			}
		}
		return count;
	}

	bool IsConcertOpen(Dictionary<string, string> a_Row) {
		bool prevDone = a_Row["prev_id"] == "-" || IsEnable(ClientConsts.GameData.Concert, a_Row["prev_id"].ToInt());
		return prevDone && ConditionManager.Instance.CheckCondition(a_Row["condition_type"], a_Row["condition_value"]);
	}

	/// <summary>
	/// The concert's reward rows: the concert_reward rows whose "key" is the concert's reward_key1
	/// or reward_key2. Rows with "show" other than "1" only when a_WithHidden; reward_count is
	/// scaled by a_Rate.
	/// </summary>
	public List<Dictionary<string, string>> GetConcertRewardList(string a_ConcertID, float a_Rate = 1f, bool a_WithHidden = false) {
		List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
		Dictionary<string, string> concert;
		if(!ConcertDB.TryGetValue(a_ConcertID, out concert)) {
			return result;
		}
		for(int k = 1; k <= 2; k++) {
			string key;
			if(!concert.TryGetValue("reward_key" + k, out key) || key == "-") {
				continue;
			}
			foreach(Dictionary<string, string> row in ToList(OwlDataAssetManager.Instance.FindData("concert_reward", "key", key))) {
				if(!a_WithHidden && row["show"] != "1") {
					continue;
				}
				if(a_Rate != 1f) {
					row["reward_count"] = Mathf.RoundToInt(row["reward_count"].ToInt() * a_Rate).ToString();
				}
				result.Add(row);
			}
		}
		return result;
	}

	public List<string> GetConcertRewardListOnlyIllust(string a_ConcertID) {
		List<string> result = new List<string>();
		foreach(Dictionary<string, string> row in GetConcertRewardList(a_ConcertID, 1f, true)) {
			if(Get_ItemTypeStringToKey(row["reward_type"]) == GlobalConsts.ItemTypes.ILLUST) {
				result.Add(row["reward_id"]);
			}
		}
		return result;
	}

	/// <summary>
	/// Draws one reward of a finished concert by "prob": master_reward rows only with the bonus
	/// artist, full_party_reward rows only with a full party. Type is the ItemTypes number.
	/// The reward tables have one version, so a_RewardVersion selects nothing.
	/// </summary>
	public Dictionary<ClientConsts.RewardItem, string> GetConcertCompleteReward(bool a_Bonus, string a_ConcertID, int a_RewardVersion, bool a_FullParty) {
		List<Dictionary<string, string>> rewards = new List<Dictionary<string, string>>();
		foreach(Dictionary<string, string> row in GetConcertRewardList(a_ConcertID, 1f, true)) {
			if((a_Bonus || !row["master_reward"].ToBoolean()) && (a_FullParty || !row["full_party_reward"].ToBoolean())) {
				rewards.Add(row);
			}
		}
		Dictionary<ClientConsts.RewardItem, string> result = new Dictionary<ClientConsts.RewardItem, string>();
		result[ClientConsts.RewardItem.Type] = "0";
		result[ClientConsts.RewardItem.ID] = "0";
		result[ClientConsts.RewardItem.Count] = "0";
		if(rewards.Count > 0) {
			Dictionary<string, string> pick = rewards[Get_ProbIndex(rewards, "prob")];
			result[ClientConsts.RewardItem.Type] = ((int)Get_ItemTypeStringToKey(pick["reward_type"])).ToString();
			result[ClientConsts.RewardItem.ID] = pick["reward_id"];
			result[ClientConsts.RewardItem.Count] = pick["reward_count"];
		}
		return result;
	}
	#endregion
}
