// Stand-in for the game server's record of what an account owns (part of GameServerStandIn): its
// money and stars, inventory items, artists and costumes, kept as each successful reply leaves the
// client's copy (the client draws the rewards and sends them, the stand-in answers them under the
// reply's names, and the client adds up the reply) and answered at login (UserGameData,
// GetCurrency, GetTalkCollectionList). The leader's dress is kept with the town avatars
// (GameServerStandIn.Town.cs). No game rules: no balance is checked.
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
            public readonly Dictionary<int, int> Items = new Dictionary<int, int>();
            public readonly Dictionary<int, int> Artists = new Dictionary<int, int>();
            public readonly List<int> Costumes = new List<int>();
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
            Belongings own;
            if (!this.belongings.TryGetValue(user.UserKey, out own))
            {
                this.belongings[user.UserKey] = own = new Belongings();
            }

            var data = response as UserGameDataResponse;
            if (data != null)
            {
                data.Money = own.Money;
                data.Star = own.Star;
                data.InventoryList = Slots(own.Items);
                data.MandrakeNormalList = Slots(own.Artists);
            }
            var currency = response as GetCurrencyResponse;
            if (currency != null)
            {
                currency.Money = own.Money;
                currency.Star = own.Star;
            }
            var costumes = response as GetTalkCollectionListResponse;
            if (costumes != null)
            {
                var chunks = new List<long>(new long[20]);   // ids 1-1200: 60 a chunk, bit id-1 of the chunk
                own.Costumes.FindAll(id => id <= 1200).ForEach(id => chunks[(id - 1) / 60] |= 1L << ((id - 1) % 60));
                costumes.TalkCollectionList.Add(new BitGroupListRow { GroupRowIndex = 1, RowList = chunks });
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
                Give(own, GlobalConsts.ItemTypes.MANDRAKE_NORMAL, harvest.HarvestMandrakeId, 1);
                Give(own, GlobalConsts.ItemTypes.TALK_COLLECTION, harvest.HarvestTalkCollectionId, 1);
            }
            var draw = response as AcquireRandomTalkCollectionResponse;
            if (draw != null && draw.IsEnabledTalkCollection)
            {
                Give(own, GlobalConsts.ItemTypes.TALK_COLLECTION, draw.TalkCollectionId, 1);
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
                case GlobalConsts.ItemTypes.INVENTORY:
                case GlobalConsts.ItemTypes.MANDRAKE_NORMAL:
                    Dictionary<int, int> counts = type == GlobalConsts.ItemTypes.INVENTORY ? own.Items : own.Artists;
                    int had;
                    counts.TryGetValue(id, out had);
                    counts[id] = had + count;
                    break;
                case GlobalConsts.ItemTypes.TALK_COLLECTION:
                    own.Costumes.Remove(id);
                    if (count > 0) own.Costumes.Add(id);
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
