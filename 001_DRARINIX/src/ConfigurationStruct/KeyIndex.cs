namespace ConfigurationStruct
{
    /// <summary>
    /// Function slot of each side key in CfgStruct.function
    /// </summary>
    public enum KeyIndex
    {
        e_Key1 = 11,
        e_Key2 = 10,
        e_Key3 = 9,
        e_Key4 = 7,
        e_Key5 = 8
    }
}
