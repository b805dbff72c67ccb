namespace MouseService
{
    /// <summary>
    /// 内部命令码定义
    /// </summary>
    public class Command
    {
        /// <summary>
        /// 鼠标配置信息一起始位置
        /// </summary>
        public const byte MouseCfg1Start = 2;
        /// <summary>
        /// 鼠标配置信息二起始位置
        /// </summary>
        public const byte MouseCfg2Start = 18;
        /// <summary>
        /// 鼠标配置信息三起始位置
        /// </summary>
        public const byte MouseCfg3Start = 34;
        /// <summary>
        /// 鼠标配置信息四起始位置
        /// </summary>
        public const byte MouseCfg4Start = 50;
        /// <summary>
        /// 鼠标配置信息五起始位置
        /// </summary>
        public const byte MouseCfg5Start = 66;
        /// <summary>
        /// 鼠标宏起始位置
        /// </summary>
        public const byte MouseMacroStart = 4;
        /// <summary>
        /// 鼠标按键配置长度
        /// </summary>
        public const byte MouseCfgLen = 61;
        /// <summary>
        /// 鼠标性能信息长度
        /// </summary>
        public const byte MousePerformanceLen = 12;
        /// <summary>
        /// 鼠标RGB长度
        /// </summary>
        public const byte MouseRGBLen = 8;
        /// <summary>
        /// 鼠标宏名称长度
        /// </summary>
        public const byte MouseMacroNameLen = 16;
        /// <summary>
        /// 鼠标读取数据的长度
        /// </summary>
        public const byte MouseReadLen = 2;
        /// <summary>
        /// 模拟鼠标为键盘
        /// </summary>
        public const byte MouseAsKeyboard = 2;
        /// <summary>
        /// 模拟鼠标为多媒体
        /// </summary>
        public const byte MouseAsMedia = 3;
        /// <summary>
        /// 模拟鼠标为宏
        /// </summary>
        public const byte MouseAsMacro = 4;
        /// <summary>
        /// 模拟鼠标为DPI
        /// </summary>
        public const byte MouseAsDPI = 5;
        /// <summary>
        /// 模拟鼠标为RGB
        /// </summary>
        public const byte MouseAsRGB = 6;
        /// <summary>
        /// 模拟鼠标为正常鼠标
        /// </summary>
        public const byte MouseAsMouse = 7;
        /// <summary>
        /// 模拟鼠标为换挡
        /// </summary>
        public const byte MouseAsShift = 1;
        /// <summary>
        /// 模拟鼠标为关闭鼠标功能
        /// </summary>
        public const byte MouseAsClose = 0;
        /// <summary>
        /// 模拟鼠标为预留
        /// </summary>
        public const byte MouseAsReserve = 255;
        /// <summary>
        /// 鼠标按键动作1 左键
        /// </summary>
        public const byte MouseKey1 = 1;
        /// <summary>
        /// 鼠标按键动作2 右键
        /// </summary>
        public const byte MouseKey2 = 2;
        /// <summary>
        /// 鼠标按键动作3 中键
        /// </summary>
        public const byte MouseKey3 = 4;
        /// <summary>
        /// 鼠标按键动作4 前进
        /// </summary>
        public const byte MouseKey4 = 8;
        /// <summary>
        /// 鼠标按键动作5 后退
        /// </summary>
        public const byte MouseKey5 = 16;
        /// <summary>
        /// 鼠标按键无
        /// </summary>
        public const byte MouseNonKey = 0x00;
        /// <summary>
        /// 鼠标按键预留
        /// </summary>
        public const byte MouseReserveKey = 0x00;

        /// <summary>
        /// 单击   
        /// </summary>
        public const byte OnceClick = 0x01;
        /// <summary>
        /// 双击  
        /// </summary>
        public const byte DoubleClick = 0x02;

        /// <summary>
        /// 以键盘模式运行：剪切CTRL
        /// </summary>
        public const byte KbdCut1 = 0x01;
        /// <summary>
        /// 以键盘模式运行：剪切X
        /// </summary>
        public const byte KbdCut2 = 0x1B;

        /// <summary>
        /// 以键盘模式运行：复制CTRL
        /// </summary>
        public const int KbdCopy1 = 0x01;
        /// <summary>
        /// 以键盘模式运行：复制C
        /// </summary>
        public const int KbdCopy2 = 0x06;

        /// <summary>
        /// 以键盘模式运行：粘贴CTRL
        /// </summary>
        public const int KbdPaste1 = 0x01;
        /// <summary>
        /// 以键盘模式运行：粘贴V
        /// </summary>
        public const int KbdPaste2 = 0x19;

        /// <summary>
        /// 以键盘模式运行：撤销CTRL
        /// </summary>
        public const int KbdRevocation1 = 0x01;
        /// <summary>
        /// 以键盘模式运行：撤销Z
        /// </summary>
        public const int KbdRevocation2 = 0x1D;

        /// <summary>
        /// 以键盘模式运行：全选CTRL
        /// </summary>
        public const int KbdAllChoice1 = 0x01;
        /// <summary>
        /// 以键盘模式运行：全选A
        /// </summary>
        public const int KbdAllChoice2 = 0x04;

        /// <summary>
        /// 以键盘模式运行：查找CTRL
        /// </summary>
        public const int KbdFind1 = 0x01;
        /// <summary>
        /// 以键盘模式运行：查找F
        /// </summary>
        public const int KbdFind2 = 0x09;

        /// <summary>
        /// 以键盘模式运行：新建CTRL
        /// </summary>
        public const int KbdNewBuild1 = 0x01;
        /// <summary>
        /// 以键盘模式运行：新建N
        /// </summary>
        public const int KbdNewBuild2 = 0x11;

        /// <summary>
        /// 以键盘模式运行：打印CTRL
        /// </summary>
        public const int KbdPrint1 = 0x01;
        /// <summary>
        /// 以键盘模式运行：打印P
        /// </summary>
        public const int KbdPrint2 = 0x13;

        /// <summary>
        /// 以键盘模式运行：保存CTRL
        /// </summary>
        public const int KbdSave1 = 0x01;
        /// <summary>
        /// 以键盘模式运行：保存S
        /// </summary>
        public const int KbdSave2 = 0x16;

        /// <summary>
        /// 以键盘模式运行：切换窗口ALT
        /// </summary>
        public const int KbdSwitchWindow1 = 0x04;
        /// <summary>
        /// 以键盘模式运行：切换窗口TAB
        /// </summary>
        public const int KbdSwitchWindow2 = 0x2B;

        /// <summary>
        /// 以键盘模式运行：关闭当前窗口ALT
        /// </summary>
        public const int KbdCloseWindow1 = 0x04;
        /// <summary>
        /// 以键盘模式运行：关闭当前窗口F4
        /// </summary>
        public const int KbdCloseWindow2 = 0x3D;

        /// <summary>
        /// 以键盘模式运行：打开我的电脑Windows
        /// </summary>
        public const int KbdMyComputer1 = 0x08;
        /// <summary>
        /// 以键盘模式运行：打开我的电脑E
        /// </summary>
        public const int KbdMyComputer2 = 0x08;

        /// <summary>
        /// 以键盘模式运行：运行windows
        /// </summary>
        public const int KbdRun1 = 0x08;
        /// <summary>
        /// 以键盘模式运行：运行R
        /// </summary>
        public const int KbdRun2 = 0x15;

        /// <summary>
        /// 以键盘模式运行：显示桌面Windows
        /// </summary>
        public const int KbdShowDesktop1 = 0x08;
        /// <summary>
        /// 以键盘模式运行：显示桌面D
        /// </summary>
        public const int KbdShowDesktop2 = 0x07;

        /// <summary>
        /// 键盘按键单击
        /// </summary>
        public const byte KbdClickOnce = 0x01;
        /// <summary>
        /// 键盘按键预留
        /// </summary>
        public const byte KbdReserve = 0x00;

        /// <summary>
        /// 多媒体动作：播放或者暂停
        /// </summary>
        public const byte MediaPlayOrStop = 0xCD;
        /// <summary>
        /// 多媒体动作：停止
        /// </summary>
        public const byte MediaStop = 0xB7;
        /// <summary>
        /// 多媒体动作：上一首
        /// </summary>
        public const byte MediaUpMusic = 0xB6;
        /// <summary>
        /// 多媒体动作：下一首
        /// </summary>
        public const byte MediaDownMusic = 0xB5;
        /// <summary>
        /// 多媒体动作：音量加
        /// </summary>
        public const byte MediaVolumUp = 0xE9;
        /// <summary>
        /// 多媒体动作：音量减
        /// </summary>
        public const byte MediaVolumDown = 0xEA;
        /// <summary>
        /// 多媒体动作：静音
        /// </summary>
        public const byte MediaVolumClose = 0xE2;
        /// <summary>
        /// 多媒体动作：预留
        /// </summary>
        public const byte MediaReserve = 0x00;

        /// <summary>
        /// 当前配置的宏1
        /// </summary>
        public static int MacroNum = 0;
        /// <summary>
        /// 宏1编号
        /// </summary>
        public const byte Macro1Num = 0x00;
        /// <summary>
        /// 宏2编号
        /// </summary>
        public const byte Macro2Num = 0x01;
        /// <summary>
        /// 宏3编号
        /// </summary>
        public const byte Macro3Num = 0x02;
        /// <summary>
        /// 宏4编号
        /// </summary>
        public const byte Macro4Num = 0x03;
        /// <summary>
        /// 宏5编号
        /// </summary>
        public const byte Macro5Num = 0x04;
        /// <summary>
        /// 宏6编号
        /// </summary>
        public const byte Macro6Num = 0x05;
        /// <summary>
        /// 宏7编号
        /// </summary>
        public const byte Macro7Num = 0x06;
        /// <summary>
        /// 宏8编号
        /// </summary>
        public const byte Macro8Num = 0x07;
        /// <summary>
        /// 宏9编号
        /// </summary>
        public const byte Macro9Num = 0x08;
        /// <summary>
        /// 宏10编号
        /// </summary>
        public const byte Macro10Num = 0x09;
        /// <summary>
        /// 宏11编号
        /// </summary>
        public const byte Macro11Num = 0x0A;
        /// <summary>
        /// 宏12编号
        /// </summary>
        public const byte Macro12Num = 0x0B;
        /// <summary>
        /// 宏13编号
        /// </summary>
        public const byte Macro13Num = 0x0C;
        /// <summary>
        /// 宏14编号
        /// </summary>
        public const byte Macro14Num = 0x0D;
        /// <summary>
        /// 宏15编号
        /// </summary>
        public const byte Macro15Num = 0x0E;
        /// <summary>
        /// 宏16编号
        /// </summary>
        public const byte Macro16Num = 0x0F;
        /// <summary>
        /// 宏17编号
        /// </summary>
        public const byte Macro17Num = 0x10;
        /// <summary>
        /// 宏18编号
        /// </summary>
        public const byte Macro18Num = 0x11;
        /// <summary>
        /// 宏19编号
        /// </summary>
        public const byte Macro19Num = 0x12;
        /// <summary>
        /// 宏20编号
        /// </summary>
        public const byte Macro20Num = 0x13;
        /// <summary>
        /// 宏编号预留
        /// </summary>
        public const byte MacroNumReserve = 0x00;

        /// <summary>
        /// 宏录制时有延时
        /// </summary>
        public const byte RecordDelayMode = 0x01;

        /// <summary>
        /// 宏录制时默认延时
        /// </summary>
        public const byte DefaultDelayMode = 0x02;

        /// <summary>
        /// 宏录制时无延时
        /// </summary>
        public const byte NonDelayMode = 0x03;

        /// <summary>
        /// 宏模式点击一次执行该宏
        /// </summary>
        public const byte MacroOnceClickMode = 0x01;

        /// <summary>
        /// 宏模式
        /// </summary>
        public static byte MacroMode = 0x00;
        /// <summary>
        /// 宏类型：键盘
        /// </summary>
        public static byte MacroType = 0x01;
        /// <summary>
        /// 宏的执行次数，普通点击运行次数，根据按键次数，播放相应次数
        /// </summary>
        public static byte MacroRunCount = 0x00;

        /// <summary>
        /// 关闭鼠标功能
        /// </summary>
        public const byte CloseMouseReserve = 0x00;

        /// <summary>
        /// DPI加减参数:DPI加加命令
        /// </summary>
        public const byte DPIUpCommand = 0x01;
        /// <summary>
        /// DPI加减参数:DPI加
        /// </summary>
        public const byte DPIUpData = 0x0A;
        /// <summary>
        /// DPI加减参数:DPI减加命令
        /// </summary>
        public const byte DPIDownCommand = 0x02;   
        /// <summary>
        /// DPI加减参数:DPI减
        /// </summary>
        public const byte DPIDownData = 0x09;
        /// <summary>
        /// DPI加减参数:DPI循环加的命令
        /// </summary>
        public const byte DPILoopCommand = 0x04;
        /// <summary>
        /// DPI加减参数:DPI循环加
        /// </summary>
        public const byte DPILoopData = 0x00;
        /// <summary>
        /// DPI快捷加减参数:DPI快捷加减命令
        /// </summary>
        public const byte DPIShiftCommand = 0x08;
        /// <summary>
        /// DPI加减参数:DPI快捷加减数据
        /// </summary>
        public static byte DPIShiftData = 0x00;
        /// <summary>
        /// DPI加减参数:预留
        /// </summary>                           
        public const byte DPIReserve = 0x00;
    }
}
