public partial class InstructionEmitter {
    private void EmitHandleWithByte() {
        InstructionEmitter.Operand @as;
        short @do = source.ReadInt16();
        @as = valueStack.bhr(@do);
        valueStack.InsertItem(@as.Copy());
    }
}
