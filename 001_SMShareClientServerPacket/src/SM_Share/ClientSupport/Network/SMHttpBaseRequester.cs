/*
 * Sends packets to an HTTP server: outgoing packets are serialized with a fixed-size binary header
 * through the to-server encrypter store, and responses are read back through the to-client store.
 * Each request is tagged with the XOR8 encryption type and a fresh key drawn from one generator
 * seeded by the cryptographic RNG. Errors that the inner requester cannot route to a request go to
 * UnhandledErrorCallback, which logs them and then forwards them to a callback the owner can swap
 * at any time. Update only passes elapsed time on to the inner requester.
 */
using System;
using System.Security.Cryptography;
using OwlLibForUnity;
using OwlLibForUnity.Cache;
using OwlLibForUnity.Log;
using OwlLibForUnity.Network;
using OwlLibForUnity.Network.Http;
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.Headers;
using OwlLibForUnity.TimeUtil;

namespace SM_Share.ClientSupport.Network {
    public class SMHttpBaseRequester: IDeltaTimeUpdatable
    {
		/// <summary>
		/// Wrapped rather than stored as a plain delegate, so the invoke path checks IsAlive first;
		/// ChangeUnhandledErrorCallback replaces the whole wrapper.
		/// </summary>
		private WeakReferenceAction<string, Exception> unhandledErrorCallback;

        /// <summary>
        /// One generator serves both the constructor's default key and every Request call, so each
        /// Next() call moves the same sequence forward.
        /// </summary>
        private readonly SMPacketEncripterStore.EncriptRandomKeyGenerator saltGenerator;
        private readonly HttpRequesterForClient<FixedSizeHttpBinaryHeader> requester;

        private bool isEnableRequestLog;


        internal SMHttpBaseRequester(string host,
										Action<string, Exception> unhandledErrorCallback, 
										IDataSerializer requestDataSerializer, 
										IDataSerializer responseDataSerializer)
       {
			// Request logging starts off and is turned on only through EnableRequestLog, which the
			// derived game requester also reads.
			this.isEnableRequestLog = false;

			// 실질적으로 Initialiing callback 을 호출했던 거체와 수명이 같은 객체가 있다.
			// Peer(Socket, HttpRequesterBase), CommandGuru 등의 초기화로 Graph를 구성하였고 해당 Graph 소멸시 동시에 사라질 객체이다.
			this.unhandledErrorCallback = new WeakReferenceAction<string, Exception>(unhandledErrorCallback);

			// request to server
			var requestSerializer = new PakcetSerializerWithNoPacketSize<FixedSizeHttpBinaryHeader>(new FixedSizeHttpBinaryHeaderSerializer(),
																							requestDataSerializer,
																							SMPacketEncripterStore.CreateToServerEncripterStore());

			// response to client
			var responseSerializer = new PakcetSerializerWithNoPacketSize<FixedSizeHttpBinaryHeader>(new FixedSizeHttpBinaryHeaderSerializer(),
																							responseDataSerializer,
																							SMPacketEncripterStore.CreateToClientEncripterStore());

			// http serializing
			var requestHttpSerializer = new HttpBasicSerializer(requestSerializer);
			// There are two separate chains, so outgoing bytes use the to-server encrypter store
			// and incoming bytes use the to-client store; giving one chain the other's store would
			// pair each direction with the wrong store.
			var responseHttpSerializer = new HttpBasicSerializer(responseSerializer);

			// Seeding from the cryptographic RNG keeps instances created at nearly the same moment
			// from producing the same key sequence, which a time-based Random() seed can do.
			this.saltGenerator = new SMPacketEncripterStore.EncriptRandomKeyGenerator(new Random(CreateRandomSeed()));

			// Passes this class's own UnhandledErrorCallback rather than the caller's delegate, so
			// the error is always logged and the delegate can be replaced later without touching
			// the inner requester.
			this.requester = new HttpRequesterForClient<FixedSizeHttpBinaryHeader>(host, UnhandledErrorCallback, requestHttpSerializer, responseHttpSerializer, 1);
			this.requester.RequestEncriptType = (byte)Constants.EncryptionTypes.XOR8;
			// Default type and key on the inner requester; Request still passes its own type and a
			// newly drawn key on every call.
			this.requester.RequestEncriptKey = this.saltGenerator.Next();
			this.requester.ContentsVersion = 0;

       }

       /// <summary>
       /// Registers the page path for one request packet type on the inner requester.
       /// </summary>
       internal void Bind<REQUEST_PACKET>(string page)
       {
           requester.Bind<REQUEST_PACKET>(page);
       }

		/// <summary>
		/// Reads 4 random bytes as a little-endian-or-host-order Int32, so the seed can be any int,
		/// including negative values.
		/// </summary>
		private static int CreateRandomSeed()
		{
			var bytes = new byte[4];
			using (var rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(bytes);
			}
			return BitConverter.ToInt32(bytes, 0);
		}

		public int ContentsVersion
		{
			get
			{
				return requester.ContentsVersion;
			}

			set
			{
				requester.ContentsVersion = value;
			}
		}
		

		internal void Request<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(
									REQUEST_PACKET requestPacket, 
									RESPONSE_DELIVERY responseDeliveryObject, 
									Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler, 
									Action<HttpRequesterBase.ResponseState, string> errorHandler,
									TimeSpan timeout,
									int retryCount,
									bool isWeakReferenceHandler)
       {
			// Logs only the request packet's type name, not its contents, before sending.
			if (isEnableRequestLog)
			{
				Logger.Instance.Write(LogTypes.Normal, 0, "HttpRequest : {0}", StaticType<REQUEST_PACKET>.ObjectName);
			}

			this.requester.Request<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(
                                       (byte)Constants.EncryptionTypes.XOR8,
                                       this.saltGenerator.Next(),
                                       requestPacket, 
                                       responseDeliveryObject, 
                                       responseHandler,
                                       errorHandler,
									   timeout,
									   retryCount,
				                       isWeakReferenceHandler);
		}

		/// <summary>
		/// Shorter overload that uses the global client timeout and a fixed retry count of 2; it
		/// does not read the derived class's DefaultReTryCount.
		/// </summary>
		internal void Request<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(
									REQUEST_PACKET requestPacket, 
									RESPONSE_DELIVERY responseDeliveryObject, 
									Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler, 
									Action<HttpRequesterBase.ResponseState, string> errorHandler,
									bool isWeakReferenceHandler = true)
		{
			Request(requestPacket, responseDeliveryObject, responseHandler, errorHandler, GlobalConsts.DEFAULT_HTTP_REQUEST_TIMEOUT_WITH_CLINET, 
					2, isWeakReferenceHandler);
		}

		public void Update(TimeSpan deltaTime)
		{
			this.requester.Update(deltaTime);
		}

        /// <summary>
        /// A non-null exception is logged at Exception level and a null one at Error level; only
        /// the message text goes into the log, while the exception object is passed on to the
        /// owner's callback.
        /// </summary>
        private void UnhandledErrorCallback(string message, Exception exception)
        {
            if(exception != null)
            {
                Logger.Instance.Write(LogTypes.Exception, 0, "SMHttpGameRequester.UnhandledErrorCallback : message : {0}", message);
            }
            else
            {
                Logger.Instance.Write(LogTypes.Error, 0, "SMHttpGameRequester.UnhandledErrorCallback : message : {0}", message);
            }

			// If the owner's callback is no longer alive, the error still ends up in the log, and
			// nothing is invoked.
			if (unhandledErrorCallback.IsAlive)
			{
				unhandledErrorCallback.Invoke(message, exception);
			}
			else
			{
				Logger.Instance.Write(LogTypes.Error, 0, "SMHttpGameRequester.UnhandledErrorCallback : broken callback or not bind(already free callback object)");
			}
        }


		public void ChangeUnhandledErrorCallback(Action<string, Exception> unhandledErrorCallback)
        {
			this.unhandledErrorCallback = new WeakReferenceAction<string, Exception>(unhandledErrorCallback);
        }


		public bool EnableRequestLog
		{
			get
			{
				return this.isEnableRequestLog;
			}

			set
			{
				this.isEnableRequestLog = value;
			}
		}

    }
}
