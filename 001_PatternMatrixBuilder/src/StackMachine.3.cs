public partial class StackMachine {
	private void EmitBitwiseNot() {
		var @in = writer.Pop();
		var @is = ~writer.Pop().GetUInt();
		var @on = ~@in.GetUInt();

		writer.Push(new IntValue((int)(@is | @on)));
		var @void = reader.ReadPackedShort();
		var @and = writer.GetAt(@void);
		var @as = @and.Clone();
		var @or = @as;
		var @goto = ~writer.Pop().GetUInt();
		var @char = ~@or.GetUInt();
		writer.Push(new IntValue((int)(@goto & @char)));
	}
}
