using System;

public partial class StackMachine {
  private sealed class IntValue : ValueBase {
    private int _value = default(int);

    public override Int64 GetLong() {
      return _value;
    }

    public IntValue(int value) {
      _value = value;
    }

    public static ValueHandle MultiplyLong(ValueHandle left, ValueHandle right) {
      UInt64 leftValue = left.GetUInt();
      UInt64 rightValue = right.GetUInt();
      UInt64 product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (uint)product ? 1889524496 : 0);
    }

    public static ValueHandle MultiplyUnsignedLong(ValueHandle left, ValueHandle right) {
      UInt64 leftValue = left.GetUInt();
      UInt64 rightValue = right.GetUInt();
      UInt64 product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (uint)product ? -207427958 : 0);
    }

    public static ValueHandle DivideUnsigned(ValueHandle left, ValueHandle right) {
      UInt32 leftValue = left.GetUInt();
      UInt32 rightValue = right.GetUInt();
      return new IntValue((int)(leftValue / rightValue));
    }

    public static ValueHandle MultiplyChecked(ValueHandle left, ValueHandle right) {
      UInt64 leftValue = left.GetUInt();
      UInt64 rightValue = right.GetUInt();
      UInt64 product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (uint)product ? 1301708088 : 0);
    }

    public override void SetValue(Object value) {
      ValueHandle handle = value as ValueHandle;
      if (handle != null) {
        _value = handle.GetInt();
        return;
      }
      _value = Convert.ToInt32(value);
    }

    public override UInt32 GetUInt() {
      return (uint)_value;
    }

    public override byte GetByte() {
      return (byte)_value;
    }

    public static ValueHandle MultiplyByte(ValueHandle left, ValueHandle right) {
      ulong leftValue = left.GetUInt();
      ulong rightValue = right.GetUInt();
      ulong product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (uint)product ? -1649904894 : 0);
    }

    public static ValueHandle RemainderInt32(ValueHandle left, ValueHandle right) {
      int leftValue = left.GetInt();
      int rightValue = right.GetInt();
      return new IntValue(leftValue % rightValue);
    }

    public static ValueHandle DivideInt32(ValueHandle left, ValueHandle right) {
      int leftValue = left.GetInt();
      int rightValue = right.GetInt();
      return new IntValue(leftValue / rightValue);
    }

    public override Int32 GetInt() {
      return _value;
    }

    public override Boolean GetBoolean() {
      return _value != 0;
    }

    public static ValueHandle MultiplySigned(ValueHandle left, ValueHandle right) {
      long leftValue = left.GetInt();
      long rightValue = right.GetInt();
      long product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (int)product ? 1212089218 : 0);
    }

    public override UInt64 GetULong() {
      return (uint)_value;
    }

    public override Single AsSingle() {
      return _value;
    }

    public override UInt16 GetUShort() {
      return (ushort)_value;
    }

    public static ValueHandle MultiplyUnsignedWide(ValueHandle left, ValueHandle right) {
      UInt64 leftValue = left.GetUInt();
      UInt64 rightValue = right.GetUInt();
      UInt64 product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (uint)product ? 2014166698 : 0);
    }

    public override ValueHandle Clone() {
      return new IntValue(_value);
    }

    public override Char GetChar() {
      return (char)_value;
    }

    public static ValueHandle MultiplyIndexed(ValueHandle left, ValueHandle right) {
      long leftValue = left.GetInt();
      long rightValue = right.GetInt();
      long product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (int)product ? -1313417211 : 0);
    }

    public static ValueHandle MultiplyInt64(ValueHandle left, ValueHandle right) {
      long leftValue = left.GetInt();
      long rightValue = right.GetInt();
      long product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (int)product ? -82226808 : 0);
    }

    public static ValueHandle MultiplyInt64Flagged(ValueHandle left, ValueHandle right) {
      long leftValue = left.GetInt();
      long rightValue = right.GetInt();
      long product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (int)product ? 255283993 : 0);
    }

    public static ValueHandle MultiplyFlagged(ValueHandle left, ValueHandle right) {
      UInt64 leftValue = left.GetUInt();
      UInt64 rightValue = right.GetUInt();
      UInt64 product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (uint)product ? -301977693 : 0);
    }

    public static ValueHandle MultiplyLongSmall(ValueHandle left, ValueHandle right) {
      long leftValue = left.GetInt();
      long rightValue = right.GetInt();
      long product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (int)product ? 1806802993 : 0);
    }

    public override Object GetObject() {
      return _value;
    }

    public static ValueHandle RemainderUInt32(ValueHandle left, ValueHandle right) {
      UInt32 leftValue = left.GetUInt();
      UInt32 rightValue = right.GetUInt();
      return new IntValue((int)(leftValue % rightValue));
    }

    public static ValueHandle MultiplyMixed(ValueHandle left, ValueHandle right) {
      UInt64 leftValue = left.GetUInt();
      UInt64 rightValue = right.GetUInt();
      UInt64 product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (uint)product ? -559660896 : 0);
    }

    public static ValueHandle MultiplySmall(ValueHandle left, ValueHandle right) {
      UInt64 leftValue = left.GetUInt();
      UInt64 rightValue = right.GetUInt();
      UInt64 product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (uint)product ? -922631420 : 0);
    }

    public static ValueHandle MultiplyOffset(ValueHandle left, ValueHandle right) {
      long leftValue = left.GetInt();
      long rightValue = right.GetInt();
      long product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (int)product ? -2045815281 : 0);
    }

    public static ValueHandle MultiplyScaled(ValueHandle left, ValueHandle right) {
      long leftValue = left.GetInt();
      long rightValue = right.GetInt();
      long product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (int)product ? -1214976364 : 0);
    }

    public static ValueHandle MultiplyDelta(ValueHandle left, ValueHandle right) {
      long leftValue = left.GetInt();
      long rightValue = right.GetInt();
      long product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (int)product ? -1388894428 : 0);
    }

    public static ValueHandle MultiplyWrap(ValueHandle left, ValueHandle right) {
      UInt64 leftValue = left.GetUInt();
      UInt64 rightValue = right.GetUInt();
      UInt64 product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (uint)product ? -526353275 : 0);
    }

    public static ValueHandle MultiplyCarry(ValueHandle left, ValueHandle right) {
      long leftValue = left.GetInt();
      long rightValue = right.GetInt();
      long product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (int)product ? 1051160962 : 0);
    }

    public static ValueHandle MultiplyPacked(ValueHandle left, ValueHandle right) {
      UInt64 leftValue = left.GetUInt();
      UInt64 rightValue = right.GetUInt();
      UInt64 product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (uint)product ? 76719247 : 0);
    }

    public override Int16 GetShort() {
      return (short)_value;
    }

    public static ValueHandle MultiplyTagged(ValueHandle left, ValueHandle right) {
      long leftValue = left.GetInt();
      long rightValue = right.GetInt();
      long product = leftValue * rightValue;
      return new ValueResult(new IntValue((int)product), product != (int)product ? 1839132419 : 0);
    }

    public override Double GetDouble() {
      return _value;
    }

    public override SByte GetSByte() {
      return (sbyte)_value;
    }
  }
}
