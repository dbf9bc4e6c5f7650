/*
 * Static logger that prints messages to the Unity console by severity level and keeps a bounded
 * in-memory history for each level. The logging methods check shared static flags indexed by
 * level: enableDebug stops everything, levelFiltArr gates console output, and saveLogMes gates
 * storage. mesLisArr holds one history list per level, and LoglevelSave replays a list later.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class MyLog {
	/// <summary>
	/// Levels index this array and saveLogMes, so a level outside 0 to 5 throws.
	/// </summary>
	public static bool[] levelFiltArr = new bool[] { true, true, true, true, true, true };
	public static bool enableDebug = true;
	/// <summary>
	/// Level 0 (LevelNormal) is printed but not stored by default.
	/// </summary>
	public static bool[] saveLogMes = new bool[] { false, true, true, true, true, true };
	public const int LevelNormal = 0;
	public const int LevelWarning = 1;
	public const int LevelError = 2;
	public static List<List<string>> mesLisArr = new List<List<string>>();
	public static int MaxSave = 256;
	public static void Log(string mes, int level)   {
		if (!enableDebug) {
			return;
		}
		if (levelFiltArr[level]) {
			if (level == MyLog.LevelWarning) {
				Debug.LogWarning(mes);
			} else if (level == MyLog.LevelError) {
				Debug.LogError(mes);
			} else {
				Debug.Log(mes);
			}
		}


		// Creates empty lists up to this level so mesLisArr[level] exists; level 2 on an empty
		// outer list adds three.
		while(level>=mesLisArr.Count)
		{mesLisArr.Add(new List<string>(MaxSave));}

		if (saveLogMes[level]){
			var lis = mesLisArr[level];
			// Caps the history at MaxSave: with 256 stored, the oldest is removed before the 257th
			// is added.
			if (lis.Count >= MaxSave) {
				lis.RemoveAt(0);
			}
			lis.Add(mes );
		}

        
	}
	public static void LogNormal(string mes) {
		if(!enableDebug){
			return;
		}
		if  (levelFiltArr[LevelNormal]) {
			Debug.Log(mes);
		}

		
		
		
		while(LevelNormal>=mesLisArr.Count){mesLisArr.Add(new List<string>(MaxSave));}
		if (saveLogMes[LevelNormal]) {
			var lis = mesLisArr[LevelNormal];
			if (lis.Count >= MaxSave) {
				lis.RemoveAt(0);
			}
			lis.Add(mes );
		}
	}
	public static void LogNormal(object mes) {
		if (!enableDebug) {
			return;
		}
		if (levelFiltArr[LevelNormal]) {
			Debug.Log(mes);
		}

		while(LevelNormal>=mesLisArr.Count){mesLisArr.Add(new List<string>(MaxSave));}
		if (saveLogMes[LevelNormal]) {
			var lis = mesLisArr[LevelNormal];
			if (lis.Count >= MaxSave) {
				lis.RemoveAt(0);
			}
			// Concatenation turns the object into a string, and a null object is stored as an
			// empty string.
			lis.Add(mes + "");
		}
	}
	 
	

	
	public static void LogWarning(string mes) {
		if(!enableDebug){
			return;
		}
		if  (levelFiltArr[LevelWarning]) {
			Debug.LogWarning(mes);
		}
			
		while(LevelWarning>=mesLisArr.Count){mesLisArr.Add(new List<string>(MaxSave));}
		if (saveLogMes[LevelWarning]) {
			var lis = mesLisArr[LevelWarning];
			if (lis.Count >= MaxSave) {
				lis.RemoveAt(0);
			}
			lis.Add(mes );
		}
	}

	public static void LogError(string mes) {
		if(!enableDebug){
			return;
		}
		if  (levelFiltArr[LevelError]) {
			Debug.LogError(mes);
		}
			

		while (LevelError >= mesLisArr.Count) { mesLisArr.Add(new List<string>(MaxSave)); }
		if (saveLogMes[LevelError]) {
			var lis = mesLisArr[LevelError];
			if (lis.Count >= MaxSave) {
				lis.RemoveAt(0);
			}
			lis.Add(mes);
		}
	}
	public static void LogExption(System.Exception ep) {
		if (!enableDebug) {
			return;
		}
		Debug.LogException(ep);
	}
	/// <summary>
	/// Failures go through LogError, so the error level's filter and storage rules apply.
	/// </summary>
	public static void Asset( bool flag,string mes) {
		if (!enableDebug) {
			return;
		}
		if  (flag == false) {
			MyLog.LogError( mes);
		}
	}
	
	/// <summary>
	/// Prints the stored messages oldest first with Debug.Log, ignoring enableDebug and the
	/// filters; an out-of-range level does nothing.
	/// </summary>
	public static void LoglevelSave( int level) {
		if (level >= 0 && level < mesLisArr.Count) {
			List<string> mes = mesLisArr[level];
			if (mes != null) {
				for (int i = 0; i < mes.Count; i++)
				{
					Debug.Log(mes[i] );
				}
			}
		}
	}

    /// <summary>
    /// Stores only, with no console output and no enableDebug check.
    /// </summary>
    public static void SaveMes(string mes ,int level) {
        
        while (level >= mesLisArr.Count) { mesLisArr.Add(new List<string>(MaxSave)); }

        
        if (saveLogMes[level]) {
            var lis = mesLisArr[level];
            if (lis.Count >= MaxSave) {
                lis.RemoveAt(0);
            }
            lis.Add(mes);
        }
    }
    

}
