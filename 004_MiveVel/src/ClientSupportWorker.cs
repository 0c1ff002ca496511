/*
 * Wraps an SMClientSupportLogicWorker with protobuf request and response serializers and routes
 * its unhandled errors into OwlLogger. CreateHttpRequester must run before HttpGameRequster is
 * used, and Update must be called repeatedly to drive the worker, which Public_Control does every
 * frame.
 */
using System;
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;

using ProtoBuf.Meta;
using SM_Share.ClientSupport;
using SM_Share.ClientSupport.Network;


public class ClientSupportWorker
{
    private SMClientSupportLogicWorker worker;
    private ProtoBufSerializerWithTypeModel requestDataSerializer;
    private ProtoBufSerializerWithTypeModel responseDataSerializer;

    public ClientSupportWorker()
    {
        this.worker = new SMClientSupportLogicWorker();
        this.requestDataSerializer = new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerRequest());
        this.responseDataSerializer = new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerResponse());
    }

    public SMHttpGameRequester HttpGameRequster
    {
        get
        {
            return this.worker.HttpGameRequster;
        }
    }

    public bool CreateHttpRequester(string host)
    {
        // UnhandledError becomes the requester's error callback; after creation, request logging
        // is switched off on the new requester.
        bool result = this.worker.CreateHttpRequester(host, this.UnhandledError, this.requestDataSerializer, this.responseDataSerializer, false);
        this.worker.HttpGameRequster.EnableRequestLog = false;
        return result;
    }

    /// <summary>
    /// Always logs at ERROR; when an exception is present its message is appended and the full
    /// exception is also sent to the Unity console.
    /// </summary>
    private void UnhandledError(string message, Exception exception)
    {
        if (null == exception)
        {
            OwlLogger.Write(OwlLogger.LogTypes.ERROR, "ClientSupportWorker.UnhandledError, Message : {0}", message);
        }
        else
        {
            OwlLogger.Write(OwlLogger.LogTypes.ERROR, "ClientSupportWorker.UnhandledError, Message : {0}\n exception : {1}", message, exception.Message);
            UnityEngine.Debug.LogException(exception);
        }
    }

    public void Update()
    {
        this.worker.Update();
    }
    public void ResetTimer()
    {
        this.worker.ResetTimer();
    }
}
