// Stand-in for the platform SDK's voice part (axVoice), reached through PlatformSdk's jniCall: a recording is a blank
// audio file (an AMR header, no frames: there is no microphone) in the cache directory axVoice_Init names, under an id of
// its own; an upload posts the file's bytes to the upload address axVoice_Init names and answers the URL the server keeps it
// under; a voice made from a URL gets a new id, and its download fetches the URL into the cache, from where it plays. Each
// step answers the chat voice on GfxGameRoot the way the native SDK does (OnBeginRecord, OnCreatVoice, OnDispatchMessage
// "type|sub|id|path or url|result"), a failed upload or download with "fail".
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using UnityEngine;

public static class PlatformSdkVoice
{
    private static string s_CachePath = string.Empty;
    private static string s_UploadUrl = string.Empty;
    private static uint s_NextId = 1;
    private static readonly HttpClient s_Http = new HttpClient();
    // voice id -> file in the cache; voice id -> URL it was made from
    private static readonly Dictionary<uint, string> s_Files = new Dictionary<uint, string>();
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
                    File.WriteAllBytes(path, Encoding.ASCII.GetBytes("#!AMR\n"));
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
                    // the file's bytes posted to the upload address (under its name); the server answers the URL it keeps them under
                    byte[] url = s_Files.TryGetValue(id, out path) ? Http(new HttpRequestMessage(HttpMethod.Post, s_UploadUrl + "/" + Path.GetFileName(path)) { Content = new ByteArrayContent(File.ReadAllBytes(path)) }) : null;
                    bool ok = null != url;
                    send("OnDispatchMessage", "2|" + (ok ? "complete" : "fail") + "|" + id + "|" + (ok ? Encoding.UTF8.GetString(url).Trim() : string.Empty) + "|" + (ok ? "true" : "false"));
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
                    string url;
                    string path = Path.Combine(s_CachePath, id + ".amr");
                    byte[] voice = s_Created.TryGetValue(id, out url) ? Http(new HttpRequestMessage(HttpMethod.Get, url)) : null;
                    bool ok = null != voice;
                    if (ok)
                    {
                        File.WriteAllBytes(path, voice);
                        s_Files[id] = path;
                    }
                    send("OnDispatchMessage", "3|" + (ok ? "complete" : "fail") + "|" + id + "|" + path + "|" + (ok ? "true" : "false"));
                    break;
                }
            case "playVoice":
                {
                    uint id = Id(json);
                    Debug.Log("PlatformSdk: voice " + id + (s_Files.ContainsKey(id) ? " plays " + s_Files[id] : " has no file to play"));
                    send("OnDispatchMessage", "4|" + (s_Files.ContainsKey(id) ? "complete" : "fail") + "|" + id);
                    break;
                }
            case "stopVoice":
                break;
            default:
                break;
        }
    }

    // One HTTP call (the upload's POST, the download's GET): the answer's body, or null when it fails.
    private static byte[] Http(HttpRequestMessage request)
    {
        try
        {
            using (HttpResponseMessage answer = s_Http.Send(request))
            using (MemoryStream body = new MemoryStream())
            {
                answer.EnsureSuccessStatusCode();
                answer.Content.ReadAsStream().CopyTo(body);
                Debug.Log("PlatformSdk: voice " + request.Method + " " + request.RequestUri + ": " + (int)answer.StatusCode + ", " + body.Length + " bytes");
                return body.ToArray();
            }
        }
        catch (System.Exception ex)
        {
            Debug.Log("PlatformSdk: voice " + request.Method + " " + request.RequestUri + " failed: " + ex.Message);
            return null;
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
