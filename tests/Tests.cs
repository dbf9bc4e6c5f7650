/*
 * Tests that MyObjMethTrace prints the right line for each engine message and that MyLog prints,
 * keeps, filters and replays messages by level. Output is caught by swapping Console.Out in
 * Printed, and Send delivers messages by name through reflection inside it. The constructor resets
 * MyLog's static fields, so every test starts from the same switches, filters and empty history.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// MyLog's state and the console are shared: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test; without it one
	/// test's history or switches would leak into the next.
	/// </summary>
	public Tests() {
		MyLog.enableDebug = true;
		MyLog.levelFiltArr = new bool[] { true, true, true, true, true, true };
		// Index 0 is off while indices 1 to 5 are on; LevelZeroIsNotKeptByDefault and
		// NullObjectIsKeptAsEmptyString depend on that false.
		MyLog.saveLogMes = new bool[] { false, true, true, true, true, true };
		MyLog.mesLisArr = new List<List<string>>();
		MyLog.MaxSave = 256;
	}

	static string Printed(Action act) {
		var was = Console.Out;
		var writer = new StringWriter();
		Console.SetOut(writer);
		try {
			act();
		} finally {
			// Restoring in finally keeps the console writer correct even when act throws, so one
			// failing assertion cannot silence later tests.
			Console.SetOut(was);
		}
		return writer.ToString();
	}

	// Delivers the messages by name, as the engine does.
	static string Send(MyObjMethTrace trace, params string[] messages) {
		return Printed(() => {
			foreach (var message in messages) {
				// The message methods are private instance methods, hence NonPublic; a misspelled
				// name makes GetMethod return null and the Invoke call throw.
				typeof(MyObjMethTrace).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(trace, null);
			}
		});
	}

	[Fact]
	public void LifecycleTrace() {
		var trace = new MyObjMethTrace { name = "Cube" };
		Assert.Equal("Awake Cube\nOnEnable Cube\nStart Cube\nOnDisable Cube\n", Send(trace, "Awake", "OnEnable", "Start", "OnDisable"));
	}

	[Fact]
	public void PositionTrace() {
		var trace = new MyObjMethTrace { debugPos = true };
		trace.transform.position = new Vector3(1, 2, 3);
		trace.transform.localPosition = new Vector3(4, 5, 6);
		Assert.Equal("pos: (1, 2, 3) local:(4, 5, 6)\n", Send(trace, "Update"));
	}

	[Fact]
	public void TriggerTrace() {
		var trace = new MyObjMethTrace { name = "Cube", showTriggerStay = true };
		Assert.Equal("OnTriggerEnter Cube\nOnTriggerStay Cube\nOnTriggerExit Cube\n", Send(trace, "OnTriggerEnter", "OnTriggerStay", "OnTriggerExit"));
	}

	[Fact]
	public void CollisionTrace() {
		var trace = new MyObjMethTrace { name = "Cube", showTriggerStay = true };
		// The test expects OnCollisionStay to print with showTriggerStay set;
		// TracesSwitchedOffPrintNothing expects silence without it.
		Assert.Equal("OnCollisionEnter Cube\nOnCollisionStay Cube\nOnCollisionExit Cube\nOnParticleCollision Cube\n",
			Send(trace, "OnCollisionEnter", "OnCollisionStay", "OnCollisionExit", "OnParticleCollision"));
	}

	[Fact]
	public void TracesSwitchedOffPrintNothing() {
		var trace = new MyObjMethTrace { name = "Cube" };
		Assert.Equal("", Send(trace, "Update", "OnTriggerStay", "OnCollisionStay"));
	}

	[Fact]
	public void LevelLogging() {
		Assert.Equal("a\nWarning: b\nError: c\nd\nWarning: e\nError: f\n", Printed(() => {
			MyLog.Log("a", MyLog.LevelNormal);
			MyLog.Log("b", MyLog.LevelWarning);
			MyLog.Log("c", MyLog.LevelError);
			MyLog.LogNormal("d");
			MyLog.LogWarning("e");
			MyLog.LogError("f");
		}));
	}

	[Fact]
	public void HistoryKeepsWhatIsLoggedAndSaveMesKeepsWithoutPrinting() {
		Assert.Equal("", Printed(() => MyLog.SaveMes("saved", 3)));
		MyLog.LogWarning("w");
		MyLog.Log("e", MyLog.LevelError);
		// mesLisArr is indexed by level: LogWarning lands at 1, LevelError at 2.
		Assert.Equal(new[] { "w" }, MyLog.mesLisArr[1]);
		Assert.Equal(new[] { "e" }, MyLog.mesLisArr[2]);
		Assert.Equal(new[] { "saved" }, MyLog.mesLisArr[3]);
	}

	[Fact]
	public void ReplayPrintsHistoryThroughLogAndIgnoresLevelsOutOfRange() {
		MyLog.LogError("one");
		MyLog.LogError("two");
		// Replayed lines carry no "Error: " prefix, and levels -1 and 3 print nothing here.
		Assert.Equal("one\ntwo\n", Printed(() => MyLog.LoglevelSave(MyLog.LevelError)));
		Assert.Equal("", Printed(() => {
			MyLog.LoglevelSave(-1);
			MyLog.LoglevelSave(3);
		}));
	}

	[Fact]
	public void LogExptionPrintsTheException() {
		Assert.StartsWith("Exception: System.InvalidOperationException: boom", Printed(() => MyLog.LogExption(new InvalidOperationException("boom"))));
	}

	[Fact]
	public void AssetLogsAnErrorOnlyWhenFlagIsFalse() {
		Assert.Equal("Error: failed\n", Printed(() => {
			MyLog.Asset(false, "failed");
			MyLog.Asset(true, "passed");
		}));
	}

	[Fact]
	public void FilteredLevelIsKeptButNotPrinted() {
		MyLog.levelFiltArr[1] = false;
		Assert.Equal("", Printed(() => {
			MyLog.LogWarning("a");
			MyLog.Log("b", 1);
		}));
		Assert.Equal(new[] { "a", "b" }, MyLog.mesLisArr[1]);
	}

	[Fact]
	public void DisabledDebugPrintsAndKeepsNothingButSaveMesStillKeeps() {
		MyLog.enableDebug = false;
		Assert.Equal("", Printed(() => {
			MyLog.Log("a", 1);
			MyLog.LogWarning("b");
			MyLog.LogError("c");
			MyLog.LogExption(new Exception());
			MyLog.Asset(false, "d");
		}));
		// With enableDebug false nothing is kept, so mesLisArr is expected to stay empty.
		Assert.Empty(MyLog.mesLisArr);
		MyLog.SaveMes("kept", 1);
		Assert.Equal(new[] { "kept" }, MyLog.mesLisArr[1]);
	}

	[Fact]
	public void LevelZeroIsNotKeptByDefault() {
		MyLog.LogNormal("a");
		MyLog.Log("b", 0);
		Assert.Empty(MyLog.mesLisArr[0]);
	}

	[Fact]
	public void OldestEntryIsDroppedAtMaxSave() {
		// With MaxSave 2, logging a, b, c drops a, leaving b and c.
		MyLog.MaxSave = 2;
		MyLog.LogWarning("a");
		MyLog.LogWarning("b");
		MyLog.LogWarning("c");
		Assert.Equal(new[] { "b", "c" }, MyLog.mesLisArr[1]);
	}

	[Fact]
	public void NullObjectIsKeptAsEmptyString() {
		MyLog.saveLogMes[0] = true;
		// The cast selects the object overload, and the test expects null to be kept as "".
		MyLog.LogNormal((object)null);
		Assert.Equal(new[] { "" }, MyLog.mesLisArr[0]);
	}
}
