public partial class StackMachine {
  private sealed partial class ByteStore {
    public uint ReadUInt32() {
      uint result;
      byte first = buffer[_position];
      if ((first & 0x80) == 0) {
        result = (uint)(buffer[_position] & 0x7F);
        _position += 1;
      } else if ((first & 0x40) == 0) {
        result = (uint)(((buffer[_position] & 0x3F) << 8) + buffer[_position + 1]);
        _position += 2;
      } else {
        result = ((uint)(buffer[_position] & 0x1F) << 24) + ((uint)buffer[_position + 1] << 16) + ((uint)buffer[_position + 2] << 8) + buffer[_position + 3];
        _position += 4;
      }
      return result;
    }

    public byte ReadByte() {
      return buffer[_position++];
    }

    internal enum ElementKind {
      Code31 = 31,
      Code69 = 69,
      Code32 = 32,
      Code25 = 25,
      Code2 = 2,
      Code12 = 12,
      Code15 = 15,
      Code30 = 30,
      Code23 = 23,
      Code18 = 18,
      Code29 = 29,
      Code8 = 8,
      Code14 = 14,
      Code13 = 13,
      Code19 = 19,
      Code5 = 5,
      Code9 = 9,
      Code65 = 65,
      Code11 = 11,
      Code4 = 4,
      Code1 = 1,
      Code28 = 28,
      Code17 = 17,
      Code16 = 16,
      Code20 = 20,
      Code10 = 10,
      Code26 = 26,
      Code24 = 24,
      Code22 = 22,
      Code3 = 3,
      Code0 = 0,
      Code6 = 6,
      Code27 = 27,
      Code21 = 21,
      Code7 = 7,
    }
  }
}
