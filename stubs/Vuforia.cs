// A plain stand-in of the Vuforia AR camera SDK (a device, not rebuilt): VuforiaBehaviour calls its started
// callbacks in its Start, and CameraDevice takes a focus mode unless the host has set the camera not to support it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
	public class VuforiaBehaviour : MonoBehaviour
	{
		bool running;
		Action callbacks;

		void Start ()
		{
			running = true;
			callbacks?.Invoke ();
		}

		public void RegisterVuforiaStartedCallback (Action callback)
		{
			if (running)
				callback ();
			else
				callbacks += callback;
		}
	}

	public class CameraDevice
	{
		public enum FocusMode { FOCUS_MODE_NORMAL, FOCUS_MODE_CONTINUOUSAUTO }

		public static CameraDevice Instance { get; } = new CameraDevice ();
		public readonly HashSet<FocusMode> unsupported = new HashSet<FocusMode> ();
		public FocusMode? focusMode { get; private set; }

		public bool SetFocusMode (FocusMode mode)
		{
			if (unsupported.Contains (mode))
				return false;
			focusMode = mode;
			return true;
		}
	}
}
