// The packet library's example: exports the two serializer DLLs, then sends normal requests (the
// server's time, a new account) and, with that account's keys, a user request to the server at the
// given URL and prints the responses.
// Usage: mono PacketLibraryExample.exe http://127.0.0.1:8080/
using System;
using System.IO;
using System.Threading;
using OwlLibForUnity.Network.Http;
using OwlLibForUnity.Network.Packet.DataSerializer;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientSupport;

namespace PacketLibraryExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The first argument names the server when given; without arguments the local default
            // is used, and any further arguments are ignored.
            string url = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";

            // Build-time step of the library: compile the request and response TypeModels into DLLs.
            string dir = Path.Combine(Path.GetTempPath(), "PacketLibraryExample");
            // Both exports below are given bare file names, so making dir the current directory is
            // what puts the two DLLs there; CreateDirectory does nothing when dir already exists.
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            ClientPacketCompiler.ExportDLLFileRequest("SMClientPacketDataSerializerRequest", "SMClientPacketDataSerializerRequest.dll");
            ClientPacketCompiler.ExportDLLFileResponse("SMClientPacketDataSerializerResponse", "SMClientPacketDataSerializerResponse.dll");
            Console.WriteLine("exported serializer DLLs to {0}", dir);

            // answered counts the two responses the loop waits for, the server time and the
            // currency. The account response is not counted because its callback only sends the
            // currency request. Either error handler sets failed, which also ends the loop.
            int answered = 0;
            bool failed = false;
            Action<string, Exception> unhandledError = (message, e) => { Console.WriteLine("unhandled error: {0}", message); failed = true; };
            Action<HttpRequesterBase.ResponseState, string> onError = (state, message) => { Console.WriteLine("error {0}: {1}", state, message); failed = true; };

            var worker = new SMClientSupportLogicWorker();
            worker.CreateHttpRequester(url, unhandledError,
                new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerRequest()),
                new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerResponse()));

            worker.HttpGameRequster.RequestNormal<GetServerTimeRequest, GetServerTimeResponse>(new GetServerTimeRequest { RandomValue = 42 },
                (response, request) => { Console.WriteLine("GetServerTimeResponse: ResultNumber {0}, ServerDatetime {1}, TimezoneAdjustInMins {2}", response.ResultNumber, response.ServerDatetime, response.TimezoneAdjustInMins); answered++; },
                onError, false);

            // The nickname is "Ex" and the first 8 of the 32 hex digits of a new Guid, such as
            // "Ex3f2a9c1d", so each run asks for a different one.
            worker.HttpGameRequster.RequestNormal<CreateAccountRequest, CreateAccountResponse>(new CreateAccountRequest { Nick = "Ex" + Guid.NewGuid().ToString("N").Substring(0, 8) },
                (made, sent) =>
                {
                    Console.WriteLine("CreateAccountResponse: ResultNumber {0}, UserKey {1}, nickname {2}", made.ResultNumber, made.UserKey, sent.Nick);
                    // The user request is sent from inside this callback because it needs the keys
                    // of the account just made, and they are set first.
                    worker.HttpGameRequster.SetUserAccessInfo(made.UserKey, made.UUID);
                    worker.HttpGameRequster.RequestUser<GetCurrencyRequest, GetCurrencyResponse>(new GetCurrencyRequest(),
                        (response, request) => { Console.WriteLine("GetCurrencyResponse: ResultNumber {0}, Money {1}, Star {2}, Heart {3} (user {4})", response.ResultNumber, response.Money, response.Star, response.Heart, request.UserKey); answered++; },
                        onError, false);
                }, onError, false);

            worker.ResetTimer();
            // Update is called every 10 ms until both counted answers have come or an error was
            // reported.
            while (answered < 2 && !failed)
            {
                worker.Update();
                Thread.Sleep(10);
            }
            // Exit code 1 only when an error handler ran. A nonzero ResultNumber is printed but
            // still counts as an answer, so it ends in 0.
            return failed ? 1 : 0;
        }
    }
}
