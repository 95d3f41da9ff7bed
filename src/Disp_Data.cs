/*
 * Carries one display update tagged by an int kind: one constructor fills title and path, the
 * other fills max, and any field it does not set keeps its default of empty text or zero.
 */
using System;

namespace FileNameConverter
{
    class Disp_Data
    {
        public Disp_Data(int kind, string title, string path)
        {
            this.kind = kind;
            this.title = title;
            this.path = path;
        }
        public Disp_Data(int kind, int max)
        {
            this.kind = kind;
            this.max = max;
        }
        public int kind;
        public enum disp_kind
        {
            value_change = 0,
            progress = 1,
        }
        public int max;
        public string title = String.Empty;
        public string path = String.Empty;
    }
}
