using System;

namespace FileNameConverter
{
    /// <summary>
    /// Small string helpers shared by the date and serial checks.
    /// </summary>
    class common
    {
        // 先頭から続く数字(0-9)の文字数を返す
        public static int int_str_judge(String str)
        {
            int count = 0;
            while (count < str.Length && '0' <= str[count] && str[count] <= '9')
            {
                count++;
            }
            return count;
        }
    }
}
