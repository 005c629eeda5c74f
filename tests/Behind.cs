using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;

namespace Tests {
	// Creates a control behind the licence check: an uninitialized instance on which the type's
	// field initializers and then its base type's parameterless constructor run, which leaves the
	// control as its own constructor would, less the check on its last line.
	public static class Behind {
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<short, OpCode> opCodes = new Dictionary<short, OpCode>();

		static Behind() {
			foreach(FieldInfo field in typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
				if(field.FieldType == typeof(OpCode)) {
					OpCode code = (OpCode)field.GetValue(null);
					opCodes[code.Value] = code;
				}
		}

		public static T Create<T>() where T : class {
			object instance = FormatterServices.GetUninitializedObject(typeof(T));
			RunFieldInitializers(typeof(T), instance);
			typeof(T).BaseType.GetConstructor(All, null, Type.EmptyTypes, null).Invoke(instance, null);
			return (T)instance;
		}

		// The C# compiler puts field initializers at the start of the constructor, before the call
		// of the base constructor: that part of the IL is run on the instance.
		static void RunFieldInitializers(Type type, object instance) {
			ConstructorInfo ctor = type.GetConstructor(All, null, Type.EmptyTypes, null);
			byte[] il = ctor.GetMethodBody().GetILAsByteArray();
			Module module = ctor.Module;
			var method = new DynamicMethod("FieldInitializers", null, new[] { type }, type, true);
			ILGenerator generator = method.GetILGenerator();
			var instructions = new List<KeyValuePair<OpCode, object>>();
			for(int position = 0; position < il.Length; ) {
				short value = il[position++];
				if(value == 0xFE) value = (short)(0xFE00 | il[position++]);
				OpCode code = opCodes[value];
				object operand = null;
				switch(code.OperandType) {
					case OperandType.InlineNone: break;
					case OperandType.ShortInlineI: operand = (sbyte)il[position]; position += 1; break;
					case OperandType.InlineI: operand = BitConverter.ToInt32(il, position); position += 4; break;
					case OperandType.InlineI8: operand = BitConverter.ToInt64(il, position); position += 8; break;
					case OperandType.ShortInlineR: operand = BitConverter.ToSingle(il, position); position += 4; break;
					case OperandType.InlineR: operand = BitConverter.ToDouble(il, position); position += 8; break;
					case OperandType.InlineString: operand = module.ResolveString(BitConverter.ToInt32(il, position)); position += 4; break;
					case OperandType.InlineMethod: operand = module.ResolveMethod(BitConverter.ToInt32(il, position)); position += 4; break;
					case OperandType.InlineField: operand = module.ResolveField(BitConverter.ToInt32(il, position)); position += 4; break;
					case OperandType.InlineType: operand = module.ResolveType(BitConverter.ToInt32(il, position)); position += 4; break;
					case OperandType.InlineTok: operand = module.ResolveMember(BitConverter.ToInt32(il, position)); position += 4; break;
					default: throw new NotSupportedException("A field initializer of " + type.Name + " uses " + code.Name + ".");
				}
				ConstructorInfo called = operand as ConstructorInfo;
				if(code == OpCodes.Call && called != null && (called.DeclaringType == type.BaseType || called.DeclaringType == type)) {
					instructions.RemoveAt(instructions.Count - 1);
					break;
				}
				instructions.Add(new KeyValuePair<OpCode, object>(code, operand));
			}
			foreach(KeyValuePair<OpCode, object> instruction in instructions)
				Emit(generator, instruction.Key, instruction.Value);
			generator.Emit(OpCodes.Ret);
			method.Invoke(null, new[] { instance });
		}
		static void Emit(ILGenerator generator, OpCode code, object operand) {
			if(operand == null) generator.Emit(code);
			else if(operand is sbyte) generator.Emit(code, (sbyte)operand);
			else if(operand is int) generator.Emit(code, (int)operand);
			else if(operand is long) generator.Emit(code, (long)operand);
			else if(operand is float) generator.Emit(code, (float)operand);
			else if(operand is double) generator.Emit(code, (double)operand);
			else if(operand is string) generator.Emit(code, (string)operand);
			else if(operand is ConstructorInfo) generator.Emit(code, (ConstructorInfo)operand);
			else if(operand is MethodInfo) generator.Emit(code, (MethodInfo)operand);
			else if(operand is FieldInfo) generator.Emit(code, (FieldInfo)operand);
			else if(operand is Type) generator.Emit(code, (Type)operand);
		}
	}
}
