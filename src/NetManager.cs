/*
 * The static constructor runs on first use of the type and creates a NetManager GameObject that
 * survives scene loads. The class also has a coroutine that downloads a URL's text and passes it
 * to a callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NetManager : MonoBehaviour
{
    public static NetManager Instance;

    static NetManager()
    {
        GameObject obj = new GameObject("NetManager");
        DontDestroyOnLoad(obj);
        Instance = obj.AddComponent<NetManager>();
    }

    /// <summary>
    /// Needs to be run through StartCoroutine; finish receives null after logging an error,
    /// otherwise the response text.
    /// </summary>
    public static IEnumerator loadUrl(string url, Action<string> finish)
    {
        UnityEngine.WWW www = new UnityEngine.WWW(url);
        yield return www;
        if (www.error != null)
        {
            Debug.LogError("数据加载失败:url:" + url + "\n error:" + www.error);
            finish(null);
        }
        else
            finish(www.text);
    }
}
