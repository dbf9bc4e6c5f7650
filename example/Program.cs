// Does the engine's part for the scripts in src/ and no more: creates a MyObjMethTrace, delivers its
// messages by name as the engine does, then calls MyLog as a game's script would.
using System;
using System.Reflection;
using UnityEngine;

var trace = new MyObjMethTrace { name = args.Length > 0 ? args[0] : "Cube", debugPos = true, showTriggerStay = true };
trace.transform.position = new Vector3(1, 2, 3);
trace.transform.localPosition = new Vector3(0, 2, 0);
void Send(string message) {
	typeof(MyObjMethTrace).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(trace, null);
}
Send("Awake");
Send("OnEnable");
Send("Start");
Send("Update");
trace.transform.position = new Vector3(1, 3, 3);
Send("Update");
foreach (var message in new[] { "OnTriggerEnter", "OnTriggerStay", "OnTriggerExit", "OnCollisionEnter", "OnCollisionStay", "OnCollisionExit", "OnParticleCollision", "OnDisable" }) {
	Send(message);
}

MyLog.LogNormal("normal message from " + trace.name);
MyLog.LogWarning("warning from " + trace.name);
MyLog.LogError("error from " + trace.name);
MyLog.Log("level 1 message from " + trace.name, MyLog.LevelWarning);
MyLog.Asset(false, "assertion failed on " + trace.name);
try {
	throw new InvalidOperationException("caught on " + trace.name);
} catch (Exception ep) {
	MyLog.LogExption(ep);
}
MyLog.SaveMes("saved without printing on " + trace.name, MyLog.LevelWarning);
MyLog.LoglevelSave(MyLog.LevelWarning);
