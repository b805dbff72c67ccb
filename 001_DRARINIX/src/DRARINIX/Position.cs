/*
 * Holds the layout numbers and image paths that the UI shares, all as static members of one class.
 * The const int groups give vertical offsets for five rows of each menu, and x or y pixel
 * positions for the DPI and speed slider arrows. The public static strings all start as null and
 * act as a shared store for image paths, so any reader must cope with null until some code assigns
 * them. Nothing in the class computes, checks or links these values, so keeping related numbers
 * consistent is left to whoever edits them.
 */
using System.Windows;
using System.Windows.Controls;

namespace DRARINIX
{
    /// <summary>
    /// Because the int members are const, C# copies their values into every place that uses them,
    /// so changing one needs every dependent assembly rebuilt; the strings are plain static fields
    /// read and written at run time. The DPI arrow columns start at 542 and reach the right arrow
    /// at 763, and 763 − 542 = 221 equals MaximageDPIArrowLen. The ring DPI arrows are 71 apart
    /// (287, 358, 429, 500). The speed arrows run from 138 to 474 in uneven steps of 15 to 32.
    /// </summary>
    class Position
    {
        #region 父菜单垂直设置参数
		//父菜单垂直设置数
		public const int ParnetMenuMarginY1 = -57;
        /// <summary>
        /// Rows Y1 to Y3 step by 57 and then 58 (-57, 0, 58), the same first three values the
        /// Windows and media menus use.
        /// </summary>
        public const int ParnetMenuMarginY2 = 0;
        public const int ParnetMenuMarginY3 = 58;
        /// <summary>
        /// Y4 and Y5 form a separate pair 58 apart (-202, -144); the group menu repeats these two
        /// values as its own constants, so changing them here does not move the group menu.
        /// </summary>
        public const int ParnetMenuMarginY4 = -202;
        public const int ParnetMenuMarginY5 = -144;
        #endregion


        #region Windows子菜单垂直设置参数
       
        //Windows设置菜单
        public const int WindowsMenuMarginY1 = -57;
        /// <summary>
        /// Y1 to Y3 copy the parent menu values rather than referring to them, so each copy has to
        /// be edited on its own.
        /// </summary>
        public const int WindowsMenuMarginY2 = 0;
        public const int WindowsMenuMarginY3 = 58;
        /// <summary>
        /// Y4 and Y5 (-10, 48) keep the 58 step but lie between Y1 and Y3 rather than outside them
        /// as in the parent menu.
        /// </summary>
        public const int WindowsMenuMarginY4 = -10;
        public const int WindowsMenuMarginY5 = 48;
        #endregion

        #region 分组设置子菜单垂直设置数

        //分组子菜单
        public const int GroupMenuMarginY1 = -57;
        /// <summary>
        /// Y1 and Y2 match the other three menus; the rest of this group differs.
        /// </summary>
        public const int GroupMenuMarginY2 = 0;
        /// <summary>
        /// Y3 breaks the 58 step: -38 lies between Y1 and Y2, 19 from Y1 and 38 from Y2.
        /// </summary>
        public const int GroupMenuMarginY3 = -38;
        /// <summary>
        /// Y4 and Y5 equal the parent menu's -202 and -144.
        /// </summary>
        public const int GroupMenuMarginY4 = -202;
        public const int GroupMenuMarginY5 = -144;
        #endregion

        #region 媒体设置子菜单垂直设置参数
        //媒体键设置子菜单
        public const int MediaMenuMarginY1 = -57;
        /// <summary>
        /// Y1 to Y3 again match the parent menu's -57, 0 and 58.
        /// </summary>
        public const int MediaMenuMarginY2 = 0;
        public const int MediaMenuMarginY3 = 58;
        /// <summary>
        /// Y4 and Y5 (-58, 0) are 58 apart; Y5 equals Y2, and Y4 is one unit beyond Y1 (-58 against
        /// -57).
        /// </summary>
        public const int MediaMenuMarginY4 = -58;
        public const int MediaMenuMarginY5 = 0;
        #endregion

        #region DPI设置箭头坐标
        //RGB灯效DPI1，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX = 542;
        //RGB灯效DPI2，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX2 = 554;
        //RGB灯效DPI3，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX3 = 566;
        //RGB灯效DPI4，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX4 = 578;
        //RGB灯效DPI5，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX5 = 590;
        //RGB灯效DPI6，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX6 = 605;
        //RGB灯效DPI7，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX7 = 618;
        //RGB灯效DPI8，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX8 = 631;
        //RGB灯效DPI9，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX9 = 644;
        //RGB灯效DPI10，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX10 = 657;
        //RGB灯效DPI11，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX11 = 670;
        //RGB灯效DPI12，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX12 = 685;
        //RGB灯效DPI13，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX13 = 704;
        //RGB灯效DPI14，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX14 = 723;
        //RGB灯效DPI15，图片pic_leftarrow的坐标
        public const int imageDPIArrowLeftX15 = 742;
        //图片pic_rightarrow的坐标
        public const int imageDPIArrowRightX = 763;

        //圆环灯效DPI箭头1垂直坐标
        public const int imageDPIArrow1Y = 287;
        //圆环灯效DPI箭头2垂直坐标
        public const int imageDPIArrow2Y = 358;
        //圆环灯效DPI箭头3垂直坐标
        public const int imageDPIArrow3Y = 429;
        //圆环灯效DPI箭头4垂直坐标
        public const int imageDPIArrow4Y = 500;

        //DPI滑杆箭头的可滑动的最大范围
        public const int MaximageDPIArrowLen = 221;
        //DPI滑杆箭头的高度（也是设置滑块的高度）
        public const int imageDPIArrowHeight = 14;
        //DPI滑杆箭头的宽度（也是设置滑块的宽度）
        public const int imageDPIArrowWidth = 14;
        #endregion


        #region 速度滑杆箭头坐标

        //速度滑杆箭头 0，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX0 = 138;
        //速度滑杆箭头 1，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX1 = 154;
        //速度滑杆箭头 2，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX2 = 184;
        //速度滑杆箭头 3，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX3 = 215;
        //速度滑杆箭头 4，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX4 = 245;
        //速度滑杆箭头 5，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX5 = 276;
        //速度滑杆箭头 6，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX6 = 306;
        //速度滑杆箭头 7，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX7 = 333;
        //速度滑杆箭头 8，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX8 = 363;
        //速度滑杆箭头 9，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX9 = 395;
        //速度滑杆箭头 10，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX10 = 427;
        //速度滑杆箭头 11，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX11 = 459;
        //速度滑杆箭头 12，图片pic_speedarrord_0的坐标
        public const int imageSpeedArrowX12 = 474;
        #endregion

        #region 参数编辑平台用到
        //主窗体ImageControl中的image1
        public static string imageA1 = null;
        //主窗体ImageControl中的image2
        public static string imageAMin = null;
        //主窗体ImageControl中的image3
        public static string imageAClose = null;

        //主窗体BodyControl中的image1
        public static string imageB1 = null;
        //主窗体BodyControl中的image2
        public static string imageBMin = null;
        //主窗体BodyControl中的image3
        public static string imageBClose = null;


        //右边栏ConfigMenuControl中的image1
        public static string imageC1 = null;
        //右边栏ConfigMenuControl中的image2
        public static string imageCMin = null;
        //右边栏ConfigMenuControl中的image3
        public static string imageCClose = null;

        //右边栏SortControl中的image1
        public static string imageDLog = null;

        //右边栏TestControl中的image1
        public static string imageBProgress = null;

        //CPI设置的image1
        public static string imageH1 = null;
        //CPI设置的imageHMin
        public static string imageHMin = null;
        //CPI设置的imageHClose
        public static string imageHClose = null;
        //CPI设置的箭头
        public static string imageHArrow = null;

        //父菜单按钮
        public static string imageAMainMenuPath = null;
        //Windows设置按钮
        public static string imageAWindowsMenuPath = null;
        //分组设置按钮
        public static string imageAGroupMenuPath = null;
        //媒体键设置按钮
        public static string imageAMediaMenuPath = null;
        //6键版本的父菜单按钮
        public static string imageA6KeyMainMenuPath = null;
        //6键版本的Windows设置按钮
        public static string imageA6KeyWindowsMenuPath = null;
        //6键版本的媒体键设置按钮
        public static string imageA6KeyMediaMenuPath = null;
        //6键版本的CPI设置按钮
        public static string imageA6KeyCPIMenuPath = null;

        //映射左键为其它从键，主窗体BodyControl中的imageOneLKeyMenu
        public static string AImageSingleKeyMenu = null;
        /// <summary>
        /// These two names use the spelling Signle while the menu field above uses Single, so a
        /// search for the group must allow for both spellings.
        /// </summary>
        public static string AImageSignleKeyMenuMin = null;
        public static string AImageSignleKeyMenuClose = null;

        //映射左键为其它从键，主窗体BodyControl中的imageOneFireKeyMenuPath
        public static string AImageFireKeyMenu = null;
        /// <summary>
        /// Each menu image comes as a triple of the image plus its Min and Close images, following
        /// the same pattern as the A, B, C, H and rename-menu groups.
        /// </summary>
        public static string AImageFireKeyMenuMin = null;
        public static string AImageFireKeyMenuClose = null;
        //映射左键为其它从键，主窗体BodyControl中的imageOneMacroMenu
        public static string AImageMacroMenu = null;
        public static string AImageMacroMenuMin = null;
        public static string AImageMacroMenuClose = null;

        //主窗体BodyControl中的RGB
        public static string BImageChoiceRGBModePath = null;
        //主窗体BodyControl中的DPI1
        public static string BImageChoiceDPI1 = null;
        //主窗体BodyControl中的DPI2
        public static string BImageChoiceDPI2 = null;
        //主窗体BodyControl中的DPI3
        public static string BImageChoiceDPI3 = null;
        //主窗体BodyControl中的DPI4
        public static string BImageChoiceDPI4 = null;
        //主窗体BodyControl中
        public static string BImageDPI1Arrow = null;
        //主窗体BodyControl中
        public static string BImageDPI2Arrow = null;
        //主窗体BodyControl中
        public static string BImageDPI3Arrow = null;
        //主窗体BodyControl中
        public static string BImageDPI4Arrow = null;

        //主窗体CBodyControl中的录制图片
        public static string CImageChoiceRecordDelayPath = null;
        //主窗体CBodyControl中的延时图片
        public static string CImageChoiceDefaultDelayPath = null;
        //主窗体CBodyControl中的不延时图片
        public static string CImageChoiceNonDelayPath = null;

        //Marco列表的Up图片
        public static string MacroListUpPath = null;
        //Marco列表的Down图片
        public static string MacroListDownPath = null;
        //Marco列表的鼠标图片
        public static string MacroListMousePath = null;
        //Marco列表的时间图片
        public static string MacroListClockPath = null;

        //插入鼠标时间菜单 插入鼠标图片路径
        public static string CImageInsertMouseEventMenuPath = null;
        //更多设置选项菜单 插入鼠标图片路径
        public static string CImageMoreChoiceMenuPath = null;
        //重命名和修改时间选项菜单 插入鼠标图片路径    
        public static string CImageRenameOrUpdateTimeMenuPath = null;
        //重命名和修改时间选项最小化
        public static string CImageRenameOrUpdateTimeMenuMinPath = null;
        //重命名和修改时间选项关闭
        public static string CImageRenameOrUpdateTimeClosePath = null;


        //主窗体ToptipControl中的DWarnl
        public static string DImageWarnPath = null;

        //清除映射的提示
        public static string ImageOneLeftKeyPath = null;

        #endregion
    }
}
