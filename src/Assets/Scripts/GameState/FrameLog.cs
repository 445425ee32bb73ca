using UnityEngine;

namespace Assets.Scripts.GameState {
	/// <summary>
	/// The log of the current frame, read beside the game state to see what led to it; here no one
	/// reads it, so nothing is kept and nothing is printed.
	/// </summary>
	public static class FrameLog {
		public static void Log(string message) {
		}

		public static void LogFormat(LogType logType, string format, params object[] args) {
		}
	}
}
