namespace ConfigurationStruct
{
    /// <summary>
    /// Default macro header of key 1 and 2. The values are the defaults of the service's
    /// MouseMacroData1 to 5: start Command.MouseMacroStart, len 0, mode Command.MacroMode, type
    /// Command.MacroType.
    /// </summary>
    public class Macro1Struct
    {
        public byte start = 4;
        public byte len = 0;
        public byte mode = 0;
        public byte type = 1;
    }

    /// <summary>
    /// Default macro header of key 3 (same values as Macro1Struct)
    /// </summary>
    public class Macro2Struct : Macro1Struct
    {
    }

    /// <summary>
    /// Default macro header of key 5 (same values as Macro1Struct)
    /// </summary>
    public class Macro3Struct : Macro1Struct
    {
    }

    /// <summary>
    /// Default macro header of key 4 (same values as Macro1Struct)
    /// </summary>
    public class Macro4Struct : Macro1Struct
    {
    }
}
