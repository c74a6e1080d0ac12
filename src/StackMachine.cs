public partial class StackMachine {
    private StackMachine.ValueReader reader;
    private StackMachine.ValueWriter writer;
    private void WriteDivide() {
        // The first value popped becomes Divide's second argument and the next becomes its first,
        // so swapping these two pops would swap the operands.
        StackMachine.ValueHandle divisor = writer.Pop();
        StackMachine.ValueHandle dividend = writer.Pop();
        writer.Push(StackMachine.Combiner.Divide(dividend, divisor));
    }
    private void WriteByteThenInt() {
        byte value = reader.ReadHashedByte();
        writer.Push(new StackMachine.ByteValue(value));
        // The int is read only after the byte is pushed, so the writer receives the byte value
        // before the int value.
        int operand = reader.ReadTransformedInt();
        writer.Push(new StackMachine.IntValue(operand));
    }
}
