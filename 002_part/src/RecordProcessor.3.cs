public partial class RecordProcessor
{
	// Methods
	private void SendByte()
	{
		var num = this.reader.ReadMixedByte();
		checked
		{
			var p = new ByteValue(num);
			this.channel.Push(p);
		}
	}

	private void SumPairs()
	{
		int num2;
		short num;
		short num5 = default(short);
		do
		{
			num2 = this.reader.ReadInt323();
			num = 25;
			if (num != 0)
			{
				num5 = (short)(717195311 ^ num);
			}
			var expr_22 = new IntValue(num2);
			num = (short)(-1098216907 - num);
			var expr_3F = expr_22;
			var num3 = channel.RemoveLast().GetUInt32();
			var num4 = expr_3F.GetUInt32();
			var p = new IntValue((int)(num3 + num4));
			channel.Push(p);
			num2 = reader.ReadInt323();
			num = (short)(0 | num);
		}
		while ((uint)((num ^ 831931169) % (byte)num) <= (uint)((num >> (int)((uint)num % 1619007616u)) + num5));
		var p2 = new IntValue(num2);
		channel.Push(p2);
	}

	private void SendResult()
	{
		var num2 = this.channel.Peek();
		this.channel.Push(num2.Clone());
	}
}
