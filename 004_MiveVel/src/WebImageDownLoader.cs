/*
 * Loads textures over WWW in coroutines and hands each one to a callback, which receives null when
 * the server request fails. The cached path first tries a local file URL. If that request errors,
 * it downloads from the server URL, writes the bytes to the local path and then returns the
 * texture, so later calls can be served from the local copy.
 */
using UnityEngine;
using System.Collections;

using System.IO;

public class WebImageDownLoader : MonoBehaviour
{
	public delegate void delegate_RecProc(UnityEngine.Texture arg_Image);

    public void Load_WebImage(string arg_URL, delegate_RecProc arg_dlg_Return)
    {
        StartCoroutine(GetDataFromServer(arg_URL, arg_dlg_Return));
    }

    IEnumerator GetDataFromServer(string arg_URL, delegate_RecProc arg_dlg_Return)
    {
        WWW www = new WWW(arg_URL);
        yield return www;

        if (www.error != null)
        {
            arg_dlg_Return(null);
        }
        else
        {
            arg_dlg_Return(www.texture);
        }
    }

    public void Load_ImageFile(string arg_FileName, string arg_Local_URL, string arg_Server_URL, delegate_RecProc arg_dlg_Return)
    {
        StartCoroutine(GetDataFromServer_Cache(arg_FileName, arg_Local_URL, arg_Server_URL, arg_dlg_Return));
    }

    IEnumerator GetDataFromServer_Cache(string arg_FileName, string arg_Local_URL, string arg_Server_URL, delegate_RecProc arg_dlg_Return)
    {
        WWW www = new WWW(arg_Local_URL);
        yield return www;

        if (www.error != null)
        {
            // A local miss starts a separate coroutine that downloads the image from the server
            // and fills the local copy.
            Load_SaveImageFile(arg_FileName, arg_Local_URL, arg_Server_URL, arg_dlg_Return);
        }
        else
        {
            arg_dlg_Return(www.texture);
        }
    }

    public void Load_SaveImageFile(string arg_FileName, string arg_Local_URL, string arg_Server_URL, delegate_RecProc arg_dlg_Return)
    {
        StartCoroutine(GetDataFromServerToLocal(arg_FileName, arg_Local_URL, arg_Server_URL, arg_dlg_Return));
    }

    IEnumerator GetDataFromServerToLocal(string arg_FileName, string arg_Local_URL, string arg_Server_URL, delegate_RecProc arg_dlg_Return)
    {
        WWW www = new WWW(arg_Server_URL);
        yield return www;

        if (www.error != null)
        {
             arg_dlg_Return(null);
        }
        else
        {
			using (FileStream fs = new FileStream(arg_Local_URL.Replace ("file://", string.Empty), FileMode.Create))
            {
                fs.Seek(0, SeekOrigin.Begin);
                fs.Write(www.bytes, 0, www.bytes.Length);
                fs.Flush();
                fs.Close();
            }

             arg_dlg_Return(www.texture);
        }
    }
}
