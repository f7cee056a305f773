using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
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
        /// <summary>
        /// Appends each hook's name to Calls as it runs, so a test can compare the exact
        /// interleaving of hooks and coroutine steps. Start also launches Routine.
        /// </summary>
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

            /// <summary>
            /// Marks each resume point: after a yield null, after a nested enumerator that is run
            /// in place, and after a 0.25 s wait.
            /// </summary>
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

            // First frame: Start runs, and the coroutine's first step runs right away inside
            // StartCoroutine, before this frame's Update.
            EngineLoop.RunFrame(0.125f);   // t = 0.125
            EngineLoop.RunFrame(0.125f);   // t = 0.25: the coroutine waits from here
            EngineLoop.RunFrame(0.125f);   // t = 0.375
            EngineLoop.RunFrame(0.125f);   // t = 0.5: the wait is over
            Object.Destroy(go);
            Assert.True(go);               // Destroy takes effect at the end of the frame
            EngineLoop.RunFrame(0.125f);

            // Traced at 0.125 s per frame. Frame 1 gives Start, co:begin, Update and LateUpdate.
            // Frame 2 resumes after Update, runs Nested and starts the wait at 0.25. Frame 3
            // (0.375) has no step. Frame 4 (0.5) ends the wait. Frame 5 runs the hooks once more,
            // then OnDisable and OnDestroy.
            Assert.Equal(new[]
            {
                "Awake", "OnEnable",
                "Start", "co:begin", "Update", "LateUpdate",
                "Update", "co:after-null", "co:nested", "LateUpdate",
                "Update", "LateUpdate",
                "Update", "co:after-wait", "LateUpdate",
                "Update", "LateUpdate", "OnDisable", "OnDestroy",
            }, s.Calls);
            // After destruction the object converts to false and compares equal to null, even
            // though the reference itself is still held.
            Assert.False(go);
            Assert.True(go == null);
        }

        [Fact]
        public void CoroutineProxyLivesOnGfxGameRoot()
        {
            EngineLoop.Reset();
            GameObject root = new GameObject("GfxGameRoot");
            // Instance finds the existing object named GfxGameRoot and puts its proxy there as a
            // component, not on a new object.
            CoroutineProxy proxy = CoroutineProxy.Instance;
            Assert.Same(root, proxy.gameObject);
            Assert.Same(proxy, root.GetComponent<CoroutineProxy>());

            int steps = 0;
            proxy.StartCoroutine(Count(() => steps++));
            EngineLoop.RunFrame(0.1f);
            EngineLoop.RunFrame(0.1f);
            // Count steps once inside StartCoroutine and once in each of the two frames: 1 + 2 =
            // 3.
            Assert.Equal(3, steps);

            // The coroutines of a deactivated object stop.
            root.SetActive(false);
            EngineLoop.RunFrame(0.1f);
            Assert.Equal(3, steps);
        }

        /// <summary>
        /// Takes alternating relative paths and file contents, so the array length must be even.
        /// Writes each file under a unique folder, creating subfolders, and returns that folder to
        /// use as a resources root.
        /// </summary>
        private static string TempResources(params string[] nameAndJson)
        {
            string dir = Path.Combine(Path.GetTempPath(), "mitatec-engine-" + System.Guid.NewGuid().ToString("N"));
            for (int i = 0; i < nameAndJson.Length; i += 2)
            {
                string file = Path.Combine(dir, nameAndJson[i]);
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, nameAndJson[i + 1]);
            }
            return dir;
        }

        [Fact]
        public void PrefabFromResourcesIsCopiedWithItsBindings()
        {
            EngineLoop.Reset();
            // Window's UIChildMgr refers to its children by path ("Ok", "Panel/Title"). Each
            // child's UIChild carries an id and a name, and Title is saved inactive.
            string dir = TempResources("UI/Window.prefab",
                "{ \"name\": \"Window\", \"components\": [ { \"type\": \"UIChildMgr\", \"fields\": { \"childs\": [ { \"ref\": \"Ok\" }, { \"ref\": \"Panel/Title\" } ] } } ]," +
                "  \"children\": [ { \"name\": \"Ok\", \"components\": [ { \"type\": \"UIChild\", \"fields\": { \"childId\": 1, \"childName\": \"ok\" } } ] }," +
                "                { \"name\": \"Panel\", \"children\": [ { \"name\": \"Title\", \"active\": false, \"components\": [ { \"type\": \"UIChild\", \"fields\": { \"childId\": 2, \"childName\": \"title\" } } ] } ] } ] }");
            Resources.RootPath = dir;
            try
            {
                GameObject prefab = (GameObject)Resources.Load("UI/Window");
                Assert.Null(GameObject.Find("Window"));   // a prefab is an asset, not a scene object

                GameObject window = (GameObject)Object.Instantiate(prefab);
                UIChildMgr mgr = window.GetComponent<UIChildMgr>();
                // Both lookups are non-public and overloaded, so each is picked by its parameter
                // type through reflection.
                MethodInfo byName = typeof(UIChildMgr).GetMethod("GetChildGameObject", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string) }, null);
                MethodInfo byId = typeof(UIChildMgr).GetMethod("GetChildTransform", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(int) }, null);

                // The copy's list points at the copy's children, which keep their field values and state.
                Assert.Same(window.transform.Find("Ok").gameObject, byName.Invoke(mgr, new object[] { "ok" }));
                Transform title = (Transform)byId.Invoke(mgr, new object[] { 2 });
                Assert.Same(window.transform.Find("Panel/Title"), title);
                Assert.False(title.gameObject.activeSelf);
                Assert.Null(byName.Invoke(mgr, new object[] { "cancel" }));
                // The prefab's own manager still resolves to the prefab's children, so
                // instantiating leaves the source's bindings alone.
                Assert.Same(prefab.transform.Find("Ok").gameObject, byName.Invoke(prefab.GetComponent<UIChildMgr>(), new object[] { "ok" }));
            }
            finally
            {
                Resources.RootPath = null;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void HorseUnitPlaysASourceAfterItsInterval()
        {
            EngineLoop.Reset();
            // The clip names an asset that is not written to the temp folder.
            string dir = TempResources("Models/Horse.prefab",
                "{ \"name\": \"Horse\", \"components\": [ { \"type\": \"HorseUnit\", \"fields\": { \"PlayInterval\": 2, \"AudioVolume\": 0.5 } }," +
                "  { \"type\": \"AudioSource\", \"fields\": { \"clip\": { \"asset\": \"Sound/neigh\" } } } ] }");
            Resources.RootPath = dir;
            try
            {
                GameObject horse = (GameObject)Object.Instantiate(Resources.Load("Models/Horse"));
                AudioSource source = horse.GetComponent<AudioSource>();
                Assert.NotNull(source.clip);               // the sound isn't there: a blank clip stands in
                // 16 frames of 0.125 s bring the clock to 2 s. Start ran at 0.125 s, so the 2 s
                // interval ends at 2.125 s.
                for (int i = 0; i < 16; ++i)
                    EngineLoop.RunFrame(0.125f);           // Start ran in the first frame (0.125 s); now 2 s
                // Still the source's default volume; AudioVolume is applied only when the interval
                // is over.
                Assert.Equal(1f, source.volume);
                EngineLoop.RunFrame(0.125f);               // 2.125 s: the wait is over
                Assert.Equal(0.5f, source.volume);
            }
            finally
            {
                Resources.RootPath = null;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Builds a one-triangle skinned part under parent, with two bones that are not parented to
        /// it. Vertex 0 is weighted fully to bone 0 and vertices 1 and 2 to bone 1. Two of the uvs
        /// lie outside 0..1.
        /// </summary>
        private static GameObject SkinnedPart(string name, Transform parent, Texture2D texture)
        {
            GameObject part = new GameObject(name);
            part.transform.parent = parent;
            Transform bone0 = new GameObject(name + "Bone0").transform;
            Transform bone1 = new GameObject(name + "Bone1").transform;
            SkinnedMeshRenderer smr = part.AddComponent<SkinnedMeshRenderer>();
            Mesh mesh = new Mesh();
            mesh.vertices = new[] { Vector3.zero, Vector3.right, Vector3.up };
            mesh.uv = new[] { new Vector2(0f, 0f), new Vector2(1.5f, 0.5f), new Vector2(-0.5f, 1f) };
            mesh.triangles = new[] { 0, 1, 2 };
            mesh.boneWeights = new[] { new BoneWeight { boneIndex0 = 0, weight0 = 1f }, new BoneWeight { boneIndex0 = 1, weight0 = 1f }, new BoneWeight { boneIndex0 = 1, weight0 = 1f } };
            smr.sharedMesh = mesh;
            smr.bones = new[] { bone0, bone1 };
            Material mat = new Material(Shader.Find("Diffuse"));
            mat.mainTexture = texture;
            smr.sharedMaterial = mat;
            return part;
        }

        [Fact]
        public void SkinnedMeshCombinerJoinsChildRenderersAtStart()
        {
            EngineLoop.Reset();
            GameObject model = new GameObject("Model");
            Texture2D skin = new Texture2D(4, 4);
            GameObject body = SkinnedPart("Body", model.transform, skin);
            GameObject head = SkinnedPart("Head", model.transform, new Texture2D(2, 2));
            // Offsets the head so the combined mesh shows whether each vertex was moved by its
            // part's transform.
            head.transform.localPosition = new Vector3(0f, 2f, 0f);
            // The combiner works in Start, which runs in the next frame.
            model.AddComponent<SkinnedMeshCombiner>();

            EngineLoop.RunFrame(0.033f);

            SkinnedMeshRenderer combined = model.GetComponent<SkinnedMeshRenderer>();
            Mesh mesh = combined.sharedMesh;
            // Two parts of three vertices each, with the head's vertices at indices 3 to 5.
            Assert.Equal(6, mesh.vertexCount);
            // Head vertex 1 is Vector3.right (1, 0, 0) plus the head's offset (0, 2, 0), which
            // gives (1, 2, 0).
            Assert.Equal(new Vector3(1f, 2f, 0f), mesh.vertices[4]);            // the head's vertex, moved by its transform
            Assert.Equal(4, combined.bones.Length);
            // The head's bones follow the body's two, so head bone 1 becomes index 2 + 1 = 3.
            Assert.Equal(3, mesh.boneWeights[4].boneIndex0);                    // the head's bone 1 after the body's two bones
            // The body's uv (1.5, 0.5) clamps to (1, 0.5).
            Assert.Equal(new Vector2(1f, 0.5f), mesh.uv[1]);                    // uv clamped to 0..1
            // The combined material keeps the first part's texture, the body's 4×4 one.
            Assert.Same(skin, combined.sharedMaterial.mainTexture);
            Assert.False(body);                                                 // the parts went at the end of the frame
            Assert.False(head);
        }

        [Fact]
        public void UIPlaySoundInvokePlaysThroughTheListenerAfterItsDelay()
        {
            EngineLoop.Reset();
            GameObject cam = new GameObject("UICamera");
            // The tag and the AudioListener mark the object that the sound plays through.
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.AddComponent<AudioListener>();
            GameObject button = new GameObject("Button");
            UIPlaySoundInvoke sound = button.AddComponent<UIPlaySoundInvoke>();
            sound.audioClip = (AudioClip)Resources.Load("Sound/click", typeof(AudioClip));
            sound.delay = 0.5f;
            sound.pitch = 1.5f;

            // Four frames reach 0.5 s. Start at 0.125 s plus the 0.5 s delay puts Play at 0.625 s,
            // which the next frame reaches.
            for (int i = 0; i < 4; ++i)
                EngineLoop.RunFrame(0.125f);           // Start at 0.125 s schedules Play for 0.625 s
            Assert.True(sound.IsInvoking("Play"));
            Assert.Null(cam.GetComponent<AudioSource>());
            EngineLoop.RunFrame(0.125f);
            Assert.False(sound.IsInvoking("Play"));
            // Playing adds an AudioSource to the listener's object, carrying the script's pitch.
            Assert.Equal(1.5f, cam.GetComponent<AudioSource>().pitch);
        }

        /// <summary>
        /// Calls step and then waits one frame, forever. It stops only when the engine stops the
        /// coroutine, such as on deactivation.
        /// </summary>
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
