// Stand-in for the Boo.Lang runtime library (Boo.Lang.Runtime.RuntimeServices), written from the game's callers:
// the late-bound operators, member access, calls and conversions that the decompiled UnityScript uses.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		const BindingFlags InstanceMembers = BindingFlags.Public | BindingFlags.Instance;
		const BindingFlags StaticMembers = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
		// reflection look-ups are cached, as these run many times a frame
		static readonly ConcurrentDictionary<(Type, Type), MethodInfo> implicits = new ConcurrentDictionary<(Type, Type), MethodInfo>();
		static readonly ConcurrentDictionary<(Type, string), MethodInfo[]> operators = new ConcurrentDictionary<(Type, string), MethodInfo[]>();
		static readonly ConcurrentDictionary<(Type, string), MemberInfo> members = new ConcurrentDictionary<(Type, string), MemberInfo>();

		// ---- operators ----

		public static object InvokeBinaryOperator(string op, object lhs, object rhs)
		{
			if (op == "op_Equality") return EqualityOperator(lhs, rhs);
			if (op == "op_Inequality") return !EqualityOperator(lhs, rhs);
			if (op == "op_Addition" && (lhs is string || rhs is string)) return Str(lhs) + Str(rhs);
			if (IsNumber(lhs) && IsNumber(rhs)) return Arithmetic(op, lhs, rhs);
			object result;
			if (TryOperator(op, new[] { lhs, rhs }, out result)) return result;
			throw new InvalidOperationException($"{op} is not defined for {TypeName(lhs)} and {TypeName(rhs)}");
		}

		public static object InvokeUnaryOperator(string op, object operand)
		{
			if (op == "op_UnaryNegation")
			{
				switch (operand)
				{
					case int i: return -i;
					case long l: return -l;
					case float f: return -f;
					case double d: return -d;
					case decimal m: return -m;
				}
				if (IsNumber(operand)) return -Convert.ToInt64(operand, CultureInfo.InvariantCulture);
			}
			object result;
			if (TryOperator(op, new[] { operand }, out result)) return result;
			throw new InvalidOperationException($"{op} is not defined for {TypeName(operand)}");
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (ReferenceEquals(lhs, rhs)) return true;
			if (IsNumber(lhs) && IsNumber(rhs)) return (bool)Arithmetic("op_Equality", lhs, rhs);
			if (lhs is string || rhs is string) return Equals(lhs, rhs);
			object result;
			// a type's own == first: UnityEngine.Object's makes a destroyed object equal to null
			if (TryOperator("op_Equality", new[] { lhs, rhs }, out result)) return (bool)result;
			return lhs != null && lhs.Equals(rhs);
		}

		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool b) return b;
			if (value is string s) return s.Length > 0;
			if (IsNumber(value)) return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
			// UnityEngine.Object converts to false once destroyed
			MethodInfo conversion = FindImplicit(value.GetType(), typeof(bool));
			return conversion == null || (bool)Call(conversion, null, new[] { value });
		}

		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
		public static string op_Addition(string lhs, object rhs) => lhs + Str(rhs);
		public static string op_Addition(object lhs, string rhs) => Str(lhs) + rhs;

		// int with int stays int (34 / 2 == 17), long widens, any float makes float, double with double stays double.
		static object Arithmetic(string op, object lhs, object rhs)
		{
			TypeCode a = Type.GetTypeCode(lhs.GetType()), b = Type.GetTypeCode(rhs.GetType());
			if (a == TypeCode.Decimal || b == TypeCode.Decimal) return Calculate<decimal>(op, lhs, rhs);
			if (a == TypeCode.Double && b == TypeCode.Double) return Calculate<double>(op, lhs, rhs);
			if (a >= TypeCode.Single || b >= TypeCode.Single) return Calculate<float>(op, lhs, rhs);
			if (a == TypeCode.UInt64 && b == TypeCode.UInt64) return Calculate<ulong>(op, lhs, rhs);
			if (a >= TypeCode.UInt32 || b >= TypeCode.UInt32) return Calculate<long>(op, lhs, rhs);
			return Calculate<int>(op, lhs, rhs);
		}

		static object Calculate<T>(string op, object lhs, object rhs) where T : INumber<T>
		{
			T x = (T)Convert.ChangeType(lhs, typeof(T), CultureInfo.InvariantCulture);
			T y = (T)Convert.ChangeType(rhs, typeof(T), CultureInfo.InvariantCulture);
			switch (op)
			{
				case "op_Addition": return x + y;
				case "op_Subtraction": return x - y;
				case "op_Multiply": return x * y;
				case "op_Division": return x / y;
				case "op_Modulus": return x % y;
				case "op_LessThan": return x < y;
				case "op_LessThanOrEqual": return x <= y;
				case "op_GreaterThan": return x > y;
				case "op_GreaterThanOrEqual": return x >= y;
				case "op_Equality": return x == y;
				case "op_Inequality": return x != y;
			}
			throw new InvalidOperationException(op + " is not a numeric operator");
		}

		// An operator method declared by (a base of) either operand's type, e.g. Vector3 * float.
		static bool TryOperator(string op, object[] args, out object result)
		{
			var candidates = new List<MethodInfo>();
			foreach (object arg in args)
				if (arg != null) candidates.AddRange(operators.GetOrAdd((arg.GetType(), op), key => key.Item1.GetMethods(StaticMembers).Where(m => m.Name == key.Item2).ToArray()));
			MethodInfo method;
			object[] converted;
			result = Resolve(candidates, args, out method, out converted) ? Call(method, null, converted) : null;
			return method != null;
		}

		// ---- members ----

		public static object GetProperty(object target, string name)
		{
			MemberInfo member = FindMember(target, name);
			return member is PropertyInfo p ? Call(p.GetMethod, target, null) : ((FieldInfo)member).GetValue(target);
		}

		// Reflection sets a field or property of a boxed struct inside the box, so `(object)color` is changed in place.
		public static object SetProperty(object target, string name, object value)
		{
			MemberInfo member = FindMember(target, name);
			if (member is PropertyInfo p) Call(p.SetMethod, target, new[] { Coerce(value, p.PropertyType) });
			else ((FieldInfo)member).SetValue(target, Coerce(value, ((FieldInfo)member).FieldType));
			return value;
		}

		static MemberInfo FindMember(object target, string name)
		{
			if (target == null) throw new NullReferenceException($"Cannot access '{name}' of null");
			return members.GetOrAdd((target.GetType(), name), key =>
			{
				for (Type type = key.Item1; type != null; type = type.BaseType)
				{
					PropertyInfo p = type.GetProperties(InstanceMembers | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == key.Item2 && x.GetIndexParameters().Length == 0);
					if (p != null) return p;
					FieldInfo f = type.GetField(key.Item2, InstanceMembers | BindingFlags.DeclaredOnly);
					if (f != null) return f;
				}
				return null;
			}) ?? throw new MissingMemberException(target.GetType().FullName, name);
		}

		public static object GetSlice(object target, string name, object[] args)
		{
			if (!string.IsNullOrEmpty(name)) target = GetProperty(target, name);
			if (target is System.Array array) return array.GetValue(args.Select(UnboxInt32).ToArray());
			Type type = target.GetType();
			string item = type.GetCustomAttribute<DefaultMemberAttribute>(true)?.MemberName ?? "Item";
			IEnumerable<MethodInfo> getters = type.GetProperties(InstanceMembers)
				.Where(p => p.Name == item && p.GetIndexParameters().Length > 0 && p.GetMethod != null).Select(p => p.GetMethod);
			MethodInfo getter;
			object[] converted;
			if (Resolve(getters, args, out getter, out converted)) return Call(getter, target, converted);
			if (target is IList list && args.Length == 1) return list[UnboxInt32(args[0])];
			throw new MissingMemberException(type.FullName, item);
		}

		// ---- calls ----

		// An instance method of the target's run-time type, or a static method when the target is a System.Type.
		public static object Invoke(object target, string name, object[] args)
		{
			if (target == null) throw new NullReferenceException($"Cannot call '{name}' on null");
			args = args ?? new object[0];
			Type type = target as Type;
			MethodInfo[] methods = type != null ? type.GetMethods(StaticMembers) : target.GetType().GetMethods(InstanceMembers);
			MethodInfo method;
			object[] converted;
			if (!Resolve(methods.Where(m => m.Name == name), args, out method, out converted))
				throw new MissingMethodException((type ?? target.GetType()).FullName, $"{name}({string.Join(", ", args.Select(TypeName))})");
			return Call(method, method.IsStatic ? null : target, converted);
		}

		// Only as many arguments as the delegate takes are passed on.
		public static object InvokeCallable(object callable, object[] args)
		{
			MethodInfo invoke = callable.GetType().GetMethod("Invoke");
			ParameterInfo[] parameters = invoke.GetParameters();
			object[] converted = new object[parameters.Length];
			for (int i = 0; i < parameters.Length; i++)
				converted[i] = Coerce(i < args.Length ? args[i] : null, parameters[i].ParameterType);
			return Call(invoke, callable, converted);
		}

		// ---- conversions ----

		public static int UnboxInt32(object value) => Convert.ToInt32(value, CultureInfo.InvariantCulture);

		public static float UnboxSingle(object value) => Convert.ToSingle(value, CultureInfo.InvariantCulture);

		public static System.Array AddArrays(Type elementType, System.Array lhs, System.Array rhs)
		{
			System.Array result = System.Array.CreateInstance(elementType, lhs.Length + rhs.Length);
			System.Array.Copy(lhs, 0, result, 0, lhs.Length);
			System.Array.Copy(rhs, 0, result, lhs.Length, rhs.Length);
			return result;
		}

		// ---- helpers shared with UnityScript.Lang ----

		internal static object Call(MethodInfo method, object target, object[] args)
		{
			if (method == null) throw new MissingMethodException("No accessor for a member of " + TypeName(target));
			return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		// Picks the overload whose parameters best fit the arguments' run-time types and converts the arguments to them.
		internal static bool Resolve(IEnumerable<MethodInfo> candidates, object[] args, out MethodInfo best, out object[] converted)
		{
			best = null;
			converted = null;
			int bestScore = -1;
			foreach (MethodInfo method in candidates)
			{
				if (method.IsGenericMethodDefinition) continue;
				ParameterInfo[] parameters = method.GetParameters();
				if (parameters.Length != args.Length) continue;
				int score = 0;
				for (int i = 0; i < args.Length && score >= 0; i++)
				{
					int fit = Fit(args[i], parameters[i].ParameterType);
					score = fit < 0 ? -1 : score + fit;
				}
				if (score > bestScore)
				{
					best = method;
					bestScore = score;
				}
			}
			if (best == null) return false;
			ParameterInfo[] chosen = best.GetParameters();
			converted = new object[args.Length];
			for (int i = 0; i < args.Length; i++) converted[i] = Coerce(args[i], chosen[i].ParameterType);
			return true;
		}

		// 5 exact, 4 assignable, 3 object, 2 widening number, 1 narrowing number or op_Implicit, -1 no fit.
		static int Fit(object arg, Type parameter)
		{
			if (parameter.IsByRef || parameter.IsPointer) return -1;
			if (arg == null) return !parameter.IsValueType || Nullable.GetUnderlyingType(parameter) != null ? 3 : -1;
			Type type = arg.GetType();
			if (type == parameter) return 5;
			if (parameter.IsInstanceOfType(arg)) return parameter == typeof(object) ? 3 : 4;
			if (IsNumeric(type) && IsNumeric(parameter)) return Type.GetTypeCode(parameter) > Type.GetTypeCode(type) ? 2 : 1;
			return FindImplicit(type, parameter) != null ? 1 : -1;
		}

		internal static object Coerce(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			if (IsNumeric(value.GetType()) && IsNumeric(type)) return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			MethodInfo conversion = FindImplicit(value.GetType(), type);
			if (conversion != null) return Call(conversion, null, new[] { value });
			throw new InvalidCastException($"Cannot convert {TypeName(value)} to {type.FullName}");
		}

		static MethodInfo FindImplicit(Type from, Type to)
		{
			return implicits.GetOrAdd((from, to), key => key.Item1.GetMethods(StaticMembers).Concat(key.Item2.GetMethods(StaticMembers))
				.FirstOrDefault(m => m.Name == "op_Implicit" && key.Item2.IsAssignableFrom(m.ReturnType) && m.GetParameters()[0].ParameterType.IsAssignableFrom(key.Item1)));
		}

		static bool IsNumeric(Type type)
		{
			TypeCode code = Type.GetTypeCode(type);
			return !type.IsEnum && code >= TypeCode.SByte && code <= TypeCode.Decimal;
		}

		static bool IsNumber(object value) => value != null && IsNumeric(value.GetType());

		static string Str(object value) => value == null ? "" : IsNumber(value) ? Convert.ToString(value, CultureInfo.InvariantCulture) : value.ToString();

		static string TypeName(object value) => value == null ? "null" : value.GetType().FullName;
	}
}
