using System.Collections;
using System.Collections.Generic;
using MitaTec;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    // The engine stand-in is one process-wide world: tests that run frames share this collection so they don't run at once.
    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }

    [Collection("Engine")]
    public class EngineTests
    {
        private class RecordingScript : Unity3dBaseScript
        {
            public List<string> Calls = new List<string>();

            protected override void AwakeImpl() { Calls.Add("Awake"); }
            protected override void OnEnableImpl() { Calls.Add("OnEnable"); }
            protected override void StartImpl()
            {
                Calls.Add("Start");
                StartCoroutine(Routine());
            }
            protected override void UpdateImpl() { Calls.Add("Update"); }
            protected override void LateUpdateImpl() { Calls.Add("LateUpdate"); }
            protected override void OnDisableImpl() { Calls.Add("OnDisable"); }
            protected override void OnDestroyImpl() { Calls.Add("OnDestroy"); }

            private IEnumerator Routine()
            {
                Calls.Add("co:begin");
                yield return null;
                Calls.Add("co:after-null");
                yield return Nested();
                yield return new WaitForSeconds(0.25f);
                Calls.Add("co:after-wait");
            }

            private IEnumerator Nested()
            {
                Calls.Add("co:nested");
                yield break;
            }
        }

        [Fact]
        public void ScriptHooksAndCoroutineRunInUnityOrder()
        {
            EngineLoop.Reset();
            GameObject go = new GameObject("Hero");
            RecordingScript s = go.AddComponent<RecordingScript>();
            Assert.Equal(new[] { "Awake", "OnEnable" }, s.Calls);

            EngineLoop.RunFrame(0.125f);   // t = 0.125
            EngineLoop.RunFrame(0.125f);   // t = 0.25: the coroutine waits from here
            EngineLoop.RunFrame(0.125f);   // t = 0.375
            EngineLoop.RunFrame(0.125f);   // t = 0.5: the wait is over
            Object.Destroy(go);
            Assert.True(go);               // Destroy takes effect at the end of the frame
            EngineLoop.RunFrame(0.125f);

            Assert.Equal(new[]
            {
                "Awake", "OnEnable",
                "Start", "co:begin", "Update", "LateUpdate",
                "Update", "co:after-null", "co:nested", "LateUpdate",
                "Update", "LateUpdate",
                "Update", "co:after-wait", "LateUpdate",
                "Update", "LateUpdate", "OnDisable", "OnDestroy",
            }, s.Calls);
            Assert.False(go);
            Assert.True(go == null);
        }

        [Fact]
        public void CoroutineProxyLivesOnGfxGameRoot()
        {
            EngineLoop.Reset();
            GameObject root = new GameObject("GfxGameRoot");
            CoroutineProxy proxy = CoroutineProxy.Instance;
            Assert.Same(root, proxy.gameObject);
            Assert.Same(proxy, root.GetComponent<CoroutineProxy>());

            int steps = 0;
            proxy.StartCoroutine(Count(() => steps++));
            EngineLoop.RunFrame(0.1f);
            EngineLoop.RunFrame(0.1f);
            Assert.Equal(3, steps);

            // The coroutines of a deactivated object stop.
            root.SetActive(false);
            EngineLoop.RunFrame(0.1f);
            Assert.Equal(3, steps);
        }

        private static IEnumerator Count(System.Action step)
        {
            while (true)
            {
                step();
                yield return null;
            }
        }
    }
}
