/*
 * Holds two sets of FTP connection settings as public static fields, read without an instance;
 * each host comes from the matching app setting when present.
 */
namespace GalviVio
{
   public class ServerFtp_Credentials
    {
       
            public ServerFtp_Credentials()
            { }
            /// <summary>
            /// The fallback applies only when the key is missing; an empty configured value is
            /// kept.
            /// </summary>
            public static string host1 = System.Configuration.ConfigurationManager.AppSettings["host1"] ?? "ftp://203.0.113.10/public_html/staging";
            public static string User1 = "uploader@files.example";
            public static string pwd1 = "<FTP_PASSWORD_1>";


            public static string host = System.Configuration.ConfigurationManager.AppSettings["host"] ?? "ftp://203.0.113.10/public_html/";
            public static string User = "updates@files.example";
            public static string pwd = "<FTP_PASSWORD>";

       
    }
}
