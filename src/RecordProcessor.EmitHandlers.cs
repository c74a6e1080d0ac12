/*
 * Handlers that pop operands from the channel stack or push values, reading an index or token from
 * reader and combining operands through LongValue helpers.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Amos;
using System.ComponentModel.Composition;

public partial class RecordProcessor
{
private void EmitBinaryOp()
{
	// The top of the stack is the later-pushed operand, so it becomes right.
	Operand right = channel.RemoveLast();
	Operand left;
	left = channel.RemoveLast();
	channel.Push(
	LongValue.MultiplyAndShift(left, right));
}
private void EmitIntegerPush()
{
	short index = reader.ReadUInt16();
	var local = channel.GetElement(index);
	channel.Push(local.Duplicate());
	// The token is read only after the index.
	int token = reader.ReadInt32Swapped();
	channel.Push(new ObjectValue(
	ResolveTokenValue(token)));
}
private void EmitRemainder()
{
	var first = channel.RemoveLast();
	// second was pushed earlier, so it is passed as the left operand.
	var second = channel.RemoveLast();
	channel.Push(LongValue.
	Remainder(second, first));
}
private void EmitLoadLocal()
{
	short index = reader.ReadInt16();
	var local = channel.GetElement(index);
	channel.Push(local.Duplicate());
}
}
