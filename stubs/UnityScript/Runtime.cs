// A small replacement for the UnityScript runtime that scripts compiled from UnityScript call
// (Boo.Lang.Runtime and UnityScript.Lang); no registry serves it. It works by reflection and
// numeric conversion.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Boo.Lang.Runtime {
	public static class RuntimeServices {
		// Adds or multiplies boxed numbers of any numeric type, in the wider of the two types;
		// an addition with a string joins them.
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs) {
			if (operatorName == "op_Addition" && (lhs is string || rhs is string))
				return string.Concat(lhs, rhs);
			bool add = operatorName == "op_Addition";
			if (!add && operatorName != "op_Multiply")
				throw new NotSupportedException(operatorName);
			if (lhs is double || rhs is double || lhs is decimal || rhs is decimal) {
				double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
				return add ? a + b : a * b;
			}
			if (lhs is float || rhs is float) {
				float a = Convert.ToSingle(lhs), b = Convert.ToSingle(rhs);
				return add ? a + b : a * b;
			}
			if (lhs is long || rhs is long || lhs is ulong || rhs is ulong || lhs is uint || rhs is uint) {
				long a = Convert.ToInt64(lhs), b = Convert.ToInt64(rhs);
				return add ? a + b : a * b;
			}
			int x = Convert.ToInt32(lhs), y = Convert.ToInt32(rhs);
			return add ? x + y : x * y;
		}

		public static string op_Addition(string lhs, string rhs) { return lhs + rhs; }
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }

		public static float UnboxSingle(object value) { return Convert.ToSingle(value); }

		public static object Coerce(object value, Type toType) {
			if (value == null || toType.IsInstanceOfType(value))
				return value;
			return Convert.ChangeType(value, toType);
		}

		// Sets a property or field by name; a boxed struct is changed in its box.
		public static object SetProperty(object target, string name, object value) {
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name);
			if (property != null)
				property.SetValue(target, Coerce(value, property.PropertyType));
			else {
				FieldInfo field = type.GetField(name);
				if (field == null)
					throw new MissingMemberException(type.Name, name);
				field.SetValue(target, Coerce(value, field.FieldType));
			}
			return value;
		}
	}
}

namespace UnityScript.Lang {
	public class Array {
		readonly List<object> items = new List<object>();

		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } set { items[index] = value; } }

		public int Push(object value) { items.Add(value); return items.Count; }
		public void Add(object value) { items.Add(value); }
		public object Pop() {
			object last = items[items.Count - 1];
			items.RemoveAt(items.Count - 1);
			return last;
		}
		public void clear() { items.Clear(); }
	}

	public static class UnityRuntimeServices {
		public abstract class ValueTypeChange {
			public readonly object Target;
			public readonly object Value;
			protected ValueTypeChange(object target, object value) { Target = target; Value = value; }
			internal abstract void Apply();
		}

		public class MemberValueTypeChange : ValueTypeChange {
			readonly string member;
			public MemberValueTypeChange(object target, string member, object value) : base(target, value) { this.member = member; }
			internal override void Apply() { Boo.Lang.Runtime.RuntimeServices.SetProperty(Target, member, Value); }
		}

		// Reads a property or field by name; a struct comes back boxed, as a copy.
		public static object GetProperty(object target, string name) {
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name);
			if (property != null)
				return property.GetValue(target);
			FieldInfo field = type.GetField(name);
			if (field == null)
				throw new MissingMemberException(type.Name, name);
			return field.GetValue(target);
		}

		public static object Invoke(object target, string name, object[] args, Type scriptBaseType) {
			foreach (MethodInfo method in target.GetType().GetMethods())
				if (method.Name == name && method.GetParameters().Length == args.Length)
					return method.Invoke(target, args);
			throw new MissingMethodException(target.GetType().Name, name);
		}

		// Writes each edited struct copy back into its owner, and goes on up the chain only while
		// the owner is itself a struct (the next change's value); an object already holds its change.
		public static void PropagateValueTypeChanges(ValueTypeChange[] changes) {
			foreach (ValueTypeChange change in changes) {
				if (change.Value == null || !change.Value.GetType().IsValueType)
					break;
				change.Apply();
			}
		}
	}
}
