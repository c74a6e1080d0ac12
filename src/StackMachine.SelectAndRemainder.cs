public partial class StackMachine
{
	private void WriteSelect()
	{
		// The top of the stack is the right operand, so it is popped first.
		ValueHandle right = writer.Pop();
		ValueHandle left = writer.Pop();
		writer.Push(Combiner.Select(left, right));
	}

	private void WriteRemainder()
	{
		ValueHandle right = writer.Pop();
		ValueHandle left = writer.Pop();
		writer.Push(IntValue.RemainderInt32(left, right));
	}

	private void WriteNandThenByte()
	{
		ValueHandle top = writer.Pop();
		// ~a | ~b equals ~(a & b), so this pushes the NAND of both values.
		uint first = ~writer.Pop().GetUInt();
		uint second = ~top.GetUInt();
		writer.Push(new IntValue((int)(first | second)));
		// The byte is pushed after the NAND result, so it ends on top.
		byte value = reader.ReadMixedByte();
		writer.Push(new ByteValue(value));
	}
}
