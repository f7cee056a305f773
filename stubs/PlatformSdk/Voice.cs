// Stand-in for the platform SDK's voice part (axVoice), reached through PlatformSdk's jniCall: a recording is a blank
// audio file in the cache directory axVoice_Init names, under an id of its own; an upload keeps the file under a URL
// below the upload address; a voice made from a URL gets a new id, downloads into the cache and plays. Each step
// answers the chat voice on GfxGameRoot the way the native SDK does (OnBeginRecord, OnCreatVoice, OnDispatchMessage
// "type|sub|id|path or url|result").
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

public static class PlatformSdkVoice
{
    private static string s_CachePath = string.Empty;
    private static string s_UploadUrl = string.Empty;
    private static uint s_NextId = 1;
    // voice id -> file in the cache; uploaded URL -> file
    private static readonly Dictionary<uint, string> s_Files = new Dictionary<uint, string>();
    private static readonly Dictionary<string, string> s_Uploads = new Dictionary<string, string>();
    private static readonly Dictionary<uint, string> s_Created = new Dictionary<uint, string>();

    /// <summary>
    /// Answers a voice call; other calls are left alone.
    /// </summary>
    public static void Answer(string func, string json, System.Action<string, string> send)
    {
        switch (func)
        {
            case "axVoice_Init":
                s_CachePath = Field(json, "cachePath");
                s_UploadUrl = Field(json, "uploadURL");
                break;
            case "beginRecord":
                {
                    uint id = s_NextId++;
                    string path = Path.Combine(s_CachePath, id + ".amr");
                    File.WriteAllBytes(path, new byte[0]);
                    s_Files[id] = path;
                    send("OnBeginRecord", id.ToString());
                    break;
                }
            case "completeRecord":
                {
                    uint id = Id(json);
                    string path;
                    bool ok = s_Files.TryGetValue(id, out path);
                    send("OnDispatchMessage", "1|" + (ok ? "complete" : "fail") + "|" + id + "|" + path + "|" + (ok ? "true" : "false"));
                    break;
                }
            case "uploadVoice":
                {
                    uint id = Id(json);
                    string path;
                    bool ok = s_Files.TryGetValue(id, out path);
                    string url = s_UploadUrl + "/" + id + ".amr";
                    if (ok)
                        s_Uploads[url] = path;
                    send("OnDispatchMessage", "2|" + (ok ? "complete" : "fail") + "|" + id + "|" + url + "|" + (ok ? "true" : "false"));
                    break;
                }
            case "creatVoice":
                {
                    uint id = s_NextId++;
                    s_Created[id] = Field(json, "szServerURL");
                    send("OnCreatVoice", id.ToString());
                    break;
                }
            case "downloadVoice":
                {
                    uint id = Id(json);
                    string url, from;
                    bool ok = s_Created.TryGetValue(id, out url) && s_Uploads.TryGetValue(url, out from);
                    string path = Path.Combine(s_CachePath, id + ".amr");
                    if (ok)
                    {
                        File.WriteAllBytes(path, File.ReadAllBytes(s_Uploads[url]));
                        s_Files[id] = path;
                    }
                    send("OnDispatchMessage", "3|" + (ok ? "complete" : "fail") + "|" + id + "|" + path + "|" + (ok ? "true" : "false"));
                    break;
                }
            case "playVoice":
                {
                    uint id = Id(json);
                    send("OnDispatchMessage", "4|" + (s_Files.ContainsKey(id) ? "complete" : "fail") + "|" + id);
                    break;
                }
            case "stopVoice":
                break;
            default:
                break;
        }
    }

    private static string Field(string json, string name)
    {
        using (JsonDocument doc = JsonDocument.Parse(string.IsNullOrEmpty(json) ? "{}" : json))
        {
            JsonElement v;
            return doc.RootElement.TryGetProperty(name, out v) ? v.GetString() : string.Empty;
        }
    }

    private static uint Id(string json)
    {
        uint id;
        uint.TryParse(Field(json, "voiceID"), out id);
        return id;
    }
}
