/*
 * Downloads XML config files from server folders held in MainSystem.Instance.ResFolder and hands
 * the parsed results back through delegate callbacks. Each public method starts a coroutine that
 * builds a URL, yields until a WWW request finishes, and then parses the body with an XmlDocument.
 * Results go to the caller's callback, except public strings, which are also merged into
 * MainSystem.Instance.PublicString. The public and store string loaders look up elements named
 * after MainSystem.Instance.Lang, so that value must be set before they run.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using OwlCodeExtensions;

public class HttpDataLoader : MonoBehaviour
{
    /// <summary>
    /// Callback shapes for the loaders; each coroutine invokes its callback once when its download
    /// completes, with a failure value (false, null, or the fallback language) when the request
    /// errors or returns an empty body.
    /// </summary>
    public delegate void delegate_Result(bool arg_Result);
    public delegate void delegate_Result_Lang(string arg_Text);
    public delegate void delegate_Result_Terms(bool arg_Result, ClientConsts.TermsType arg_TermsType, string arg_Text);
    public delegate void delegate_Result_Notice(List<Dictionary<ClientConsts.NoticeData, string>> Result);
    public delegate void delegate_Result_Store(Dictionary<string, Dictionary<string, string>> Result);

    public void GetLanguage(delegate_Result_Lang arg_del_Result)
    {
        StartCoroutine(cor_GetLanguage(arg_del_Result));
    }

    IEnumerator cor_GetLanguage(delegate_Result_Lang arg_del_Result)
    {
        // The key query value is an integer from 0 to 999, since the int overload of Random.Range
        // excludes its maximum, so the URL usually differs between requests.
        string url = string.Format("{0}/language.cfg?key={1}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Public],
            UnityEngine.Random.Range(0, 1000));
        WWW www_PatchList = new WWW(url);

        yield return www_PatchList;

        // A null error means the download succeeded; on any error the callback still receives
        // "kor", so callers always get a language code.
        if (www_PatchList.error == null)
        {
            XmlDocument www_Result = new XmlDocument();
            // A null resolver stops the parser from fetching external DTDs or entities that the
            // downloaded XML refers to.
            www_Result.XmlResolver = null;

            // Trim makes a whitespace-only body count as empty; LoadXml would throw on it, so the
            // fallback is used instead.
            if (string.IsNullOrEmpty(www_PatchList.text.Trim()))
            {
                arg_del_Result("kor");
            }
            else
            {
                www_Result.LoadXml(www_PatchList.text);
                XmlNodeList www_XmlNodeList;

                // The enum name becomes an element name, e.g. English gives the XPath "//English",
                // which matches that element at any depth. The first match must carry a value
                // attribute.
                string findString = string.Format("//{0}", Application.systemLanguage);
                www_XmlNodeList = www_Result.SelectNodes(findString);

                string lang = string.Empty;
                if (www_XmlNodeList.Count > 0)
                {
                    lang = www_XmlNodeList.Item(0).Attributes.GetNamedItem("value").Value;
                }
                else
                {
                    // With no element for the device language, a Default element is tried, and
                    // only then the hard-coded "kor".
                    www_XmlNodeList = www_Result.SelectNodes("//Default");
                    if (www_XmlNodeList.Count > 0)
                    {
                        lang = www_XmlNodeList.Item(0).Attributes.GetNamedItem("value").Value;
                    }
                    else
                    {
                        lang = "kor";
                    }
                }

                arg_del_Result(lang);
            }
        }
        else
        {
            arg_del_Result("kor");
        }
    }

    public void GetPublicStringData(delegate_Result arg_del_Result)
    {
        StartCoroutine(cor_GetPublicStringData(arg_del_Result));
    }

    IEnumerator cor_GetPublicStringData(delegate_Result arg_del_Result)
    {
        string url = string.Format("{0}/public_string.cfg?key={1}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Public],
            UnityEngine.Random.Range(0, 1000));
        WWW www_PatchList = new WWW(url);

        yield return www_PatchList;

        if (www_PatchList.error == null)
        {
            XmlDocument www_Result = new XmlDocument();
            www_Result.XmlResolver = null;

            if (string.IsNullOrEmpty(www_PatchList.text.Trim()))
            {
                arg_del_Result(false);
            }
            else
            {
                www_Result.LoadXml(www_PatchList.text);
                // Each element named after the current language is one string entry, e.g. with
                // Lang "kor" every kor element supplies a key and a value attribute.
                var findString = string.Format("//{0}", MainSystem.Instance.Lang);
                XmlNodeList www_XmlNodeList = www_Result.SelectNodes(findString);
                for (int i = 0; i < www_XmlNodeList.Count; i++)
                {
                    string key = www_XmlNodeList.Item(i).Attributes.GetNamedItem("key").Value;
                    string value = www_XmlNodeList.Item(i).Attributes.GetNamedItem("value").Value.ToReplaceNewline();
                    // Existing keys are overwritten rather than added again, so reloading updates
                    // values in place, and a key repeated in one file keeps its last value.
                    if (MainSystem.Instance.PublicString.ContainsKey(key))
                    {
                        MainSystem.Instance.PublicString[key] = value;
                    }
                    else
                    {
                        MainSystem.Instance.PublicString.Add(key, value);
                    }
                }
                // Success is reported even when no element matched, in which case PublicString is
                // left unchanged.
                arg_del_Result(true);
            }
        }
        else
        {
            arg_del_Result(false);
        }
    }

    public void GetStoreStringData(delegate_Result_Store arg_del_Result)
    {
        StartCoroutine(cor_GetStoreStringData(arg_del_Result));
    }

    IEnumerator cor_GetStoreStringData(delegate_Result_Store arg_del_Result)
    {
        string url = string.Format("{0}/store_string.cfg?key={1}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Public],
            UnityEngine.Random.Range(0, 1000));
        WWW www_PatchList = new WWW(url);

        yield return www_PatchList;

        if (www_PatchList.error == null)
        {
            XmlDocument www_Result = new XmlDocument();
            www_Result.XmlResolver = null;
            if (string.IsNullOrEmpty(www_PatchList.text.Trim()))
            {
                // Null signals failure here, while a file with no matching elements yields an
                // empty dictionary instead.
                arg_del_Result(null);
            }
            else
            {
                Dictionary<string, Dictionary<string, string>> storeInfo = new Dictionary<string, Dictionary<string, string>>();

                www_Result.LoadXml(www_PatchList.text);
                string findString = string.Format("//{0}", MainSystem.Instance.Lang);
                XmlNodeList www_XmlNodeList = www_Result.SelectNodes(findString);
                // Every matched element must have icon, name, description, price and key
                // attributes.
                for (int i = 0; i < www_XmlNodeList.Count; i++)
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    dic.Add("icon", www_XmlNodeList.Item(i).Attributes.GetNamedItem("icon").Value);
                    dic.Add("name", www_XmlNodeList.Item(i).Attributes.GetNamedItem("name").Value);
                    dic.Add("description", www_XmlNodeList.Item(i).Attributes.GetNamedItem("description").Value.ToReplaceNewline());
                    dic.Add("price", www_XmlNodeList.Item(i).Attributes.GetNamedItem("price").Value);
                    // Dictionary.Add throws on a repeated key, so store keys must be unique within
                    // the language.
                    storeInfo.Add(www_XmlNodeList.Item(i).Attributes.GetNamedItem("key").Value, dic);
                }
                arg_del_Result(storeInfo);
            }

            
        }
        else
        {
            arg_del_Result(null);
        }
    }

    public void GetTermsText(ClientConsts.TermsType a_TermsType, delegate_Result_Terms arg_del_Result)
    {
        StartCoroutine(cor_GetTermsText(a_TermsType, arg_del_Result));
    }

    IEnumerator cor_GetTermsText(ClientConsts.TermsType a_TermsType, delegate_Result_Terms arg_del_Result)
    {
        // Only these two terms types map to a file name; any other value leaves TermsFile empty.
        string TermsFile = string.Empty;
        if (ClientConsts.TermsType.TermsOfService == a_TermsType)
        {
            TermsFile = "terms_of_service";
        }
        else if (ClientConsts.TermsType.TermsOfPrivacy == a_TermsType)
        {
            TermsFile = "terms_of_privacy";
        }

        string url = string.Format("{0}/{1}.cfg?key={2}", 
            MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Public],
            TermsFile,
            UnityEngine.Random.Range(0, 1000));

        WWW www_PatchList = new WWW(url);

        yield return www_PatchList;

        if (www_PatchList.error == null)
        {
            XmlDocument www_Result = new XmlDocument();
            www_Result.XmlResolver = null;
            if (string.IsNullOrEmpty(www_PatchList.text.Trim()))
            {
                arg_del_Result(false, a_TermsType, null);
            }
            else
            {
                www_Result.LoadXml(www_PatchList.text);

                // Only the first terms element is read, and InnerText joins the text of all its
                // descendants. The file must contain at least one such element.
                XmlNodeList www_XmlNodeList = www_Result.SelectNodes("//terms");
                string terms = www_XmlNodeList.Item(0).InnerText;

                arg_del_Result(true, a_TermsType, terms);
            }
        }
        else
        {
            arg_del_Result(false, a_TermsType, null);
        }
    }

    public void GetNoticeData(delegate_Result_Notice arg_del_Result)
    {
        StartCoroutine(cor_GetNoticeData(arg_del_Result));
    }

    IEnumerator cor_GetNoticeData(delegate_Result_Notice arg_del_Result)
    {
        // Notices come from the Notice server folder rather than the Public one used by the other
        // loaders.
        string url = string.Format("{0}/notice.cfg?key={1}", 
            MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Notice],
            UnityEngine.Random.Range(0, 1000));

        WWW www_PatchList = new WWW(url);

        yield return www_PatchList;

        if (www_PatchList.error == null)
        {
            XmlDocument www_Result = new XmlDocument();
            www_Result.XmlResolver = null;
            // An empty body is not treated as a failure: the document stays empty, no notice nodes
            // are found, and the callback receives an empty list.
            if (!string.IsNullOrEmpty(www_PatchList.text.Trim()))
            {
                www_Result.LoadXml(www_PatchList.text);
            }
            XmlNodeList www_XmlNodeList = www_Result.SelectNodes("//notice");

            List<Dictionary<ClientConsts.NoticeData, string>> result = new List<Dictionary<ClientConsts.NoticeData, string>>();

            // Notices keep the document order of their elements. Each needs no, type, link and
            // link_name attributes.
            for (int i = 0; i < www_XmlNodeList.Count; i++)
            {
                Dictionary<ClientConsts.NoticeData, string> dic = new Dictionary<ClientConsts.NoticeData, string>();
                dic.Add(ClientConsts.NoticeData.No, www_XmlNodeList.Item(i).Attributes.GetNamedItem("no").Value);         // 공지사항 번호
                dic.Add(ClientConsts.NoticeData.Type, www_XmlNodeList.Item(i).Attributes.GetNamedItem("type").Value);     // 컨텐츠 타입
                dic.Add(ClientConsts.NoticeData.Link, www_XmlNodeList.Item(i).Attributes.GetNamedItem("link").Value);     // Link
                dic.Add(ClientConsts.NoticeData.ButtonText, www_XmlNodeList.Item(i).Attributes.GetNamedItem("link_name").Value);     // Button Text
                dic.Add(ClientConsts.NoticeData.TextOrImageFile, www_XmlNodeList.Item(i).InnerText.Trim());     // 실제 내용물

                result.Add(dic);
            }

            arg_del_Result(result);
        }
        else
        {
            // Null is reserved for a failed download, so callers can tell it apart from an empty
            // notice list.
            arg_del_Result(null);
        }
    }
}
