/*
 * Groups interior_item_list rows by category name in the current language into lists of save ids.
 * Items are hidden according to the show column of InteriorItemDB, looked up with the same save
 * id.
 */
using System;
using System.Collections.Generic;
using OwlCodeExtensions;
using OwlLibForUnity;
using OwlDataAssetComponent;

public class UI_Logic_GetInteriorItemCategory {
	public Dictionary<string, List<string>> CreateInteriorItemCategoryWithInteriorItemIDs(){
		Dictionary<string, List<string>> Result = new Dictionary<string, List<string>>();
		Dictionary<int, Dictionary<string, string>> tempDictionary = OwlDataAssetManager.Instance.FindData("interior_item_list");
		
		for (int i = 0; i < tempDictionary.Count; i++) {
            // Items default to visible. A show value of "0" hides the item, "2" shows it only when
            // the furniture collection flag for its save id is enabled, and any other value shows
            // it.
            bool _able = true;
            // 미표시
            if (MainSystem.Instance.InteriorItemDB[tempDictionary[i]["save_id"]]["show"] == "0")
            {
                _able = false;
            } 
            // 조건부 표시
            else if (MainSystem.Instance.InteriorItemDB[tempDictionary[i]["save_id"]]["show"] == "2")
            {
                _able = MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.CollectionFurniture].IsEnable(tempDictionary[i]["save_id"].ToInt());
            }
			
			if (_able) {
				string _category_name = tempDictionary[i][string.Format("category_name={0}", MainSystem.Instance.Lang)];
				
				if(!Result.ContainsKey(_category_name)){
					List<string> temp = new List<string>();
					temp.Add(tempDictionary[i]["save_id"]);
					Result.Add(_category_name, temp);
				}else if(!Result[_category_name].Contains(tempDictionary[i]["save_id"])){
					Result[_category_name].Add(tempDictionary[i]["save_id"]);
				}
			}
		}
		
		return Result;
	}
}
