using System.Reflection.Emit;
using System.Linq.Expressions;
using Amos;
public partial class InstructionEmitter {
	private InstructionEmitter.ValueStack valueStack;
	private InstructionEmitter.ValueSource source;
	private void EmitTypedPair() {
		InstructionEmitter.Operand index, target;
		index = valueStack.RemoveLast();
		target = valueStack.RemoveLast();
		valueStack.InsertItem(new InstructionEmitter.PairOperand(target.ToObject(), index.ToInt32()));
	}
	private void EmitLoadValue() {
		short slot = source.ReadKeyedInt16();
		InstructionEmitter.Operand value = valueStack.GetLocal(slot);
		valueStack.InsertItem(value.Copy());
	}
	private void EmitMemberTokens() {
		valueStack.RemoveLast();
		int token = source.ReadInt32Scrambled();
		valueStack.InsertItem(new InstructionEmitter.ObjectValue(ResolveCachedMember(token)));
		token = source.ReadInt32Scrambled();
		valueStack.InsertItem(new InstructionEmitter.ObjectValue(ResolveCachedMember(token)));
	}
	private void EmitConvertedValue() {
		double value;
		value = valueStack.RemoveLast().ReadDouble();
		ulong converted = (ulong)(long)value;
		bool outOfRange = !(value > -9.223372036854778e+18) || !(value < 9.223372036854776e+18);
		valueStack.InsertItem(new InstructionEmitter.BoundPair(new InstructionEmitter.LongValue((long)converted), outOfRange ? unchecked((int)0xAA899CB2u) : 0));
	}
	private void EmitIntValue() {
		int value = source.ReadInt323();
		valueStack.InsertItem(new InstructionEmitter.IntValue(value));
	}
}
