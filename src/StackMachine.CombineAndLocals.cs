public partial class StackMachine {
	private void PushCombinedItem() {
		StackMachine.ValueHandle second;
		// The top value pops first, so second is the one beneath it and is passed to RouteFourth
		// ahead of first.
		StackMachine.ValueHandle first = writer.Pop();
		second = writer.Pop();
		writer.Push(StackMachine.Combiner.RouteFourth(second, first));
	}

	private void WriteByteValue() {
		byte value = reader.ReadTrailingByte();
		writer.Push(new StackMachine.ByteValue(value));
	}

	private void WriteStoreThenLoad() {
		short index = reader.ReadInt164();
		StackMachine.ValueHandle item = writer.Pop();
		// The store happens before the second index is read, so if both indexes match, the value
		// just stored is cloned back.
		writer.SetAt(index, item);
		index = reader.ReadInt164();
		item = writer.GetAt(index);
		writer.Push(item.Clone());
	}
}
