/*
 * Schedules, replaces and cancels local notifications for three cooldown-based event types, and
 * fetches the device push token and advertising ID through asynchronous plugin callbacks. Each
 * scheduled notification's ID is saved under a per-type key made by encrypting a fixed label, so a
 * later call can find and cancel it. Token and ID requests keep the caller's delegate in a static
 * field and subscribe a handler to the plugin event. That handler unsubscribes itself before it
 * reports the result. Because the delegates are static, a second request made before the first
 * answers replaces the first caller's handler.
 */
using UnityEngine;

using HutongGames.PlayMaker;
using SA.Common.Pattern;
using UnityEngine.UI;
using OwlCodeExtensions;
using System;
using LitJson;

public class PushNotificationManager: MonoBehaviour
{
    public delegate void delegate_ADID( string arg_ADID );
    /// <summary>
    /// Static, so the plugin-event handler reports to whichever caller most recently invoked
    /// GetPushtoken.
    /// </summary>
    private static delegate_ResultHandler m_ResultHandler = null;
    /// <summary>
    /// Overwritten by each Get_AdvertisingID call; the Android callback and the iOS and default
    /// branches all report through it.
    /// </summary>
    private static delegate_ADID m_ResultADID;

    public delegate void delegate_ResultHandler( bool arg_connection );

    public void Popup(string msg) // for Debug
    {
        Singleton<UM_NotificationController>.Instance.ShowNotificationPoup(Application.productName, msg);
    }

    public void InitPush()
    {
    }

    public void GetPushtoken( delegate_ResultHandler a_resulthandler )
    {        
        m_ResultHandler = a_resulthandler;        

        // A token already cached on MainSystem returns success at once, so the plugin is asked
        // only while no token is cached.
        if( !string.IsNullOrEmpty( MainSystem.Instance.Info_PushToken ) )
        {
            m_ResultHandler( true );
            return;
        }

        switch (Application.platform)
        {
          
            case RuntimePlatform.Android:
                                
                // The handler is subscribed before the request so a result raised during
                // RetrieveDevicePushId is still caught; OnPushIdLoaded removes it.
                UM_NotificationController.OnPushIdLoadResult += OnPushIdLoaded;
                Singleton<UM_NotificationController>.Instance.RetrieveDevicePushId();      

                break;

           
            // Every platform but Android, iOS included, reports failure immediately without
            // contacting the plugin.
            default:

                m_ResultHandler( false );

                break;
        }
    }    

    /// <summary>
    /// The delay is the type's cooldown end time minus local now, truncated to whole seconds; for
    /// example, an end 90.7 seconds ahead gives 90. A cooldown already past gives zero or less and
    /// schedules nothing, as does any type outside the three handled.
    /// </summary>
    public static void SetLocalPush(ClientConsts.PushType a_type)
    {       
        int t_sec = 0;
        string t_msg = string.Empty;

        if (a_type == ClientConsts.PushType.Meteor)
        {
            t_msg = MainSystem.Instance.PublicString["push_meteor"];

            t_sec = (int)(MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.MeteorReset] - System.DateTime.Now).TotalSeconds;            
        }
        else if (a_type == ClientConsts.PushType.Concert)
        {
            t_msg = MainSystem.Instance.PublicString["push_concert"];

            t_sec = (int)(MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.Concert] - System.DateTime.Now).TotalSeconds;
        }
        else if (a_type == ClientConsts.PushType.InteriorItem)
        {
            t_msg = MainSystem.Instance.PublicString["push_interioritem"];

            t_sec = (int)(MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.InteriorItem] - System.DateTime.Now).TotalSeconds;
        }

        if (t_sec > 0)
        {
            SetPush(a_type, t_msg, t_sec);            
        }
    }

    /// <summary>
    /// Cancels the type's earlier notification first, so this path keeps at most one per type; when
    /// pushes are turned off it returns after that cancel, which still clears the old one.
    /// </summary>
    public static void SetPush(ClientConsts.PushType a_type, string a_msg, int a_sec)
    {        
        DelLocalPush(a_type);

        if (MainSystem.Instance.Info_NoUsePush)
        {
            return;
        }

        string t_push_id = string.Empty;

        if (a_type == ClientConsts.PushType.Meteor)
        {
            t_push_id = MainSystem.Instance.EncryptString("IOS_PUSH_METEOR");
        }
        else if (a_type == ClientConsts.PushType.Concert)
        {
            t_push_id = MainSystem.Instance.EncryptString("IOS_PUSH_CONCERT");
        }
        else if (a_type == ClientConsts.PushType.InteriorItem)
        {
            t_push_id = MainSystem.Instance.EncryptString("IOS_PUSH_INTERIORITEM");
        }

        // The returned scheduler ID is saved under the type's key so DelLocalPush can cancel this
        // notification later.
        int local_id1 = Singleton<UM_NotificationController>.Instance.ScheduleLocalNotification(Application.productName, a_msg, a_sec);
        Save.SaveInt(t_push_id, local_id1);              
    }
    public static void DelLocalPush(ClientConsts.PushType a_type)
    {
        string t_push_id = string.Empty;

        if (a_type == ClientConsts.PushType.Meteor)
        {
            t_push_id = MainSystem.Instance.EncryptString("IOS_PUSH_METEOR");
        }
        else if (a_type == ClientConsts.PushType.Concert)
        {
            t_push_id = MainSystem.Instance.EncryptString("IOS_PUSH_CONCERT");
        }
        else if (a_type == ClientConsts.PushType.InteriorItem)
        {
            t_push_id = MainSystem.Instance.EncryptString("IOS_PUSH_INTERIORITEM");
        }

        // Reads back whichever ID SetPush last saved for this type.
        int t_id = Load.LoadInt(t_push_id);
        Singleton<UM_NotificationController>.Instance.CancelLocalNotification(t_id);
    }
    /// <summary>
    /// Cancels by scheduler ID directly, without the per-type saved key.
    /// </summary>
    public static void DelLocalPush(int push_id)
    {
        Singleton<UM_NotificationController>.Instance.CancelLocalNotification(push_id);        
    }

    private void OnPushIdLoaded(UM_PushRegistrationResult res)
    {        
        // Removing the handler first makes it fire once per request rather than on every later
        // plugin result.
        UM_NotificationController.OnPushIdLoadResult -= OnPushIdLoaded;

        // A null or empty device ID reports failure and leaves the cached token untouched.
        if( string.IsNullOrEmpty( res.deviceId ) )
        {
            m_ResultHandler( false );
            return;
        }

        MainSystem.Instance.Info_PushToken = res.deviceId;        
        m_ResultHandler( true );                
    }

    //---------------------------------------------------------------
    //  GetAdvertisingId
    //---------------------------------------------------------------

    public void Get_AdvertisingID( delegate_ADID a_ResultADID )
    {
        m_ResultADID = a_ResultADID;

        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                // Same one-shot subscribe-then-request pattern as the push token;
                // ActionAdvertisingIdLoaded unsubscribes.
                GooglePlayUtils.ActionAdvertisingIdLoaded += ActionAdvertisingIdLoaded;
                Singleton<GooglePlayUtils>.Instance.GetAdvertisingId();
                break;

            case RuntimePlatform.IPhonePlayer:                
                // iOS answers synchronously from the current device, with no event involved.
                ISN_Device device = ISN_Device.CurrentDevice;
                m_ResultADID(device.AdvertisingIdentifier);
                break;


            default:
                // Unsupported platforms receive null, the same value a failed Android lookup
                // reports.
                m_ResultADID(null);
                Debug.Log("This platform is not avaliable ADID/IDFA");
                break;
        }       
    }

    void ActionAdvertisingIdLoaded(GP_AdvertisingIdLoadResult result)
    {
        GooglePlayUtils.ActionAdvertisingIdLoaded -= ActionAdvertisingIdLoaded;

        if (result.IsSucceeded)
        {
            Debug.Log("Succeeded Advertising Id: " + result.id);
            m_ResultADID(result.id);
        }
        else
        {
            Debug.Log("Failed Advertising Id failed to loaed");
            m_ResultADID(null);
        }
    }
}
