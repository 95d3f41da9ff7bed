/*
 * Holds string constants used as setting keys of the form $NAME$=, so text written after a key can
 * carry its value. It also holds fixed key-and-value strings for switches and the two separator
 * characters that DateFormData uses to split and rebuild its date-format and era records. Every
 * member is const, so each use compiles to the literal text.
 */
using System;

namespace FileNameConverter
{
    /// <summary>
    /// Code that compares setting text sees only these string values, never the member names, e.g.
    /// the text for CHECK_TIME is $CHECK_VER$=.
    /// </summary>
    class ConfString
    {
        // 接頭字
        public const String CHECK_TIME = "$CHECK_VER$=";

        public const String CHECKED_LIST_BOX2_1 = "$CHECKED_LIST_VIEW2_1$=";
        public const String CHECKED_LIST_BOX2_2 = "$CHECKED_LIST_VIEW2_2$=";
        public const String LIST_VIEW2_1 = "$LIST_VIEW2_1$=";
        public const String LIST_VIEW2_3 = "$LIST_VIEW2_3$=";
        public const String LIST_VIEW2_4 = "$LIST_VIEW2_4$=";
        public const String LIST_BOX2_1 = "$LIST_BOX2_1$=";
        public const String TEXT_BOX2_7 = "$TEXT_BOX2_7$=";
        public const String TEXT_BOX2_8 = "$TEXT_BOX2_8$=";
        public const String TEXT_BOX2_9 = "$TEXT_BOX2_9$=";
        public const String TEXT_BOX2_10 = "$TEXT_BOX2_10$=";
        public const String TEXT_BOX2_11 = "$TEXT_BOX2_11$=";
        public const String TEXT_BOX2_12 = "$TEXT_BOX2_12$=";
        public const String TEXT_BOX2_13 = "$TEXT_BOX2_13$=";
        public const String TEXT_BOX2_15 = "$TEXT_BOX2_15$=";
        public const String TEXT_BOX2_17 = "$TEXT_BOX2_17$=";
        public const String TEXT_BOX2_20 = "$TEXT_BOX2_20$=";
        public const String TEXT_BOX2_23 = "$TEXT_BOX2_23$=";

        /// <summary>
        /// Unlike the keys above, these include the value true, so a comparison against them
        /// succeeds only for a switch stored as true; any other text after the key does not equal
        /// them.
        /// </summary>
        public const String RADIO2_1_TRUE = "$RADIO2_1$=true";
        public const String RADIO2_2_TRUE = "$RADIO2_2$=true";
        public const String RADIO2_3_TRUE = "$RADIO2_3$=true";
        public const String RADIO2_4_TRUE = "$RADIO2_4$=true";
        public const String RADIO2_5_TRUE = "$RADIO2_5$=true";
        public const String RADIO2_6_TRUE = "$RADIO2_6$=true";
        public const String RADIO2_7_TRUE = "$RADIO2_7$=true";
        public const String RADIO2_8_TRUE = "$RADIO2_8$=true";
        public const String RADIO2_9_TRUE = "$RADIO2_9$=true";
        public const String RADIO2_10_TRUE = "$RADIO2_10$=true";
        public const String RADIO2_11_TRUE = "$RADIO2_11$=true";
        public const String RADIO2_12_TRUE = "$RADIO2_12$=true";
        public const String RADIO2_15_TRUE = "$RADIO2_15$=true";
        public const String RADIO2_16_TRUE = "$RADIO2_16$=true";
        public const String RADIO2_17_TRUE = "$RADIO2_17$=true";
        public const String RADIO2_18_TRUE = "$RADIO2_18$=true";
        public const String RADIO2_19_TRUE = "$RADIO2_19$=true";
        public const String RADIO2_24_TRUE = "$RADIO2_24$=true";
        public const String RADIO2_25_TRUE = "$RADIO2_25$=true";
        /// <summary>
        /// Same key-plus-true form as the radio strings; CHECK2_1 to CHECK2_24 run without gaps,
        /// while the radio numbers skip 13, 14 and 20 to 23.
        /// </summary>
        public const String CHECK2_1_TRUE = "$CHECK2_1$=true";
        public const String CHECK2_2_TRUE = "$CHECK2_2$=true";
        public const String CHECK2_3_TRUE = "$CHECK2_3$=true";
        public const String CHECK2_4_TRUE = "$CHECK2_4$=true";
        public const String CHECK2_5_TRUE = "$CHECK2_5$=true";
        public const String CHECK2_6_TRUE = "$CHECK2_6$=true";
        public const String CHECK2_7_TRUE = "$CHECK2_7$=true";
        public const String CHECK2_8_TRUE = "$CHECK2_8$=true";
        public const String CHECK2_9_TRUE = "$CHECK2_9$=true";
        public const String CHECK2_10_TRUE = "$CHECK2_10$=true";
        public const String CHECK2_11_TRUE = "$CHECK2_11$=true";
        public const String CHECK2_12_TRUE = "$CHECK2_12$=true";
        public const String CHECK2_13_TRUE = "$CHECK2_13$=true";
        public const String CHECK2_14_TRUE = "$CHECK2_14$=true";
        public const String CHECK2_15_TRUE = "$CHECK2_15$=true";
        public const String CHECK2_16_TRUE = "$CHECK2_16$=true";
        public const String CHECK2_17_TRUE = "$CHECK2_17$=true";
        public const String CHECK2_18_TRUE = "$CHECK2_18$=true";
        public const String CHECK2_19_TRUE = "$CHECK2_19$=true";
        public const String CHECK2_20_TRUE = "$CHECK2_20$=true";
        public const String CHECK2_21_TRUE = "$CHECK2_21$=true";
        public const String CHECK2_22_TRUE = "$CHECK2_22$=true";
        public const String CHECK2_23_TRUE = "$CHECK2_23$=true";
        public const String CHECK2_24_TRUE = "$CHECK2_24$=true";

        public const String LOG_LEVEL = "$LOG_LEVEL$=";
        public const String LOG_FILE_NAME = "$LOG_FILE_NAME$=";
        public const String LOG_COUNT_MAX = "$LOG_COUNT_MAX$=";

        // date形式 区切り文字
        public const String DATE_FORMAT = "$DATE_FORMAT$=";
        public const String DATE_SELECT = "$DATE_SELECT$=";
        // date年号名 区切り文字
        public const String DATE_ERA_NAME = "$DATE_ERA_NAME$=";
        /// <summary>
        /// INTERVAL_STR ends each field of a date-format or era record and INTERVAL_SUB_STR ends
        /// each item inside a field; in 平成/平成:H.:H the slash closes the main name and each colon
        /// closes one spelling.
        /// </summary>
        public const String INTERVAL_STR = "/";
        /// <summary>
        /// Because these characters split records, no title, prefix, separator or era spelling
        /// inside a record can contain either of them.
        /// </summary>
        public const String INTERVAL_SUB_STR = ":";
    }
}
