/*
 * Groups rows of the artist_list table by their category name in the current language, producing
 * either per-category artist id lists or per-category counts. Each method walks rows by index from
 * 0 to Count-1, so the table's keys must run contiguously from 0. Rows are filtered by row type,
 * by the seed id and price from ArtistDB, and by what the player owns in the artist slot list or
 * the seed flag list. Seed ids of 10000 or more are treated as sets and excluded wherever the seed
 * id is checked against that limit.
 */
using System;
using System.Collections.Generic;
using OwlCodeExtensions;
using OwlLibForUnity;
using OwlDataAssetComponent;

public class UI_Logic_GetArtistCategory {

	/// <summary>
	/// Returns, for each category, the ids of artists the player holds at least one of. An artist
	/// listed twice in one category is added once, and categories with no owned artist are absent.
	/// </summary>
	public Dictionary<string, List<string>> CreateCategoryByHaveWithTotalCount(){
		Dictionary<string, List<string>> Result = new Dictionary<string, List<string>>();
		Dictionary<int, Dictionary<string, string>> tempDictionary = OwlDataAssetManager.Instance.FindData("artist_list");

		for (int i = 0; i < tempDictionary.Count; i++) {
			string _category_name = tempDictionary[i][string.Format("category_name={0}", MainSystem.Instance.Lang)];

			if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(tempDictionary[i]["artist_id"].ToInt()) > 0) {
				if(!Result.ContainsKey(_category_name)){
					List<string> temp = new List<string>();
					temp.Add(tempDictionary[i]["artist_id"]);
					Result.Add(_category_name, temp);
				}else if(!Result[_category_name].Contains(tempDictionary[i]["artist_id"])){
					Result[_category_name].Add(tempDictionary[i]["artist_id"]);
				}
			}
		}
		
		return Result;
	}

	/// <summary>
	/// Counts per category the Public or ListType artists the player could still buy: a single seed
	/// (id below 10000), a price above 0, and a seed not yet enabled.
	/// </summary>
	public Dictionary<string, int> CreateCategoryByTypeWithNotHave(ClientConsts.ArtistListType ListType){
		Dictionary<string, int> Result = new Dictionary<string, int>();
		Dictionary<int, Dictionary<string, string>> tempDictionary = OwlDataAssetManager.Instance.FindData("artist_list");
		
		for (int i = 0; i < tempDictionary.Count; i++) {
			string _category_name = tempDictionary[i][string.Format("category_name={0}", MainSystem.Instance.Lang)];

			if (tempDictionary[i]["type"] == "Public" || tempDictionary[i]["type"] == ListType.ToString()) {
				// 씨앗 정보.
				int _seed_id = MainSystem.Instance.ArtistDB[tempDictionary[i]["artist_id"]]["seed_id"].ToInt();
				// gem 가격.
				int _price = MainSystem.Instance.ArtistDB[tempDictionary[i]["artist_id"]]["price"].ToInt();
				// 세트 씨앗 제외. 없는 씨앗, 구매불가 제외.
				if(_seed_id < 10000 && _price > 0 && !MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(_seed_id)){
					if(!Result.ContainsKey(_category_name)){
						Result.Add(_category_name, 1);
					}else{
						Result[_category_name]++;
					}
				}
			}
		}
		
		return Result;
	}
	
	/// <summary>
	/// Counts per category the Public or ListType artists whose seed is enabled, or every such
	/// artist when AllContent is set. With OnlyUncomsumable true, sets (seed id 10000 and up) are
	/// left out; with false, they are counted too.
	/// </summary>
	public Dictionary<string, int> CreateCategoryByTypeWithMyInven(ClientConsts.ArtistListType ListType, bool OnlyUncomsumable = true){
		Dictionary<string, int> Result = new Dictionary<string, int>();
		Dictionary<int, Dictionary<string, string>> tempDictionary = OwlDataAssetManager.Instance.FindData("artist_list");
		
		for (int i = 0; i < tempDictionary.Count; i++) {
			
			if (tempDictionary[i]["type"] == "Public" || tempDictionary[i]["type"] == ListType.ToString()) {
				string _category_name = tempDictionary[i][string.Format("category_name={0}", MainSystem.Instance.Lang)];
				int _seed_id = MainSystem.Instance.ArtistDB[tempDictionary[i]["artist_id"]]["seed_id"].ToInt();
				
				if(OnlyUncomsumable){
					if(_seed_id < 10000){	// 인벤토리 - 씨앗
						if(MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(_seed_id) ||
						   MainSystem.Instance.AllContent){
							if(!Result.ContainsKey(_category_name)){
								Result.Add(_category_name, 1);
							}else{
								Result[_category_name]++;
							}
						}
					}		
				}else{
					if(MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(_seed_id) ||
					   MainSystem.Instance.AllContent){	// 인벤토리 - 씨앗
						if(!Result.ContainsKey(_category_name)){
							Result.Add(_category_name, 1);
						}else{
							Result[_category_name]++;
						}
					}
				}
			}
		}
		
		return Result;
	}

	/// <summary>
	/// Returns a pair per category: [0] counts qualifying single-seed artists and [1] counts those
	/// whose seed is enabled. An artist qualifies if its type is Public or ShopOnly, or InvenOnly
	/// with its seed enabled; any other type is left out.
	/// </summary>
	public Dictionary<string, int[]> CreateCategoryByUncomsumable(){
		Dictionary<string, int[]> Result = new Dictionary<string, int[]>();
		Dictionary<int, Dictionary<string, string>> tempDictionary = OwlDataAssetManager.Instance.FindData("artist_list");
		
		for (int i = 0; i < tempDictionary.Count; i++) {
			int[] tempArr = new int[2];
			// 씨앗.
			int _seed_id = MainSystem.Instance.ArtistDB[tempDictionary[i]["artist_id"]]["seed_id"].ToInt();
			// 카테고리.
			string _category_name = tempDictionary[i][string.Format("category_name={0}", MainSystem.Instance.Lang)];

			// 세트(10000 이상)가 아닌 경우.
			if(_seed_id < 10000){
				bool _able = false;

				// 1. type이 Public이거나.
				if (tempDictionary[i]["type"] == "Public") {
					_able = true;
				// 2. 상점 전용 작가일 경우. (그 외에 전시 작가일 경우에는 인벤!)
				} else if (tempDictionary[i]["type"] == ClientConsts.ArtistListType.ShopOnly.ToString()){
					_able = true;
				// 3. 인벤 전용 작가이면서, 씨앗을 가지고 있는 경우.
				} else if (tempDictionary[i]["type"] == ClientConsts.ArtistListType.InvenOnly.ToString()
				          && MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(_seed_id)) {
					_able = true;
				}

				// 4. 튜토리얼 표기 여부.
				if(!MainSystem.Instance.Tutorial2Temp && tempDictionary[i]["tutorial"] == "FALSE"){
					_able = false;
				}
								
				if(_able){
					// 카테고리에 없으면
					if(!Result.ContainsKey(_category_name)){
						// A new array is made for each row, so each category owns its own
						// counters. For example, three qualifying artists with one seed enabled
						// give [3, 1].
						tempArr[0] = 1;
						// 1. 해당 작품 씨앗을 가지고 있으면
						if(MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(_seed_id)){
							tempArr[1] = 1;
						}
						Result.Add(_category_name, tempArr);
					}else{
						Result[_category_name][0]++;
						// 2. 해당 작품 씨앗을 가지고 있으면
						if(MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(_seed_id)){
							Result[_category_name][1]++;
						}
					}
				}
			}
		}
		
		return Result;	
	}
	
	/// <summary>
	/// Gives the same [total, owned] pair for Public or ListType artists, with ownership taken from
	/// the artist slot count. OnlyUncomsumable keeps only single seeds with a price above 0.
	/// OnlyHaveList drops unowned artists, so [0] and [1] are then always equal.
	/// </summary>
	public Dictionary<string, int[]> CreateCategoryByTypeWithTotalCount(ClientConsts.ArtistListType ListType, bool OnlyUncomsumable, bool OnlyHaveList){
		Dictionary<string, int[]> Result = new Dictionary<string, int[]>();
		Dictionary<int, Dictionary<string, string>> tempDictionary = OwlDataAssetManager.Instance.FindData("artist_list");
		for (int i = 0; i < tempDictionary.Count; i++) {
			int[] tempArr = new int[2];
			string _category_name = tempDictionary[i][string.Format("category_name={0}", MainSystem.Instance.Lang)];

			if (tempDictionary[i]["type"] == "Public" || tempDictionary[i]["type"] == ListType.ToString()) {
				bool _able = false;
				
				// 별만 먹는 작품 필터
				int _seed_id = MainSystem.Instance.ArtistDB[tempDictionary[i]["artist_id"]]["seed_id"].ToInt();
				if(OnlyUncomsumable) {
					int _price = MainSystem.Instance.ArtistDB[tempDictionary[i]["artist_id"]]["price"].ToInt();
					// 세트 씨앗 제외. 없는 씨앗, 구매불가 제외.
					if(_seed_id < 10000 && _price > 0){
						_able = true;
					}
				}else{
					_able = true;
				}

				// 보유한 작가 필터
				if(OnlyHaveList && MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(tempDictionary[i]["artist_id"].ToInt()) == 0){
					_able = false;
				}
				
				if(_able){
					// 카테고리에 없으면
					if(!Result.ContainsKey(_category_name)){
						tempArr[0] = 1;
						// 1. 해당 작가를 가지고 있으면
						if(MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(tempDictionary[i]["artist_id"].ToInt()) > 0){
							tempArr[1] = 1;
						}
						Result.Add(_category_name, tempArr);
					}else{
						Result[_category_name][0]++;
						// 2. 해당 작가를 가지고 있으면
						if(MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(tempDictionary[i]["artist_id"].ToInt()) > 0){
							Result[_category_name][1]++;
						}
					}
				}
			}
		}
		
		return Result;
	}
}
