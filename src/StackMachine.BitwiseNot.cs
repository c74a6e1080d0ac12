public partial class StackMachine {
	private void EmitBitwiseNot() {
		var top = writer.Pop();
		var first = ~writer.Pop().GetUInt();
		var second = ~top.GetUInt();

		// Combining the complements with OR gives NAND of the two popped values.
		writer.Push(new IntValue((int)(first | second)));
		var index = reader.ReadPackedShort();
		var local = writer.GetAt(index);
		var copy = local.Clone();
		// This pops the NAND result pushed above, so the value pushed next is NOR of that result
		// and the cloned value.
		var left = ~writer.Pop().GetUInt();
		var right = ~copy.GetUInt();
		writer.Push(new IntValue((int)(left & right)));
	}
}
