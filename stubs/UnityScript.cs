// Stand-in for UnityScript's Array: Push appends, and the list holds what was pushed.
namespace UnityScript.Lang {
	public class Array : System.Collections.Generic.List<object> {
		public void Push(object value) => Add(value);
	}
}
