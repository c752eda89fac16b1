// Stands in for the engine: scripts, coroutines and what a coroutine may wait for.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine {

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// Unlike Unity, which logs an error and starts nothing when the object is inactive, this
		/// starts the coroutine whatever the object's state.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine) {
			return Engine.Run(this, null, routine);
		}

		public Coroutine StartCoroutine(string methodName) {
			return StartCoroutine(methodName, null);
		}

		public Coroutine StartCoroutine(string methodName, object value) {
			MethodInfo method = Engine.Find(GetType(), methodName);
			object[] args = new object[0];
			if (method.GetParameters().Length == 1)
				args = new object[] { Convert.ChangeType(value, method.GetParameters()[0].ParameterType) };
			return Engine.Run(this, methodName, (IEnumerator)method.Invoke(this, args));
		}

		public void StopCoroutine(string methodName) {
			foreach (Coroutine routine in Engine.routines)
				if (routine.owner == this && routine.name == methodName)
					routine.stopped = true;
		}

		public void StopAllCoroutines() {
			foreach (Coroutine routine in Engine.routines)
				if (routine.owner == this)
					routine.stopped = true;
		}

		public static void print(object message) {
			Debug.Log(message);
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction {
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator body;
		internal bool stopped;
		internal int yieldFrame;
		internal float yieldTime;
	}

	public sealed class WaitForSeconds : YieldInstruction {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	// Scenes are engine content, so a level load is done as soon as it is asked for.
	public class AsyncOperation : YieldInstruction { }
}
