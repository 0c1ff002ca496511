// Tests of the Unity engine stand-in (stubs/UnityEngine) on the points the game's jobs rest on:
// the lifecycle over EngineLoop.Tick, coroutines and Invoke, WWW over real HTTP, bundle reading and
// Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    [Collection("Engine")]
    public class UnityEngineStandInTests : IDisposable
    {
        static readonly List<string> Calls = new List<string>();

        class Probe : MonoBehaviour
        {
            void Awake() { Calls.Add("Awake"); }
            void OnEnable() { Calls.Add("OnEnable"); }
            void Start() { Calls.Add("Start"); }
            void Update() { Calls.Add("Update"); }
            void OnDisable() { Calls.Add("OnDisable"); }
            void OnDestroy() { Calls.Add("OnDestroy"); }

            public IEnumerator Steps()
            {
                Calls.Add("a");
                yield return null;
                Calls.Add("b");
                yield return new WaitForSeconds(1f);
                Calls.Add("c");
            }

            void Fire() { Calls.Add("fired"); }
        }

        class Panel : MonoBehaviour
        {
            public Text label;
            public bool awoken;
            void Awake() { awoken = true; }
        }

        public UnityEngineStandInTests()
        {
            EngineLoop.Reset();
            Calls.Clear();
        }

        public void Dispose()
        {
            EngineLoop.Reset();
        }

        [Fact]
        public void LifecycleRunsInUnityOrderOverTicks()
        {
            var go = new GameObject("probe");
            go.AddComponent<Probe>();
            EngineLoop.Tick(0.1f);
            EngineLoop.Tick(0.1f);
            UnityEngine.Object.Destroy(go);
            Assert.True(go != null);   // destroyed only at the end of the frame
            EngineLoop.Tick(0.1f);

            Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update", "Update", "Update", "OnDisable", "OnDestroy" }, Calls);
            Assert.True(go == null);
            Assert.False(go);
        }

        [Fact]
        public void CoroutineAndInvokeAdvanceWithTicks()
        {
            Probe p = new GameObject("probe").AddComponent<Probe>();
            Calls.Clear();
            p.StartCoroutine(p.Steps());
            p.Invoke("Fire", 0.5f);
            Assert.Equal(new[] { "a" }, Calls);      // the first step runs inside StartCoroutine

            EngineLoop.Tick(0.25f);                  // t=0.25: after yield null; waits until 1.25
            Assert.Contains("b", Calls);
            EngineLoop.Tick(0.5f);                   // t=0.75: Invoke due
            Assert.Contains("fired", Calls);
            Assert.DoesNotContain("c", Calls);
            EngineLoop.Tick(0.5f);                   // t=1.25
            Assert.Contains("c", Calls);
        }

        [Fact]
        public void WwwGetsTextAndReportsHttpErrors()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var http = new HttpListener();
            http.Prefixes.Add("http://127.0.0.1:" + port + "/");
            http.Start();
            var server = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = http.GetContext();
                        bool ok = ctx.Request.Url.AbsolutePath == "/ok.cfg";
                        ctx.Response.StatusCode = ok ? 200 : 404;
                        byte[] body = Encoding.UTF8.GetBytes(ok ? "hello" : "missing");
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true };
            server.Start();
            try
            {
                var ok = new WWW("http://127.0.0.1:" + port + "/ok.cfg");
                var missing = new WWW("http://127.0.0.1:" + port + "/none.cfg");
                DateTime limit = DateTime.Now.AddSeconds(10);
                while ((!ok.isDone || !missing.isDone) && DateTime.Now < limit)
                {
                    Thread.Sleep(10);
                    EngineLoop.Tick(0.01f);
                }
                Assert.Null(ok.error);
                Assert.Equal("hello", ok.text);
                Assert.NotNull(missing.error);
                Assert.StartsWith("404", missing.error);
            }
            finally
            {
                http.Stop();
            }
        }

        [Fact]
        public void AssetBundleReadsThePlainFormat()
        {
            string path = Path.Combine(Path.GetTempPath(), "standin_" + Guid.NewGuid().ToString("N") + ".unity3d");
            File.WriteAllText(path, "#asset TextAsset item\nid\tname\n1\tseed\n#asset Sprite icon_a\n#asset Sprite icon_b\n");
            try
            {
                AssetBundle bundle = AssetBundle.LoadFromFile(path);
                TextAsset[] tables = bundle.LoadAllAssets<TextAsset>();
                Assert.Single(tables);
                Assert.Equal("item", tables[0].name);
                Assert.Equal("id\tname\n1\tseed", tables[0].text);
                Assert.Equal(new[] { "icon_a", "icon_b" }, Array.ConvertAll(bundle.LoadAllAssets<Sprite>(), s => s.name));
                Assert.Equal("icon_b", bundle.LoadAsset<Sprite>("icon_b").name);
                Assert.Equal(3, bundle.LoadAllAssets().Length);
                Assert.Equal(Path.GetFileName(path), bundle.name);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void InstantiateCopiesHierarchyAndRemapsReferences()
        {
            var prefab = new GameObject("Popup") { prefabAsset = true };
            var label = new GameObject("Label");
            label.transform.SetParent(prefab.transform, false);
            Panel panel = prefab.AddComponent<Panel>();
            panel.label = label.AddComponent<Text>();
            panel.label.text = "title";
            Assert.False(panel.awoken);

            GameObject copy = UnityEngine.Object.Instantiate(prefab);
            Panel copied = copy.GetComponent<Panel>();
            Assert.Equal("Popup(Clone)", copy.name);
            Assert.True(copied.awoken);
            Assert.Same(copy.transform.Find("Label").GetComponent<Text>(), copied.label);
            Assert.Equal("title", copied.label.text);
            Assert.Same(copy, GameObject.Find("Popup(Clone)"));
        }
    }
}
