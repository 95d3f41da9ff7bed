// Example start: finds the date at the start of each file name and rewrites it into the chosen date format.
using System;

namespace FileNameConverter
{
    class DateConvert
    {
        /// <summary>
        /// Marks the entry thread as a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // UTF-8 without a byte order mark, so the Japanese era and format text prints
            // correctly.
            Console.OutputEncoding = new System.Text.UTF8Encoding(false);
            DateFormData date_form = new DateFormData();
            date_form.format.init_data_Add();
            date_form.era_name.init_data_Add();

            // 変換先の日付形式
            int new_kind = int.Parse(args[0]);
            // Today's date is passed as revise_str; it supplies the century when a date has only a
            // two-digit year.
            String revise_str = DateTime.Now.ToString("yyyyMMdd");

            // Starts at 1 because args[0] is the target format. Options are handled in order, so
            // they only apply to names that come after them.
            for (int i = 1; i < args.Length; i++)
            {
                String arg = args[i];
                if (arg.StartsWith(ConfString.DATE_SELECT))
                {
                    date_form.format.Add(arg.Substring(ConfString.DATE_SELECT.Length));
                }
                else if (arg.StartsWith(ConfString.DATE_ERA_NAME))
                {
                    date_form.era_name.Add(arg.Substring(ConfString.DATE_ERA_NAME.Length));
                }
                else
                {
                    int count = 0;
                    int kind = -1;
                    String date_str = String.Empty;
                    if (date_form.date_form_match_check(arg, ref count, ref kind, ref date_str))
                    {
                        String new_date = date_form.date_form_change(date_str, revise_str, kind, new_kind);
                        // Example: with "20170917_aaa_005.txt" and new_kind 9, count is 8, and the
                        // output is "H.29.09.17" followed by "_aaa_005.txt".
                        Console.WriteLine(arg + " -> " + new_date + arg.Substring(count));
                    }
                    else
                    {
                        Console.WriteLine(arg + " : no date");
                    }
                }
            }
        }
    }
}
