public partial class InstructionEmitter
{
    private void SendShortValue()
    {
        short value = source.ReadMaskedInt16();
        valueStack.InsertItem(new UShortValue((ushort)value));
    }

    private void SendByteValue()
    {
        byte value = source.ReadByte();
        valueStack.InsertItem(new ByteValue(value));
    }
}
