public partial class InstructionEmitter {
    private void EmitLoadAt() {
        InstructionEmitter.Operand value;
        short index = source.ReadInt16();
        value = valueStack.GetAt(index);
        valueStack.InsertItem(value.Copy());
    }
}
