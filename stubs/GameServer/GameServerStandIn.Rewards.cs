// Stand-in for the game server's login rewards and achievements (part of GameServerStandIn): the
// daily and the limited login rewards listed in LoginRewards.txt beside the program (tab-separated, a
// header of the LoginRewardInfo fields and their Kind); an account's next day of each is due once a
// calendar day (the daily one starting over after its last day, the limited one over after its last),
// and a claim gives that day's reward. Each account's achievements are counted by type, as the pages
// that make them are answered, for the day and in all; a daily reward is claimed once per reward
// number, and not with a count of none or below what the client counts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using SM_Share;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        private class LoginRewardRecord
        {
            public int Claimed;
            public DateTime Last;
        }

        // The pages that make each achievement.
        private static readonly Dictionary<Type, GlobalConsts.AcheivementTypes> AchievementPages = new Dictionary<Type, GlobalConsts.AcheivementTypes>
        {
            { typeof(HarvestAndPlantRequest), GlobalConsts.AcheivementTypes.HARVEST_COUNT },
            { typeof(PlantSeedUseMeteorRequest), GlobalConsts.AcheivementTypes.PLANT_BY_METEOR_COUNT },
            { typeof(CompleteExploreRequest), GlobalConsts.AcheivementTypes.EXPLORE_COMPLETE_COUNT },
            { typeof(SendPresentToFriendRequest), GlobalConsts.AcheivementTypes.SEND_PRESENT_TO_FRIEND_COUNT },
            { typeof(ReduceFlowerTimeFromInventoryItemRequest), GlobalConsts.AcheivementTypes.USE_ITEM_WITH_FLOWER_REDUCE_TIME_COUNT },
            { typeof(DecreaseExploreLeftTimeRequest), GlobalConsts.AcheivementTypes.USE_RANDOM_EXPLORE_DECREASE_TIME_COUNT },
            { typeof(DecreaseExploreLeftTimeForIntervalRegenRequest), GlobalConsts.AcheivementTypes.USE_RANDOM_EXPLORE_DECREASE_TIME_COUNT },
        };

        // "Daily"/"Limited" -> the days' rewards, in order; UserKey -> kind -> its claims; UserKey -> type -> its achievement
        private Dictionary<string, List<LoginRewardInfo>> loginRewards;
        private readonly Dictionary<long, Dictionary<string, LoginRewardRecord>> loginClaims = new Dictionary<long, Dictionary<string, LoginRewardRecord>>();
        private readonly Dictionary<long, Dictionary<GlobalConsts.AcheivementTypes, AchievementStatus>> achievements = new Dictionary<long, Dictionary<GlobalConsts.AcheivementTypes, AchievementStatus>>();

        private void AnswerRewards(object request, IToClientPacketBase response)
        {
            var user = request as IToServerPacketUser;
            if (user == null)
            {
                return;
            }
            if (this.loginRewards == null)
            {
                this.loginRewards = new Dictionary<string, List<LoginRewardInfo>>();
                string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoginRewards.txt"));
                string[] header = lines[0].Split('\t');
                for (int row = 1; row < lines.Length; row++)
                {
                    string[] cells = lines[row].Split('\t');
                    Entry(this.loginRewards, cells[0]).Add((LoginRewardInfo)Fill(new LoginRewardInfo(), header, cells));
                }
            }
            var daily = response as GetLoginRewardInfoListResponse;
            if (daily != null)
            {
                daily.LoginRewardList = this.loginRewards["Daily"];
            }
            var limited = response as GetLoginLimitRewardInfoListResponse;
            if (limited != null)
            {
                limited.LoginRewardList = this.loginRewards["Limited"];
            }
            var status = response as GetLoginRewardStatusResponse;
            if (status != null)
            {
                status.NextLoginRewardDay = NextLoginDay(user.UserKey, "Daily");
                status.LeftNextLoginRewardTime = LoginRewardWait(user.UserKey, "Daily");
                status.NextLoginLimitRewardDay = NextLoginDay(user.UserKey, "Limited");
                status.LeftNextLoginLimitRewardTime = LoginRewardWait(user.UserKey, "Limited");
            }
            var claimDaily = request as AcquireLoginRewardRequest;
            var claimLimited = request as AcquireLoginLimitRewardRequest;
            if (claimDaily != null || claimLimited != null)
            {
                string kind = claimDaily != null ? "Daily" : "Limited";
                short day = NextLoginDay(user.UserKey, kind);
                if ((claimDaily != null ? claimDaily.RewardLoginDay : claimLimited.RewardLoginDay) != day || LoginRewardWait(user.UserKey, kind) > TimeSpan.Zero
                    || day > this.loginRewards[kind].Count)
                {
                    response.ResultNumber = (int)AcquireLoginRewardResponse.Results.NEED_SYNC_LOGINREWARD_DAY;
                    return;
                }
                LoginRewardRecord record = Entry(Entry(this.loginClaims, user.UserKey), kind);
                record.Claimed++;
                record.Last = DateTime.Now;
                LoginRewardInfo reward = this.loginRewards[kind][day - 1];
                if (claimDaily != null)
                {
                    var reply = (AcquireLoginRewardResponse)response;
                    reply.RewardLoginDay = reward.LoginDay;
                    reply.RewardItemType = reward.ItemType;
                    reply.RewardItemID = reward.ItemID;
                    reply.RewardItemCount = reward.ItemCount;
                }
                else
                {
                    var reply = (AcquireLoginLimitRewardResponse)response;
                    reply.RewardLoginDay = reward.LoginDay;
                    reply.RewardItemType = reward.ItemType;
                    reply.RewardItemID = reward.ItemID;
                    reply.RewardItemCount = reward.ItemCount;
                }
            }
            AnswerAchievements(request, response, user.UserKey);
        }

        /// <summary>The account's next day of that login reward: the daily one starts over after its last day.</summary>
        private short NextLoginDay(long userKey, string kind)
        {
            int claimed = Entry(Entry(this.loginClaims, userKey), kind).Claimed;
            return (short)((kind == "Daily" ? claimed % this.loginRewards[kind].Count : claimed) + 1);
        }

        /// <summary>How long until the next day of that login reward is due: none, unless it was claimed today.</summary>
        private TimeSpan LoginRewardWait(long userKey, string kind)
        {
            return Entry(Entry(this.loginClaims, userKey), kind).Last.Date == DateTime.Today ? DateTime.Today.AddDays(1) - DateTime.Now : TimeSpan.Zero;
        }

        /// <summary>
        /// Counts the achievement a page makes (its reply carries the new count), lists every type's
        /// count and takes a daily reward's claim; each count starts over every day.
        /// </summary>
        private void AnswerAchievements(object request, IToClientPacketBase response, long userKey)
        {
            Dictionary<GlobalConsts.AcheivementTypes, AchievementStatus> own = Entry(this.achievements, userKey);
            for (var type = GlobalConsts.AcheivementTypes.HARVEST_COUNT; type < GlobalConsts.AcheivementTypes.CNT; type++)
            {
                AchievementStatus status = Entry(own, type);
                status.AchievementType = type;
                if (status.DailyExpireTimeUtc <= DateTime.UtcNow)
                {
                    status.DailyCount = status.DailyCountRewardSavePoint = 0;
                    status.DailyExpireTimeUtc = DateTime.Today.AddDays(1).ToUniversalTime();
                }
                status.LeftDailyExpireTime = status.DailyExpireTimeUtc - DateTime.UtcNow;
            }

            GlobalConsts.AcheivementTypes made;
            if (response.ResultNumber == 0 && AchievementPages.TryGetValue(request.GetType(), out made))
            {
                AchievementStatus status = own[made];
                status.DailyCount++;
                status.TotalCount++;
                foreach (PropertyInfo carried in response.GetType().GetProperties(PublicInstance))
                {
                    if (carried.PropertyType == typeof(AchievementAmountStatus))
                    {
                        carried.SetValue(response, new AchievementAmountStatus
                        {
                            AchievementTypeNumber = status.AchievementTypeNumber, DailyCount = status.DailyCount, TotalCount = status.TotalCount,
                            DailyExpireTimeUtc = status.DailyExpireTimeUtc, LeftDailyExpireTime = status.LeftDailyExpireTime,
                            DailyCountRewardSavePoint = status.DailyCountRewardSavePoint,
                        }, null);
                    }
                }
            }
            var list = response as GetAchievementListResponse;
            if (list != null)
            {
                list.AchievementList = new List<AchievementStatus>(own.Values);
            }
            var claim = request as AcquireAchievementDailyRewardRequest;
            if (claim != null)
            {
                AchievementStatus status = own[claim.AchievementType];
                if (status.DailyCount == 0 || status.DailyCount < claim.AchievementConditionCount || claim.TargetDailyCountRewardSavePoint <= status.DailyCountRewardSavePoint)
                {
                    response.ResultNumber = (int)AcquireAchievementDailyRewardResponse.Results.ACHIEVEMENT_REWARD_POINT_SAVE_FAILED;
                    return;
                }
                status.DailyCountRewardSavePoint = claim.TargetDailyCountRewardSavePoint;
                ((AcquireAchievementDailyRewardResponse)response).DailyCountRewardSavePoint = status.DailyCountRewardSavePoint;
            }
        }
    }
}
