namespace GalviVio
{
    //A file or folder on the FTP server (file) and where it goes on this machine (file1).
    public class filesftp
    {
        public string file;
        public string file1;

        /// <summary>
        /// Both paths are kept as given; nothing checks or joins them.
        /// </summary>
        public filesftp(string file, string file1)
        {
            this.file = file;
            this.file1 = file1;
        }
    }
}
