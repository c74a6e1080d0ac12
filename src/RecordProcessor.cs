public partial class RecordProcessor
{
    private RecordProcessor.ValueStack channel;
    private RecordProcessor.ValueReader reader;

    private void WriteWord()
    {
        short word = reader.ReadInt164();
        // The signed word is reinterpreted as unsigned, so a read of -1 is pushed as 65535.
        channel.Push(new RecordProcessor.ShortMessage((ushort)word));
    }

    private void WriteMinimum()
    {
        RecordProcessor.Operand first = channel.RemoveLast();
        RecordProcessor.Operand second = channel.RemoveLast();
        // The top of the stack is the right operand, so Minimum receives the two values in their
        // push order.
        channel.Push(RecordProcessor.NumericValue.Minimum(second, first));
    }

    private void WriteShiftLeft()
    {
        RecordProcessor.Operand shift = channel.RemoveLast();
        long value = channel.RemoveLast().GetInt64();
        int amount = shift.GetInt32();
        // Masking keeps the shift within 0–63, so an amount of 65 shifts by 1.
        channel.Push(new RecordProcessor.LongValue(value << (amount & 63)));
    }
}
