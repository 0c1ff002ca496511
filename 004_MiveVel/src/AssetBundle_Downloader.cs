/*
 * Downloads asset bundles listed in a server XML update list into the app's persistent data
 * folder, fetching only files whose name is missing from a locally saved copy of that list or
 * whose version differs from it. Start_Update runs Initialize_UpdateList, which compares the two
 * lists, queues the differences in Update_List and saves the trimmed local list.
 * Process_UpdateList then downloads each queued file, appends its server node to the local list
 * and saves that list periodically. Both download loops share Timeout_check and Timeout_elapsed
 * with Timeout_Checker, which flags Network_unstable after Timeout_value seconds of frames without
 * progress. Set_Paths, Set_ProgressReceiver and Set_StateObserver must be called before
 * Start_Update, because the coroutines invoke the delegates directly.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml.XPath;

public class AssetBundle_Downloader : MonoBehaviour
{
    // singleton
    private AssetBundle_Downloader(){}
    /// <summary>
    /// Backing field for the instance getter. Unity's overloaded bool test treats a destroyed
    /// component as missing too, so in that case a new host GameObject is created.
    /// </summary>
    public static AssetBundle_Downloader _Instance;
    public static AssetBundle_Downloader instance
    {
        get
        {
            // don't exist create new
            if ( !_Instance )
            {
                GameObject go = new GameObject("_AssetBundle_Downloader");
                _Instance = go.AddComponent<AssetBundle_Downloader>();
                // A newly created instance starts with a 10 second stall limit, which
                // Set_TimeOut_Value can change later.
                _Instance.Timeout_value = 10f; // default value
            }

            return _Instance;
        }
    }
    
    private System.Action<float> Progress_CurrentAssetBundle;
    private System.Action<int, int> Progress_AllCounts;
    private System.Action<string> Progress_CurrentFile;
    /// <summary>
    /// Receives every state passed to StateChanger with an optional message, such as the WWW error
    /// text.
    /// </summary>
    private System.Action<UPDATE_STATE, string> State_Observer;

    #region Field
    // loop state controller
    private UPDATE_STATE current_State;

    // timeout
    private bool Timeout_check;
    /// <summary>
    /// Seconds of stalled frames. The download loops reset it to 0 whenever progress advances, and
    /// Timeout_Checker compares it with Timeout_value.
    /// </summary>
    private float Timeout_elapsed;

    /// <summary>
    /// Queue of server entries still to download, consumed from index 0 by Process_UpdateList.
    /// </summary>
    List<UpdateItem> Update_List;
    /// <summary>
    /// In-memory local update list. During a run it holds only entries whose files are already
    /// stored, and SaveUpdateListToLocal writes it to Local_Update_Path.
    /// </summary>
    XmlDocument XmlDoc_local;
    #endregion
    #region Property
    public string Local_path
    {
        get;
        private set;
    }

    public string Server_path
    {
        get;
        private set;
    }

    public string UpdateList_FileName
    {
        get;
        private set;
    }

    public float Timeout_value
    {
        get;
        private set;
    }
    #endregion

    #region Method
    #region 세팅
    public void Set_Paths(string server, string filename)
    {
        // The local folder is always Unity's persistent data path; only the server base URL and
        // the list file name are configurable.
        Local_path = Application.persistentDataPath;
        Server_path = server;
        UpdateList_FileName = filename;
    }

    public bool Set_TimeOut_Value(float limit_time)
    {
        // Zero or negative limits are rejected and the previous value is kept.
        if(limit_time <= 0)
        {
            return false;
        }

        Timeout_value = limit_time;

        return true;
    }

    public void Set_ProgressReceiver(Action<float> progress_CurrentAssetBundle, Action<int, int> progress_allCounts, Action<string> progress_currentFile)
    {
        Progress_CurrentAssetBundle = progress_CurrentAssetBundle;
        Progress_AllCounts = progress_allCounts;
        Progress_CurrentFile = progress_currentFile;
    }

    public void Set_StateObserver(Action<UPDATE_STATE, string> state_observer)
    {
        State_Observer = state_observer;
    }

    // Path 관련
    public string Local_Path(string asset_name)
    {
        return Path.Combine(Local_path, asset_name);
    }

    public string Server_PathForBundle(string asset_name)
    {
        // Appends a random key from 0 to 999 as a query parameter, so repeated requests for the
        // same file usually get differing URLs. Example: Server_path "S" and name "ui" give
        // "S/ui?key=417".
        return string.Format("{0}/{1}?key={2}", Server_path, asset_name, UnityEngine.Random.Range(0,1000));
    }

    public string Server_Update_Path()
    {
        return string.Format("{0}/{1}?key={2}", Server_path, UpdateList_FileName, UnityEngine.Random.Range(0, 1000));
    }

    public string Local_Update_Path()
    {
        return string.Format("{0}/{1}", Local_path, UpdateList_FileName);
    }

    public bool Delete_Local_UpdateList()
    {
        try
        {
            // Returns true only when the list file existed and was deleted. After that, the next
            // Start_Update finds no local list and queues every server file.
            if (File.Exists(Local_Update_Path()))
            {
                File.Delete(Local_Update_Path());
                return true;
            }
            else
            {
                return false;
            }
        }
        catch (FileNotFoundException ex)
        {
            string message = "Delete_Local_UpdateList()";
            foreach (System.Collections.DictionaryEntry kv in ex.Data)
            {
                message += ("\n" + kv.Key.ToString() + kv.Value);
            }

            return false;
        }
    }
    #endregion
    #region 갱신

    public void Start_Update()
    {
        // Resets per-run state. Initialize_UpdateList later reloads XmlDoc_local from disk or
        // rebuilds it.
        XmlDoc_local = new XmlDocument();
        Update_List = new List<UpdateItem>();
        Timeout_check = false;
        Timeout_elapsed = 0f;

        // Started by name so that Refresh_Update and Stop_Update can end it with
        // StopCoroutine(string).
        StartCoroutine("Initialize_UpdateList");
    }

    public bool Refresh_Update()
    {
        // Restarting is allowed only from the failure states Server_Connect_Fail,
        // Network_unstable, File_Exception and XmlException. Idle, running or finished downloaders
        // are left alone.
        if (current_State == UPDATE_STATE.Idle)
        {
            return false;
        }

        if (current_State == UPDATE_STATE.Init_UpdateList)
        {
            return false;
        }

        if (current_State == UPDATE_STATE.Updating)
        {
            return false;
        }

        if (current_State == UPDATE_STATE.Updating_Complete)
        {
            return false;
        }

        // Stopping by name ends every coroutine started under that name, including Timeout_Checker
        // runs started for earlier downloads.
        StopCoroutine("Timeout_Checker");
        StopCoroutine("Initialize_UpdateList");
        StopCoroutine("Process_UpdateList");

        Start_Update();

        return true;
    }

    public bool Stop_Update()
    {
        if (current_State == UPDATE_STATE.Idle)
        {
            return false;
        }

        if (current_State == UPDATE_STATE.Updating_Complete)
        {
            return false;
        }

        // Only the coroutines are stopped and current_State keeps its last value. After a stop
        // during Init_UpdateList or Updating, Refresh_Update therefore still returns false.
        StopCoroutine("Timeout_Checker");
        StopCoroutine("Initialize_UpdateList");
        StopCoroutine("Process_UpdateList");

        return true;
    }

    /// <summary>
    /// 다운로더 State 전이 함수. state 변경하면서 돌아갈때 처리를 진행 함
    /// </summary>
    void StateChanger(UPDATE_STATE state, string msg = "")
    {
        current_State = state;
        // State_Observer is invoked directly, so an observer must be set before the first state
        // change.
        State_Observer(current_State, msg);
    }

    #endregion
    #endregion

    #region Coroutine
    /// <summary>
    /// 서버 접속 중 정의된 시간에서 응답이 없을 경우, 상태변경과 예외처리
    /// </summary>
    private IEnumerator Timeout_Checker()
    {
        Timeout_elapsed = 0f;

        // Elapsed time grows only on frames where the download loop saw no progress, and the loop
        // resets it when progress resumes. Example: with a 10 s limit at 60 fps, about 600
        // consecutive stalled frames trigger Network_unstable.
        while (Timeout_elapsed < Timeout_value)
        {
            yield return null;
            if (Timeout_check)
            {
                Timeout_elapsed += Time.deltaTime;
            }
        }

        if (Timeout_check)
        {
            // The download loops poll for this state and exit without reporting anything further.
            StateChanger(UPDATE_STATE.Network_unstable);
        }
    }

    /// <summary>
    /// 서버에 있는 UpdateList와 Local에 있는 Update를 비교하여 업데이트 데이터 처리
    /// </summary>
    private IEnumerator Initialize_UpdateList()
    {
        StateChanger(UPDATE_STATE.Init_UpdateList);

        // The list request and the timeout watcher run side by side. The watcher counts time only
        // while the loop below keeps Timeout_check set.
        WWW www_UpdateList = new WWW(Server_Update_Path());
        StartCoroutine("Timeout_Checker");

        float prev_progress = 0f;
        while (!www_UpdateList.isDone && (current_State != UPDATE_STATE.Network_unstable))
        {
            // A frame with no increase since the last one counts as a stall. Because prev_progress
            // starts at 0, the first frames at progress 0 also count.
            if(prev_progress >= www_UpdateList.progress)
            {
                // 진행이 없을 경우
                Timeout_check = true;
                yield return null;
            }
            else
            {
                //진행이 있을경우
                Timeout_check = false;
                Timeout_elapsed = 0f;
                prev_progress = www_UpdateList.progress;
                Progress_CurrentAssetBundle(prev_progress);
                yield return null;
            }
        }

        // Timeout_Checker has already reported Network_unstable, so the coroutine just ends.
        if(current_State == UPDATE_STATE.Network_unstable)
        {
            yield break;
        }
        
        // Reached only after isDone, so the watcher is stopped before it can flag a finished
        // request.
        StopCoroutine("Timeout_Checker");
        if (! string.IsNullOrEmpty(www_UpdateList.error))
        {
            StateChanger(UPDATE_STATE.Server_Connect_Fail, www_UpdateList.error);
            yield break;
        }

        // Server Xml 구하기
        XmlDocument XmlDoc_server = new XmlDocument();
        try
        {
            XmlDoc_server.LoadXml(www_UpdateList.text);
        }
        catch (XmlException ex)
        {
            StateChanger(UPDATE_STATE.XmlException, "Not allow server update list : " + Server_Update_Path());
            yield break;
        }
        
        // Node 구하기
        XmlNodeList Node_Server_files = null;
        try
        {
            Node_Server_files = XmlDoc_server.SelectNodes("//file");
        }
        catch (XPathException ex)
        {
            StateChanger(UPDATE_STATE.XmlException, "Not found 'file' node");
            yield break;
        }
        
        // When a local list exists, only files that are new on the server or whose version string
        // differs are queued.
        if (File.Exists(Local_Update_Path()))
        {
            // Local Xml 구하기
            try
            {
                XmlDoc_local.Load(Local_Update_Path());
            }
            catch (XmlException ex)
            {
                StateChanger(UPDATE_STATE.XmlException, "Not allow local update list : " + Local_Update_Path());
                yield break;
            }
            for (int i = 0; i < Node_Server_files.Count; i++)
            {
                UpdateItem UI = new UpdateItem();
                UI.node = Node_Server_files.Item(i);
                UI.server_name = UI.node.Attributes.GetNamedItem("name").Value;
                UI.server_version = UI.node.Attributes.GetNamedItem("version").Value;

                // Finds the locally recorded entry with the same (trimmed) name; versions are then
                // compared as exact strings.
                XmlNode Node_Local_file = XmlDoc_local.SelectSingleNode(string.Format("//file[@name='{0}']", UI.server_name.Trim()));
                if (Node_Local_file == null)
                {
                    Update_List.Add(UI);
                }
                else
                {
                    if (!UI.server_version.Equals(Node_Local_file.Attributes.GetNamedItem("version").Value))
                    {
                        Update_List.Add(UI);

                        try
                        {
                            // Removing the outdated local entry means the saved list no longer
                            // records that file. If the download is interrupted, the next run
                            // queues the file again.
                            Node_Local_file.ParentNode.RemoveChild(Node_Local_file);
                        }
                        catch (ArgumentException e)
                        {
                            StateChanger(UPDATE_STATE.XmlException, "Not Found item in Local. " + UI.server_name);
                            yield break;
                        }
                    }
                }
            }

            // UpdateList를 Local에 저장
            if (!SaveUpdateListToLocal())
            {
                yield break;
            }
        }
        else
        {
            // 새롭게 UpdateList를 만듬.
            XmlDoc_local = new XmlDocument();
            // With no local list, every server file is queued. An empty <updatelist> root is saved
            // first, so finished entries can be appended under DocumentElement.
            try
            {
                string xml1 = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n<updatelist>\n</updatelist>";
                XmlDoc_local.LoadXml(xml1);
            }
            catch (XmlException ex)
            {
                StateChanger(UPDATE_STATE.XmlException, "Setting local UpdateList failed.");
                yield break;
            }

            for (int i = 0; i < Node_Server_files.Count; i++)
            {
                UpdateItem UI = new UpdateItem();
                UI.node = Node_Server_files.Item(i);
                UI.server_name = UI.node.Attributes.GetNamedItem("name").Value;
                UI.server_version = UI.node.Attributes.GetNamedItem("version").Value;
                Update_List.Add(UI);
            }

            if (!SaveUpdateListToLocal())
            {
                yield break;
            }
        }

        // An empty queue means every server file already matches the local list.
        if (Update_List.Count > 0)
        {
            StartCoroutine("Process_UpdateList");
        }
        else
        {
            StateChanger(UPDATE_STATE.Updating_Complete, "Data is aleady recently updated.");
        }
    }

    /// <summary>
    /// 서버에서 받아야할 에셋번들을 다운로드후 Local에 저장
    /// </summary>
    private IEnumerator Process_UpdateList()
    {
        StateChanger(UPDATE_STATE.Updating);

        // count is the 1-based position of the current file and is reported with all_count before
        // each download.
        int count = 1;
        int all_count = Update_List.Count;
        
        while (Update_List.Count > 0)
        {
            // Update_List 처리시 첫번째 아이템 사용
            UpdateItem item = Update_List[0];

            Progress_AllCounts(all_count, count);
            Progress_CurrentFile(item.server_name);

            WWW www_BundleAsset = new WWW(Server_PathForBundle(item.server_name));
            StartCoroutine("Timeout_Checker");

            float prev_progress = 0f;
            while (!www_BundleAsset.isDone && (current_State != UPDATE_STATE.Network_unstable))
            {
                if (prev_progress >= www_BundleAsset.progress)
                {
                    // 진행이 없을 경우
                    Timeout_check = true;
                    yield return null;
                }
                else
                {
                    //진행이 있을경우
                    Timeout_check = false;
                    Timeout_elapsed = 0f;
                    prev_progress = www_BundleAsset.progress;
                    Progress_CurrentAssetBundle(prev_progress);
                    yield return null;
                }
            }

            if (current_State == UPDATE_STATE.Network_unstable)
            {
                yield break;
            }

            StopCoroutine("Timeout_Checker");
            // A transfer error puts the failing file's name in the message and ends the run with
            // the rest of the queue still in place.
            if (!string.IsNullOrEmpty(www_BundleAsset.error))
            {
                StateChanger(UPDATE_STATE.Server_Connect_Fail, www_BundleAsset.error + " / " + item.server_name);
                yield break;
            }
            
            if (!SaveAssetBundleHere(item.server_name, www_BundleAsset.bytes))
            {
                //에셋번들 데이터 파일로 저장시 오류
                yield break;
            }
            // The server node is copied into the local list only after the bundle is written.
            // ImportNode is needed because the node belongs to the server document.
            XmlNode temp = XmlDoc_local.ImportNode(item.node, true);
            XmlDoc_local.DocumentElement.AppendChild(temp);

            // The local list is saved after every third file and once more after the loop.
            // Example: with 7 files, saves follow files 3 and 6 and the end, so an interruption
            // leaves at most two stored files unrecorded, and the next run downloads them again.
            if(count % 3 == 0)
            {
                //UpdateList 저장
                if (!SaveUpdateListToLocal())
                {
                    //UpdateList XML을 저장할때 오류
                    yield break;
                }
            }
            
            count++;
            // 상황 정리
            Update_List.RemoveAt(0);
            // The item leaves the queue only after it has been stored and recorded; the next file
            // starts on a later frame.
            yield return null;
        }

        if (!SaveUpdateListToLocal())
        {
            //UpdateList XML을 저장할때 오류
            yield break;
        }
        Update_Complete();
    }

    private void Update_Complete()
    {
        StateChanger(UPDATE_STATE.Updating_Complete);
    }

    /// <summary>
    /// Creates the data folder if it is missing. XmlException, IOException and
    /// UnauthorizedAccessException are turned into a state; other exceptions from Save propagate out
    /// of this method.
    /// </summary>
    private bool SaveUpdateListToLocal()
    {
        try
        {
            // Creating the folder first lets the first save succeed when the data folder does not
            // exist yet.
            if (! Directory.Exists(Local_path))
            {
                Directory.CreateDirectory(Local_path);
            }
            XmlDoc_local.Save(Local_Update_Path());
            return true;
        }
        catch (XmlException ex)
        {
            string message = "Save failed the 'Update_List' to local.";
            if (ex.Data.Count > 0)
            {
                foreach (System.Collections.DictionaryEntry kv in ex.Data)
                {
                    message += ("\n" + kv.Key.ToString() + kv.Value);
                }
            }

            StateChanger(UPDATE_STATE.XmlException, message);
            return false;
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            StateChanger(UPDATE_STATE.File_Exception, "Save failed the 'Update_List' to local. " + ex.Message);
            return false;
        }
    }

    private bool SaveAssetBundleHere(string file_name, byte[] data)
    {
        string path = Local_Path(file_name);
        try
        {
            // Rejects names that resolve outside the local folder, such as "../x".
            if (!IsInsideLocalPath(path))
            {
                StateChanger(UPDATE_STATE.File_Exception, "Invalid file name : " + file_name);
                return false;
            }

            // FileMode.Create truncates any existing file with that name, so an older bundle
            // version is replaced.
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                try
                {
                    fs.Seek(0, SeekOrigin.Begin);
                    fs.Write(data, 0, data.Length);
                }
                catch (IOException ex)
                {
                    StateChanger(UPDATE_STATE.File_Exception, "IOException");
                    return false;
                }
                catch (Exception ex)
                {
                    StateChanger(UPDATE_STATE.File_Exception, "Unkown Exception");
                    return false;
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Flush();
                        fs.Close();
                    }
                }
            }
        }
        catch (ArgumentException ex)
        {
            StateChanger(UPDATE_STATE.File_Exception, "ArgumentException");
            return false;
        }
        catch (Exception ex)
        {
            StateChanger(UPDATE_STATE.File_Exception, "Unkown Exception");
            return false;
        }

        // 파일 저장에 성공하였으면 함수를 빠져나감
        return true;
    }

    private bool IsInsideLocalPath(string path)
    {
        // An empty Local_path falls back to the current directory.
        string basePath = Path.GetFullPath(string.IsNullOrEmpty(Local_path) ? "." : Local_path);
        // The trailing separator makes the prefix test match whole folders. Base "/a/data" becomes
        // "/a/data/", so "/a/data2/f" is rejected while "/a/data/f" passes. The Ordinal comparison
        // is case-sensitive.
        if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            basePath += Path.DirectorySeparatorChar;
        }
        string fullPath = Path.GetFullPath(path);
        return fullPath.StartsWith(basePath, StringComparison.Ordinal);
    }
    #endregion
    
    #region Data
    /// <summary>
    /// current_State holds Idle, the enum's default value, until Start_Update runs. The last four
    /// values are the failure states from which Refresh_Update may restart.
    /// </summary>
    public enum UPDATE_STATE
    {
        Idle,
        Init_UpdateList,
        Updating,
        Updating_Complete,
        Server_Connect_Fail,
        Network_unstable,
        File_Exception,
        XmlException
    }

    struct UpdateItem
    {
        public XmlNode node;
        public string server_name;
        public string server_version;
    }
    #endregion
}
