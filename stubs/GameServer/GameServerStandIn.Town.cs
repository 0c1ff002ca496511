// Stand-in for the game server's town and concerts (part of GameServerStandIn): a new account's five
// town avatar slots (the first, the leader's, unlocked) and ten empty sticker slots; its background,
// foreground and tile as last changed; the avatar slots
// as the account's changes and unlocks leave them; the stickers as the account's requests place, move
// and remove them; a changed avatar answered as sent; and the
// account's running concert, as started, until it is completed or cancelled ("none running": 548);
// and the interior shop's free draw, one a day.
// The client draws the rewards and sends them; the only reckoning is a concert's time left.
using System;
using System.Collections.Generic;
using SM_Share;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;

namespace GameServer
{
    public partial class GameServerStandIn
    {
        private class RunningConcert
        {
            public GetRunningExploreResponse Data;
            public DateTime End;
        }

        // UserKey -> avatar slots / sticker slots / town look / running concert (requests are answered one at a time)
        private readonly Dictionary<long, List<TownAvataData>> townAvatas = new Dictionary<long, List<TownAvataData>>();
        private readonly Dictionary<long, List<TownObjectSlot>> stickers = new Dictionary<long, List<TownObjectSlot>>();
        private readonly Dictionary<long, TownData> towns = new Dictionary<long, TownData>();
        private readonly Dictionary<long, RunningConcert> concerts = new Dictionary<long, RunningConcert>();
        private readonly Dictionary<long, DateTime> freeDraws = new Dictionary<long, DateTime>();

        private void AnswerTown(object request, IToClientPacketBase response)
        {
            var town = response as GetTownDataResponse;
            var townRequest = request as GetTownDataRequest;
            if (town != null && townRequest != null && town.TownAvataList.Count == 0)
            {
                town.TownAvataList = TownAvatas(townRequest.TargetUserKey).ConvertAll(Copy);
            }
            TownData look;
            if (town != null && townRequest != null && this.towns.TryGetValue(townRequest.TargetUserKey, out look))
            {
                town.TownUserData = look;
            }
            var change = request as ChangeTownRequest;
            if (change != null)
            {
                this.towns[change.UserKey] = new TownData { TownBackgroundId = change.TownBackgoundId, TownForegroundId = change.TownForegoundId, TownTileId = change.TownTileId };
            }
            var avata = request as ChangeTownAvataRequest;
            if (avata != null)
            {
                ((ChangeTownAvataResponse)response).ChangedTownUserAvata = avata.ChangeTownUserAvata;
                TownAvataData sent = avata.ChangeTownUserAvata;
                List<TownAvataData> slots = TownAvatas(avata.UserKey);
                int index = slots.FindIndex(s => s.TownAvataSlot == sent.TownAvataSlot);
                if (index >= 0)
                {
                    slots[index] = Copy(sent);
                }
            }
            var unlock = request as UnlockTownAvataSlotRequest;
            if (unlock != null)
            {
                TownAvataData slot = TownAvatas(unlock.UserKey).Find(s => s.TownAvataSlot == unlock.TownAvataSlot);
                if (slot != null)
                {
                    slot.IsUnlock = true;
                }
            }
            var objects = request as GetTownObjectListRequest;
            if (objects != null)
            {
                ((GetTownObjectListResponse)response).TownObjectSlotList = Stickers(objects.TargetUserKey).ConvertAll(Copy);
            }

            var user = request as IToServerPacketUser;
            if (user == null)
            {
                return;
            }
            AnswerFreeDraw(request, response, user.UserKey);
            var equip = request as EquipTownObjectRequest;
            if (equip != null)
            {
                TownObjectSlot sent = equip.CurrentTownObjectSlot;
                TownObjectSlot slot = Stickers(user.UserKey).Find(s => s.TownObjectSlotType == sent.TownObjectSlotType && s.SlotId == sent.SlotId);
                if (slot != null)
                {
                    var reply = (EquipTownObjectResponse)response;
                    reply.AcquireInventoryItemId = slot.ObjectId;   // a removed (or replaced) item goes back
                    slot.ObjectId = equip.InventoryItemId;
                    slot.PositionX = sent.PositionX;
                    slot.PositionY = sent.PositionY;
                    reply.ChangeTownObjectSlot = Copy(slot);
                }
            }
            var move = request as MoveTownObjectRequest;
            if (move != null)
            {
                foreach (TownObjectSlot sent in move.MoveObjectList)
                {
                    TownObjectSlot slot = Stickers(user.UserKey).Find(s => s.TownObjectSlotType == sent.TownObjectSlotType && s.SlotId == sent.SlotId);
                    if (slot != null)
                    {
                        slot.PositionX = sent.PositionX;
                        slot.PositionY = sent.PositionY;
                        ((MoveTownObjectResponse)response).MoveObjectSlotList.Add(Copy(slot));
                    }
                }
            }

            lock (this.concerts)
            {
                AnswerConcert(request, response, user.UserKey);
            }
        }

        private void AnswerConcert(object request, IToClientPacketBase response, long userKey)
        {
            DateTime now = DateTime.Now;
            RunningConcert concert;
            this.concerts.TryGetValue(userKey, out concert);
            var start = request as StartExploreRequest;
            if (start != null)
            {
                concert = new RunningConcert
                {
                    Data = new GetRunningExploreResponse { ExploreId = start.ExploreId, IsUnlimitedType = start.IsUnlimitedType, RewardVersion = start.RewardVersion },
                    End = now + start.ExploreIntervalTime,
                };
                for (int i = 0; i < start.ExploreAvataIdList.Count; i++)
                {
                    if (start.ExploreAvataIdList[i] > 0)
                    {
                        concert.Data.ExploreAvataSlotList.Add(new RunningExploreAvataSlotInfo { SlotNumber = i + 1, AvataId = start.ExploreAvataIdList[i], IsExistReward = true });
                    }
                }
                this.concerts[userKey] = concert;
            }
            var running = response as GetRunningExploreResponse;
            if (running != null)
            {
                if (concert == null)
                {
                    running.ResultNumber = (int)GetRunningExploreResponse.Results.NotExistRunningExpore;
                    return;
                }
                running.ExploreId = concert.Data.ExploreId;
                running.IsUnlimitedType = concert.Data.IsUnlimitedType;
                running.RewardVersion = concert.Data.RewardVersion;
                running.ExploreAvataSlotList = concert.Data.ExploreAvataSlotList.ConvertAll(s =>
                    new RunningExploreAvataSlotInfo { SlotNumber = s.SlotNumber, AvataId = s.AvataId, IsExistReward = s.IsExistReward });
                running.LeftCompleteInTime = concert.End > now ? concert.End - now : TimeSpan.Zero;
            }
            var reduce = request as DecreaseExploreLeftTimeRequest;
            if (concert != null && reduce != null && reduce.DecreaseCountUnit > 0)
            {
                concert.End -= TimeSpan.FromTicks(reduce.DecreaseTimeUnitPerUseCountUnit.Ticks * (reduce.UseItemCount / reduce.DecreaseCountUnit));
                ((DecreaseExploreLeftTimeResponse)response).ExploreLeftTime = concert.End > now ? concert.End - now : TimeSpan.Zero;
            }
            var reward = request as AcquireExploreRewardRequest;
            if (concert != null && reward != null)
            {
                concert.Data.ExploreAvataSlotList.ForEach(s => s.IsExistReward &= s.SlotNumber != reward.AvataSlotNumber);
            }
            if (request is CompleteExploreRequest || request is CancelExploreRequest)
            {
                this.concerts.Remove(userKey);
            }
        }

        /// <summary>The interior shop's free draw: one, back a day after it is taken.</summary>
        private void AnswerFreeDraw(object request, IToClientPacketBase response, long userKey)
        {
            DateTime now = DateTime.Now;
            DateTime next;
            this.freeDraws.TryGetValue(userKey, out next);
            var draw = request as AcquireRewardFromIntervalRegenRequest;
            if (draw != null && draw.IntervalRegenType == GlobalConsts.IntervalRegenTypes.RANDOM_INTERIOR_ITEM)
            {
                this.freeDraws[userKey] = now.AddDays(1);
            }
            var state = response as GetIntervalRegenStateResponse;
            if (state != null && state.IntervalRegenType == GlobalConsts.IntervalRegenTypes.RANDOM_INTERIOR_ITEM)
            {
                state.MaxCount = 1;
                state.CurrentCount = next > now ? 0 : 1;
                state.RegenUnitIntervalTime = TimeSpan.FromDays(1);
                state.NextOneRegenLeftTime = next > now ? next - now : TimeSpan.Zero;
            }
        }

        private List<TownAvataData> TownAvatas(long userKey)
        {
            List<TownAvataData> list;
            if (!this.townAvatas.TryGetValue(userKey, out list))
            {
                list = new List<TownAvataData>();
                for (short slot = 1; slot <= 5; slot++)
                {
                    list.Add(new TownAvataData { TownAvataSlot = slot, IsUnlock = slot == 1 });
                }
                this.townAvatas[userKey] = list;
            }
            return list;
        }

        /// <summary>The account's leader: its town avatar slot 1 (no artist where it has none).</summary>
        private TownAvataData Leader(long userKey)
        {
            return TownAvatas(userKey)[0];
        }

        private static TownAvataData Copy(TownAvataData avata)
        {
            return new TownAvataData
            {
                TownAvataSlot = avata.TownAvataSlot, TownAvataId = avata.TownAvataId, TownAvataDressField = avata.TownAvataDressField, IsMasterAvata = avata.IsMasterAvata, IsUnlock = avata.IsUnlock,
            };
        }

        private List<TownObjectSlot> Stickers(long userKey)
        {
            List<TownObjectSlot> list;
            if (!this.stickers.TryGetValue(userKey, out list))
            {
                list = new List<TownObjectSlot>();
                for (short slot = 1; slot <= 10; slot++)
                {
                    list.Add(new TownObjectSlot { TownObjectSlotType = GlobalConsts.TownObjectSlotTypes.STICKER, SlotId = slot });
                }
                this.stickers[userKey] = list;
            }
            return list;
        }

        private static TownObjectSlot Copy(TownObjectSlot slot)
        {
            return new TownObjectSlot
            {
                TownObjectSlotType = slot.TownObjectSlotType, SlotId = slot.SlotId, ObjectId = slot.ObjectId, PositionX = slot.PositionX, PositionY = slot.PositionY,
            };
        }
    }
}
