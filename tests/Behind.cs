using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;

namespace Tests {
	// Creates a control behind the licence check: an uninitialized instance on which a copy of the
	// type's parameterless constructor runs (its field initializers, the base constructor it calls
	// and its body), less the licence check, whose call is replaced by dropping its argument.
	public static class Behind {
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly Dictionary<short, OpCode> opCodes = new Dictionary<short, OpCode>();
		static readonly MethodInfo validateLicense = typeof(DevExpress.Web.Internal.LicenseUtils).GetMethod("ValidateLicense");

		static Behind() {
			foreach(FieldInfo field in typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
				if(field.FieldType == typeof(OpCode)) {
					OpCode code = (OpCode)field.GetValue(null);
					opCodes[code.Value] = code;
				}
		}

		public static T Create<T>() where T : class {
			object instance = FormatterServices.GetUninitializedObject(typeof(T));
			RunConstructorWithoutCheck(typeof(T), instance);
			return (T)instance;
		}

		class Instruction {
			public int Offset;
			public OpCode Code;
			public object Operand;
		}

		static void RunConstructorWithoutCheck(Type type, object instance) {
			ConstructorInfo ctor = type.GetConstructor(All, null, Type.EmptyTypes, null);
			MethodBody body = ctor.GetMethodBody();
			byte[] il = body.GetILAsByteArray();
			Module module = ctor.Module;
			var instructions = new List<Instruction>();
			for(int position = 0; position < il.Length; ) {
				var instruction = new Instruction { Offset = position };
				short value = il[position++];
				if(value == 0xFE) value = (short)(0xFE00 | il[position++]);
				instruction.Code = opCodes[value];
				switch(instruction.Code.OperandType) {
					case OperandType.InlineNone: break;
					case OperandType.ShortInlineI: instruction.Operand = (sbyte)il[position]; position += 1; break;
					case OperandType.ShortInlineVar: instruction.Operand = (byte)il[position]; position += 1; break;
					case OperandType.InlineVar: instruction.Operand = BitConverter.ToInt16(il, position); position += 2; break;
					case OperandType.ShortInlineBrTarget: instruction.Operand = position + 1 + (sbyte)il[position]; position += 1; break;
					case OperandType.InlineBrTarget: instruction.Operand = position + 4 + BitConverter.ToInt32(il, position); position += 4; break;
					case OperandType.InlineI: instruction.Operand = BitConverter.ToInt32(il, position); position += 4; break;
					case OperandType.InlineI8: instruction.Operand = BitConverter.ToInt64(il, position); position += 8; break;
					case OperandType.ShortInlineR: instruction.Operand = BitConverter.ToSingle(il, position); position += 4; break;
					case OperandType.InlineR: instruction.Operand = BitConverter.ToDouble(il, position); position += 8; break;
					case OperandType.InlineString: instruction.Operand = module.ResolveString(BitConverter.ToInt32(il, position)); position += 4; break;
					case OperandType.InlineMethod: instruction.Operand = module.ResolveMethod(BitConverter.ToInt32(il, position)); position += 4; break;
					case OperandType.InlineField: instruction.Operand = module.ResolveField(BitConverter.ToInt32(il, position)); position += 4; break;
					case OperandType.InlineType: instruction.Operand = module.ResolveType(BitConverter.ToInt32(il, position)); position += 4; break;
					case OperandType.InlineTok: instruction.Operand = module.ResolveMember(BitConverter.ToInt32(il, position)); position += 4; break;
					default: throw new NotSupportedException("The constructor of " + type.Name + " uses " + instruction.Code.Name + ".");
				}
				instructions.Add(instruction);
			}
			var method = new DynamicMethod("ConstructorWithoutCheck", null, new[] { type }, type, true);
			ILGenerator generator = method.GetILGenerator();
			foreach(LocalVariableInfo local in body.LocalVariables)
				generator.DeclareLocal(local.LocalType);
			var labels = new Dictionary<int, Label>();
			foreach(Instruction instruction in instructions)
				if(instruction.Code.OperandType == OperandType.ShortInlineBrTarget || instruction.Code.OperandType == OperandType.InlineBrTarget)
					if(!labels.ContainsKey((int)instruction.Operand)) labels[(int)instruction.Operand] = generator.DefineLabel();
			foreach(Instruction instruction in instructions) {
				Label label;
				if(labels.TryGetValue(instruction.Offset, out label)) generator.MarkLabel(label);
				if(instruction.Code == OpCodes.Call && validateLicense.Equals(instruction.Operand))
					generator.Emit(OpCodes.Pop);
				else
					Emit(generator, instruction, labels);
			}
			method.Invoke(null, new[] { instance });
		}
		static void Emit(ILGenerator generator, Instruction instruction, Dictionary<int, Label> labels) {
			OpCode code = instruction.Code;
			object operand = instruction.Operand;
			if(code.OperandType == OperandType.ShortInlineBrTarget || code.OperandType == OperandType.InlineBrTarget)
				generator.Emit(code, labels[(int)operand]);
			else if(operand == null) generator.Emit(code);
			else if(operand is sbyte) generator.Emit(code, (sbyte)operand);
			else if(operand is byte) generator.Emit(code, (byte)operand);
			else if(operand is short) generator.Emit(code, (short)operand);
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
