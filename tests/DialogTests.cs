using System;
using System.Linq;
using System.Windows.Forms;
using FileNameConverter;
using Xunit;

namespace FileNameConverter.Tests
{
    // The error paths show modal MessageBoxes; every test that reaches one sits here, so none run in parallel.
    public class DialogTests
    {
        // Runs action, closing each dialog it opens; returns how many were closed.
        private static int CloseDialogs(Action action)
        {
            int closed = 0;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    form.Close();
                    closed++;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return closed;
        }

        [Fact]
        public void A_malformed_format_or_era_entry_is_reported_and_skipped()
        {
            DateFormData date_form = DateFormDataTests.NewDateFormData();
            int format_count = date_form.format.Count;
            int era_count = date_form.era_name.Count;

            Assert.Equal(1, CloseDialogs(() => date_form.format.Add("年月日/0:2:x:2:0:0:0/平成/:年:月:日:::/True")));
            Assert.Equal(1, CloseDialogs(() => date_form.era_name.Add("令和")));

            Assert.Equal(format_count, date_form.format.Count);
            Assert.Equal(era_count, date_form.era_name.Count);
        }

        [Fact]
        public void A_date_that_cannot_be_converted_gives_empty_after_its_dialog()
        {
            DateFormData date_form = DateFormDataTests.NewDateFormData();
            string result = null;

            Assert.Equal(1, CloseDialogs(() => result = date_form.date_form_change("2017", "2017", 0, 9)));
            Assert.Equal(string.Empty, result);

            // A date before the first era cannot be written in an era format.
            Assert.Equal(1, CloseDialogs(() => result = date_form.date_form_change("18000101", "1800", 0, 9)));
            Assert.Equal(string.Empty, result);
        }
    }
}
