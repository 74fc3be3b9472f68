// Stand-in for the Boo and UnityScript runtime helpers (Boo.Lang.Runtime.RuntimeServices,
// UnityScript.Lang.UnityRuntimeServices) that compiled UnityScript calls.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>The value itself when it is already of the type, else converted to it.</summary>
		public static object Coerce(object value, Type type)
		{
			return type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		class ListEnumerator : IEnumerator
		{
			public IList list;
			public int index = -1;
			public object Current { get { return list[index]; } }
			public bool MoveNext() { return ++index < list.Count; }
			public void Reset() { index = -1; }
		}

		public static IEnumerator GetEnumerator(object collection)
		{
			IList list = collection as IList;
			return list != null ? new ListEnumerator { list = list } : ((IEnumerable)collection).GetEnumerator();
		}

		/// <summary>Writes a value back into the element last enumerated.</summary>
		public static void Update(IEnumerator enumerator, object newValue)
		{
			ListEnumerator e = enumerator as ListEnumerator;
			if (e != null) e.list[e.index] = newValue;
		}
	}
}
