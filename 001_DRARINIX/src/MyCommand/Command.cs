namespace MyCommand
{
    /// <summary>
    /// Command bytes the program writes into the button configuration
    /// </summary>
    public static class Command
    {
        /// <summary>
        /// Reserved bytes of a macro assignment (data[4n], data[4n+1])
        /// </summary>
        public const byte MacroReserve = 0x00;

        /// <summary>
        /// How the assigned macro runs (data[4n+2]); 0x01 as the service's MacroOnceClickMode
        /// </summary>
        public const byte MacroRunWay = 0x01;
    }
}
