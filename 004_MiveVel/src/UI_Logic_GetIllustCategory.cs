/*
 * Builds lists of illust ids keyed by category name from the illust_list table, using the category
 * column for the current language. Rows are read by index from 0 to Count-1, and an id already in
 * its category is not added again, so ids stay in table order within each list.
 */
using System;
using System.Collections.Generic;
using OwlCodeExtensions;
using OwlLibForUnity;
using OwlDataAssetComponent;

public class UI_Logic_GetIllustCategory {
	/// <summary>
	/// Includes only the illusts that MainSystem reports as unlocked, or every row when AllContent
	/// is set; categories with nothing unlocked are absent.
	/// </summary>
	public Dictionary<string, List<string>> CreateIllustCategoryByHaveWithIllustIDs(){
		Dictionary<string, List<string>> Result = new Dictionary<string, List<string>>();
		Dictionary<int, Dictionary<string, string>> tempDictionary = OwlDataAssetManager.Instance.FindData("illust_list");

		for (int i = 0; i < tempDictionary.Count; i++) {
			if (MainSystem.Instance.IsUnlockIllust(tempDictionary[i]["illust_id"]) || MainSystem.Instance.AllContent) {
				string _category_name = tempDictionary[i][string.Format("category_name={0}", MainSystem.Instance.Lang)];
				
				if(!Result.ContainsKey(_category_name)){
					List<string> temp = new List<string>();
					temp.Add(tempDictionary[i]["illust_id"]);
					Result.Add(_category_name, temp);
				}else if(!Result[_category_name].Contains(tempDictionary[i]["illust_id"])){
					Result[_category_name].Add(tempDictionary[i]["illust_id"]);
				}
			}
		}
		
		return Result;
	}
	
	/// <summary>
	/// Does the same grouping with no unlock filter, so every row's category appears in the result.
	/// </summary>
	public Dictionary<string, List<string>> CreateIllustCategoryWithIllustIDs(){
		Dictionary<string, List<string>> Result = new Dictionary<string, List<string>>();
		Dictionary<int, Dictionary<string, string>> tempDictionary = OwlDataAssetManager.Instance.FindData("illust_list");
		
		for (int i = 0; i < tempDictionary.Count; i++) {
			string _category_name = tempDictionary[i][string.Format("category_name={0}", MainSystem.Instance.Lang)];
			
			if(!Result.ContainsKey(_category_name)){
				List<string> temp = new List<string>();
				temp.Add(tempDictionary[i]["illust_id"]);
				Result.Add(_category_name, temp);
			}else if(!Result[_category_name].Contains(tempDictionary[i]["illust_id"])){
				Result[_category_name].Add(tempDictionary[i]["illust_id"]);
			}
		}
		
		return Result;
	}
}
