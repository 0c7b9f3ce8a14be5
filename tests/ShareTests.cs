/*
 * Checks the share button after a run and in the menu, reading the outcome from preferences, the
 * capture folder and the logged share-intent calls.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ShareTests : SceneTest {
	public ShareTests () {
		// A fresh random folder per test, so the single-PNG check sees only this test's capture;
		// TEMPSCORE is what a share after a run pays.
		Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		PlayerPrefs.SetInt("TEMPSCORE", 300);
	}

	[Fact]
	public void ShareAfterARunPaysTheScoreAndHandsAPngToTheShareSheet () {
		Application.LoadLevel(2);
		Scenes.Game();
		Scenes.share.ButtonShare();
		Assert.Equal(300, PlayerPrefs.GetInt("Currency"));
		Assert.False(Scenes.share.gameObject.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("SHARE"));
		Host.Frame(0.05f);
		string png = Assert.Single(Directory.GetFiles(Application.persistentDataPath, "*.png"));
		// The first four bytes are the PNG signature.
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(png)[..4]);
		Assert.Contains("android.content.Intent.putExtra(android.intent.extra.STREAM, android.net.Uri.parse(file://" + png + "))", log.ToString());
		Assert.Contains("android.content.Intent.setType(image/png)", log.ToString());
		Assert.Contains("startActivity(android.content.Intent)", log.ToString());
	}

	[Fact]
	public void ShareInTheMenuUnlocksACarAndAnEnvironmentInstead () {
		Scenes.Menu();
		Scenes.share.ButtonShare();
		Assert.Equal(1, PlayerPrefs.GetInt("CAR2"));
		Assert.Equal(1, PlayerPrefs.GetInt("ENV5"));
		Assert.Equal(0, PlayerPrefs.GetInt("Currency"));
		Assert.True(Scenes.share.gameObject.activeSelf);
	}

	[Fact]
	public void PressDuringACaptureDoesNothing () {
		Application.LoadLevel(2);
		Scenes.Game();
		Scenes.share.ButtonShare();
		// The second press arrives mid-capture, so it must neither pay again nor start a second
		// share.
		Scenes.share.ButtonShare();
		Host.Frame(0.05f);
		Assert.Equal(300, PlayerPrefs.GetInt("Currency"));
		Assert.Single(Regex.Matches(log.ToString(), "startActivity"));
	}
}
