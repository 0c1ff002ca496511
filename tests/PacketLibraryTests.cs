/*
 * Checks that the packet serializers read back what they write, and how slot and bit lists are
 * flattened. MakeRequest and MakeResponse build sample packets, RoundTrip serializes and
 * deserializes them, and the AssertSame helpers compare them field by field. The type models come
 * either from the runtime request and response classes or from DLLs that ClientPacketCompiler
 * exports and the test loads by reflection. The last two tests turn SlotGroupList rows and
 * BitGroupListRow lists into linear storages whose ids are numbered from 1 by group and position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;
using ProtoBuf.Meta;
using SM_Share;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using Xunit;

namespace Tests
{
    public class PacketLibraryTests
    {
        /// <summary>
        /// Deserialize is given the whole byte array, from offset 0 to its length, and the result
        /// is cast back to T.
        /// </summary>
        static T RoundTrip<T>(IDataSerializer serializer, T value)
        {
            byte[] bytes = serializer.Serialize(value);
            return (T)serializer.Deserialize(typeof(T), bytes, 0, bytes.Length);
        }

        static CreateAccountRequest MakeRequest()
        {
            return new CreateAccountRequest { Nick = "tester", Comment = "hello", AvataIllustId = 7, LanguageCode = 1,
                BenderType = GlobalConsts.AcccountLinkBenderType.FACEBOOK, BenderToken = "token" };
        }

        static GetFlowerpotListResponse MakeResponse()
        {
            var response = new GetFlowerpotListResponse { ResultNumber = 3 };
            // This entry sets an enum and two TimeSpans, so these field types are covered inside a
            // nested list.
            response.FlowerpotList.Add(new FlowerpotData { SlotId = 2, SeedId = 11, PlantType = GlobalConsts.PlantTypes.Meteor, LeftTime = TimeSpan.FromSeconds(95), HarvestIntervalTime = TimeSpan.FromMinutes(30) });
            // The second pot leaves SeedId, PlantType and HarvestIntervalTime at their defaults,
            // so default values must survive the trip too.
            response.FlowerpotList.Add(new FlowerpotData { SlotId = 5, MandrakeId = 4, LeftTime = TimeSpan.FromHours(2) });
            return response;
        }

        static void AssertSameRequest(CreateAccountRequest expected, CreateAccountRequest actual)
        {
            Assert.Equal(expected.Nick, actual.Nick);
            Assert.Equal(expected.Comment, actual.Comment);
            Assert.Equal(expected.AvataIllustId, actual.AvataIllustId);
            Assert.Equal(expected.LanguageCode, actual.LanguageCode);
            Assert.Equal(expected.BenderType, actual.BenderType);
            Assert.Equal(expected.BenderToken, actual.BenderToken);
        }

        static void AssertSameResponse(GetFlowerpotListResponse expected, GetFlowerpotListResponse actual)
        {
            Assert.Equal(expected.ResultNumber, actual.ResultNumber);
            Assert.Equal(expected.FlowerpotList.Count, actual.FlowerpotList.Count);
            for (int i = 0; i < expected.FlowerpotList.Count; i++)
            {
                FlowerpotData e = expected.FlowerpotList[i], a = actual.FlowerpotList[i];
                // Comparing the six fields as two object arrays checks a whole pot in one
                // assertion.
                Assert.Equal(new object[] { e.SlotId, e.SeedId, e.MandrakeId, e.PlantType, e.LeftTime, e.HarvestIntervalTime },
                             new object[] { a.SlotId, a.SeedId, a.MandrakeId, a.PlantType, a.LeftTime, a.HarvestIntervalTime });
            }
        }

        [Fact]
        public void RequestSerializerReadsBackWhatItWrote()
        {
            var request = MakeRequest();
            AssertSameRequest(request, RoundTrip(new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerRequest()), request));
        }

        [Fact]
        public void ResponseSerializerReadsBackNestedListsAndTimeSpans()
        {
            var response = MakeResponse();
            AssertSameResponse(response, RoundTrip(new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerResponse()), response));
        }

        [Fact]
        public void CompilerExportsSerializerDllsThatRoundTripPackets()
        {
            // A Guid-named folder keeps the exported DLLs of each run apart.
            string folder = Path.Combine(Path.GetTempPath(), "smshare-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string current = Environment.CurrentDirectory;
            // The export writes into the current directory, as the files are then loaded from
            // folder. The directory is switched for the export and put back in finally, even if an
            // export throws.
            Environment.CurrentDirectory = folder;
            try
            {
                ClientPacketCompiler.ExportDLLFileRequest("ExportedRequestModel", "ExportedRequestModel.dll");
                ClientPacketCompiler.ExportDLLFileResponse("ExportedResponseModel", "ExportedResponseModel.dll");
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
            // The type to create has the name given as the first export argument, and the instance
            // is cast to TypeModel.
            var requestModel = (TypeModel)Activator.CreateInstance(Assembly.LoadFile(Path.Combine(folder, "ExportedRequestModel.dll")).GetType("ExportedRequestModel"));
            var responseModel = (TypeModel)Activator.CreateInstance(Assembly.LoadFile(Path.Combine(folder, "ExportedResponseModel.dll")).GetType("ExportedResponseModel"));

            var request = MakeRequest();
            AssertSameRequest(request, RoundTrip(new ProtoBufSerializerWithTypeModel(requestModel), request));
            var response = MakeResponse();
            AssertSameResponse(response, RoundTrip(new ProtoBufSerializerWithTypeModel(responseModel), response));
        }

        [Fact]
        public void SlotGroupListNumbersSlotsByGroupAndPosition()
        {
            var list = new SlotGroupList();
            var second = new SlotGroupList.SlotGroupRow { RowKey = 200, SlotGroupIndex = 2 };
            var first = new SlotGroupList.SlotGroupRow { RowKey = 100, SlotGroupIndex = 1 };
            for (int j = 0; j < 10; j++)
            {
                first.SlotList.Add(j);
                second.SlotList.Add(100 + j);
            }
            // The rows are added out of order, so the numbering must follow SlotGroupIndex and not
            // list position.
            list.RowList.Add(second);
            list.RowList.Add(first);

            var storage = list.ToLinearDataStorageWithCount("items");

            // Two groups of ten slots give ids 1 to 20. Id 1 is group 1's first slot (value 0). Id
            // 14 is group 2's fourth slot, so its value is 100 + 3 = 103 and its Key is that row's
            // RowKey, 200.
            Assert.Equal(20, storage.LimitMaxId);
            Assert.Equal(0, storage.GetItemCount(1));
            Assert.Equal(103, storage.GetItemCount(14));
            Assert.Equal(200, storage.GetItem(14).Key);
        }

        [Fact]
        public void BitGroupRowsJoinInGroupOrder()
        {
            var rows = new List<BitGroupListRow>
            {
                new BitGroupListRow { GroupRowIndex = 2, RowList = new List<long> { 1L } },
                new BitGroupListRow { GroupRowIndex = 1, RowList = new List<long> { 1L << 3 } },
            };

            // Each group spans 64 ids. Bit 3 of group 1 is id 4, and bit 0 of group 2 is id 64 + 1
            // = 65.
            var storage = BitGroupListRow.ToLinearDataStorageWithEnable("illust", rows, 64);

            Assert.True(storage.IsEnable(4));
            Assert.False(storage.IsEnable(1));
            Assert.True(storage.IsEnable(65));
        }
    }
}
