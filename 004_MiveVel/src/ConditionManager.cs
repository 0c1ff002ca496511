/*
 * Evaluates and describes unlock conditions given as a type string and a value, reading player
 * progress from MainSystem. CheckCondition turns a pair such as ("artist_cnt", "101=3") into a
 * yes/no test against held items, level, stories or achievement totals. StringCondition formats
 * the matching StringDB text for display. The achievement helpers map an upper-cased type name to
 * an AcheivementTypes key and compare its daily count or saved reward point with a target. One
 * eagerly created instance is shared through Instance.
 */
using UnityEngine;
using System.Collections.Generic;
using OwlDataAssetComponent;
using OwlCodeExtensions;

public class ConditionManager
{

    /// <summary>
    /// Created once, when the type is first used; the private constructor stops other code from
    /// making more instances.
    /// </summary>
    private static readonly ConditionManager instance = new ConditionManager();

    #region 컨디션 시스템
    /// <summary>
    /// 이벤트 컨디션을 체크하는 방식
    /// </summary>
    /// <param name="a_condi_type"></param>
    /// <param name="a_condi_value"></param>
    /// <returns></returns>
    public bool CheckCondition(string a_condi_type, string a_condi_value)
    {
        // "-" marks a condition that always passes.
        if (a_condi_type == "-")
        {
            //컨디션을 체크할 필요가 없음
            return true;
        }

        // The value is "key" or "key=amount". Example: "101=3" gives condition[0] "101" and
        // condition[1] "3", while "5" leaves condition[1] null. For that reason artist_cnt,
        // artist_concept_key and artist_concept_master need the "=" form. Parts after a second "="
        // are ignored.
        string[] condition = new string[2];
        if (a_condi_value.Contains("="))
        {
            condition = a_condi_value.Split('=');
        }
        else
        {
            condition[0] = a_condi_value;
        }

        switch (a_condi_type)
        {
            case "lv":
                // Threshold types pass once the current value reaches the amount. Example: with
                // "10", level 12 passes and level 9 fails.
                if (MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Lv] >= condition[0].ToInt())
                {
                    return true;
                }
                break;
            case "artist":
                // Passes when at least one item with this artist id is held.
                if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(condition[0].ToInt()) > 0)
                {
                    return true;
                }
                break;
            case "artist_cnt":
                if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(condition[0].ToInt()) >= condition[1].ToInt()) {
                    return true;
                }
                break;
            case "artist_total":
                if (MainSystem.Instance.GetTotalCountOfHaveArtist("-") >= condition[0].ToInt())
                {
                    return true;
                }
                break;
            case "artist_master":
                return MainSystem.Instance.CheckArtistMaster(condition[0]);
            case "artist_master_count":
                if (MainSystem.Instance.GetTotalCountOfMasterArtist("-") >= condition[0].ToInt())
                {
                    return true;
                }
                break;
            case "costume":
                return MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Costume].IsEnable(condition[0].ToInt());
            case "gem":
                if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(condition[0].ToInt()))
                {
                    return true;
                }
                break;
            case "pot":
                // FlowerData is indexed directly by the pot number.
                return MainSystem.Instance.FlowerData[condition[0].ToInt()].IsUnlock;
            case "reward":
                return MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.CollectionReward].IsEnable(condition[0].ToInt());
            case "illust":
                // An illustration passes when its held count reaches that illustration's
                // unlock_count from IllustDB. Example: unlock_count 4 with 4 held passes, and 3
                // held fails.
                if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Illust].GetItemCount(condition[0].ToInt()) >= MainSystem.Instance.IllustDB[condition[0]]["unlock_count"].ToInt())
                {
                    return true;
                }
                break;
            case "illust_total":
                if (MainSystem.Instance.GetTotalCountOfUnlockIllust() >= condition[0].ToInt())
                {
                    return true;
                }
                break;
            case "story":
                return MainSystem.Instance.CheckCompleteStory(condition[0]);
            case "concert":
                return MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Concert].IsEnable(condition[0].ToInt());
            case "achieve_harvest":
                // Achievement types compare the TotalCount, not the DailyCount that
                // CheckAchievement uses.
                return MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.HARVEST_COUNT].TotalCount >= condition[0].ToInt() ? true : false;
            case "achieve_meteor":
                return MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.PLANT_BY_METEOR_COUNT].TotalCount >= condition[0].ToInt() ? true : false;
            case "achieve_concert":
                return MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.EXPLORE_COMPLETE_COUNT].TotalCount >= condition[0].ToInt() ? true : false;
            case "achieve_present":
                return MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.SEND_PRESENT_TO_FRIEND_COUNT].TotalCount >= condition[0].ToInt() ? true : false;
            case "achieve_watercan":
                return MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.USE_ITEM_WITH_FLOWER_REDUCE_TIME_COUNT].TotalCount >= condition[0].ToInt() ? true : false;
            case "achieve_cheerup":
                return MainSystem.Instance.AchievementData[GlobalConsts.AcheivementTypes.USE_RANDOM_EXPLORE_DECREASE_TIME_COUNT].TotalCount >= condition[0].ToInt() ? true : false;
            case "artist_concept_key":
                if(MainSystem.Instance.GetTotalCountOfHaveArtist(condition[0])>= condition[1].ToInt())
                {
                    return true;
                }
                break;
            case "artist_concept_master":
                if (MainSystem.Instance.GetTotalCountOfMasterArtist(condition[0]) >= condition[1].ToInt())
                {
                    return true;
                }
                break;
        }

        // Unknown types and unmet thresholds both return false.
        return false;
    }

    /// <summary>
    /// 이벤트 컨디션 스트링을 체크하는 방식
    /// </summary>
    /// <param name="a_condition"></param>
    /// <returns></returns>
    public string StringCondition(string a_condition)
    {
        // Expects "-" or "type=value". The text before the first "=" is the type and the next part
        // is the value.
        if(a_condition == "-")
        {
            return MainSystem.Instance.StringDB[1500];
        }

        string[] condition = a_condition.Split('=');
        return StringCondition(condition[0], condition[1]);
    }

    public string StringCondition(string a_condi_type, string a_condi_value)
    {
        if (a_condi_type == "-")
        {
            //컨디션을 체크할 필요가 없음
            return MainSystem.Instance.StringDB[1500];
        }

        // Parses the value the same way CheckCondition does, then fills the StringDB template for
        // the type with the raw amount or with a name looked up in the matching table.
        string[] condition = new string[2];
        if (a_condi_value.Contains("="))
        {
            condition = a_condi_value.Split('=');
        }
        else
        {
            condition[0] = a_condi_value;
        }

        switch (a_condi_type)
        {
            case "lv":
                return string.Format(MainSystem.Instance.StringDB[1501], condition[0]);
            case "artist":
                return string.Format(MainSystem.Instance.StringDB[1502], MainSystem.Instance.ArtistDB[condition[0]]["concept_name"]);
            case "artist_cnt":
                return string.Format(MainSystem.Instance.StringDB[1503], MainSystem.Instance.ArtistDB[condition[0]]["concept_name"], condition[1]);
            case "artist_total":
                return string.Format(MainSystem.Instance.StringDB[1511], condition[0]);
            case "artist_master":
                return string.Format(MainSystem.Instance.StringDB[1514], MainSystem.Instance.ArtistDB[condition[0]]["concept_name"]);
            case "artist_master_count":
                return string.Format(MainSystem.Instance.StringDB[1512], condition[0]);
            case "costume":
                return string.Format(MainSystem.Instance.StringDB[1504], MainSystem.Instance.CostumeDB[condition[0]]["name"]);
            case "gem":
                // "gem" looks up its display name in ArtistDB by the same id.
                return string.Format(MainSystem.Instance.StringDB[1505], MainSystem.Instance.ArtistDB[condition[0]]["name"]);
            case "pot":
                return string.Format(MainSystem.Instance.StringDB[1507], condition[0]);
            case "reward":
                return string.Format(MainSystem.Instance.StringDB[1508], MainSystem.Instance.CollectionRewardDB[condition[0]]["no"]);
            case "illust":
                return string.Format(MainSystem.Instance.StringDB[1509], MainSystem.Instance.IllustDB[condition[0]]["name"]);
            case "illust_total":
                return string.Format(MainSystem.Instance.StringDB[1513], condition[0]);
            case "story":
                return string.Format(MainSystem.Instance.StringDB[1510], MainSystem.Instance.StoryDB[condition[0]]["name"]);
            case "concert":
                return string.Format(MainSystem.Instance.StringDB[1521], MainSystem.Instance.ConcertDB[condition[0]]["name"]);
            case "achieve_harvest":
                return string.Format(MainSystem.Instance.StringDB[1515], condition[0]);
            case "achieve_meteor":
                return string.Format(MainSystem.Instance.StringDB[1516], condition[0]);
            case "achieve_concert":
                return string.Format(MainSystem.Instance.StringDB[1517], condition[0]);
            case "achieve_present":
                return string.Format(MainSystem.Instance.StringDB[1518], condition[0]);
            case "achieve_watercan":
                return string.Format(MainSystem.Instance.StringDB[1519], condition[0]);
            case "achieve_cheerup":
                return string.Format(MainSystem.Instance.StringDB[1520], condition[0]);
            case "artist_concept_key":
                // Finds seed rows whose concept_key equals the key, then reads the concept of the
                // entry stored under key 0 in the result.
                Dictionary<int, Dictionary<string, string>> artist_list_by_key = OwlDataAssetManager.Instance.FindData("seed", "concept_key", condition[0]);
                return string.Format(MainSystem.Instance.StringDB[1506], MainSystem.Instance.ArtistDB[artist_list_by_key[0]["id"]]["concept"], condition[1]);
            case "artist_concept_master":
                Dictionary<int, Dictionary<string, string>> artist_list_by_key2 = OwlDataAssetManager.Instance.FindData("seed", "concept_key", condition[0]);
                return string.Format(MainSystem.Instance.StringDB[1538], MainSystem.Instance.ArtistDB[artist_list_by_key2[0]["id"]]["concept"], condition[1]);
        }

        // Unknown types give an empty string.
        return string.Empty;
    }

    public GlobalConsts.AcheivementTypes GetAchievementKeyFromString(string a_Type)
    {
        // Upper-casing makes the match case-insensitive, so "harvest" and "HARVEST" both map to
        // HARVEST_COUNT. Any other name yields NONE.
        switch (a_Type.ToUpper())
        {
            case "HARVEST":
                return GlobalConsts.AcheivementTypes.HARVEST_COUNT;

            case "CONCERT_COMPLETE":
                return GlobalConsts.AcheivementTypes.EXPLORE_COMPLETE_COUNT;

            case "METEOR_COUNT":
                return GlobalConsts.AcheivementTypes.PLANT_BY_METEOR_COUNT;

            case "SEND_PRESENT":
                return GlobalConsts.AcheivementTypes.SEND_PRESENT_TO_FRIEND_COUNT;

            case "FLOWER_REDUCE":
                return GlobalConsts.AcheivementTypes.USE_ITEM_WITH_FLOWER_REDUCE_TIME_COUNT;

            case "CHEERUP":
                return GlobalConsts.AcheivementTypes.USE_RANDOM_EXPLORE_DECREASE_TIME_COUNT;

            default:
                return GlobalConsts.AcheivementTypes.NONE;
                
        }
    }

    public int GetAchievementSaveID(string a_Type)
    {
        // The stored reward save point is cast to int so it can be compared with reward ids.
        return (int)MainSystem.Instance.AchievementData[GetAchievementKeyFromString(a_Type)].DailyCountRewardSavePoint;
    }

    /// <summary>
    /// 공익 수행도 관련 신청 가능한지 체크
    /// </summary>
    /// <param name="a_Type"></param>
    /// <param name="a_Value"></param>
    /// <returns></returns>
    public bool CheckAchievement(string a_Type, string a_Value)
    {
        // Passes once today's count reaches the target. Example: with "5", DailyCount 5 is true
        // and 4 is false.
        if (MainSystem.Instance.AchievementData[GetAchievementKeyFromString(a_Type)].DailyCount >= a_Value.ToInt())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 공익 수행도 보상의 수령 여부를 체크함
    /// </summary>
    /// <param name="a_Type"></param>
    /// <param name="a_RewardID"></param>
    /// <returns></returns>
    public bool CheckAchievementReward(string a_Type, string a_RewardID)
    {
        // A reward counts as received once the save point has reached its id. Example: save point
        // 3 makes rewards "1" to "3" true and "4" false.
        if (GetAchievementSaveID(a_Type) >= a_RewardID.ToInt())
        {
            return true;
        }
        return false;
    }

    public string StringAchievement(string a_Type, string a_Value)
    {
        string count = string.Empty;

        // A count above the target shows only the target; otherwise the text is "current/target".
        // Example with target "5": DailyCount 7 shows "5", 5 shows "5/5" and 2 shows "2/5".
        if (MainSystem.Instance.AchievementData[GetAchievementKeyFromString(a_Type)].DailyCount > a_Value.ToInt())
        {
            count = a_Value;
        }
        else
        {
            count = string.Format("{0}/{1}", MainSystem.Instance.AchievementData[GetAchievementKeyFromString(a_Type)].DailyCount, a_Value);
        }

        // NONE, and any type without a template, falls through to an empty string.
        switch (GetAchievementKeyFromString(a_Type))
        {
            case GlobalConsts.AcheivementTypes.HARVEST_COUNT:
                return string.Format(MainSystem.Instance.StringDB[1531], count);

            case GlobalConsts.AcheivementTypes.EXPLORE_COMPLETE_COUNT:
                return string.Format(MainSystem.Instance.StringDB[1532], count);

            case GlobalConsts.AcheivementTypes.PLANT_BY_METEOR_COUNT:
                return string.Format(MainSystem.Instance.StringDB[1533], count);

            case GlobalConsts.AcheivementTypes.SEND_PRESENT_TO_FRIEND_COUNT:
                return string.Format(MainSystem.Instance.StringDB[1534], count);

            case GlobalConsts.AcheivementTypes.USE_ITEM_WITH_FLOWER_REDUCE_TIME_COUNT:
                return string.Format(MainSystem.Instance.StringDB[1535], count);

            case GlobalConsts.AcheivementTypes.USE_RANDOM_EXPLORE_DECREASE_TIME_COUNT:
                return string.Format(MainSystem.Instance.StringDB[1536], count);
        }

        return string.Empty;
    }

    #endregion

    private ConditionManager() { }

    public static ConditionManager Instance
    {
        get
        {
            return instance;
        }
    }
}
