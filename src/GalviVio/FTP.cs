/*
 * Downloads files and reads folder listings, file sizes and timestamps over FTP, opening a fresh
 * FtpWebRequest through send for each call with the stored credentials, in binary and passive
 * mode. download first asks getFileSize for the total, then copies the response stream to disk in
 * bufferSize chunks. It raises FTPDownloadProgress with a percentage after each chunk and raises
 * FTPOpertionCompleted once the copy ends without an exception. Both events run synchronously on
 * the calling thread.
 */
using System;
using System.IO;
using System.Net;

namespace GalviVio
{
    public class DownloadProgressEventArgs : EventArgs
    {
        public int ProgressPercentage;

        public DownloadProgressEventArgs(int progressPercentage)
        {
            ProgressPercentage = progressPercentage;
        }
    }

    public class FTPOperationCompletedEventArgs : EventArgs
    {
    }

    //The FTP client: every remote path is joined to the host it was made with.
    public class FTP
    {
        public delegate void dlgFTPDownloadProgress(object sender, DownloadProgressEventArgs e);
        public delegate void dlgFTPOpertionCompleted(object sender, FTPOperationCompletedEventArgs e);
        public event dlgFTPDownloadProgress FTPDownloadProgress;
        public event dlgFTPOpertionCompleted FTPOpertionCompleted;

        private string host;
        private string user;
        private string pass;
        private int bufferSize = 2048;

        public FTP(string hostIP, string userName, string password)
        {
            host = hostIP;
            user = userName;
            pass = password;
        }

        private FtpWebResponse send(string remoteFile, string method)
        {
            FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(host + remoteFile);
            ftpRequest.Credentials = new NetworkCredential(user, pass);
            ftpRequest.UseBinary = true;
            ftpRequest.UsePassive = true;
            ftpRequest.Method = method;
            // The caller owns the returned response and must dispose it, as each method here does
            // with using.
            return (FtpWebResponse)ftpRequest.GetResponse();
        }

        //Saves the remote file at the local path.
        public void download(string remoteFile, string localFile)
        {
            // The size comes from a separate SIZE request and serves only to turn byte counts into
            // percentages.
            long size = long.Parse(getFileSize(remoteFile));
            long done = 0;
            if (FTPDownloadProgress != null)
                FTPDownloadProgress(this, new DownloadProgressEventArgs(0));
            // The local file is created, or truncated by FileMode.Create, only after the server
            // has answered the download request.
            using (FtpWebResponse ftpResponse = send(remoteFile, WebRequestMethods.Ftp.DownloadFile))
            using (Stream ftpStream = ftpResponse.GetResponseStream())
            using (FileStream localFileStream = new FileStream(localFile, FileMode.Create))
            {
                byte[] byteBuffer = new byte[bufferSize];
                int bytesRead;
                while ((bytesRead = ftpStream.Read(byteBuffer, 0, bufferSize)) > 0)
                {
                    localFileStream.Write(byteBuffer, 0, bytesRead);
                    done += bytesRead;
                    // The size check keeps an empty file from dividing by zero, so it reports only
                    // the first 0. With size 5000, reads of 2048, 2048 and 904 bytes report 40, 81
                    // and 100, because integer division truncates.
                    if (FTPDownloadProgress != null && size > 0)
                        FTPDownloadProgress(this, new DownloadProgressEventArgs((int)(done * 100 / size)));
                }
            }
            if (FTPOpertionCompleted != null)
                FTPOpertionCompleted(this, new FTPOperationCompletedEventArgs());
        }

        //The names in a remote folder, one for each line of the listing.
        public string[] directoryListSimple(string directory)
        {
            using (FtpWebResponse ftpResponse = send(directory, WebRequestMethods.Ftp.ListDirectory))
            using (StreamReader ftpReader = new StreamReader(ftpResponse.GetResponseStream()))
            {
                // Carriage returns are dropped and blank lines removed, so "a\r\nb\r\n" gives
                // ["a", "b"] and an empty listing gives an empty array.
                return ftpReader.ReadToEnd().Replace("\r", "").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        public string getFileSize(string fileName)
        {
            using (FtpWebResponse ftpResponse = send(fileName, WebRequestMethods.Ftp.GetFileSize))
            {
                // Returned as a decimal string, which download parses back into a long.
                return ftpResponse.ContentLength.ToString();
            }
        }

        public DateTime getFileCreatedDateTime(string fileName)
        {
            using (FtpWebResponse ftpResponse = send(fileName, WebRequestMethods.Ftp.GetDateTimestamp))
            {
                // The result is the modification time that the server reports for the file.
                return ftpResponse.LastModified;
            }
        }
    }
}
