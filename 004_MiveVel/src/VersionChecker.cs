/*
 * Fetches two XML config files from the asset bundle server with WWW inside coroutines and reports
 * the parsed result through callbacks. IsCheckPath reads path.cfg and returns a path string chosen
 * by review mode or content path. IsCheckClientVersion reads version.cfg and maps the server flag
 * and the client update flag to a ServerState plus the content version. Both read
 * MainSystem.Instance settings, and each public method only starts its coroutine, so results
 * arrive in a later frame.
 */
using System;
using System.Xml;
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class VersionChecker : MonoBehaviour
{
    // result delegate
    public delegate void delegate_Result_CheckPath(bool arg_result, string arg_Result);
    public delegate void delegate_Result_ServerState(ClientConsts.ServerState arg_Result, string arg_Content_Version);


    public VersionChecker()
    {
    }

    public void IsCheckPath(delegate_Result_CheckPath arg_del_Result)
    {
        StartCoroutine(cor_IsCheckPath(arg_del_Result));
    }

    IEnumerator cor_IsCheckPath(delegate_Result_CheckPath arg_del_Result)
    {
        // The base URL comes from the Assetbundle entry of ResFolder; the random key from 0 to 999
        // changes the query string per request, so a cached copy is less likely to be served.
        WWW www_PatchList = new WWW(string.Format("{0}/path.cfg?key=" + UnityEngine.Random.Range(0, 1000), MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Assetbundle]));
        yield return www_PatchList;
        if (www_PatchList.error == null)
        {
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the file
            // refers to.
            xDoc.XmlResolver = null;

            if (string.IsNullOrEmpty(www_PatchList.text.Trim()))
            {
                arg_del_Result(false, null);
            }
            else
            {
                xDoc.LoadXml(www_PatchList.text);

                XmlNodeList xml_List;

                string arg_Path_Key = string.Empty;

                // Review mode looks up a review element; otherwise it uses the element named by
                // Content_Path, e.g. Content_Path "live" gives the XPath //live.
                if (MainSystem.Instance.IsAppleReviewMode == true)
                {
                    arg_Path_Key = string.Format("//review");
                }
                else
                {
                    arg_Path_Key = string.Format("//{0}", MainSystem.Instance.Content_Path);
                }

                xml_List = xDoc.SelectNodes(arg_Path_Key);

                // If the chosen element is absent, the generic path element is used instead, and
                // its value attribute becomes the result.
                if (xml_List == null || xml_List.Count == 0)
                {
                    xml_List = xDoc.SelectNodes("//path");
                }
        
                string path = xml_List.Item(0).Attributes.GetNamedItem("value").Value;
                arg_del_Result(true, path);
            }
        }
        else
        {
            arg_del_Result(false, null);
        }
    }

    public void IsCheckClientVersion(delegate_Result_ServerState arg_del_Result)
    {
        StartCoroutine(cor_IsCheckClientVersion(arg_del_Result));
    }

    IEnumerator cor_IsCheckClientVersion(delegate_Result_ServerState arg_del_Result)
    {
        WWW www_PatchList = new WWW(string.Format("{0}/version.cfg?key=" + UnityEngine.Random.Range(0, 1000), MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Assetbundle]));
        yield return www_PatchList;
        if (www_PatchList.error == null)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            try
            {
                // A malformed file is reported the same way as an unreachable one: isSuccess with
                // version "-1".
                xDoc.LoadXml(www_PatchList.text);
            }
            catch (XmlException)
            {
                arg_del_Result(ClientConsts.ServerState.isSuccess, "-1");
                yield break;
            }

            XmlNodeList xml_List;

            // The content version is the value attribute of the first element named by
            // Content_Path, and it is read before the server flag is examined.
            string content_Ver = xDoc.SelectNodes(string.Format("//{0}", MainSystem.Instance.Content_Path)).Item(0).Attributes.GetNamedItem("value").Value;

            //서버 상태 Check
            xml_List = xDoc.SelectNodes("//server");
            if (xml_List.Item(0).Attributes.GetNamedItem("value").Value.Equals("0")) // 서버 점검 중
            {
                arg_del_Result(ClientConsts.ServerState.Check_ServerState, xDoc.SelectNodes("//server_msg").Item(0).InnerText);
            }
            else
            {
                //클라이언트 Version Check
                xml_List = xDoc.SelectNodes(string.Format("//{0}", MainSystem.Instance.CheckClientUpdate));
                // A missing update element, or any value other than "1", asks for a new client
                // download; only "1" lets the client continue with isSuccess.
                if (xml_List.Count == 0)
                {
                    arg_del_Result(ClientConsts.ServerState.Download_NewVersion, content_Ver);
                }
                else
                {
                    if (xml_List.Item(0).Attributes.GetNamedItem("value").Value.Equals("1"))
                    {
                        arg_del_Result(ClientConsts.ServerState.isSuccess, content_Ver);
                    }
                    else
                    {
                        arg_del_Result(ClientConsts.ServerState.Download_NewVersion, content_Ver);
                    }
                }
            }
        }
        else
        {
            // A download error still reports isSuccess, with "-1" in place of the content version.
            arg_del_Result(ClientConsts.ServerState.isSuccess, "-1");
        }
    }
}
