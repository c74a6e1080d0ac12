public partial class InstructionEmitter {
    private void PushLongAnd() {
        InstructionEmitter.Operand right = valueStack.RemoveLast();
        ulong left = ~valueStack.RemoveLast().ToUInt642();
        ulong other = ~right.ToUInt642();
        valueStack.InsertItem(new InstructionEmitter.LongValue((long)(left & other)));
        short index = source.ReadInt163();
        InstructionEmitter.Operand local = valueStack.GetAt(index);
        valueStack.InsertItem(local.Copy());
    }
}
