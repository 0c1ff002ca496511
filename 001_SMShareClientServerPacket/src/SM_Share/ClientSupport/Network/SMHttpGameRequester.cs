/*
 * Adds game-level request calls on top of the base HTTP requester. RequestNormal sends packets as
 * they are, while RequestUser first checks the stored user access info and then writes the user
 * key, UUID and server key into the packet. Both can wrap the response handler with a logger that
 * records the result code before the handler runs. The owner must call SetUserAccessInfo before
 * any RequestUser call, or that call throws SM_Exception and sends nothing. ClearUserAccessInfo
 * puts the user info back into that rejected state. The shorter overloads read DefaultTimeout and
 * DefaultReTryCount at the moment they are called.
 */
using System;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using OwlLibForUnity;
using OwlLibForUnity.Cache;
using OwlLibForUnity.Log;
using OwlLibForUnity.Network;
using OwlLibForUnity.Network.Http;
using OwlLibForUnity.Network.Packet;

 namespace SM_Share.ClientSupport.Network {

	public class SMHttpGameRequester : SMHttpBaseRequester, ISMHttpGameRequester
	{
		#region 변수
		/// <summary>
		/// Stays 0 until SetServerKey is called; ValidateUserInfo does not check it, so RequestUser
		/// will send 0 if it was never set.
		/// </summary>
		private int serverKey;

		/// <summary>
		/// Must be greater than 0 and userUUID must be non-empty for RequestUser to proceed; both
		/// start in the rejected state.
		/// </summary>
		private long userKey;
		private string userUUID;

		/// <summary>
		/// Used only by the overloads that take no explicit timeout or retry count; changing them
		/// affects later calls, not requests already sent.
		/// </summary>
		private TimeSpan defaultTimeout;
		private int defaultReTryCount;
		#endregion



		internal SMHttpGameRequester(string host,
										Action<string, Exception> unhandledErrorCallback, 
										IDataSerializer requestDataSerializer, 
										IDataSerializer responseDataSerializer)
			: base(host, unhandledErrorCallback, requestDataSerializer, responseDataSerializer)
		{
			this.serverKey = 0;
			this.userKey = 0;
			this.userUUID = string.Empty;
			this.defaultTimeout = GlobalConsts.DEFAULT_HTTP_REQUEST_TIMEOUT_WITH_CLINET;
            // Starts at 2, the same as the base class's short overload, but it can be changed
            // separately through DefaultReTryCount.
            this.defaultReTryCount = 2;
		}

		#region 네트워크 요청
		public void RequestNormal<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(
										REQUEST_PACKET requestPacket, 
										RESPONSE_DELIVERY responseDeliveryObject,
										Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler, 
										Action<HttpRequesterBase.ResponseState, string> errorHandler,
										TimeSpan timeout,
								 		int retryCount,
										bool isWeakReferenceHandler)
			   where REQUEST_PACKET : IToServerPacketBase
			   where RESPONSE_PACKET : IToClientPacketBase
		{
			if (EnableRequestLog)
			{
				// The logging wrapper takes over the weak-or-strong choice for the caller's
				// handler. The new lambda is then passed strongly, because nothing else holds it
				// and a weak hold on it alone could leave it unreachable before the response
				// arrives.
				responseHandler = CreateLoggingResponseAction<RESPONSE_PACKET, RESPONSE_DELIVERY>(responseHandler, isWeakReferenceHandler);
				isWeakReferenceHandler = false;
			}


			Request(requestPacket, responseDeliveryObject, responseHandler, errorHandler, timeout, retryCount, isWeakReferenceHandler);
		}

		public void RequestNormal<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(
										REQUEST_PACKET requestPacket, 
										RESPONSE_DELIVERY responseDeliveryObject,
										Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler, 
										Action<HttpRequesterBase.ResponseState, string> errorHandler,
                    					bool isWeakReferenceHandler = true)
			   where REQUEST_PACKET : IToServerPacketBase
			   where RESPONSE_PACKET : IToClientPacketBase
        {
			if (EnableRequestLog)
			{
				responseHandler = CreateLoggingResponseAction<RESPONSE_PACKET, RESPONSE_DELIVERY>(responseHandler, isWeakReferenceHandler);
				isWeakReferenceHandler = false;
			}


			// Reads the properties at call time, so a changed DefaultTimeout applies to this
			// request.
			Request(requestPacket, responseDeliveryObject, responseHandler, errorHandler, DefaultTimeout, DefaultReTryCount, isWeakReferenceHandler);
        }

        /// <summary>
        /// A variant for callers with no separate delivery object: the request packet itself is
        /// handed back to the response handler as the second argument.
        /// </summary>
        public void RequestNormal<REQUEST_PACKET, RESPONSE_PACKET>(
										REQUEST_PACKET requestPacket, 
										Action<RESPONSE_PACKET, REQUEST_PACKET> responseHandler, 
										Action<HttpRequesterBase.ResponseState, string> errorHandler,
                    					bool isWeakReferenceHandler = true)
			   where REQUEST_PACKET : IToServerPacketBase
			   where RESPONSE_PACKET : IToClientPacketBase
        {
			if (EnableRequestLog)
			{
				responseHandler = CreateLoggingResponseAction<RESPONSE_PACKET, REQUEST_PACKET>(responseHandler, isWeakReferenceHandler);
				isWeakReferenceHandler = false;
			}


			Request(requestPacket, requestPacket, responseHandler, errorHandler, DefaultTimeout, DefaultReTryCount, isWeakReferenceHandler);
        }


		public void RequestUser<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(
										REQUEST_PACKET requestPacket, 
										RESPONSE_DELIVERY responseDeliveryObject,
										Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler, 
										Action<HttpRequesterBase.ResponseState, string> errorHandler,
										TimeSpan timeout,
								 		int retryCount,
										bool isWeakReferenceHandler)
			   where REQUEST_PACKET : IToServerPacketUser
			   where RESPONSE_PACKET : IToClientPacketBase
		{

			// Runs before anything is stamped or sent; if it throws, the packet is left unchanged
			// and no request goes out.
			ValidateUserInfo();

			// Overwrites whatever identity the caller set on the packet with the values stored
			// here.
			requestPacket.UserKey = this.userKey;
			requestPacket.UserUUID = this.userUUID;
			requestPacket.ServerKey = this.serverKey;

			if (EnableRequestLog)
			{
				responseHandler = CreateLoggingResponseAction<RESPONSE_PACKET, RESPONSE_DELIVERY>(responseHandler, isWeakReferenceHandler);
				isWeakReferenceHandler = false;
			}


            Request(requestPacket, responseDeliveryObject, responseHandler, errorHandler, timeout, retryCount, isWeakReferenceHandler);
		}

		public void RequestUser<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(
										REQUEST_PACKET requestPacket, 
										RESPONSE_DELIVERY responseDeliveryObject,
										Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler, 
										Action<HttpRequesterBase.ResponseState, string> errorHandler,
                    					bool isWeakReferenceHandler = true)
			   where REQUEST_PACKET : IToServerPacketUser
			   where RESPONSE_PACKET : IToClientPacketBase
        {
			ValidateUserInfo();

			requestPacket.UserKey = this.userKey;
			requestPacket.UserUUID = this.userUUID;
			requestPacket.ServerKey = this.serverKey;

			if (EnableRequestLog)
			{
				responseHandler = CreateLoggingResponseAction<RESPONSE_PACKET, RESPONSE_DELIVERY>(responseHandler, isWeakReferenceHandler);
				isWeakReferenceHandler = false;
			}


			Request(requestPacket, responseDeliveryObject, responseHandler, errorHandler, DefaultTimeout, 
					DefaultReTryCount, isWeakReferenceHandler);
        }

        public void RequestUser<REQUEST_PACKET, RESPONSE_PACKET>(
										REQUEST_PACKET requestPacket, 
										Action<RESPONSE_PACKET, REQUEST_PACKET> responseHandler, 
										Action<HttpRequesterBase.ResponseState, string> errorHandler,
                    					bool isWeakReferenceHandler = true)
			   where REQUEST_PACKET : IToServerPacketUser
			   where RESPONSE_PACKET : IToClientPacketBase
        {
			ValidateUserInfo();

			requestPacket.UserKey = this.userKey;
			requestPacket.UserUUID = this.userUUID;
			requestPacket.ServerKey = this.serverKey;

			if (EnableRequestLog)
			{
				responseHandler = CreateLoggingResponseAction<RESPONSE_PACKET, REQUEST_PACKET>(responseHandler, isWeakReferenceHandler);
				isWeakReferenceHandler = false;
			}

			// 일반적으로 받을 Delivery Object가 없다면, requestPacket을 대신 넘겨줌
			Request(requestPacket, requestPacket, responseHandler, errorHandler, DefaultTimeout, 
					DefaultReTryCount, isWeakReferenceHandler);
        }
		#endregion

		#region 내부지원 메소드
		/// <summary>
		/// Builds the response logger. A response whose ResultNumber equals Success is logged at
		/// Normal level, and any other code is logged at Warning level; then the original handler
		/// runs. On the weak path the caller's handler is wrapped, so this lambda does not keep the
		/// handler's target alive; on the strong path the handler is captured directly.
		/// </summary>
		private static Action<RESPONSE_PACKET, RESPONSE_DELIVERY> CreateLoggingResponseAction<RESPONSE_PACKET, RESPONSE_DELIVERY>(
                                                                                    Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler,
                                                                                    bool isWeakReferenceHandler)
                                                                                    where RESPONSE_PACKET : IToClientPacketBase
		{
			if (isWeakReferenceHandler)
			{
				var responseHandlerTemp = new WeakReferenceAction<RESPONSE_PACKET, RESPONSE_DELIVERY>(responseHandler);

				return (RESPONSE_PACKET response, RESPONSE_DELIVERY delivery) =>		
					{
						if (response.ResultNumber == (ushort)Constants.ResultCodes.Success)
						{
							Logger.Instance.Write(LogTypes.Normal, 0, "Response<{0}>, ResultNumber : {1}",
													StaticType<RESPONSE_PACKET>.ObjectName, response.ResultNumber);
						}
						else
						{
							Logger.Instance.Write(LogTypes.Warnning, 0, "Response<{0}>, ResultNumber : {1}",
													StaticType<RESPONSE_PACKET>.ObjectName, response.ResultNumber);
						}

						// If the wrapped handler's target is gone, the log line has already been
						// written, and only the forwarding depends on the wrapper.
						responseHandlerTemp.Invoke(response, delivery);
					};
			}

            return (RESPONSE_PACKET response, RESPONSE_DELIVERY delivery) =>		
					{
						if (response.ResultNumber == (ushort)Constants.ResultCodes.Success)
						{
							Logger.Instance.Write(LogTypes.Normal, 0, "Response<{0}>, ResultNumber : {1}",
													StaticType<RESPONSE_PACKET>.ObjectName, response.ResultNumber);
						}
						else
						{
							Logger.Instance.Write(LogTypes.Warnning, 0, "Response<{0}>, ResultNumber : {1}",
													StaticType<RESPONSE_PACKET>.ObjectName, response.ResultNumber);
						}

						responseHandler(response, delivery);
					};
		}
		#endregion


		#region 변경 지원 정보
		/// <summary>
		/// Not validated; any int is accepted, including 0, and it is stamped as-is on later
		/// RequestUser packets.
		/// </summary>
		public void SetServerKey(int serverKey)
		{
			this.serverKey = serverKey;
		}

		public void SetUserAccessInfo(long userKey, string userUUID)
		{
			this.userKey = userKey;
			this.userUUID = userUUID;
		}

		/// <summary>
		/// Resets to 0 and an empty string, the same values ValidateUserInfo rejects, so every
		/// RequestUser call throws until SetUserAccessInfo is called again.
		/// </summary>
		public void ClearUserAccessInfo()
		{
			this.userKey = 0;
			this.userUUID = string.Empty;
		}
		#endregion

		#region 속성
		public TimeSpan DefaultTimeout
		{
			get
			{
				return this.defaultTimeout;
			}

			set
			{
				this.defaultTimeout = value;
			}
		}

		public int DefaultReTryCount
		{
			get
			{
				return this.defaultReTryCount;
			}

			set
			{
				this.defaultReTryCount = value;
			}
		}
		#endregion

		#region 내부 지원 메소드

		/// <summary>
		/// Rejects a userKey of 0 or below before checking the UUID; for example, userKey = -1
		/// throws on the first check even when a UUID is set. A null or empty UUID throws on the
		/// second check.
		/// </summary>
		private void ValidateUserInfo()
		{
			if (0 >= this.userKey)
			{
				throw new SM_Exception("SMHttpGameRequester.ValidateUserInfo, not setting user access info(user_key)", (short)Constants.ResultCodes.InvalidRequest);
			}

			if (string.IsNullOrEmpty(this.userUUID))
			{
				throw new SM_Exception("SMHttpGameRequester.ValidateUserInfo, not setting user access info(user uuid null or empty)", (short)Constants.ResultCodes.InvalidRequest);
			}
		}

		#endregion
  }
}
