// Stand-in for the game server's record of what an account owns and has done (part of
// GameServerStandIn): its money and stars, level and experience, inventory items, artists and
// illusts (counts), costumes, interiors and seeds (owned), the concerts it completed and the illusts
// whose reward it took, kept as each successful reply leaves the client's copy (the client draws the
// rewards and sends them, the stand-in answers them under the reply's names, and the client adds up
// the reply) and answered at login (UserGameData, GetCurrency, GetCharacterStatus and the books).
// The leader's dress is kept with the town avatars (GameServerStandIn.Town.cs). Its one rule: a
// request that would spend more coins, stars or items than the account holds is refused.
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
        private class Belongings
        {
            public int Money;
            public int Star;
            public int Level = 1;
            public int Exp;
            // item type -> id -> count (INVENTORY, MANDRAKE_NORMAL, ILLUST)
            public readonly Dictionary<GlobalConsts.ItemTypes, Dictionary<int, int>> Counts = new Dictionary<GlobalConsts.ItemTypes, Dictionary<int, int>>();
            // item type -> the ids owned (TALK_COLLECTION, INTERIOR, SEED_INVENTORY_UNCONSUMABLE)
            public readonly Dictionary<GlobalConsts.ItemTypes, List<int>> Owned = new Dictionary<GlobalConsts.ItemTypes, List<int>>();
            public readonly List<int> Concerts = new List<int>();
            public readonly List<int> IllustRewards = new List<int>();
        }

        // UserKey -> what it owns (requests are answered one at a time)
        private readonly Dictionary<long, Belongings> belongings = new Dictionary<long, Belongings>();

        /// <summary>
        /// Answers the login's lists from the kept state, then applies the reply as the client's
        /// success handler does: Use*/Acquire* money and stars, the item used, sold or got
        /// (UseItem*, UseInventoryItem*, AcquireInventoryItem*, AcquireItemList), a reward
        /// (RewardItemType/Id/Count), a harvest's artist and costume, a costume draw, a store product.
        /// </summary>
        private void AnswerItems(object request, IToClientPacketBase response)
        {
            var user = request as IToServerPacketUser;
            if (user == null || response.ResultNumber != 0)
            {
                return;
            }
            Belongings own = Entry(this.belongings, user.UserKey);

            var data = response as UserGameDataResponse;
            if (data != null)
            {
                data.Money = own.Money;
                data.Star = own.Star;
                data.Level = own.Level;
                data.Exp = own.Exp;
                data.InventoryList = Slots(Entry(own.Counts, GlobalConsts.ItemTypes.INVENTORY));
                data.MandrakeNormalList = Slots(Entry(own.Counts, GlobalConsts.ItemTypes.MANDRAKE_NORMAL));
                data.IllustList = Slots(Entry(own.Counts, GlobalConsts.ItemTypes.ILLUST));
            }
            var currency = response as GetCurrencyResponse;
            if (currency != null)
            {
                currency.Money = own.Money;
                currency.Star = own.Star;
            }
            var status = response as GetCharacterStatusResponse;
            if (status != null)
            {
                status.Level = own.Level;
                status.Exp = own.Exp;
            }
            var costumes = response as GetTalkCollectionListResponse;
            if (costumes != null)
            {
                costumes.TalkCollectionList.Add(Bits(Entry(own.Owned, GlobalConsts.ItemTypes.TALK_COLLECTION)));
            }
            var interiors = response as GetInteriorInventoryListResponse;
            if (interiors != null)
            {
                interiors.InteriorInventoryList.Add(Bits(Entry(own.Owned, GlobalConsts.ItemTypes.INTERIOR)));
            }
            var seeds = response as GetSeedBookResponse;
            if (seeds != null)
            {
                seeds.SeedBook.Add(Bits(Entry(own.Owned, GlobalConsts.ItemTypes.SEED_INVENTORY_UNCONSUMABLE)));
            }
            var concerts = response as GetExploreCompleteListResponse;
            if (concerts != null)
            {
                concerts.ExploreCompleteRowList.Add(Bits(own.Concerts));
            }
            var illustRewards = response as GetIllustRewardRecordListResponse;
            if (illustRewards != null)
            {
                illustRewards.IllustRewardRecordList.Add(Bits(own.IllustRewards));
            }

            own.Money += Number(response, "AcquireMoney") - Number(response, "UseMoney");
            own.Star += Number(response, "AcquireStar") - Number(response, "UseStar");
            object useType = Member(response, "UseItemType");
            Give(own, useType == null ? GlobalConsts.ItemTypes.INVENTORY : (GlobalConsts.ItemTypes)useType, Number(response, "UseItemId"), -Number(response, "UseItemCount"));
            Give(own, GlobalConsts.ItemTypes.INVENTORY, Number(response, "UseInventoryItemId"), -Number(response, "UseInventoryItemCount"));
            Give(own, GlobalConsts.ItemTypes.INVENTORY, Number(response, "AcquireInventoryItemId"), Number(response, "AcquireInventoryItemCount"));
            var acquired = Member(response, "AcquireItemList") as List<CountableItemData>;
            if (acquired != null)
            {
                acquired.ForEach(item => Give(own, GlobalConsts.ItemTypes.INVENTORY, item.ItemId, item.ItemCount));
            }
            object rewardType = Member(response, "RewardItemType");
            if (rewardType != null)
            {
                Give(own, (GlobalConsts.ItemTypes)rewardType, Number(response, "RewardItemId") + Number(response, "RewardItemID"), Number(response, "RewardItemCount"));
            }

            var equip = response as EquipTownObjectResponse;
            if (equip != null)
            {
                Give(own, GlobalConsts.ItemTypes.INVENTORY, equip.AcquireInventoryItemId, 1);
                Give(own, GlobalConsts.ItemTypes.INVENTORY, equip.UseInventoryItemId, -1);
            }
            var present = response as RecvPresentFromFriendResponse;
            if (present != null)
            {
                Give(own, GlobalConsts.ItemTypes.INVENTORY, present.RewardInventoryItemId, present.ReweardInventoryItemCount);
            }
            var harvest = response as HarvestAndPlantResponse;
            if (harvest != null)
            {
                own.Exp += harvest.AcquireExp;
                Give(own, GlobalConsts.ItemTypes.MANDRAKE_NORMAL, harvest.HarvestMandrakeId, 1);
                Give(own, GlobalConsts.ItemTypes.TALK_COLLECTION, harvest.HarvestTalkCollectionId, 1);
            }
            var draw = response as AcquireRandomTalkCollectionResponse;
            if (draw != null && draw.IsEnabledTalkCollection)
            {
                Give(own, GlobalConsts.ItemTypes.TALK_COLLECTION, draw.TalkCollectionId, 1);
            }
            var completed = response as CompleteExploreResponse;
            if (completed != null)
            {
                own.Exp += completed.AcquireExp;
                own.Concerts.Add(completed.ExploreId);
            }
            var levelUp = response as LevelUpResponse;
            if (levelUp != null)
            {
                own.Level = levelUp.LevelResult;
                own.Exp -= levelUp.DecreaseExp;
            }
            var illust = response as AcquireIllustByCurrencyResponse;
            if (illust != null)
            {
                Give(own, GlobalConsts.ItemTypes.ILLUST, illust.IllustId, illust.IllustAcquireCount);
            }
            var illustReward = response as AcquireIllustRewardResponse;
            if (illustReward != null)
            {
                own.IllustRewards.Add(illustReward.IllustId);
            }
            var interior = response as AcquireInteriorResponse;
            if (interior != null)
            {
                Give(own, GlobalConsts.ItemTypes.INTERIOR, interior.InteriorId, 1);
            }
            var seed = response as BuySeedBookResponse;
            if (seed != null)
            {
                Give(own, GlobalConsts.ItemTypes.SEED_INVENTORY_UNCONSUMABLE, seed.SeedId, 1);
            }
            var buy = request as BuyNormalProductRequest;
            if (buy != null)
            {
                Give(own, GlobalConsts.ItemTypes.CURRENCY, (int)buy.CostType, -buy.CostAmount);
                Give(own, buy.RewardItemType_1, buy.RewardItemId_1, Math.Max(buy.RewardItemCount_1, 0));
                Give(own, buy.RewardItemType_2, buy.RewardItemId_2, Math.Max(buy.RewardItemCount_2, 0));
                Give(own, buy.RewardItemType_3, buy.RewardItemId_3, Math.Max(buy.RewardItemCount_3, 0));
            }
        }

        /// <summary>
        /// NEED_SYNC_CURRENCY when the request would spend more coins or stars than the account holds,
        /// NEED_SYNC_INVENTORY when more of an item; else 0.
        /// </summary>
        private int SpendRefusal(object request, long userKey)
        {
            Belongings own = Entry(this.belongings, userKey);
            var buy = request as BuyNormalProductRequest;
            int cost = buy == null ? 0 : buy.CostAmount;
            int money = Number(request, "UseMoney") + (buy != null && buy.CostType == GlobalConsts.CurrencyTypes.COIN ? cost : 0);
            int star = Number(request, "UseStar") + Number(request, "HarvestUseStar") + (buy != null && buy.CostType == GlobalConsts.CurrencyTypes.CASH ? cost : 0);
            if (money > own.Money || star > own.Star)
            {
                return (int)TalraDor.ErrorNumbers.NEED_SYNC_CURRENCY;
            }
            object useType = Member(request, "UseItemType");
            if (Number(request, "UseItemCount") > Held(own, useType == null ? GlobalConsts.ItemTypes.INVENTORY : (GlobalConsts.ItemTypes)useType, Number(request, "UseItemId"))
                || Number(request, "UseInventoryItemCount") > Held(own, GlobalConsts.ItemTypes.INVENTORY, Number(request, "UseInventoryItemId")))
            {
                return (int)TalraDor.ErrorNumbers.NEED_SYNC_INVENTORY;
            }
            return 0;
        }

        private static int Held(Belongings own, GlobalConsts.ItemTypes type, int id)
        {
            int count;
            Entry(own.Counts, type).TryGetValue(id, out count);
            return count;
        }

        /// <summary>Adds (or with a negative count takes) what the client's MainSystem.SetUpdateData would; the rest is not kept.</summary>
        private static void Give(Belongings own, GlobalConsts.ItemTypes type, int id, int count)
        {
            if (id <= 0 || count == 0)
            {
                return;
            }
            switch (type)
            {
                case GlobalConsts.ItemTypes.CURRENCY:
                    if (id == (int)GlobalConsts.CurrencyTypes.COIN) own.Money += count;
                    if (id == (int)GlobalConsts.CurrencyTypes.CASH) own.Star += count;
                    break;
                case GlobalConsts.ItemTypes.CHARACTER_EXP:
                    own.Exp += count;
                    break;
                case GlobalConsts.ItemTypes.INVENTORY:
                case GlobalConsts.ItemTypes.MANDRAKE_NORMAL:
                case GlobalConsts.ItemTypes.ILLUST:
                    Entry(own.Counts, type)[id] = Held(own, type, id) + count;
                    break;
                case GlobalConsts.ItemTypes.TALK_COLLECTION:
                case GlobalConsts.ItemTypes.INTERIOR:
                case GlobalConsts.ItemTypes.SEED_INVENTORY_UNCONSUMABLE:
                    Entry(own.Owned, type).Remove(id);
                    if (count > 0) Entry(own.Owned, type).Add(id);
                    break;
            }
        }

        /// <summary>Counts by id as the login's count lists carry them: ids 1-100, ten groups of ten.</summary>
        private static SlotGroupList Slots(Dictionary<int, int> counts)
        {
            var list = new SlotGroupList();
            for (ushort group = 1; group <= 10; group++)
            {
                var row = new SlotGroupList.SlotGroupRow { RowKey = group, SlotGroupIndex = group };
                for (int id = group * 10 - 9; id <= group * 10; id++)
                {
                    int count;
                    counts.TryGetValue(id, out count);
                    row.SlotList.Add(count);
                }
                list.RowList.Add(row);
            }
            return list;
        }

        /// <summary>The value of the reply's field or property of that name; null if it has none.</summary>
        private static object Member(object packet, string name)
        {
            FieldInfo field = packet.GetType().GetField(name, PublicInstance);
            if (field != null)
            {
                return field.GetValue(packet);
            }
            PropertyInfo property = packet.GetType().GetProperty(name, PublicInstance);
            return property == null ? null : property.GetValue(packet, null);
        }

        private static int Number(object packet, string name)
        {
            object value = Member(packet, name);
            return value is int ? (int)value : 0;
        }
    }
}
