// Stand-in for the game server's garden (part of GameServerStandIn): each account's 20 flowerpots,
// kept as the account's requests leave them, its meteor, its rewarded ads, and the level up. The client draws every
// planting (seed, artist, costume, grow time) and every harvest's rewards and sends them; the server
// keeps the pot as sent and hands the rewards back under the reply's names. Its only reckoning: a
// flower's time, less what the client sends per item used (the tutorial's -1 ripens it) or per ad,
// the ads played and their cooldown (as long as the client sends; a claim before it is over is
// refused), and the level up's next level (the client sends its level and the exp it uses up).
using System;
using System.Collections.Generic;
using System.Reflection;
using SM_Share;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        /// <summary>A pot as the server keeps it: its data and when its flower is ripe.</summary>
        private class Pot
        {
            public FlowerpotData Data;
            public DateTime Ripe;
        }

        /// <summary>An account's rewarded ads: how many it played, and when the last one's cooldown is over.</summary>
        private class Ads
        {
            public int Played;
            public DateTime Cooldown;
        }

        // UserKey -> slot -> pot (requests are answered one at a time, on the listener's thread)
        private readonly Dictionary<long, Dictionary<short, Pot>> gardens = new Dictionary<long, Dictionary<short, Pot>>();
        private readonly Dictionary<long, Ads> ads = new Dictionary<long, Ads>();

        /// <summary>
        /// The meteor every account has (meteor 1 offering seeds 1 and 2; its next reset, kept per
        /// account, a day from when the account was made or last reset it; a reset keeps the meteor
        /// the client sends back), the level up the client asks for, and
        /// the pots: a new account's 20 are empty, the first two and the first seed pot (11) unlocked,
        /// which the tutorial's plantings ("plant all" and the seed tutorial's) plant in.
        /// </summary>
        private void AnswerGarden(object request, IToClientPacketBase response)
        {
            var user = request as IToServerPacketUser;
            Account account = user == null ? null : this.accounts[user.UserKey];
            if (request is ResetMeteorSeedRequest)
            {
                account.MeteorReset = DateTime.Now.AddDays(1);
            }
            var meteor = response as GetMeteorListResponse;
            if (meteor != null)
            {
                meteor.MeteorId = 1;
                meteor.SeedList.AddRange(new[] { 1, 2 });
                meteor.ResetLeftTimeSecond = Math.Max(0, (int)(account.MeteorReset - DateTime.Now).TotalSeconds);
            }
            var reset = response as ResetMeteorSeedResponse;
            if (reset != null)
            {
                reset.ResetLeftSecond = (int)(account.MeteorReset - DateTime.Now).TotalSeconds;
            }
            var levelUp = request as LevelUpRequest;
            if (levelUp != null)
            {
                ((LevelUpResponse)response).LevelResult = levelUp.CurrentLevel + 1;
                ((LevelUpResponse)response).DecreaseExp = levelUp.MaxExpOnCurrentLevel;
            }

            var created = response as CreateAccountResponse;
            if (created != null)
            {
                this.gardens[created.UserKey] = NewGarden();
            }

            if (user == null)
            {
                return;
            }
            Dictionary<short, Pot> garden = this.gardens[user.UserKey];
            DateTime now = DateTime.Now;
            Ads accountAds = Entry(this.ads, user.UserKey);
            var adState = response as GetUnityAdsRewardStateResponse;
            if (adState != null)
            {
                adState.PlayCount = adState.TotalPlayCount = accountAds.Played;
                adState.CooldownExpireLeftTime = accountAds.Cooldown > now ? accountAds.Cooldown - now : TimeSpan.Zero;
            }
            var list = response as GetFlowerpotListResponse;
            if (list != null)
            {
                foreach (Pot each in garden.Values)
                {
                    list.FlowerpotList.Add(Snapshot(each, now));
                }
            }

            FieldInfo slotField = request.GetType().GetField("FlowerpotSlotId");
            Pot pot;
            if (slotField == null || !garden.TryGetValue((short)slotField.GetValue(request), out pot))
            {
                return;
            }
            var byMeteor = request as PlantSeedUseMeteorRequest;
            if (byMeteor != null)
            {
                Plant(pot, GlobalConsts.PlantTypes.Meteor, byMeteor.PlantSeedId, byMeteor.PlantMandrakeId, byMeteor.PlantTalkCollectionId,
                      byMeteor.PlantDisplayType, byMeteor.PlantIntervalTime, now);
            }
            var bySeedBook = request as PlantSeedUseSeedBookRequest;
            if (bySeedBook != null)
            {
                Plant(pot, GlobalConsts.PlantTypes.SeedInventory, bySeedBook.PlantSeedId, bySeedBook.PlantMandrakeId, bySeedBook.PlantTalkCollectionId,
                      bySeedBook.PlantDisplayType, bySeedBook.PlantIntervalTime, now);
            }
            var harvest = request as HarvestAndPlantRequest;
            if (harvest != null)
            {
                var reward = (HarvestAndPlantResponse)response;
                reward.HarvestMandrakeId = harvest.CurrentMandrakeId;
                reward.HarvestTalkCollectionId = harvest.CurrentTalkCollectionId;
                reward.AcquireMoney = harvest.HarvestRewardMoney;
                reward.AcquireExp = harvest.HarvestRewardExp;
                reward.AcquireInventoryItemId = harvest.HarvestRewardInventoryItemId;
                reward.AcquireInventoryItemCount = harvest.HarvestRewardInventoryItemCount;
                reward.UseStar = harvest.HarvestUseStar;
                // A meteor flower grows again as sent; a seed book's leaves the pot empty (no artist sent).
                bool again = harvest.PlantMandrakeId != 0;
                Plant(pot, again ? harvest.CurrentPlantType : GlobalConsts.PlantTypes.None, again ? harvest.CurrentSeedId : 0, harvest.PlantMandrakeId,
                      harvest.PlantTalkCollectionId, harvest.PlantDisplayType, harvest.PlantIntervalTime, now);
            }
            if (request is CancelFlowerSeedRequest)
            {
                Plant(pot, GlobalConsts.PlantTypes.None, 0, 0, 0, 0, TimeSpan.Zero, now);
            }
            if (request is UnlockFlowerRequest)
            {
                pot.Data.IsUnlock = true;
            }
            var ad = request as AcquireUnityAdsRewardRequest;
            if (ad != null && accountAds.Cooldown > now)
            {
                response.ResultNumber = (int)AcquireUnityAdsRewardResponse.Results.UNITY_ADS_NOT_EXPIRE_COOLDOWN;
                return;
            }
            if (ad != null)
            {
                var reward = (AcquireUnityAdsRewardResponse)response;
                reward.PlayCount = reward.TotalPlayCount = ++accountAds.Played;
                reward.CooldownExpireLeftTime = ad.NextCoolDownInterval;
                accountAds.Cooldown = now + ad.NextCoolDownInterval;
                pot.Ripe -= ad.ReduceTime;
            }
            var reduce = request as ReduceFlowerTimeFromInventoryItemRequest;
            if (reduce != null)
            {
                pot.Ripe = reduce.ReduceSecondPerItem < 0 ? now : pot.Ripe.AddSeconds(-reduce.ReduceSecondPerItem * reduce.UseItemCount);
            }

            PropertyInfo potProperty = response.GetType().GetProperty("Flowerpot");
            FieldInfo potField = response.GetType().GetField("Flowerpot");
            if (potProperty != null)
            {
                potProperty.SetValue(response, Snapshot(pot, now), null);
            }
            else if (potField != null)
            {
                potField.SetValue(response, Snapshot(pot, now));
            }
        }

        /// <summary>A new game's 20 empty pots: the first two and the first seed pot (11) unlocked.</summary>
        private static Dictionary<short, Pot> NewGarden()
        {
            var garden = new Dictionary<short, Pot>();
            for (short id = 1; id <= GlobalConsts.MAX_FLOWER_COUNT; id++)
            {
                garden[id] = new Pot { Data = new FlowerpotData { SlotId = id, IsUnlock = id == 1 || id == 2 || id == 11 } };
            }
            return garden;
        }

        private static void Plant(Pot pot, GlobalConsts.PlantTypes type, int seed, int artist, int costume, short display, TimeSpan grow, DateTime now)
        {
            pot.Data = new FlowerpotData
            {
                SlotId = pot.Data.SlotId, IsUnlock = true, PlantType = type, SeedId = seed, MandrakeId = artist,
                TalkCollectionId = costume, DisplayType = display, HarvestIntervalTime = grow,
            };
            pot.Ripe = now + grow;
        }

        /// <summary>The pot with its time left as of now.</summary>
        private static FlowerpotData Snapshot(Pot pot, DateTime now)
        {
            pot.Data.LeftTime = pot.Ripe > now ? pot.Ripe - now : TimeSpan.Zero;
            return pot.Data;
        }
    }
}
