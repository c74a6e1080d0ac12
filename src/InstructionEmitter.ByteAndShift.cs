public partial class InstructionEmitter {
    private void EmitByteValue() {
        byte value = source.ReadTaggedByte();
        valueStack.InsertItem(new InstructionEmitter.SByteValue((sbyte)value));
    }
    private void EmitNegatedAndInt() {
        InstructionEmitter.Operand operand = valueStack.RemoveLast();
        valueStack.InsertItem(operand.Reciprocal());
        int token = source.ReadInt32Tail();
        valueStack.InsertItem(new InstructionEmitter.ObjectValue(ResolveCachedMember(token)));
    }
    private void EmitShiftRight() {
        InstructionEmitter.Operand right = valueStack.RemoveLast();
        InstructionEmitter.Operand left = valueStack.RemoveLast();
        valueStack.InsertItem(InstructionEmitter.ValueCombiner.ShiftRight(left, right));
    }
    private void EmitCastValue() {
        valueStack.RemoveLast();
        short seed = -174;
        int mixed = (short)(-~(seed * -1794392536));
        byte value = (byte)(mixed << mixed / -1827097935 ^ -16176);
        valueStack.InsertItem(new InstructionEmitter.ByteValue(value));
    }
}
