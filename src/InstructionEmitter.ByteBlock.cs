public partial class InstructionEmitter {
    private sealed partial class ByteBlock {
        public byte ReadByte() {
            return blockData[blockPosition++];
        }
    }
}
