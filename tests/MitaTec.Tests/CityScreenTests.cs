using System.Collections.Generic;
using System.IO;
using MitaTec;
using UnityEngine;
using Xunit;

namespace MitaTec.Tests
{
    /// <summary>
    /// The city's other screens (settings, partners, titles, marketplace, a player's profile), each opened as
    /// the city button or the lobby message opens it, with its view from Data/Resources/UI.
    /// </summary>
    [Collection("Engine")]
    public class CityScreenTests
    {
        /// <summary>
        /// Settings (Data/Resources/UI/Setting.prefab): a click on the music toggle turns music off and keeps it in
        /// the preferences; the next start reads it back, and the window opened again shows it off.
        /// </summary>
        [Fact]
        public void ASettingToggledInTheSettingsWindowIsReadBackOnTheNextStart()
        {
            EngineLoop.Reset();
            string dir = Path.Combine(Path.GetTempPath(), "mitatec-setting-" + System.Guid.NewGuid().ToString("N"));
            Application.persistentDataPath = dir;
            string dataPath = Application.dataPath;
            Application.dataPath = TestData.Folder();
            HomePath.CurHomePath = TestData.Folder();
            GlobalVariables gv = GlobalVariables.Instance;
            try
            {
                Assert.True(gv.IsMusicOpen);
                UIManager.Instance.ShowWindowByName("Setting");
                EngineLoop.RunFrame(0.02f);
                UISettings settings = UIManager.Instance.GetWindowGoByName("Setting").GetComponent<UISettings>();
                Assert.True(settings.tgMusic.value);

                UICamera.Notify(settings.tgMusic.gameObject, "OnClick", null);
                Assert.False(gv.IsMusicOpen);
                UIManager.Instance.UnLoadAllWindow();

                // The next start: the program's defaults, then GameLogic reads the preferences back.
                gv.IsMusicOpen = true;
                EngineLoop.Reset();
                GameObject root = new GameObject("GfxGameRoot");
                root.AddComponent<GameLogic>();
                EngineLoop.RunFrame(0.02f);
                Assert.False(gv.IsMusicOpen);
                UIManager.Instance.ShowWindowByName("Setting");
                EngineLoop.RunFrame(0.02f);
                Assert.False(UIManager.Instance.GetWindowGoByName("Setting").GetComponent<UISettings>().tgMusic.value);
            }
            finally
            {
                UIManager.Instance.UnLoadAllWindow();
                PlayerPrefs.DeleteAll();
                gv.IsMusicOpen = true;
                Application.dataPath = dataPath;
                Application.persistentDataPath = null;
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }
    }
}
