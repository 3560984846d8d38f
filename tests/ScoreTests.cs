/*
 * Checks score submission after a hard-mode game over, both against a ScoreServer on a local port
 * and against a port where nothing listens. HardGameOver points SCORE_URL at the port before the
 * quiz starts, scores one right answer and lets the clock run out, so the final score is 200. The
 * result of the post shows up only as frames advance, so RunUntil sleeps and steps frames until
 * the expected outcome appears.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using iGUI;
using UnityEngine;
using Xunit;

public class ScoreTests : Play
{
	static int FreePort()
	{
		// Binding port 0 lets the system pick a free port; the listener is stopped at once, so the
		// port can be reused by the server or left empty to refuse connections.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	static void HardGameOver(int port)
	{
		Environment.SetEnvironmentVariable("SCORE_URL", "http://127.0.0.1:" + port + "/addScore.php");
		StartQuiz(false);
		Answer(true);
		Player.Run(40);
	}

	static void RunUntil(Func<bool> done)
	{
		// Gives up after 500 rounds of 10 ms, so a failed submission ends the wait instead of
		// hanging the test.
		for (int i = 0; i < 500 && !done(); i++)
		{
			Thread.Sleep(10);
			Player.Run(Player.frame);
		}
	}

	[Fact]
	public void SubmitAsksTheNameOncePostsTheFinalScoreAndGoesBackToTheMenuWithAnAd()
	{
		int port = FreePort();
		string scores = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
		HttpListener listener = ScoreServer.Listen("127.0.0.1:" + port);
		new Thread(() => ScoreServer.Serve(listener, scores, ScoreServer.gamePassword)) { IsBackground = true }.Start();
		HardGameOver(port);
		Player.Line("click submitScoreButton");
		Assert.True(EtceteraAndroid.promptShown);
		// An empty name is not stored, so the next press must prompt again.
		Player.Line("");
		Assert.False(PlayerPrefs.HasKey("name"));
		Player.Line("click submitScoreButton");
		Player.Line("Ann");
		RunUntil(() => Application.loadedLevel == 0);
		Assert.Equal("Ann", PlayerPrefs.GetString("name"));
		Assert.Equal("Ann\t200" + Environment.NewLine, File.ReadAllText(scores));
		Assert.Contains("Video ad shown", Log);
		Assert.Equal(0, Application.loadedLevel);
		File.Delete(scores);
	}

	[Fact]
	public void SubmitWithTheServerDownPrintsTheErrorAndStays()
	{
		// With a name already stored, pressing submit posts at once and no prompt appears.
		PlayerPrefs.SetString("name", "Ann");
		HardGameOver(FreePort());
		Player.Line("click submitScoreButton");
		Assert.False(EtceteraAndroid.promptShown);
		RunUntil(() => Log.Contains("Error downloading: "));
		Assert.Contains("Error downloading: ", Log);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Find<iGUIImage>("submitScoreButton").isShown);
	}
}
