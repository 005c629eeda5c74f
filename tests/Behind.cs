using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace Tests {
	// Creates a control behind the licence check: an uninitialized instance on which the base
	// type's parameterless constructor runs, which leaves the control as its own constructor would,
	// less the check on its last line.
	public static class Behind {
		public static T Create<T>() where T : class {
			object instance = FormatterServices.GetUninitializedObject(typeof(T));
			typeof(T).BaseType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(instance, null);
			return (T)instance;
		}
	}
}
