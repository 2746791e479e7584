/*
 * Tests Welcome-scene startup with the network reachable by default: ad requests while offline,
 * the remote config fetched through a local proxy server, its cache file and version check, and
 * the timeout for a silent server.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class StartupTests : GameTest
{
	public StartupTests()
	{
		// Overrides the base constructor's offline setting, so startup in these tests reaches for
		// the network.
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
	}

	/// <summary>
	/// Points the proxy setting at a server on this machine that answers once with the body, or
	/// never when the body is null.
	/// </summary>
	static void serve(string body)
	{
		// Port 0 lets the system pick a free port, which the proxy address then reads back.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		// With no body the listener never accepts, so a request through the proxy waits for its
		// timeout.
		if (body == null) return;
		Task.Run(() =>
		{
			using (TcpClient client = listener.AcceptTcpClient())
			{
				NetworkStream stream = client.GetStream();
				StreamReader reader = new StreamReader(stream);
				// Reads the request headers up to the blank line, then answers with the body's
				// UTF-8 byte count as Content-Length and closes the connection.
				while (!string.IsNullOrEmpty(reader.ReadLine())) { }
				stream.Write(Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body));
			}
			listener.Stop();
		});
	}

	[Fact]
	public void OfflineItAsksForTheAdsAndGoesOnByTheGuide()
	{
		Application.internetReachability = NetworkReachability.NotReachable;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		load("Welcome");
		Assert.Equal("OneLevel_gaint", scene);
		Assert.Contains("interstitial requested", log.ToString());
		Assert.Contains("reward video requested", log.ToString());
		Assert.Contains("exit ads requested", log.ToString());

		// Once the user guide is finished, startup goes to Start instead of the level scene.
		Data.setUserGuideFinish();
		load("Welcome");
		Assert.Equal("Start", scene);
	}

	[Fact]
	public void AServedConfigIsTakenAndCachedButABadOneIsNot()
	{
		serve("{\"interstitial_level_interval\": 7}");
		load("Welcome");
		Assert.Equal("OneLevel_gaint", scene);
		Assert.Equal(7, RemoteConfig.Instance.interstitial_level_interval);
		// A key that the served body lacks keeps its value of 60.
		Assert.Equal(60f, RemoteConfig.Instance.interstitial_pause_interval);
		// With the instance cleared, init reads the 7 back from the cache file.
		RemoteConfig.Instance = null;
		RemoteConfig.init();
		Assert.Equal(7, RemoteConfig.Instance.interstitial_level_interval);

		serve("not json");
		load("Welcome");
		Assert.Equal("OneLevel_gaint", scene);
		// Bad JSON leaves both the loaded value and the cache file at 7.
		Assert.Equal(7, RemoteConfig.Instance.interstitial_level_interval);
		Assert.Contains("7", File.ReadAllText(PathHelper.CACHE_REMOTE_CONFIG_FILE));
	}

	[Fact]
	public void AChangedVersionDeletesTheCachedConfig()
	{
		Application.internetReachability = NetworkReachability.NotReachable;
		load("Welcome");
		File.WriteAllText(PathHelper.CACHE_REMOTE_CONFIG_FILE, "{}");
		load("Welcome");
		Assert.True(File.Exists(PathHelper.CACHE_REMOTE_CONFIG_FILE));
		// The cache survives a reload under the same version and is deleted once the version
		// differs.
		Application.version = "1.1.0";
		load("Welcome");
		Assert.False(File.Exists(PathHelper.CACHE_REMOTE_CONFIG_FILE));
	}

	[Fact]
	public void ASilentServerTimesOutAfterThreeSeconds()
	{
		serve(null);
		float start = Time.time;
		load("Welcome");
		Assert.Equal("OneLevel_gaint", scene);
		// The load must last at least the three-second timeout, with 10 seconds as the upper
		// bound.
		Assert.InRange(Time.time - start, 3f, 10f);
	}
}
