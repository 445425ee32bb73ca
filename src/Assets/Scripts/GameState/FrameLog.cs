using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Assets.Scripts.GameState {
	/// <summary>
	/// The log of the current frame: its lines are kept, each with the frame number, until the next
	/// frame logs. It is read beside the game state to see what led to it; it is not printed.
	/// </summary>
	public static class FrameLog {
		static int frame = -1;

		public static readonly List<string> lines = new List<string>();

		public static void Log(string message) {
			if (Time.frameCount != frame) {
				frame = Time.frameCount;
				lines.Clear();
			}
			lines.Add(frame + ": " + message);
		}

		public static void LogFormat(LogType logType, string format, params object[] args) {
			Log(logType + " " + string.Format(CultureInfo.InvariantCulture, format, args));
		}
	}
}
