/*
 * Pairs a file path with a list index and a directory flag, all set by the constructor.
 */
namespace FileNameConverter
{
    class Exec_List
    {
        public Exec_List(string file_path, int list_index, bool dir_flg)
        {
            this.file_path = file_path;
            this.list_index = list_index;
            this.dir_flg = dir_flg;
        }

        public string file_path;
        public int list_index;
        public bool dir_flg;

    }
}
