public partial class InstructionEmitter {
    private void EmitHandleWithByte() {
        InstructionEmitter.Operand value;
        short index = source.ReadInt16();
        value = valueStack.GetAt(index);
        valueStack.InsertItem(value.Copy());
    }
}
