using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public partial class StackMachine {
  private sealed partial class TypedValue : ValueHandle {
    private int elementIndex = default(int);

    private Array array = default(Array);

    private static Dictionary<Type, ArraySetHandler> converterCache = new Dictionary<Type, ArraySetHandler>();

    public override ValueHandle GetNested() {
      return WrapObject(GetObject(), array.GetType().GetElementType());
    }

    public override IntPtr GetIntPtr() {
      return Marshal.UnsafeAddrOfPinnedArrayElement(array, elementIndex);
    }

    public override Object GetObject() {
      return array.GetValue(elementIndex);
    }

    public override ValueHandle Clone() {
      return this;
    }
  }
}
