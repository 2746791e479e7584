/*
 * Startup scene. It fixes the frame rate, initializes remote config, starts analytics and records
 * a fresh install or a version change. With no network it moves on at once. Otherwise a 3-second
 * timeout races a download of the remote config JSON. complete loads ads, then opens the Start
 * scene or the first level if the user guide isn't finished. isTimeout stops a download that ends
 * after the timeout from calling complete a second time.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class Welcome : MonoBehaviour {
	bool isNewUser;
	bool isTimeout;

	void Awake () {
		Application.targetFrameRate = 60;

		RemoteConfig.init ();
	}
	
	// Use this for initialization
	void Start () {
		startAnalytics ();
		checkClientUpdate ();

		if (Application.internetReachability == NetworkReachability.NotReachable) {
			complete();
		} else {
			Invoke("timeout", 3.0f);

			StartCoroutine(NetManager.loadUrl("http://api.game-studio.example/warriorsclash/remote/1_0_0/remoteconfig.json", (string result) => {
				if (result != null) {
					try {
						// The parsed config replaces the instance and is cached to file. Parse or
						// write errors are swallowed so startup continues either way.
						RemoteConfig.Instance = JsonUtility.FromJson<RemoteConfig>(result);
						FileHelper.WriteAllText(PathHelper.CACHE_REMOTE_CONFIG_FILE, result);
						Debug.LogError("云端数据更新成功");
					} catch (Exception) {

					}
				} else {
					
				}

				if(isTimeout) {
					return;
				}

				complete ();
			}));
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	void timeout() {
		Debug.LogError ("云端数据更新超时");
		isTimeout = true;
		complete ();
	}

	void complete() {
		AdsManager.Instance.loadInterstitial();
		AdsManager.Instance.loadRewardVideo();
		AdsManager.Instance.loadExitAds();

		if (Data.isUserGuideFinish ()) {
			SceneManager.LoadScene ("Start");
		} else {
			SceneManager.LoadScene(OneLevelMode.getSceneName());
		}
	}

	void checkClientUpdate() {
		string version = PlayerPrefs.GetString ("version", string.Empty);
		// An empty stored version means a first launch. A different version counts as an update
		// and deletes the cached remote config. Both cases then store the current version.
		if (version == string.Empty) {
			onNewInstall();
			saveClientVersion ();
		} else if (Application.version != version) {
			onClientUpdate();
			saveClientVersion ();
		}
	}

	void saveClientVersion() {
		PlayerPrefs.SetString ("version", Application.version);
	}

	void onNewInstall() {
		isNewUser = true;
	}

	void onClientUpdate() {
		FileHelper.DeleteRemoteConfigCacheFile ();
	}

	void startAnalytics() {
		string key = "YOUR_UMENG_APP_KEY";
		Umeng.Analytics.StartWithAppKeyAndChannelId (key, "Official");
	}
}
