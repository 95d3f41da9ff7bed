/*
 * xUnit tests of the date handling in DateFormData: round-tripping format and era setting strings,
 * finding a date at the start of a name, converting between western and era formats, and the
 * single-job guard in Exec_Info. Each test builds a fresh DateFormData through NewDateFormData, so
 * the kind numbers used here (0, 8, 9, 3) are positions in the built-in format list. The ref
 * outputs of date_form_match_check are reused across calls, and each call overwrites them.
 */
using System;
using FileNameConverter;
using Xunit;

namespace FileNameConverter.Tests
{
    public class DateFormDataTests
    {
        // The program's own set-up: the built-in formats and eras.
        internal static DateFormData NewDateFormData()
        {
            // The built-in lists are loaded before anything else, as in Main, so user entries
            // added later land after them.
            DateFormData date_form = new DateFormData();
            date_form.format.init_data_Add();
            date_form.era_name.init_data_Add();
            return date_form;
        }

        [Fact]
        public void A_user_format_entry_is_added_and_saved_back_unchanged()
        {
            DateFormData date_form = NewDateFormData();
            // A format setting string of slash-separated fields; the test only checks that it is
            // stored and given back as is.
            string entry = "ドット区切り[平成]/0:2:2:2:0:0:0/平成/:.:.::::/True";

            date_form.format.Add(entry);

            // Add appends, so the new entry sits at Count - 1.
            Assert.Equal(entry, date_form.format.get_setting_data(date_form.format.Count - 1));
        }

        [Fact]
        public void Eras_are_found_by_alias_and_map_an_alias_to_the_same_alias_of_another_era()
        {
            DateFormData date_form = NewDateFormData();
            // Eras can be looked up by an alias such as "H." as well as by the full name; an
            // unknown alias gives -1.
            int heisei = date_form.era_name.get_era_index("H.");
            int showa = date_form.era_name.get_era_index("昭和");

            Assert.Equal("平成", date_form.era_name.get_era_str(heisei));
            Assert.Equal(-1, date_form.era_name.get_era_index("X."));
            // The position of "H." in Heisei's alias list is looked up, and Showa's alias at that
            // same position is "S.".
            Assert.Equal("S.", date_form.era_name.get_era_sub_str(showa, date_form.era_name.get_era_sub_index(heisei, "H.")));

            int count = date_form.era_name.Count;
            // An era entry that duplicates an existing one is still accepted and appended at index
            // count.
            date_form.era_name.Add(date_form.era_name.get_setting_data(heisei));
            Assert.Equal(count + 1, date_form.era_name.Count);
            Assert.Equal(date_form.era_name.get_setting_data(heisei), date_form.era_name.get_setting_data(count));
        }

        [Fact]
        public void The_date_at_the_start_of_a_name_is_detected_by_an_enabled_format()
        {
            DateFormData date_form = NewDateFormData();
            int count = 0;
            int kind = -1;
            string date_str = string.Empty;

            // The eight digits match format 0, so count is 8 and the rest of the name starts at
            // "_aaa".
            Assert.True(date_form.date_form_match_check("20170917_aaa_005.txt", ref count, ref kind, ref date_str));
            Assert.Equal(0, kind);
            Assert.Equal(8, count);
            Assert.Equal("20170917", date_str);

            Assert.True(date_form.date_form_match_check("H.29.09.17_bbb.txt", ref count, ref kind, ref date_str));
            Assert.Equal("和暦[H.]", date_form.format.get_title(kind));
            Assert.Equal("H.29.09.17", date_str);

            // Month 13 is rejected, so no format matches.
            Assert.False(date_form.date_form_match_check("20171317_x", ref count, ref kind, ref date_str));
            // Seven digits are too few for a date.
            Assert.False(date_form.date_form_match_check("2017091_x", ref count, ref kind, ref date_str));

            // 09.17 is read only by ドット区切り, which is off until it is checked.
            Assert.False(date_form.date_form_match_check("09.17_x", ref count, ref kind, ref date_str));
            // This enables format 8, ドット区切り, which is off by default.
            date_form.format.set_check(8, true);
            Assert.True(date_form.date_form_match_check("09.17_x", ref count, ref kind, ref date_str));
            Assert.Equal(8, kind);
        }

        [Fact]
        public void Dates_are_converted_between_western_and_era_formats()
        {
            DateFormData date_form = NewDateFormData();

            // Format 0 to format 9: 2017 is Heisei 29 (2017 - 1988), giving H.29.09.17.
            Assert.Equal("H.29.09.17", date_form.date_form_change("20170917", "20170917", 0, 9));
            // The reverse direction goes from format 9 to 年月日 format 3.
            Assert.Equal("2017年09月17日", date_form.date_form_change("H.29.09.17", "20170917", 9, 3));
            // The century missing from a two-digit year comes from revise_str.
            Assert.Equal("20170917", date_form.date_form_change("170917", "2015", 1, 0));
            // A date outside the target format's era is written with the same alias of its own era.
            Assert.Equal("S.63.01.05", date_form.date_form_change("19880105", "1988", 0, 9));
            // 2020 is Reiwa 2, written with R., the alias at the same position as H.
            Assert.Equal("R.02.01.05", date_form.date_form_change("20200105", "2020", 0, 9));
            // An era that is not registered has no alias, so the date is written without one.
            Assert.Equal("45.07.29", date_form.date_form_change("19120729", "1912", 0, 9));
        }

        [Fact]
        public void Only_one_job_runs_until_it_is_cleared()
        {
            Exec_Info exec_info = new Exec_Info();

            // SetKind succeeds only while no job is set. The second call fails, and exec_kind
            // keeps the first job.
            Assert.True(exec_info.SetKind((int)Exec_Info.kind.manual));
            Assert.False(exec_info.SetKind((int)Exec_Info.kind.auto));
            Assert.Equal((int)Exec_Info.kind.manual, exec_info.exec_kind);

            // Clear frees the slot so that another job can be set.
            exec_info.Clear();
            Assert.True(exec_info.SetKind((int)Exec_Info.kind.auto));
        }
    }
}
