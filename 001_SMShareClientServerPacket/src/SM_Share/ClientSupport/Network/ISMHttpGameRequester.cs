/*
 * Declares the client contract for sending a typed request packet over HTTP and receiving a typed
 * response packet. Each call pairs the request with a caller-supplied delivery object. The
 * response handler's signature takes the response packet together with a value of that delivery
 * object's type. Failures go to an error handler as a response state and a message. Normal
 * requests accept any outgoing packet, while user requests require one that also carries the
 * user's key, UUID and server key. Each kind has an overload taking an explicit timeout and retry
 * count, and a shorter one without them.
 */
using OwlLibForUnity.Network.Http;
using SM_Share.ClientServerPacket;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using System;

namespace SM_Share.ClientSupport.Network
{
    public interface ISMHttpGameRequester
    {
        /// <summary>
        /// Overload where the caller sets the timeout and retry count. isWeakReferenceHandler has
        /// no default here, so every call must pass it explicitly.
        /// </summary>
        void RequestNormal<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(REQUEST_PACKET requestPacket,
                                                                               RESPONSE_DELIVERY responseDeliveryObject,
                                                                               Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler,
                                                                               Action<HttpRequesterBase.ResponseState, string> errorHandler,
                                                                               TimeSpan timeout,
                                                                               int retryCount,
                                                                               bool isWeakReferenceHandler)
            where REQUEST_PACKET : IToServerPacketBase
            where RESPONSE_PACKET : IToClientPacketBase;

        /// <summary>
        /// Shorter overload with no timeout or retry count. isWeakReferenceHandler is true when
        /// omitted, and a call giving the four leading arguments plus a bool resolves to this form.
        /// </summary>
        void RequestNormal<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(REQUEST_PACKET requestPacket,
                                                                               RESPONSE_DELIVERY responseDeliveryObject,
                                                                               Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler,
                                                                               Action<HttpRequesterBase.ResponseState, string> errorHandler,
                                                                               bool isWeakReferenceHandler = true)
            where REQUEST_PACKET : IToServerPacketBase
            where RESPONSE_PACKET : IToClientPacketBase;

        /// <summary>
        /// Same shape as RequestNormal, but the IToServerPacketUser constraint guarantees the
        /// packet exposes UserKey, UserUUID and ServerKey.
        /// </summary>
        void RequestUser<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(REQUEST_PACKET requestPacket,
                                                                             RESPONSE_DELIVERY responseDeliveryObject,
                                                                             Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler,
                                                                             Action<HttpRequesterBase.ResponseState, string> errorHandler,
                                                                             TimeSpan timeout,
                                                                             int retryCount,
                                                                             bool isWeakReferenceHandler)
            where REQUEST_PACKET : IToServerPacketUser
            where RESPONSE_PACKET : IToClientPacketBase;

        /// <summary>
        /// User-packet form without timeout or retry count; isWeakReferenceHandler is true unless
        /// the caller passes false.
        /// </summary>
        void RequestUser<REQUEST_PACKET, RESPONSE_PACKET, RESPONSE_DELIVERY>(REQUEST_PACKET requestPacket,
                                                                             RESPONSE_DELIVERY responseDeliveryObject,
                                                                             Action<RESPONSE_PACKET, RESPONSE_DELIVERY> responseHandler,
                                                                             Action<HttpRequesterBase.ResponseState, string> errorHandler,
                                                                             bool isWeakReferenceHandler = true)
            where REQUEST_PACKET : IToServerPacketUser
            where RESPONSE_PACKET : IToClientPacketBase;
    }
}
