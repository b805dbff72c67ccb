namespace ConfigurationStruct
{
    /// <summary>
    /// Function codes of CfgStruct.function (the service's Command.MouseAs...)
    /// </summary>
    public enum FunctionName
    {
        e_Macro = 4
    }
}
