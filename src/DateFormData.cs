/*
 * Converts date text between registered layouts. DateForm holds layouts parsed from slash- and
 * colon-separated records, EraData holds Japanese era names with their short spellings, and the
 * outer methods use both. date_form_match_check scans the checked layouts in list order and
 * returns the first whose prefix, widths and separators fit the start of a string and whose digits
 * pass date_form_check. date_form_change reads such a string into a DateTime, filling missing
 * parts from a reference year and fixed defaults, and writes it in another layout, swapping the
 * era prefix when the date lies in a different era. Every kind or index passed around is a
 * position in these lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

namespace FileNameConverter
{
    /// <summary>
    /// sep_main_char and sep_sub_char are static and shared by every nested record class, so the
    /// parsing and rebuilding code of DateForm and EraData split and join on the same two
    /// characters.
    /// </summary>
    public class DateFormData
    {
        // 区切り文字
        private static String sep_main_char = ConfString.INTERVAL_STR;
        private static String sep_sub_char = ConfString.INTERVAL_SUB_STR;

        /// <summary>
        /// Slot order for every width and separator array: slot 0 holds the first two digits of a
        /// four-digit year, slot 1 the last two, then month, day, hour, minute and second, each
        /// normally two characters, so a full date fills 14 characters.
        /// </summary>
        public enum date_form_data_kind { year_4, year_2,month,day,hour,min,sec};
        // データの数
        private static int para_count = 7;

        /*
         * 日付フォーマット変換
         * 旧フォーマット→DateTime 新ファーマット→String
         */
        public String date_form_change(String old_date_str,String revise_str,int old_kind,int new_kind){
            // ci uses the Japanese calendar so the gg pattern reads and writes era names such as
            // 平成; ci_t is the invariant culture for plain Gregorian yyyyMMddHHmmss text.
            CultureInfo ci = new CultureInfo("ja-JP", false);
            ci.DateTimeFormat.Calendar = new JapaneseCalendar();
            
            CultureInfo ci_t = CultureInfo.InvariantCulture;

            String tmp_str = String.Empty;
            
            DateTime date_data;

            String front;
            int name_index;
            int[] old_data;
            String[] old_sep;
            // unread counts the slots still to skip because a wider field before them already took
            // their characters.
            int unread = 0;
            String the_data_str;

            // Reading does not verify the old layout: each field is cut by width and its separator
            // is removed by length without being compared, so old_date_str must already fit
            // old_kind, as the date_str that date_form_match_check returns with that kind does.
            // tmp_str gathers two digits per slot into 14 characters.
            try
            {
                // 日付形式登録済みの場合
                if (old_kind != -1)
                {
                    // 形式情報の読込み
                    // 接頭字
                    front = format.get_front_str(old_kind);
                    // 年号を確認
                    name_index = era_name.get_era_index(front);
                    // データ
                    old_data = format.get_form_data(old_kind);
                    // 区切り文字
                    old_sep = format.get_after_str(old_kind);
                    // 日付
                    the_data_str = old_date_str.Substring(front.Length);

                    // 日付文字列を読取区切りして、解読
                    for (int i = 0; i < old_data.Length; i++)
                    {
                        // 残り読取文字数が有る場合
                        if (0 < unread)
                        {
                            // 残り読取文字数から減らす
                            unread--;
                        }
                        // データ有りの場合
                        else if (old_data[i] != 0)
                        {
                            // 日付文字列から取得
                            tmp_str += the_data_str.Substring(0, old_data[i]);

                            // データ数が2つ以上あった場合 ※日(1~31)用
                            if (2 < old_data[i])
                            {
                                // A width above 2 spans several slots and the following ones are
                                // skipped: width 4 gives 4/2-1 = 1 skipped slot, width 3 gives 0
                                // plus 1 for the odd remainder = 1, and width 5 gives 1 + 1 = 2.
                                unread = (old_data[i] / 2) - 1;
                                if (0 < old_data[i] % 2)
                                {
                                    unread++;
                                }
                            }
                            // 日付文字列を削る
                            the_data_str = the_data_str.Substring(old_data[i]+old_sep[i].Length);
                        }
                        // データ無しの場合
                        else
                        {
                            // A slot the old layout lacks gets a fixed value: the century from
                            // revise_str[0..2], the short year from revise_str[2..4], 01 for month
                            // and day and 00 for time, so revise_str needs at least four
                            // characters; e.g. 月日 text 04月05日 with revise_str 2023 yields
                            // 20230405000000.
                            switch (i)
                            {
                                // 年
                                case (int)date_form_data_kind.year_4:
                                    tmp_str += revise_str.Substring(0, 2);
                                    break;
                                case (int)date_form_data_kind.year_2:
                                    tmp_str += revise_str.Substring(2, 2);
                                    break;
                                // 月
                                case (int)date_form_data_kind.month:
                                // 日
                                case (int)date_form_data_kind.day:
                                    tmp_str += "01";
                                    break;
                                // 時
                                // 分
                                // 秒
                                case (int)date_form_data_kind.hour:
                                case (int)date_form_data_kind.min:
                                case (int)date_form_data_kind.sec:
                                    tmp_str += "00";
                                    break;
                                default:
                                    MessageBox.Show("未定の種別", "デバッグ用", MessageBoxButtons.OK);
                                    break;
                            }
                        }
                    }

                    // 和暦の場合
                    if (name_index != -1)
                    {
                        // For an era layout the digits are relabelled to fit the
                        // ggyy年MM月dd日HH時mm分ss秒 pattern, with the era's main name standing where
                        // the two century characters were; those characters, from revise_str or
                        // slot 0, are dropped.
                        String tmp_str2 = "";
                        for (int i = 0; i < para_count; i++)
                        {
                            switch (i)
                            {
                                case (int)date_form_data_kind.year_4:
                                    tmp_str2 += era_name.get_era_str(name_index);
                                    break;
                                case (int)date_form_data_kind.year_2:
                                    tmp_str2 += tmp_str.Substring(0, 2) + "年";
                                    break;
                                case (int)date_form_data_kind.month:
                                    tmp_str2 += tmp_str.Substring(0, 2) + "月";
                                    break;
                                case (int)date_form_data_kind.day:
                                    tmp_str2 += tmp_str.Substring(0, 2) + "日";
                                    break;
                                case (int)date_form_data_kind.hour:
                                    tmp_str2 += tmp_str.Substring(0, 2) + "時";
                                    break;
                                case (int)date_form_data_kind.min:
                                    tmp_str2 += tmp_str.Substring(0, 2) + "分";
                                    break;
                                case (int)date_form_data_kind.sec:
                                    tmp_str2 += tmp_str.Substring(0, 2) + "秒";
                                    break;
                            }
                            // Each pass consumes two characters, so tmp_str must hold at least 14
                            // when this loop starts.
                            tmp_str = tmp_str.Substring(2);
                        }
                        // e.g. layout 和暦[平成] with 平成31年04月05日 and revise_str 2023 gives tmp_str
                        // 20310405000000, then 平成31年04月05日00時00分00秒, which parses as 2019-04-05.
                        date_data = DateTime.ParseExact(tmp_str2, "ggyy年MM月dd日HH時mm分ss秒",ci);
                    }
                    else
                    {
                        // Gregorian text is parsed from the 14 gathered digits, so an impossible
                        // date such as month 13 or April 31 throws and ends in the catch below.
                        date_data = DateTime.ParseExact(tmp_str, "yyyyMMddHHmmss", ci_t); 
                    }
                }
                // 日付形式が登録外の場合
                else
                {
                    // Without a registered layout the whole input must be exactly yyyyMMddHHmmss,
                    // e.g. 20230405093000, with no prefix or separators.
                    date_data = DateTime.ParseExact(old_date_str, "yyyyMMddHHmmss", ci_t);

                }

            }
            catch
            {
                // Any exception while reading, including a Substring past the end of short input,
                // shows this message and returns an empty string, which marks the failure for the
                // caller.
                MessageBox.Show("DATEのフォーマット変換時、旧フォーマットをDateTimeに変換できませんでした。"
                    , "デバッグ用", MessageBoxButtons.OK);
                return String.Empty;
            }

            // 新形式情報の読込み
            // 接頭字
            front = format.get_front_str(new_kind);
            // 年号を確認
            name_index = era_name.get_era_index(front);
            // 区切り文字
            String[] new_sep = format.get_after_str(new_kind);
            // データ
            int[] new_data = format.get_form_data(new_kind);
            
            String rst_str = String.Empty;
            // name_index is -1 whenever the new prefix is not a registered era spelling; no
            // default spelling is empty, so a layout with no prefix takes the Gregorian branch,
            // whose first two characters are the century.
            if (name_index == -1)
            {
                // 日付形式登録外の元号の場合考慮しない　※登録外では年だけを考慮した変身ルールにしないとならないので
                the_data_str = date_data.ToString("yyyyMMddHHmmss", ci_t);
            }
            else
            {
                try
                {
                    // With the Japanese calendar gg puts the era name in the first two characters,
                    // e.g. 1990-01-02 gives 平成020102000000.
                    the_data_str = date_data.ToString("ggyyMMddHHmmss", ci);
                }
                catch
                {
                    // A date before the calendar's first era has no era name.
                    MessageBox.Show("DATEのフォーマット変換時、日付を和暦に変換できませんでした。"
                        , "デバッグ用", MessageBoxButtons.OK);
                    return String.Empty;
                }

                // If the date lies in another era than the layout's prefix, the prefix becomes the
                // spelling at the same list position in the date's era: layout 和暦[S.] (S. at
                // position 1 of 昭和) with 1990-01-02 finds 平成, so the prefix becomes H.; an
                // unregistered era or a shorter list gives an empty prefix.
                int re_name_index = era_name.get_era_index(the_data_str.Substring(0, 2));
                // 指定年号を使用
                if (re_name_index != name_index)
                {
                    // 年号に対応した別名が使用できれば置き換え
                    int sub_name_index = era_name.get_era_sub_index(name_index, front);
                    front = era_name.get_era_sub_str(re_name_index, sub_name_index);
                }
            }

            // The prefix is written once, before any digits; for Gregorian layouts it is the
            // stored prefix, such as the apostrophe of ドット区切り[西暦'+2桁].
            rst_str += front;

            // 区切り文字列の作成
            unread = 0;
            // Each non-zero width copies that many characters followed by its separator; a zero
            // width drops two characters unwritten, which is how an era name or century in slot 0
            // is left out. The 1990 example with widths 0:2:2:2:0:0:0 and dots after year and
            // month ends as H.02.01.02.
            for (int i = 0; i < new_data.Length; i++)
            {
                // 残り読取文字数が有る場合
                if (0 < unread)
                {
                    // 残り読取文字数から減らす
                    unread--;
                }
                // データ有りの場合
                else if (new_data[i] != 0)
                {
                    // 日付文字列から取得
                    rst_str += the_data_str.Substring(0, new_data[i]);
                    // 区切り文字列を追加
                    rst_str += new_sep[i];

                    // データ数が2つ以上あった場合 ※日(1~31)用
                    if (2 < new_data[i])
                    {
                        unread = (new_data[i] / 2) - 1;
                        if (0 < new_data[i] % 2)
                        {
                            unread++;
                        }
                    }
                    // Only the field is cut here, because the separator was appended to rst_str
                    // and never read from the_data_str.
                    the_data_str = the_data_str.Substring(new_data[i]);
                }
                // データ無しの場合
                else
                {
                    the_data_str = the_data_str.Substring(2);
                }
            }

            // e.g. 2023年04月05日 converted from layout 3 to layout 0 returns 20230405.
            return rst_str;
        }

        // 日付フォーマットのデータが正しいかチェック
        public bool date_form_check(int kind,String date_str)
        {            
            // Receives only digits joined without separators and walks them with the layout's
            // widths. Only the century's first digit, the month and the day are tested; short
            // years and time pass unchecked and days are not matched to the month, so month and
            // day 0230 passes.
            String tmp_str = date_str;

            // Allowed digits for a century's first character, for a month's second digit after 1,
            // and for a day's first digit when it is not 3.
            char[] zero_two = { '0', '1', '2' };

            int[] form_data = format.get_form_data(kind);
            for (int i = 0; i < form_data.Length; i++)
            {
                if (form_data[i] != 0)
                {
                    switch (i)
                    {
                        // 年
                        case (int)date_form_data_kind.year_4:
                            // IndexOfAny returning 0 means the first character is in the set; any
                            // other result, including -1 for empty text, fails, so 2023 passes and
                            // 3023 fails.
                            if (tmp_str.IndexOfAny(zero_two) != 0)
                            {
                                return false;
                            }
                            break;
                        case (int)date_form_data_kind.year_2:
                            break;
                        // 月
                        case (int)date_form_data_kind.month:
                            // Months 01 to 12 only: a leading 1 needs 0 to 2 after it, a leading 0
                            // must not be followed by 0, and any other first character fails; e.g.
                            // 13 and 00 fail, 09 passes.
                            if (tmp_str.IndexOf('1') == 0)
                            {
                                if (tmp_str.Substring(1, 1).IndexOfAny(zero_two) != 0)
                                {
                                    return false;
                                }
                            }
                            else if (tmp_str.IndexOf('0') == 0)
                            {
                                if (tmp_str.Substring(1, 1).IndexOf('0') == 0)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                            break;
                        // 日
                        case (int)date_form_data_kind.day:
                            // Days 01 to 31: a leading 3 allows only 0 or 1 next, other leading
                            // digits must be 0 to 2, and 00 is refused; e.g. 32 fails, 29 passes.
                            if (tmp_str.IndexOf('3') == 0)
                            {
                                if (tmp_str.Substring(1, 1).IndexOfAny(new Char[] { '0', '1' }) != 0)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                if (tmp_str.IndexOfAny(zero_two) != 0)
                                {
                                    return false;
                                }
                                else if (tmp_str.IndexOf("00") == 0)
                                {
                                    return false;
                                }
                            }
                            break;
                        case (int)date_form_data_kind.hour:
                            break;
                        case (int)date_form_data_kind.min:
                            break;
                        case (int)date_form_data_kind.sec:
                            break;
                    }
                    // Zero-width slots are passed without a cut, matching how
                    // date_form_match_check gathered the digits.
                    tmp_str = tmp_str.Substring(form_data[i]);
                }
            }
            // Reaching here means every tested slot passed; a layout whose widths are all zero
            // always passes.
            return true;
        }

        // 日付フォーマットのデータが設定と一致するかチェック
        public bool date_form_match_check(String str,ref int count,ref int kind,ref String date_str)
        {
            // Tries the layouts in list order and returns at the first fit, so earlier entries
            // win, and matching is anchored at the start of str. On success count gets the
            // characters used (prefix, digits and separators), date_str that leading part of str
            // and kind the layout index; e.g. 20230405_a gives 8, 20230405 and 0, provided
            // common.int_str_judge accepts each width.
            for (int i = 0; i < format.Count; i++)
            {
                String tmp_str = str;

                int tmp_count = 0;
                String tmp_data_str = String.Empty;
                bool tmp_flg = true;

                // Layouts with a false check flag are ignored; among the defaults the month-day,
                // dot and 昭和 layouts start unchecked.
                if (format.get_check(i))
                {

                    // 接頭文字が無い場合は無し、または接頭文字が有る場合
                    String front_str = format.get_front_str(i);

                    // An empty prefix always passes; otherwise str must begin with it, e.g. H. for
                    // 和暦[H.].
                    if ((front_str == String.Empty || tmp_str.IndexOf(front_str) == 0))
                    {
                        // 接頭文字数分を削る
                        tmp_str = tmp_str.Substring(front_str.Length);
                        tmp_count += front_str.Length;

                        int[] form_data = format.get_form_data(i);
                        String[] after_data = format.get_after_str(i);

                        for (int j = 0; j < form_data.Length; j++)
                        {
                            // データ番号有りの場合
                            if (form_data[j] != 0)
                            {
                                // データ取得数より取得文字が多い場合は不一致
                                if (form_data[j] > common.int_str_judge(tmp_str))
                                {
                                    // The width was compared with what common.int_str_judge
                                    // returns for the remaining text; a width above that value
                                    // rejects this layout and the search moves to the next one.
                                    tmp_flg = false;
                                    break;
                                }
                                else
                                {
                                    // Digits are gathered without separators for date_form_check,
                                    // while tmp_count also counts each separator so date_str keeps
                                    // it. A non-empty separator must follow at once or the layout
                                    // is rejected; a zero-width slot's separator is never looked
                                    // at.
                                    tmp_data_str += tmp_str.Substring(0, form_data[j]);
                                    tmp_str = tmp_str.Substring(form_data[j]);
                                    tmp_count += form_data[j];

                                    // 区切り文字が無い場合は無し、または区切り文字が有る場合
                                    if (after_data[j] == String.Empty || tmp_str.IndexOf(after_data[j]) == 0)
                                    {
                                        // 区切り文字分を削る
                                        tmp_str = tmp_str.Substring(after_data[j].Length);
                                        tmp_count += after_data[j].Length;
                                    }
                                    else
                                    {
                                        tmp_flg = false;
                                        break;
                                    }
                                }
                            }
                        }

                        // A layout can fit by shape yet fail the digit test and the loop goes on,
                        // e.g. 20231305 fits layout 0 by shape but fails on month 13.
                        if (tmp_flg && date_form_check(i,tmp_data_str))
                        {
                            count = tmp_count;
                            // date_str is cut from the original str, so it keeps the prefix and
                            // separators that date_form_change expects to skip for this kind.
                            date_str = str.Substring(0, tmp_count);
                            kind = i;

                            return true;
                        }
                    }
                    
                }
            }
            // No checked layout fits; count, kind and date_str keep the values the caller passed
            // in.
            return false;       
        }

        // 日付フォーマット
        public DateForm format = new DateForm();

        /// <summary>
        /// Ordered list of layouts whose position is the kind used everywhere. Count mirrors the
        /// list size and is set only by Add; getters treat an index at or past the end as missing
        /// and return an empty or all-zero default, so indexes must not be negative.
        /// </summary>
        public class DateForm
        {

            // データの数
            public int Count = 0;

            // 設定値によっては、リストの数が違う事がある為、手入力のデータをここで一旦保存する。
            private List<Date_Form_Data> date_form = new List<Date_Form_Data>();

            // 選択中の項目のインデックス値
            private int select_index = 1;

            // 見本データ
            private static String sample_data
                = "(年号)年月日" + sep_main_char + "0" + sep_sub_char + "2" + sep_sub_char
                + "2" + sep_sub_char + "2" + sep_sub_char + "0" + sep_sub_char + "0" + sep_sub_char + "0"
                + sep_main_char + "平成" + sep_main_char
                + sep_sub_char + "年" + sep_sub_char + "月"
                + sep_sub_char + "日" + sep_sub_char + sep_sub_char + sep_sub_char
                + sep_main_char + true.ToString();

            // 日付フォーマットを追加する
            public void Add(String str)
            {
                int start_count = date_form.Count;
                // A record that fails to parse is not kept: its constructor shows a message and
                // throws, the exception is swallowed here, and Count stays as it was.
                try
                {
                    //ﾌｨｰﾙﾄﾞに値追加
                    date_form.Add(new Date_Form_Data(str));

                    // 日付フォーマットの数を取得
                    Count = date_form.Count;
                }
                catch
                {
                    if (start_count < date_form.Count)
                    {
                        // 追加した値を削除
                        date_form.RemoveAt(date_form.Count - 1);

                        // 項目数の数を取得
                        Count = date_form.Count;
                    }
                }
            }

            // データを取得する
            public int[] get_form_data(int index)
            {
                // Returns the stored array itself, not a copy, so a caller that writes into it
                // changes the layout; out of range yields seven zero widths.
                if (index < date_form.Count)
                {
                    return date_form[index].date_form_data;
                }
                return new int[para_count];
            }

            // 設定保存用のデータを返す
            public String get_setting_data(int index)
            {
                // The text returned is in the same record form Add accepts, so saving and
                // re-adding an entry reproduces it.
                if (index < date_form.Count)
                {
                    return date_form[index].get_data();
                }
                return String.Empty;
            }

            // 選択中項目のインデックスを格納
            public void set_index(int index)
            {
                // select_index starts at 1 and is only stored and returned; nothing here checks it
                // against Count.
                select_index = index;
            }

            // 選択中項目のインデックスを取得
            public int get_index()
            {
                return select_index;
            }

            // 呼び出し主である項目名を返す
            public string get_title(int index)
            {
                if (index < date_form.Count)
                {
                    return date_form[index].title;
                }
                return String.Empty;
            }
            // チェックは入っているか否か
            public bool get_check(int index)
            {
                if (index < date_form.Count)
                {
                    return date_form[index].check_flg;
                }
                return false;
            }
            /// <summary>
            /// Out-of-range indexes are ignored; the flag decides whether date_form_match_check
            /// considers the layout.
            /// </summary>
            public void set_check(int index, bool flg)
            {
                if (index < date_form.Count)
                {
                    date_form[index].check_flg = flg;
                }
            }
            // 接頭字
            public string get_front_str(int index)
            {
                if (index < date_form.Count)
                {
                    return date_form[index].front_str;
                }
                return String.Empty;
            }
            // 区切り文字
            public string[] get_after_str(int index)
            {
                if (index < date_form.Count)
                {
                    return date_form[index].after_str;
                }
                // Seven empty separators, one per slot, so a loop over seven slots still finds a
                // separator for each.
                return new string[] { "", "", "", "", "", "", "" };
            }

            /// <summary>
            /// Adds thirteen default layouts in a fixed order that sets match priority; each record
            /// reads title/widths/prefix/separators/flag, e.g. 和暦[H.] has widths 0:2:2:2:0:0:0,
            /// prefix H. and a dot after year and month.
            /// </summary>
            public void init_data_Add()
            {
                Add("区切り無し[西暦(4桁)]/2:2:2:2:0:0:0//::::::/True");
                Add("区切り無し[西暦(2桁)]/0:2:2:2:0:0:0//::::::/True");
                Add("区切り無し[月日]/0:0:2:2:0:0:0//::::::/False");
                Add("年月日[西暦4桁]/2:2:2:2:0:0:0//:年:月:日:::/True");
                Add("年月日[西暦2桁]/0:2:2:2:0:0:0//:年:月:日:::/True");
                Add("月日/0:0:2:2:0:0:0//::月:日:::/False");
                Add("ドット区切り[西暦4桁]月日/2:2:2:2:0:0:0//:.:.::::/False");
                Add("ドット区切り[西暦'+2桁]/0:2:2:2:0:0:0/'/:.:.::::/False");
                Add("ドット区切り/0:0:2:2:0:0:0//::.::::/False");
                Add("和暦[H.]/0:2:2:2:0:0:0/H./:.:.::::/True");
                Add("和暦[平成]/0:2:2:2:0:0:0/平成/:年:月:日:::/True");
                Add("和暦[S.]/0:2:2:2:0:0:0/S./:.:.::::/False");
                Add("和暦[昭和]/0:2:2:2:0:0:0/昭和/:年:月:日:::/False");
            }

            // 日付フォーマットデータ1項目
            private class Date_Form_Data
            {
                public String title = String.Empty;
                /// <summary>
                /// A width of 0 means the layout lacks that part; after_str holds the text expected
                /// after each slot.
                /// </summary>
                public int[] date_form_data = new int[para_count];
                public String front_str = String.Empty;
                public String[] after_str = new string[para_count];
                public int date_form_digit;
                public bool check_flg;

                /// <summary>
                /// Parses title/widths/prefix/separators/flag split on the shared separators. A
                /// missing slash or a non-numeric width shows a message with the bad text and a
                /// sample, then throws ArgumentException, so a constructed object always has all
                /// five parts read.
                /// </summary>
                public Date_Form_Data(String data_str)
                {
                    String tmp_data_str = data_str;
                    int index = -1;
                    bool ins = false;
                    try
                    {
                        if (-1 != (index = tmp_data_str.IndexOf(sep_main_char)))
                        {
                            title = tmp_data_str.Substring(0, index);
                            tmp_data_str = tmp_data_str.Substring(index + 1);
                        }
                        else { goto ErrorFound; }

                        if (-1 != (index = tmp_data_str.IndexOf(sep_main_char)))
                        {
                            String str2 = tmp_data_str.Substring(0, index);
                            tmp_data_str = tmp_data_str.Substring(index + 1);

                            // Values are taken up to each colon; once no colon remains the rest is
                            // parsed again for every later slot, so 2:2:2 gives seven widths of 2,
                            // and values past the seventh are ignored.
                            for (int i = 0; (i < para_count); i++)
                            {
                                if (-1 != (index = str2.IndexOf(sep_sub_char)))
                                {
                                    date_form_data[i] = int.Parse(str2.Substring(0, index));
                                    str2 = str2.Substring(index + 1);
                                }
                                else
                                {
                                    date_form_data[i] = int.Parse(str2);
                                }
                            }
                        }
                        else { goto ErrorFound; }

                        if (-1 != (index = tmp_data_str.IndexOf(sep_main_char)))
                        {
                            front_str = tmp_data_str.Substring(0, index);
                            tmp_data_str = tmp_data_str.Substring(index + 1);
                        }
                        else { goto ErrorFound; }

                        if (-1 != (index = tmp_data_str.IndexOf(sep_main_char)))
                        {
                            String str2 = tmp_data_str.Substring(0, index);
                            tmp_data_str = tmp_data_str.Substring(index + 1);

                            // Separators follow the same rule as the widths, so a shorter list
                            // repeats its last piece.
                            for (int i = 0; (i < para_count); i++)
                            {
                                if (-1 != (index = str2.IndexOf(sep_sub_char)))
                                {
                                    after_str[i] = str2.Substring(0, index);
                                    str2 = str2.Substring(index + 1);
                                }
                                else
                                {
                                    after_str[i] = str2;
                                }
                            }
                        }
                        else { goto ErrorFound; }

                        // The flag is whatever follows the fourth slash; it is true when that text
                        // contains true in any letter case, so True and TRUE both count and
                        // anything else leaves it false.
                        if (-1 != tmp_data_str.ToLower().IndexOf(true.ToString().ToLower()))
                        {
                            check_flg = true;
                        }
                        // エラー無し
                        ins = true;
                    }
                    catch
                    {

                    }
                // Both goto jumps and a caught exception arrive here with ins still false.
                ErrorFound:
                    if (!ins)
                    {
                        String err_str = "DATEのフォーマット設定に誤りがあります。\n間違い部分：「" + data_str + "」\n例："
                            + sample_data + "」";
                        MessageBox.Show(err_str, "DATEフォーマット登録エラー", MessageBoxButtons.OK);
                        // Throwing is what lets Add drop the entry after the user has seen the
                        // message.
                        throw new ArgumentException("Parameter cannot be null", "original");
                    }
                }

                /// <summary>
                /// Rebuilds the record in the constructor's form, e.g.
                /// 和暦[H.]/0:2:2:2:0:0:0/H./:.:.::::/True, with the flag written as True or False.
                /// </summary>
                public String get_data()
                {
                    String retern_str = String.Empty;

                    // 項目名
                    retern_str += title;
                    retern_str += sep_main_char;
                    // データ
                    for (int i = 0; i < para_count; i++)
                    {
                        if (i == para_count - 1)
                        {
                            retern_str += date_form_data[i].ToString();
                        }
                        else
                        {
                            retern_str += date_form_data[i].ToString() + sep_sub_char;
                        }
                    }
                    retern_str += sep_main_char;
                    // 接頭字
                    retern_str += front_str;
                    retern_str += sep_main_char;
                    // 区切り文字
                    for (int i = 0; i < para_count; i++)
                    {
                        if (i == para_count - 1)
                        {
                            retern_str += after_str[i];
                        }
                        else
                        {
                            retern_str += after_str[i] + sep_sub_char;
                        }
                    }
                    retern_str += sep_main_char;
                    // チェック
                    retern_str += check_flg.ToString();

                    return retern_str;
                }
            }
        }

        // 年号
        public EraData era_name = new EraData();

        /// <summary>
        /// List of eras, each a main name as the gg pattern writes it and a list of accepted
        /// spellings; the position of a spelling in its list is what maps a short form such as H.
        /// onto S. or R. of another era.
        /// </summary>
        public class EraData
        {
            // データの数
            public int Count = 0;

            // 年号を追加する
            public void Add(String str)
            {
                int start_count = date_era_name.Count;
                try
                {
                    //ﾌｨｰﾙﾄﾞに値追加
                    date_era_name.Add(new Date_Era_Name(str));

                    // 年号の数を取得
                    Count = date_era_name.Count;
                }
                catch
                {
                    if (start_count < date_era_name.Count)
                    {
                        // 追加した値を削除
                        date_era_name.RemoveAt(date_era_name.Count - 1);

                        // 項目数の数を取得
                        Count = date_era_name.Count;
                    }
                }
            }

            // 設定保存用のデータを返す
            public String get_setting_data(int index)
            {
                if (index < date_era_name.Count)
                {
                    return date_era_name[index].get_data();
                }
                return String.Empty;
            }

            // 設定を検索して、一致する元号のインデックスを返す
            public int get_era_index(String str)
            {
                // Returns the first era with an exact, case-sensitive match among its spellings,
                // or -1; with the defaults H. gives 1 and R gives 0, while an empty string gives
                // -1 because no default spelling is empty.
                int era_index = -1;
                for (int i = 0; i < date_era_name.Count; i++)
                {
                    for (int j = 0; j < date_era_name[i].match_name.Count; j++)
                    {
                        if (str.Equals(date_era_name[i].match_name[j]))
                        {
                            era_index = i;
                            break;
                        }
                    }

                    if (era_index != -1)
                    {
                        break;
                    }
                }
                return era_index;
            }

            public String get_era_str(int index)
            {
                // Index -1 yields an empty string, like any index past the end.
                if (index != -1 && index < date_era_name.Count)
                {
                    return date_era_name[index].main_str;
                }
                return String.Empty;
            }

            public int get_era_sub_index(int index, String str)
            {
                // Finds the position of str in the spelling list of era index, looking the era up
                // by str first when index is -1; a spelling not in the list yields 0, the main
                // spelling, and an index past the end yields -1; e.g. (1, H.) gives 1.
                int sub_index = 0;

                if (index == -1) 
                {
                    index = get_era_index(str);
                }

                if (index < date_era_name.Count)
                {
                    for (int j = 0; j < date_era_name[index].match_name.Count; j++)
                    {
                        if (str.Equals(date_era_name[index].match_name[j]))
                        {
                            sub_index = j;
                            break;
                        }
                    }
                    return sub_index;
                }
                return -1;
            }

            public String get_era_sub_str(int main_index, int sub_index)
            {
                // The upper bound of both indexes is checked, so an era with fewer spellings gives
                // an empty result rather than an error.
                if (main_index != -1 && main_index < date_era_name.Count && sub_index < date_era_name[main_index].match_name.Count)
                {
                    return date_era_name[main_index].match_name[sub_index];
                }             
                return String.Empty;
            }

            /// <summary>
            /// Each default era lists its main name first, then X. and X, so in all four position 1
            /// is the dotted short form.
            /// </summary>
            public void init_data_Add()
            {
                Add("令和/令和:R.:R");
                Add("平成/平成:H.:H");
                Add("昭和/昭和:S.:S");
                Add("大正/大正:T.:T");
            }

            /// <summary>
            /// List order sets lookup priority in get_era_index.
            /// </summary>
            private List<Date_Era_Name> date_era_name = new List<Date_Era_Name>();

            // 年号データ1項目
            private class Date_Era_Name
            {
                public String main_str = String.Empty;
                public List<String> match_name = new List<String>();

                /// <summary>
                /// Text before the first slash is the main name; text up to a second slash, or to
                /// the end, is split on colons, and anything after a second slash is ignored. A
                /// missing slash shows a message and throws, which Add catches.
                /// </summary>
                public Date_Era_Name(String str)
                {
                    int index = -1;
                    String init_str = str;
                    bool ins = false;
                    try
                    {
                        if (-1 != (index = str.IndexOf(sep_main_char)))
                        {
                            main_str = str.Substring(0, index);
                            str = str.Substring(index + 1);
                        }
                        else { goto ErrorFound; }

                        String str2;
                        if (-1 != (index = str.IndexOf(sep_main_char)))
                        {
                            str2 = str.Substring(0, index);
                            str = str.Substring(index + 1);
                        }
                        else
                        {
                            str2 = str;
                        }

                        // Every piece before a colon is kept, even an empty one, but a trailing
                        // empty piece is dropped, so 令和:R.:R: and 令和:R.:R give the same three
                        // spellings.
                        while (-1 != (index = str2.IndexOf(sep_sub_char)))
                        {
                            match_name.Add(str2.Substring(0, index));
                            str2 = str2.Substring(index + 1);
                        }
                        if (str2 != String.Empty)
                        {
                            match_name.Add(str2);
                        }
                        // エラー無し
                        ins = true;
                    }
                    catch
                    {

                    }
                ErrorFound:    
                    if(!ins)
                    {
                        String err_str = "DATEの年号設定に誤りがあります。\n間違い部分：「" + init_str + "」";
                        MessageBox.Show(err_str, "DATE年号設定登録エラー", MessageBoxButtons.OK);
                        throw new ArgumentException("Parameter cannot be null", "original");
                    }
                }

                /// <summary>
                /// Writes each spelling followed by a colon, e.g. 令和/令和:R.:R:, which the
                /// constructor reads back to the same list because it drops the trailing empty
                /// piece.
                /// </summary>
                public String get_data()
                {
                    String retern_str = String.Empty;
                    
                    // 年号名用の文字列
                    retern_str += main_str;
                    retern_str += sep_main_char;

                    for (int i = 0; i < match_name.Count; i++)
                    {
                        retern_str += match_name[i];
                        retern_str += sep_sub_char;
                    }

                    return retern_str;
                }
                
            }
        }
    }
}
