namespace MouseService
{
    /// <summary>
    /// 鼠标宏信息结构体1
    /// </summary>
	public class MouseMacroData1
    {
        /// <summary>
        /// 鼠标宏起始位置
        /// </summary>
        public static byte start = Command.MouseMacroStart;

        /// <summary>
        /// 当前配置的宏编号
        /// </summary>
        public static int num = Command.MacroNum;

        /// <summary>
        /// 长度由上位机确定
        /// </summary>
        public static byte len = 0x00;

        /// <summary>
        /// 宏模式，录制延时宏、默认时间收入宏、短延时宏
        /// </summary>
        public static byte mode = Command.MacroMode;

        /// <summary>
        /// 宏类型，键盘、组合键
        /// </summary>
        public static byte type = Command.MacroType;

        /// <summary>
        /// 宏运行次数，运行周期内，每个键运行的次数
        /// </summary>
        public static byte count = Command.MacroRunCount;

        /// <summary>
        /// 宏数据
        /// </summary> 
        public static byte[] data1 = new byte[256];

    }
}
