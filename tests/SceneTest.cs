using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the app afresh, builds its scenes as the example does, and keeps what the
/// scripts print in log.
/// </summary>
public abstract class SceneTest {
	protected readonly StringWriter log = new StringWriter();

	protected SceneTest () {
		Host.Reset();
		General.levelComplete = General.gameOver = false;
		foreach(FieldInfo flag in typeof(LeaderboardManager).GetFields()){
			flag.SetValue(null, false);
		}
		MenuScript.carcounter = 0;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Console.SetOut(log);
	}
}
