public partial class RecordProcessor
{
	private void SendByte()
	{
		var value = reader.ReadMixedByte();
		channel.Push(new ByteValue(value));
	}

	private void SumPairs()
	{
		int value;
		short seed;
		short bound = default(short);
		do
		{
			value = reader.ReadInt323();
			seed = 25;
			if (seed != 0)
			{
				bound = (short)(717195311 ^ seed);
			}
			var operand = new IntValue(value);
			seed = (short)(-1098216907 - seed);
			var left = channel.RemoveLast().GetUInt32();
			var right = operand.GetUInt32();
			channel.Push(new IntValue((int)(left + right)));
			value = reader.ReadInt323();
			seed = (short)(0 | seed);
		}
		while ((uint)((seed ^ 831931169) % (byte)seed) <= (uint)((seed >> (int)((uint)seed % 1619007616u)) + bound));
		channel.Push(new IntValue(value));
	}

	private void SendDuplicate()
	{
		var top = channel.Peek();
		channel.Push(top.Clone());
	}
}
