namespace ConfigurationStruct
{
    /// <summary>
    /// One macro sent to MouseService (its MouseMacroData1 to 5)
    /// </summary>
    public class MacroStruct
    {
        public byte start;

        /// <summary>
        /// Number of the macro this slot holds
        /// </summary>
        public int num;

        public byte len;
        public byte mode;
        public byte type;

        /// <summary>
        /// Times the macro runs
        /// </summary>
        public byte count;

        /// <summary>
        /// Macro data, 5-byte records
        /// </summary>
        public byte[] data = new byte[256];
    }
}
