/*
 * Converts macros between the list-box strings in GlobalVariable.macroKeyPressStr and the byte
 * layout exchanged with the device. Each list entry starts with a six-character prefix: "ck.png"
 * entries carry a delay written as "<n> ms", "wn.png" and "up.png" entries carry a key name, and
 * "se.png" entries carry one of the GlobalVariable mouse names. ArrayDataToMacroData runs
 * ListBoxItemToArray to turn one macro's entries into code/value/delay triplets in
 * GlobalVariable.ListBoxItemData, then packs each triplet into a 5-byte group in
 * GlobalVariable.MacroData. ArrayDataToListBox decodes 5-byte groups back into entries,
 * MacroDataLen counts the triplets the encoder produces, and MacroTotalDelay sums the delays of a
 * string array.
 */
namespace DRARINIX
{
    /// <summary>
    /// 此类中包含了所有与宏数据相关的函数，所有的处理都将在此类。
    /// </summary>
    internal class MacroDataProcess
    {
        // 计算宏中所有时钟延时的总和，
        // index:当前宏第一个或者第二个，
        // ClockStr:时钟字符
        // 返回总延时
        public static string MacroTotalDelay(int index, string[,] ClockStr)
        {
            // Scans row index up to the first null or 250 entries and sums the delays of "ck.png"
            // entries, skipping all others. Every scanned entry must be at least six characters
            // long for the prefix test. The sum is returned as decimal text: "ck.png25 ms" and
            // "ck.png40 ms" give "65", and an empty row gives "0".
            string d = null;
            uint e = 0;
            uint s = 0;
            string t = null;
            for (int v = 0; v < 250; v++)
            {
                if (ClockStr[index, v] == null)
                {
                    break;
                }
                t = ClockStr[index, v].Substring(0, 6);
                if (t == "ck.png")
                {
                    // Strip the six-character prefix and then the trailing three characters ("
                    // ms"), so "ck.png25 ms" becomes "25 ms" and then "25". What remains must
                    // parse as an unsigned integer or Convert throws.
                    t = ClockStr[index, v].Substring(6, ClockStr[index, v].Length - 6);
                    t = t.Substring(0, t.Length - 3);
                    e = System.Convert.ToUInt32(t);
                    s += e;
                }
            }
            d = s.ToString();
            return d;
        }

        // 将宏触发事件字符串数组转换成一个数组供设备使用
        // index：代表当前选中的是第几个宏
        // ListBoxItemData作为中间变量
        public static void ListBoxItemToArray(int index)
        {
            // Builds row index of ListBoxItemData in stages. Each entry first becomes a code/value
            // pair using working codes 241 to 245. Adjacent delay pairs are then merged, the pairs
            // are reshaped into code/value/delay triplets, and finally the working codes are
            // replaced by device codes. All 512 slots are cleared first because later stages read
            // up to three slots past index 255, and no value from an earlier conversion may
            // survive there.
            int d = 0;
            while (d < 512)
            {
                GlobalVariable.ListBoxItemData[index, d] = 0;
                d++;
            }
            // s walks the entries and t walks the output slots. The inner t++ plus the loop's own
            // t++ advance t by two per entry, so entry s fills slot 2s with its code and slot 2s+1
            // with its value. The walk stops at the first null entry.
            for (int s = 0, t = 0; s < 256; s++, t++)
            {
                if (GlobalVariable.macroKeyPressStr[index, s] == null)
                {
                    break;
                }
                // Entries prefixed "wn.png" get code 241 and entries prefixed "up.png" get 242.
                // Each code is followed by the USB code that PublicFunction.PCKeyToUSBKey returns
                // for the key name after the prefix.
                if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "wn.png")
                {
                    GlobalVariable.ListBoxItemData[index, t] = 241;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = PublicFunction.PCKeyToUSBKey(GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6));
                }
                else if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "up.png")
                {
                    GlobalVariable.ListBoxItemData[index, t] = 242;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = PublicFunction.PCKeyToUSBKey(GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6));
                }
                else if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "se.png" && GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6) == GlobalVariable.macroKeyPressMouseLeftDown)
                {
                    GlobalVariable.ListBoxItemData[index, t] = 244;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = 1;
                }
                else if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "se.png" && GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6) == GlobalVariable.macroKeyPressMouseLeftUp)
                {
                    GlobalVariable.ListBoxItemData[index, t] = 245;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = 1;
                }
                else if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "se.png" && GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6) == GlobalVariable.macroKeyPressMousRightDown)
                {
                    GlobalVariable.ListBoxItemData[index, t] = 244;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = 2;
                }
                else if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "se.png" && GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6) == GlobalVariable.macroKeyPressMousRightUp)
                {
                    GlobalVariable.ListBoxItemData[index, t] = 245;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = 2;
                }
                else if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "se.png" && GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6) == GlobalVariable.macroKeyPressMouseWheelDown)
                {
                    GlobalVariable.ListBoxItemData[index, t] = 244;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = 4;
                }
                else if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "se.png" && GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6) == GlobalVariable.macroKeyPressMouseWheelUp)
                {
                    GlobalVariable.ListBoxItemData[index, t] = 245;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = 4;
                }
                else if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "se.png" && GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6) == GlobalVariable.macroKeyPressMouse4KeyDown)
                {
                    GlobalVariable.ListBoxItemData[index, t] = 244;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = 8;
                }
                else if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "se.png" && GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6) == GlobalVariable.macroKeyPressMouse4KeyUp)
                {
                    GlobalVariable.ListBoxItemData[index, t] = 245;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = 8;
                }
                else if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "se.png" && GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6) == GlobalVariable.macroKeyPressMouse5KeyDown)
                {
                    GlobalVariable.ListBoxItemData[index, t] = 244;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = 16;
                }
                else if (GlobalVariable.macroKeyPressStr[index, s].Substring(0, 6) == "se.png" && GlobalVariable.macroKeyPressStr[index, s].Substring(6, GlobalVariable.macroKeyPressStr[index, s].Length - 6) == GlobalVariable.macroKeyPressMouse5KeyUp)
                {
                    GlobalVariable.ListBoxItemData[index, t] = 245;
                    t++;
                    GlobalVariable.ListBoxItemData[index, t] = 16;
                }
                else
                {
                    // Any entry matching none of the branches above is treated as a delay and gets
                    // code 243.
                    GlobalVariable.ListBoxItemData[index, t] = 243;
                    t++;
                    string strMouseLeftDown = null;
                    // The number is found by locating the first "ms" at or after index 2 and
                    // keeping the text before the character that precedes it, then dropping the
                    // prefix. For example, "ck.png25 ms" finds "ms" at 9, keeps "ck.png25" and
                    // parses "25". The entry must contain "ms", and the number must fit a UInt16.
                    for (int a = 2; a < GlobalVariable.macroKeyPressStr[index, s].Length; a++)
                    {
                        string strTemp = GlobalVariable.macroKeyPressStr[index, s].Substring(a, 2);
                        if (strTemp == "ms")
                        {
                            strMouseLeftDown = GlobalVariable.macroKeyPressStr[index, s].Substring(0, a - 1);
                            break;
                        }
                    }
                    GlobalVariable.ListBoxItemData[index, t] = System.Convert.ToUInt16(strMouseLeftDown.Substring(6, strMouseLeftDown.Length - 6), 10);
                }
            }

            // 将时钟事件做精简
            for (int a = 0; a < 256; a++)
            {
                // Merges runs of delay pairs. Pairs sit at even slots, so b steps by 2. When pair
                // b and pair b+2 are both delays, the second delay is added to the first and slots
                // from b+4 up to 255 move two places left; for example, 243,10,243,15,241,4
                // becomes 243,25,241,4. A pass moves b past the merged pair, so a run of three or
                // more delays needs further passes, and the 256 outer passes supply them.
                for (int b = 0; b < 256; b += 2)
                {
                    if (GlobalVariable.ListBoxItemData[index, b] == 243 && GlobalVariable.ListBoxItemData[index, b + 2] == 243)
                    {
                        GlobalVariable.ListBoxItemData[index, b + 1] += GlobalVariable.ListBoxItemData[index, b + 3];
                        for (int c = b + 4; c < 256; c++)
                        {
                            GlobalVariable.ListBoxItemData[index, c - 2] = GlobalVariable.ListBoxItemData[index, c];
                        }
                    }
                }
            }

            // 防止按键颠倒问题
            for (int a = 0; a < 256; a++)
            {
                // Turns pairs into triplets. When a key or mouse code (241, 242, 244 or 245) is
                // directly followed by a delay pair, that delay's 243 code at b+2 is dropped by
                // shifting slots from b+3 one place left. The event then reads as code, value,
                // delay: 241,4,243,50,242,4,243,20 becomes 241,4,50,242,4,20. b steps by 1 here
                // because after the first removal the triplets no longer sit at even slots.
                for (int b = 0; b < 256; b++)
                {
                    if (GlobalVariable.ListBoxItemData[index, b] == 241 && GlobalVariable.ListBoxItemData[index, b + 2] == 243)
                    {
                        for (int c = b + 3; c < 256; c++)
                        {
                            GlobalVariable.ListBoxItemData[index, c - 1] = GlobalVariable.ListBoxItemData[index, c];
                        }
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 242 && GlobalVariable.ListBoxItemData[index, b + 2] == 243)
                    {
                        for (int c = b + 3; c < 256; c++)
                        {
                            GlobalVariable.ListBoxItemData[index, c - 1] = GlobalVariable.ListBoxItemData[index, c];
                        }
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 244 && GlobalVariable.ListBoxItemData[index, b + 2] == 243)
                    {
                        for (int c = b + 3; c < 256; c++)
                        {
                            GlobalVariable.ListBoxItemData[index, c - 1] = GlobalVariable.ListBoxItemData[index, c];
                        }
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 245 && GlobalVariable.ListBoxItemData[index, b + 2] == 243)
                    {
                        for (int c = b + 3; c < 256; c++)
                        {
                            GlobalVariable.ListBoxItemData[index, c - 1] = GlobalVariable.ListBoxItemData[index, c];
                        }
                    }
                }

                // Gives a zero delay to any event that is directly followed by another event.
                // Slots b+2 to 249 move one place right into b+3 to 250, and 0 is written at b+2;
                // for example, 241,4,242,4,30 becomes 241,4,0,242,4,30. The moved event is checked
                // again when b reaches it, so in a chain of back-to-back events each one gets a
                // zero delay.
                for (int b = 0; b < 256; b++)
                {
                    if (GlobalVariable.ListBoxItemData[index, b] == 241 && GlobalVariable.ListBoxItemData[index, b + 2] == 241)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 241 && GlobalVariable.ListBoxItemData[index, b + 2] == 242)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 241 && GlobalVariable.ListBoxItemData[index, b + 2] == 244)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 241 && GlobalVariable.ListBoxItemData[index, b + 2] == 245)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 242 && GlobalVariable.ListBoxItemData[index, b + 2] == 241)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 242 && GlobalVariable.ListBoxItemData[index, b + 2] == 242)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 242 && GlobalVariable.ListBoxItemData[index, b + 2] == 244)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 242 && GlobalVariable.ListBoxItemData[index, b + 2] == 245)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 244 && GlobalVariable.ListBoxItemData[index, b + 2] == 241)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 244 && GlobalVariable.ListBoxItemData[index, b + 2] == 242)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 244 && GlobalVariable.ListBoxItemData[index, b + 2] == 244)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 244 && GlobalVariable.ListBoxItemData[index, b + 2] == 245)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 245 && GlobalVariable.ListBoxItemData[index, b + 2] == 241)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 245 && GlobalVariable.ListBoxItemData[index, b + 2] == 242)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 245 && GlobalVariable.ListBoxItemData[index, b + 2] == 244)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 245 && GlobalVariable.ListBoxItemData[index, b + 2] == 245)
                    {
                        for (int c = 250; c >= b + 3; c--)
                        {
                            GlobalVariable.ListBoxItemData[index, c] = GlobalVariable.ListBoxItemData[index, c - 1];
                        }
                        GlobalVariable.ListBoxItemData[index, b + 2] = 0;
                    }
                }
                // A macro that opens with a delay keeps that delay as its own triplet with value
                // 0. Slots 1 to 249 move one place right and slot 1 is set to 0, so
                // 243,30,241,4,... becomes 243,0,30,241,4,... The mapping below turns 243 into 130
                // in this same pass, so later passes no longer see 243 in slot 0 and do not insert
                // again.
                if (GlobalVariable.ListBoxItemData[index, 0] == 243)
                {
                    for (int b = 250; b >= 2; b--)
                    {
                        GlobalVariable.ListBoxItemData[index, b] = GlobalVariable.ListBoxItemData[index, b - 1];
                    }
                    GlobalVariable.ListBoxItemData[index, 1] = 0;
                }
                // Replaces the working codes with device codes: 241 becomes 128, 242 becomes 8,
                // 244 becomes 129, 245 becomes 1 and 243 becomes 130. ArrayDataToListBox decodes
                // the same five codes. Once this has run in the first outer pass, no slot below
                // 256 holds 241 to 245, so the checks in the remaining 255 passes never match.
                for (int b = 0; b < 256; b++)
                {
                    if (GlobalVariable.ListBoxItemData[index, b] == 241)
                    {
                        GlobalVariable.ListBoxItemData[index, b] = 128;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 242)
                    {
                        GlobalVariable.ListBoxItemData[index, b] = 8;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 244)
                    {
                        GlobalVariable.ListBoxItemData[index, b] = 129;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 245)
                    {
                        GlobalVariable.ListBoxItemData[index, b] = 1;
                    }
                    if (GlobalVariable.ListBoxItemData[index, b] == 243)
                    {
                        GlobalVariable.ListBoxItemData[index, b] = 130;
                    }
                }
            }
        }

        // 将从数据库读取到的宏，转换成要在设备生效的宏
        // index代表第几个宏
        public static void ArrayDataToMacroData(int index)
        {
            // Encodes one macro for the device. ListBoxItemToArray rebuilds its triplets, and each
            // triplet of code, value and delay is then written as five bytes: the code's low byte,
            // then the value and the delay, each as high byte followed by low byte. For example,
            // 128,4,300 becomes 128,0,4,1,44. The four a++ in the body plus the loop's own a++
            // advance a by 5 while a1 advances by 3, so 50 groups fill MacroData slots 0 to 249
            // from the first 150 ListBoxItemData slots.
            ListBoxItemToArray(index);
            int a1 = 0;
            for (int a = 0; a < 250; a++)
            {
                GlobalVariable.MacroData[index, a] = (byte)(GlobalVariable.ListBoxItemData[index, a1] & 255);
                a++;
                GlobalVariable.MacroData[index, a] = (byte)((GlobalVariable.ListBoxItemData[index, a1 + 1] & 65280) >> 8);
                a++;
                GlobalVariable.MacroData[index, a] = (byte)(GlobalVariable.ListBoxItemData[index, a1 + 1] & 255);
                a++;
                GlobalVariable.MacroData[index, a] = (byte)((GlobalVariable.ListBoxItemData[index, a1 + 2] & 65280) >> 8);
                a++;
                GlobalVariable.MacroData[index, a] = (byte)(GlobalVariable.ListBoxItemData[index, a1 + 2] & 255);
                a1 += 3;
            }
        }

        // 计算宏的字节长度
        public static byte MacroDataLen(int index)
        {
            // Counts the triplets ListBoxItemToArray will produce for this macro: one for each
            // "wn.png", "up.png" or "se.png" entry before the first null, plus one when the first
            // entry is a delay, because that leading delay becomes its own triplet. Delays after
            // an event are not counted because they are folded into that event's triplet. For
            // example, ck.png, wn.png, ck.png, up.png gives 3.
            byte strDataLen = 0;
            if (GlobalVariable.macroKeyPressStr[index, 0] != null && GlobalVariable.macroKeyPressStr[index, 0].Substring(0, 6) == "ck.png")
            {
                strDataLen++;
            }
            for (int a = 0; a < 256; a++)
            {
                if (GlobalVariable.macroKeyPressStr[index, a] == null)
                {
                    break;
                }
                if (GlobalVariable.macroKeyPressStr[index, a].Substring(0, 6) == "up.png" || GlobalVariable.macroKeyPressStr[index, a].Substring(0, 6) == "wn.png" || GlobalVariable.macroKeyPressStr[index, a].Substring(0, 6) == "se.png")
                {
                    strDataLen++;
                }
            }
            return strDataLen;
        }

        // 将通过驱动程序获得的从设备内存中获得的一串字节数据，每5个字节为一组转换为触发事件并在listbox中显示
        // index 为第几个宏
        // data 用于转换的字节数组
        public static void ArrayDataToListBox(int index, byte[] data)
        {
            // Decodes 50 groups of five bytes from data, so data needs at least 250 bytes, into
            // entries of row index. In each group, byte 0 is the code, bytes 1 and 2 are the value
            // and bytes 3 and 4 the delay, both big-endian. a2 is the next entry slot; the loop
            // advances it once per group, and it advances once more for each extra entry a group
            // writes.
            ushort a;
            ushort b;
            string c;
            int a1 = 0;
            int a2 = 0;
            for (; a1 < 250; a1 += 5, a2++)
            {
                // For example, bytes 128,0,4,1,44 give a = 4 and b = 300, so c is "300".
                a = System.Convert.ToUInt16(data[a1 + 1] << 8 & 65280 | data[a1 + 2]);
                b = System.Convert.ToUInt16(data[a1 + 3] << 8 & 65280 | data[a1 + 4]);
                c = b.ToString();

                // Code 130 is a lone delay and gives one entry, "ck.png<b> ms". Its value bytes
                // are ignored, which is how the leading 243,0,30 triplet from ListBoxItemToArray
                // comes back as "ck.png30 ms". A group whose code is none of the five writes
                // nothing, but a2 still moves on by one.
                if (data[a1] == 130)
                {
                    GlobalVariable.macroKeyPressStr[index, a2] = "ck.png" + c + " ms";
                }
                // Codes 128 and 8 each give two entries: a "wn.png" or "up.png" entry carrying the
                // name PublicFunction.USBKeyToStr returns for the value, followed by the group's
                // delay.
                if (data[a1] == 128)
                {
                    GlobalVariable.macroKeyPressStr[index, a2] = "wn.png" + PublicFunction.USBKeyToStr(a);
                    a2++;
                    GlobalVariable.macroKeyPressStr[index, a2] = "ck.png" + c + " ms";
                }
                if (data[a1] == 8)
                {
                    GlobalVariable.macroKeyPressStr[index, a2] = "up.png" + PublicFunction.USBKeyToStr(a);
                    a2++;
                    GlobalVariable.macroKeyPressStr[index, a2] = "ck.png" + c + " ms";
                }
                // Codes 129 and 1 give a mouse entry chosen by the low value byte (1, 2, 4, 8 or
                // 16, as written by ListBoxItemToArray), followed by the delay entry. For any
                // other button byte, only the delay entry is written.
                if (data[a1] == 129)
                {
                    if (data[a1 + 2] == 1)
                    {
                        GlobalVariable.macroKeyPressStr[index, a2] = "se.png" + GlobalVariable.macroKeyPressMouseLeftDown;
                        a2++;
                    }
                    if (data[a1 + 2] == 2)
                    {
                        GlobalVariable.macroKeyPressStr[index, a2] = "se.png" + GlobalVariable.macroKeyPressMousRightDown;
                        a2++;
                    }
                    if (data[a1 + 2] == 4)
                    {
                        GlobalVariable.macroKeyPressStr[index, a2] = "se.png" + GlobalVariable.macroKeyPressMouseWheelDown;
                        a2++;
                    }
                    if (data[a1 + 2] == 8)
                    {
                        GlobalVariable.macroKeyPressStr[index, a2] = "se.png" + GlobalVariable.macroKeyPressMouse4KeyDown;
                        a2++;
                    }
                    if (data[a1 + 2] == 16)
                    {
                        GlobalVariable.macroKeyPressStr[index, a2] = "se.png" + GlobalVariable.macroKeyPressMouse5KeyDown;
                        a2++;
                    }
                    GlobalVariable.macroKeyPressStr[index, a2] = "ck.png" + c + " ms";
                }
                // Code 1 mirrors code 129 but uses the *Up mouse names.
                if (data[a1] == 1)
                {
                    if (data[a1 + 2] == 1)
                    {
                        GlobalVariable.macroKeyPressStr[index, a2] = "se.png" + GlobalVariable.macroKeyPressMouseLeftUp;
                        a2++;
                    }
                    if (data[a1 + 2] == 2)
                    {
                        GlobalVariable.macroKeyPressStr[index, a2] = "se.png" + GlobalVariable.macroKeyPressMousRightUp;
                        a2++;
                    }
                    if (data[a1 + 2] == 4)
                    {
                        GlobalVariable.macroKeyPressStr[index, a2] = "se.png" + GlobalVariable.macroKeyPressMouseWheelUp;
                        a2++;
                    }
                    if (data[a1 + 2] == 8)
                    {
                        GlobalVariable.macroKeyPressStr[index, a2] = "se.png" + GlobalVariable.macroKeyPressMouse4KeyUp;
                        a2++;
                    }
                    if (data[a1 + 2] == 16)
                    {
                        GlobalVariable.macroKeyPressStr[index, a2] = "se.png" + GlobalVariable.macroKeyPressMouse5KeyUp;
                        a2++;
                    }
                    GlobalVariable.macroKeyPressStr[index, a2] = "ck.png" + c + " ms";
                }
            }

            // 去掉宏中延时为0的时钟事件
            for (int m = 0; m < 256; m++)
            {
                // Zero-delay entries come from the 0 delays that ListBoxItemToArray inserts
                // between back-to-back events, so dropping them restores the list's original
                // shape, with later entries moving one slot left. Reaching the first null entry
                // ends the method.
                if (GlobalVariable.macroKeyPressStr[index, m] == null)
                {
                    return;
                }
                string strData = GlobalVariable.macroKeyPressStr[index, m];
                if (strData == "ck.png0 ms")
                {
                    for (int n = m; n < 255; n++)
                    {
                        GlobalVariable.macroKeyPressStr[index, n] = GlobalVariable.macroKeyPressStr[index, n + 1];
                    }
                }
            }
        }
    }
}
