// Stand-in for Unity's Android bridge (AndroidJavaClass, AndroidJavaObject): a device is not rebuilt.
// Each call is written with Debug.Log with its arguments; builder calls hand back the same object.
using System.Collections.Generic;

namespace UnityEngine {
	public class AndroidJavaObject {
		protected readonly string className;

		public AndroidJavaObject (string className) {
			this.className = className;
		}

		public T Call<T> (string methodName, params object[] args) {
			Log(methodName, args);
			return (T)(object)this;
		}

		public void Call (string methodName, params object[] args) {
			Log(methodName, args);
		}

		protected string Log (string methodName, object[] args) {
			string call = className + "." + methodName + "(" + string.Join(", ", args) + ")";
			Debug.Log(call);
			return call;
		}

		public override string ToString () {
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		// android.content.Intent's constants that the scripts read.
		static readonly Dictionary<string, string> constants = new Dictionary<string, string> {
			{ "ACTION_SEND", "android.intent.action.SEND" },
			{ "EXTRA_STREAM", "android.intent.extra.STREAM" },
			{ "EXTRA_TEXT", "android.intent.extra.TEXT" },
			{ "EXTRA_SUBJECT", "android.intent.extra.SUBJECT" },
		};

		public AndroidJavaClass (string className) : base(className) {
		}

		public T GetStatic<T> (string fieldName) {
			if(typeof(T) == typeof(string)){
				return (T)(object)constants[fieldName];
			}
			return (T)(object)new AndroidJavaObject(className + "." + fieldName);
		}

		// The result stands for the call that made it, as android.net.Uri.parse(file://...).
		public T CallStatic<T> (string methodName, params object[] args) {
			return (T)(object)new AndroidJavaObject(Log(methodName, args));
		}
	}
}
