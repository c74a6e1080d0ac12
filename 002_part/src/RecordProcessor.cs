public partial class RecordProcessor
{
    private RecordProcessor.ValueStack channel;
    private RecordProcessor.ValueReader reader;

    private void WriteWordSample()
    {
        short word = reader.ReadInt164();
        channel.Push(new RecordProcessor.ShortMessage((ushort)word));
    }

    private void WriteCombinedPair()
    {
        RecordProcessor.Operand first = channel.RemoveLast();
        RecordProcessor.Operand second = channel.RemoveLast();
        channel.Push(RecordProcessor.NumericValue.Minimum(second, first));
    }

    private void WriteLongSample()
    {
        RecordProcessor.Operand shift = channel.RemoveLast();
        long value = channel.RemoveLast().GetInt64();
        int amount = shift.GetInt32();
        channel.Push(new RecordProcessor.LongValue(value << (amount & 63)));
    }
}
