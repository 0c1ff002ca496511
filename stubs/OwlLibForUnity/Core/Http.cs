// Stand-in for the maker's OwlLibForUnity.Network.Http: the client's HTTP requester. Each request is POSTed
// to host + the page bound to its type, as a packet (fixed-size header + XOR'd protobuf body); the answer
// is decoded and handed to its handler from Update, on the caller's thread. Written from what the packet
// library calls, not the maker's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using OwlLibForUnity.Network.Packet;

namespace OwlLibForUnity.Network.Http
{
    /// <summary>Frames packets as HTTP bodies.</summary>
    public class HttpBasicSerializer
    {
        private readonly IPacketSerializer packetSerializer;

        public HttpBasicSerializer(IPacketSerializer packetSerializer)
        {
            this.packetSerializer = packetSerializer;
        }

        public const string ContentType = "application/octet-stream";

        public byte[] ToBody(IPacketHeader header, object data)
        {
            return this.packetSerializer.Serialize(header, data);
        }

        public object FromBody(byte[] body, Type type, out IPacketHeader header)
        {
            return this.packetSerializer.Deserialize(body, type, out header);
        }
    }

    public static class HttpsCertificateSupport
    {
        /// <summary>The game's setting for a custom HTTPS certificate check (kept; the stand-in checks as .NET does).</summary>
        public static bool IsUseCustomCertificateValidationCallback { get; set; }
    }

    public abstract class HttpRequesterBase
    {
        public enum ResponseState
        {
            Success,
            Timeout,
            NetworkError,
            HttpStatusError,
            InvalidResponse,
            NotBoundPage,
        }
    }

    public class HttpRequesterForClient<HEADER> : HttpRequesterBase where HEADER : IPacketHeader, new()
    {
        private class Attempt
        {
            public HttpWebRequest Web;
            public volatile bool Done;
            public byte[] Response;
            public ResponseState State;
            public string Error;
        }

        private class Pending
        {
            public string Url;
            public byte[] Body;
            public TimeSpan Timeout;
            public TimeSpan Elapsed;
            public int RetryLeft;
            public Attempt Current;
            public Action<byte[]> OnResponse;
            public Action<ResponseState, string> OnError;
            public string Name;
        }

        private readonly string host;
        private readonly Action<string, Exception> unhandledError;
        private readonly HttpBasicSerializer requestSerializer;
        private readonly HttpBasicSerializer responseSerializer;
        private readonly int maxRunning;
        private readonly Dictionary<Type, string> pages = new Dictionary<Type, string>();
        private readonly Queue<Pending> waiting = new Queue<Pending>();
        private readonly List<Pending> running = new List<Pending>();

        public HttpRequesterForClient(string host, Action<string, Exception> unhandledError, HttpBasicSerializer requestSerializer, HttpBasicSerializer responseSerializer, int maxRunning)
        {
            this.host = host;
            this.unhandledError = unhandledError;
            this.requestSerializer = requestSerializer;
            this.responseSerializer = responseSerializer;
            this.maxRunning = Math.Max(1, maxRunning);
        }

        public byte RequestEncriptType { get; set; }
        public byte RequestEncriptKey { get; set; }
        public int ContentsVersion { get; set; }

        public void Bind<REQUEST_PACKET>(string page)
        {
            this.pages[typeof(REQUEST_PACKET)] = page;
        }

        public void Request<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(byte encriptType, byte encriptKey,
            REQUEST_PACKET requestPacket, RESPONSE_DELIVERY deliveryObject,
            Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler, Action<ResponseState, string> errorHandler,
            TimeSpan timeout, int retryCount, bool isWeakReferenceHandler)
        {
            string page;
            if (!this.pages.TryGetValue(typeof(REQUEST_PACKET), out page))
            {
                Fail(errorHandler, ResponseState.NotBoundPage, "no page bound for " + typeof(REQUEST_PACKET).Name);
                return;
            }

            var header = new HEADER { EncriptType = encriptType, EncriptKey = encriptKey, ContentsVersion = this.ContentsVersion };
            var weakHandler = isWeakReferenceHandler ? new WeakReferenceAction<RESPONSE_PACKET, RESPONSE_DELIVERY>(responseHandler) : null;
            var pending = new Pending
            {
                Url = this.host + page,
                Body = this.requestSerializer.ToBody(header, requestPacket),
                Timeout = timeout,
                RetryLeft = retryCount,
                OnError = errorHandler,
                Name = typeof(REQUEST_PACKET).Name,
            };
            pending.OnResponse = bytes =>
            {
                IPacketHeader responseHeader;
                var response = (RESPONSE_PACKET)this.responseSerializer.FromBody(bytes, typeof(RESPONSE_PACKET), out responseHeader);
                if (weakHandler == null)
                {
                    responseHandler(response, deliveryObject);
                }
                else if (weakHandler.IsAlive)
                {
                    weakHandler.Invoke(response, deliveryObject);
                }
            };
            this.waiting.Enqueue(pending);
        }

        public void Update(TimeSpan deltaTime)
        {
            foreach (Pending pending in this.running.ToArray())
            {
                pending.Elapsed += deltaTime;
                Attempt attempt = pending.Current;
                bool done = attempt.Done;
                if (!done && pending.Elapsed < pending.Timeout)
                {
                    continue;
                }
                // Read once: an aborted attempt's thread may still write its own state.
                ResponseState state = done ? attempt.State : ResponseState.Timeout;
                string error = done ? attempt.Error : "timeout after " + pending.Timeout.TotalSeconds + "s";
                if (!done)
                {
                    try { attempt.Web.Abort(); } catch (Exception) { }
                }
                if (state == ResponseState.Success)
                {
                    this.running.Remove(pending);
                    Deliver(pending, attempt.Response);
                }
                else if (pending.RetryLeft > 0)
                {
                    pending.RetryLeft--;
                    Send(pending);
                }
                else
                {
                    this.running.Remove(pending);
                    Fail(pending.OnError, state, pending.Name + ": " + error);
                }
            }

            while (this.running.Count < this.maxRunning && this.waiting.Count > 0)
            {
                Pending pending = this.waiting.Dequeue();
                this.running.Add(pending);
                Send(pending);
            }
        }

        private void Deliver(Pending pending, byte[] bytes)
        {
            try
            {
                pending.OnResponse(bytes);
            }
            catch (Exception e)
            {
                if (this.unhandledError != null)
                {
                    this.unhandledError(pending.Name + ": " + e.Message, e);
                }
            }
        }

        private void Fail(Action<ResponseState, string> errorHandler, ResponseState state, string message)
        {
            if (errorHandler != null)
            {
                errorHandler(state, message);
            }
            else if (this.unhandledError != null)
            {
                this.unhandledError(message, null);
            }
        }

        private static void Send(Pending pending)
        {
            var attempt = new Attempt();
            pending.Current = attempt;
            pending.Elapsed = TimeSpan.Zero;
            attempt.Web = (HttpWebRequest)WebRequest.Create(pending.Url);
            attempt.Web.Method = "POST";
            attempt.Web.ContentType = HttpBasicSerializer.ContentType;
            attempt.Web.Timeout = (int)pending.Timeout.TotalMilliseconds;
            attempt.Web.Proxy = null;
            byte[] body = pending.Body;
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    using (Stream stream = attempt.Web.GetRequestStream())
                    {
                        stream.Write(body, 0, body.Length);
                    }
                    using (var response = (HttpWebResponse)attempt.Web.GetResponse())
                    using (var buffer = new MemoryStream())
                    {
                        response.GetResponseStream().CopyTo(buffer);
                        attempt.Response = buffer.ToArray();
                        attempt.State = ResponseState.Success;
                    }
                }
                catch (WebException e)
                {
                    attempt.State = e.Status == WebExceptionStatus.Timeout ? ResponseState.Timeout : (e.Response != null ? ResponseState.HttpStatusError : ResponseState.NetworkError);
                    attempt.Error = e.Message;
                }
                catch (Exception e)
                {
                    attempt.State = ResponseState.NetworkError;
                    attempt.Error = e.Message;
                }
                attempt.Done = true;
            });
        }
    }
}
