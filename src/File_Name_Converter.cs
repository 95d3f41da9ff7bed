/*
 * Holds plain record types that carry file rename and comparison results; apart from a shallow
 * copy on Comp_Data, they only store values. Each kind field is an int rather than its nested enum
 * type, so an enum member must be cast to int before it is stored. Three of the classes pair an
 * enum with a static string array of the same length and order, so an int kind can pick its label
 * by position. Fields left unset hold empty strings, DateTime.MinValue or -1 rather than null.
 */
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace FileNameConverter {
    /// <summary>
    /// Pairs an alart_kind value, stored as an int, with its message text; the only constructor
    /// sets both fields.
    /// </summary>
    internal class Alart_List {
        public enum alart_kind {
            doumei,
            keta,
            exc_err
        }
        public int kind;
        public string str = string.Empty;

        public Alart_List ( int kind, string str ) {
            this.kind = kind;
            this.str = str;
        }
    }

    internal class Changed_File_List {
        
        public enum change_kind {
            normal,
            normal_back,
            Recycler_back,
            del,
            Recycler
        }

        public int kind;
        public bool disp_comp;
        public int index = -1;
        public string old_file_path = string.Empty;
        public string new_file_path = string.Empty;
        public string full_path = string.Empty;
        public Color change_color = Color.Black;

        /// <summary>
        /// These five entries follow change_kind's five members in order, so an int kind used as an
        /// index gives its label; the first three entries are empty, so normal, normal_back and
        /// Recycler_back get no label.
        /// </summary>
        public static string[]     change_str = { "",
                                                  "",
                                                  "",
                                                  "削除",
                                                  "ごみ箱"
        };

        public static string     change_separator = "：";

        /// <summary>
        /// The only constructor assigns every field, so the field initializers above are always
        /// replaced; the over_write_kind argument is stored in kind.
        /// </summary>
        public Changed_File_List ( int index, string old_file_path, string new_file_path,
            string full_path, int over_write_kind, Color change_color, bool disp_comp ) {

            this.index = index;
            this.old_file_path = old_file_path;
            this.new_file_path = new_file_path;
            this.full_path = full_path;
            this.kind = over_write_kind;
            this.change_color = change_color;
            this.disp_comp = disp_comp;
        }
    }

    public class Change_Exec_List {
        public enum exe_kind {
            exec,
            over_write,
            duplicate_keep,
            duplicate_del,
            exists,
            now_download,
            src_download,
            aleart,
            not_applicable,
            hosei_src,
            not_change
        }

        public enum renban_hosei_kind {
            non,
            hosei_ok,
            hosei_ng,
            hosei_back,
            un_match
        }

        /// <summary>
        /// kind holds an exe_kind value as an int, and renban_kind holds a renban_hosei_kind value
        /// the same way.
        /// </summary>
        public int                          kind;
        public int                          renban_kind;
        public string src_file_path         = string.Empty;
        public string src_size              = string.Empty;
        public DateTime src_time            = DateTime.MinValue;
        public string dest_file_path        = string.Empty;
        public string dest_size             = string.Empty;
        public DateTime dest_time           = DateTime.MinValue;
        public string hosei_before_path     = string.Empty;
        public string sampl_file_path       = string.Empty;
        public int index                    = -1;
        /// <summary>
        /// del_index is the one field the constructor does not set, so it stays -1 until something
        /// assigns it afterwards.
        /// </summary>
        public int del_index                = -1;

        /// <summary>
        /// These eleven labels follow exe_kind's eleven members in order; for example, a kind of 7
        /// (aleart) selects the eighth entry.
        /// </summary>
        public static string[] exe_kind_str = { "実行可",
                                                "上書き",
                                                "重複(保持)",
                                                "重複(削除)",
                                                "既に存在",
                                                "ダウンロード中",
                                                "ダウンロード中(上書き先)",
                                                "警告",
                                                "対象外",
                                                "連番補正元",
                                                "変更なし"
        };

        /// <summary>
        /// These five labels follow renban_hosei_kind in order; index 0 (non) gives an empty label.
        /// </summary>
        public static string[] renban_hosei_str = { "",
                                                    "あり",
                                                    "補正失敗",
                                                    "なし（補正元）",
                                                    "桁数不一致"
        };

        /// <summary>
        /// Copies each argument into the field of the same name, in parameter order; kind and
        /// renban_kind are taken as ints with no range check here.
        /// </summary>
        public Change_Exec_List ( string src_file_path, string src_size, DateTime src_time, string dest_file_path,
            string dest_size, DateTime dest_time, string hosei_before_path, string sampl_file_path, int index,
            int kind, int renban_kind ) {

            this.src_file_path = src_file_path;
            this.src_size = src_size;
            this.src_time = src_time;
            this.dest_file_path = dest_file_path;
            this.dest_size = dest_size;
            this.dest_time = dest_time;
            this.hosei_before_path = hosei_before_path;
            this.sampl_file_path = sampl_file_path;
            this.index = index;
            this.kind = kind;
            this.renban_kind = renban_kind;
        }
    }

    /// <summary>
    /// Holds one source/destination file pair with match counters and rule flags; it has no
    /// constructor, so the counters start at 0, the flags at false and the indexes at 0.
    /// </summary>
    internal class Comp_Data {
        public int src_index;
        public string src_file_path = string.Empty;
        public string src_file_size = string.Empty;
        public DateTime src_file_time = DateTime.MinValue;
        public int dest_index;
        public string dest_file_path = string.Empty;
        public string dest_file_size = string.Empty;
        public DateTime dest_file_time = DateTime.MinValue;
        public int match_count;
        public int not_match_count;
        public int match_par;
        public bool src_change_str_flg;
        public bool dest_change_str_flg;
        public bool src_change_form_flg;
        public bool dest_change_form_flg;
        public bool form_order_ng_flg;
        public bool digits_ng_flg;
        public bool filename_extension_flg;
        public int renban_count;

        /// <summary>
        /// MemberwiseClone makes a shallow copy, but every field is a value type or an immutable
        /// string, so the copy can be changed without affecting the original.
        /// </summary>
        public Comp_Data Clone ( ) {
            return (Comp_Data) this.MemberwiseClone();
        }

    }

}
