/*
 * Holds the shared rename definitions: the pattern tokens such as <DATE> with their short forms, a
 * linkability mark, a legend and a longer note for each, plus data holders for parsed patterns and
 * date and serial formats. It also holds enums for list-view columns and settings tabs. The token
 * arrays and the change_def enum are parallel, so position n in each describes the same token. The
 * notes are built once in the static constructor, after the current date has been captured for one
 * of the examples.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FileNameConverter
{
    /// <summary>
    /// Four static arrays run in parallel with 24 entries each: change_def_str holds the tokens,
    /// change_def_para a linkability mark, change_def_legend a short legend and change_def_bikou a
    /// longer note. Entries 0 to 11 are the long tokens and 12 to 23 their short forms in the same
    /// order, so &lt;DATE&gt; at 3 has &lt;D&gt; at 15, and change_def_para repeats its first
    /// twelve marks for the short forms.
    /// </summary>
    public  class def
    {
        //変更定義
        public static string[] change_def_str = {"<AUTO>","<FILE>", "<FILE_ALL>", "<DATE>", "<DATE_MAKE>",  "<DATE_NOW>", "<SERIAL>", "<SERIAL_NEW>", "<REPLACE>", "<ADD>",
                                          "<SEPARATOR>", "<EXTENSION>", "<AT>", "<F>","<FA>", "<D>", "<DM>", "<DN>", "<S>", "<SN>", "<R>" ,"<AD>", "<SP>", "<E>"};
        //変更定義連結可能
        public static string[] change_def_para = { "不可", "可","不可", "可","不可", "不可","可", "不可","必須(検)", "必須(置)","可", "不可","不可","可", "不可", "可"
                                            ,"不可", "不可", "可", "不可","必須(検)", "必須(置)","可", "不可"};

        //変更定義凡例
        public static string[] change_def_legend = {"ファイル名、日付、連番を自動で解析", "元のファイル名の文字列部分", "元のファイル名の全体", "元のファイル名の日付部分", "ファイルの更新日を付加",
                                            "今現在の日付を付加","元のファイル名の連番（シリアル番号）部分","新しい連番（シリアル番号）を付加", "検索・置換する文字列", "追加する文字列","接続文字を明示的に追加", "拡張子を明示的に付加",
                                            "<AUTO>の省略形式", "<FILE>の省略形式", "<FILE_ALL>の省略形式", "<DATE>の省略形式",
                                            "<DATE_MAKE>の省略形式", "<DATE_NOW>の省略形式", "<SERIAL>の省略形式", "<SERIAL_NEW>の省略形式", "<REPLACE>の省略形式", "<ADD>の省略形式", "<SEPARATOR>の省略形式", "<EXTENSION>の省略形式"};

        /// <summary>
        /// Set to yyMMdd by the static constructor and spliced into the &lt;DN&gt; example; the
        /// static constructor runs before any member of def is first used, so it is always set by
        /// then.
        /// </summary>
        private static string now_date;

        //変更定義説明
        public static string[] change_def_bikou;
        /// <summary>
        /// InvariantCulture makes the yy, MM and dd digits come from the Gregorian calendar
        /// whatever the current culture is.
        /// </summary>
        static def()
        {
            // For 2017/09/17 this gives "170917". The value is taken once per process, so the
            // example keeps the start-up date.
            now_date = DateTime.Now.ToString("yyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            // Built here rather than in a field initializer because initializers run before this
            // body, when now_date is still null and the <DN> example would lose its date. The
            // first twelve texts explain the long tokens; the last twelve are worked examples for
            // the short forms, in the order of change_def_str.
            change_def_bikou = new string[] { "どんな順序でも対応したい場合に使用。そのままの順序での連番、日付のフォーマット変換や、固定形式への変換が可能",
                                            "元のファイル名に日付や連番以外の文字列が点在する場合に使用。後にインデックス文字を付けて順序制御が可能",
                                            "元のファイル名（日付、連番を含む）に付加したい場合に使用",
                                            "日付部分を移動や削除したい場合に使用、後にインデックス文字を付けて順序制御が可能",
                                            "検索文字列に入れた場合は<DATE>と同等",
                                            "検索文字列に入れた場合は<DATE>と同等",
                                            "連番（シリアル番号）を移動や削除したい場合に使用、後にインデックス文字を付けて順序制御が可能",
                                            "検索文字列に入れた場合は<SERIAL>と同等",
                                            "置換文字列に定義もしくは文字列を入れない場合は削除",
                                            "置換文字列のみで指定可能。記載する場所により、文字列を追加される場所が指定可能",
                                            "特定の接続文字を移動したい場合に使用",
                                            "置換文字列のみで指定可能。置換文字列で拡張子の後に文字列を付加する場合に使用。記載しないと自動で付加",
                                            "【例】170917_aaa_005.txtの日付と連番の位置変更、検：<AT>、置：<S><F><D> → 005_aaa_170917.txt",
                                            "【例】170917_aaa_005_bbb.txtの順序を変更、検：<D><F><S><F>、置：<S><F><F><D>　→　005_aaabbb_170917.txt",
                                            "【例】170917_aaa.txtに文字列bbbを付加、検：<FA>、置：<FA><A>bbb → 170917_aaabbb.txt",
                                            "【例】170917_aaa_005.txtの連番削除し日付位置変更、検：<D><F>(<S>)、置：<F><D>　→ aaa_170917.txt",
                                            "【例】aaa_005.txtに更新日付を付加、検：<FA>、置：<DM><FA> → 150421_aaa_005.txt",
                                            "【例】aaa_005.txtに現在の日付を付加、検：<F><S>、置：<DN><F><S> → " +  now_date + "_aaa_005.txt",
                                            "【例】2222_aaa_005.txtの連番位置変更、検：<S>ab<F><S>01、置：<F><S>01<S>ab → aaa_005_2222.txt",
                                            "【例】170917_aaa.txtに連番を付加、検：<FA>、置：<FA><SN> → 170917_aaa_001.txt",
                                            "【例】170917_aaa.txtの文字列をbbbに置き換え、検：<FA><R>aaa、置：<FA><R>bbb → 170917_bbb.txt",
                                            "【例】170917_aaa.txtに文字列bbbを付加、検：<FA>、置：<FA><AD>bbb → 170917_aaabbb.txt",
                                            "【例】170917-aaa+005.txtの接続文字（-、+）を移動、検：<D><SP>a1<F><SP>b2<S>、置：<D><SP>b2<F><SP>a1<S> → 170917+aaa-005.txt",
                                            "【例】aaa.txtの拡張子の後に文字列追加、検：<FA>、置：<FA><E><AD>.old → aaa.txt.old"};
        }
        /// <summary>
        /// The only constructor assigns every field, so the -1 and empty-string initializers are
        /// always overwritten.
        /// </summary>
        public class Change_Def_Div
        {
            public Change_Def_Div(int index, int change_kind, string str)
            {
                this.index = index;
                this.change_kind = change_kind;
                this.str = str;
            }
            public int index = -1;
            public int change_kind;
            public string str = String.Empty;
        }
        /// <summary>
        /// Gathers separator characters, a serial number and format, and list-view rows for date
        /// formats, serial formats and change strings; both check indexes start at -1, the value
        /// Clear restores.
        /// </summary>
        public class Date_Serial_Data
        {
            public char[] sep_char_list;
            public string sep_char = String.Empty;
            public int serial_num;
            public string serial_form = String.Empty;
            public List<ListViewItem> date_form_list = new List<ListViewItem>();
            public int date_check_index = -1;
            public int date_form_kind = 0;
            public List<ListViewItem> serial_form_list = new List<ListViewItem>();
            public int serial_check_index = -1;
            public List<ListViewItem> change_str_list = new List<ListViewItem>();

            /// <summary>
            /// Returns each field to its initial value except change_str_list, whose items are
            /// kept; the date and serial row lists are emptied in place rather than replaced.
            /// </summary>
            public void Clear()
            {
                sep_char_list = null;
                sep_char = String.Empty;
                serial_num = 0;
                serial_form = String.Empty;
                date_form_list.Clear();
                date_check_index = -1;
                date_form_kind = 0;
                serial_form_list.Clear();
                serial_check_index = -1;
            }
        }
        public class himo
        {
            public int index = -1;
            public bool date_flg_a = false;
            public bool date_flg_b = false;
        }
        /// <summary>
        /// Keeps the parts of a parsed name in four lists by kind, with order_list for their
        /// sequence, and one cursor per list for walking them.
        /// </summary>
        public class file_form
        {
            public List<file_form_data> file_str_list = new List<file_form_data>();
            public List<file_form_data> date_str_list = new List<file_form_data>();
            public List<file_form_data> serial_str_list = new List<file_form_data>();
            public List<file_form_data> sep_str_list = new List<file_form_data>();
            public List<int> order_list = new List<int>();

            public int file_index =0;
            public int date_index = 0;
            public int serial_index = 0;
            public int sep_index = 0;
            public int order_index = 0;

            /// <summary>
            /// Rewinds only the cursors, so the parsed lists stay filled and can be walked again
            /// from the start.
            /// </summary>
            public void CountClear()
            {
                file_index = 0;
                date_index = 0;
                serial_index = 0;
                sep_index = 0;
                order_index = 0;
            }
            /// <summary>
            /// Empties the five lists and sets them to null without creating new ones, so after
            /// this the object cannot be filled or walked again; use CountClear to reuse it.
            /// </summary>
            public void Clear()
            {
                file_str_list.Clear();
                file_str_list = null;
                date_str_list.Clear();
                date_str_list = null;
                serial_str_list.Clear();
                serial_str_list = null;
                sep_str_list.Clear();
                sep_str_list = null;
                order_list.Clear();
                order_list = null;
            }

            /// <summary>
            /// The one-argument constructor sets only position, leaving order_index and kind at -1,
            /// both strings empty, digits 0 and date_flg false; the seven-argument constructor sets
            /// every field.
            /// </summary>
            public class file_form_data
            {
                public file_form_data(int position)
                {
                    this.position = position;
                }
                public file_form_data(int position, int order_index, string index_str, string str, int kind, int digits, bool date_flg)
                {
                    this.position = position;
                    this.order_index = order_index;
                    this.index_str = index_str;
                    this.str = str;
                    this.kind = kind;
                    this.digits = digits;
                    this.date_flg = date_flg;
                }
                public int position = -1;
                public int order_index = -1;
                public string index_str = String.Empty;
                public string str = String.Empty;
                public int kind = -1;
                public int digits;
                public bool date_flg;
            }

        }
        //自動変換用、変換タイミング
        public enum change_def
        {
            /// <summary>
            /// Each value equals the index of its token in the def string arrays, so
            /// change_def_str[(int)change_def.date] is "&lt;DATE&gt;"; a short form's value is its
            /// long form's value plus 12, as with date_s (15) and "&lt;D&gt;".
            /// </summary>
            auto = 0,
            file = 1,
            file_all = 2,
            date = 3,
            date_make = 4,
            date_now = 5,
            serial = 6,
            serial_new = 7,
            replace = 8,
            add_str = 9,
            separator = 10,
            extension = 11,
            auto_s = 12,
            file_s = 13,
            file_all_s = 14,
            date_s = 15,
            date_make_s = 16,
            date_now_s = 17,
            serial_s = 18,
            serial_new_s = 19,
            reprace_s = 20,
            add_str_s = 21,
            separator_s = 22,
            extension_s = 23,

        }
        //リストビュー詳細表示用、カラムインデックス
        public enum column_index
        {
            /// <summary>
            /// Five columns numbered 0 to 4 with no gaps; full_path is the last.
            /// </summary>
            file_name = 0,
            old_file_name = 1,
            size = 2,
            time = 3,
            full_path = 4
        }
        //3.設定画面リストビュー、カラムインデックス
        public enum column_index3
        {
            /// <summary>
            /// Eight columns numbered 0 to 7 with no gaps; path is the last.
            /// </summary>
            src_file_name = 0,
            change_file_name = 1,
            kind = 2,
            renban_horei = 3,
            size = 4,
            time = 5,
            sample_file_name = 6,
            path = 7
        }
        //設定画面のタブ番号
        public enum setting_tab_num
        {
            /// <summary>
            /// Six tabs numbered 0 to 5 with no gaps; log is the last.
            /// </summary>
            common = 0,
            common_format = 1,
            syudou = 2,
            jidou = 3,
            teiki = 4,
            log = 5
        }

    }
}
