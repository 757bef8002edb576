// Stand-in for the Facebook SDK for Unity, a sign-in service that is not rebuilt: nothing is sent.
// Login signs in a stand-in user; API and AppRequest print what would be sent and call back.
// Not the SDK's code: written from what the game's scripts call.
using System;
using UnityEngine;

namespace Facebook
{
    public enum HttpMethod
    {
        POST
    }
}

public sealed class FBResult
{
}

public static class FB
{
    public static bool IsLoggedIn { get; private set; }

    public static void Init(Action onInitComplete, Action<bool> onHideUnity, string authResponse)
    {
        onInitComplete?.Invoke();
    }

    public static void Login(string scope, Action<FBResult> callback)
    {
        IsLoggedIn = true;
        Host.Out.WriteLine("facebook login " + scope);
        callback?.Invoke(new FBResult());
    }

    public static void Logout()
    {
        IsLoggedIn = false;
        Host.Out.WriteLine("facebook logout");
    }

    public static void API(string query, Facebook.HttpMethod method, Action<FBResult> callback, WWWForm formData)
    {
        Send(method + " " + query + " " + string.Join(" ", formData.fields), callback);
    }

    public static void AppRequest(string message, string[] to, string filters, string[] excludeIds, int? maxRecipients, string data, string title, Action<FBResult> callback)
    {
        Send("app request message=" + message + " filters=" + filters + " max=" + (maxRecipients?.ToString() ?? "none") + " data=" + data, callback);
    }

    static void Send(string request, Action<FBResult> callback)
    {
        Host.Out.WriteLine("facebook " + request);
        callback?.Invoke(new FBResult());
    }
}
