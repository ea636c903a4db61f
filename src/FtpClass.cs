/*
 * Wraps FTP access to one fixed directory on the update server named in the application settings:
 * listing its file names, reading a file's size and timestamp, and downloading a file with
 * progress and cancellation. Every operation goes through connect, which builds a fresh
 * passive-mode request, so no connection is shared between calls. Download calls GetFileSize and
 * GetTimeStamp first, so one download opens three separate requests. Listing and download failures
 * are rethrown as ApplicationException carrying only the original message, while the size and
 * timestamp calls let exceptions pass through unchanged.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Collections.Generic;
using System.ComponentModel;

namespace HomePatrol_Sentinel
{
    class FtpClass
    {
        /// <summary>
        /// The URI is the UpdateServer setting, the fixed directory and FileName; a null FileName
        /// concatenates as an empty string, so the request then targets the directory itself.
        /// </summary>
        private FtpWebRequest connect(string FileName)
        {
            Uri uri 
                = new Uri("ftp://" + Properties.Settings.Default.UpdateServer + "/BCDx36HP/" + FileName);

            FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(uri);
            ftpRequest.Credentials
                = new NetworkCredential("FTP_USER_PLACEHOLDER", "FTP_PASSWORD_PLACEHOLDER");
            // With no proxy and keep-alive off, each request opens and closes its own control
            // connection.
            ftpRequest.Proxy       = null;
            ftpRequest.KeepAlive   = false;
            ftpRequest.UsePassive  = true;
            ftpRequest.Timeout     = 10000;      // 10 sec
            ftpRequest.ReadWriteTimeout = 30000; // 30 sec

            return ftpRequest;
        }

        /// <summary>
        /// Carriage returns are removed and the text is split on line feeds, so a listing such as
        /// "a\r\nb\r\n" becomes "a", "b" and a final empty string.
        /// </summary>
        public List<string> GetFileList()
        {
            FtpWebResponse ftpResponse = null;
            StreamReader wrStream = null;
            string addrString;

            try
            {
                FtpWebRequest ftpRequest = connect(null);
                ftpRequest.Method    = WebRequestMethods.Ftp.ListDirectory;

                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                wrStream    = new StreamReader(ftpResponse.GetResponseStream(),
                                               Encoding.ASCII);
                addrString = wrStream.ReadToEnd();
            }
            catch (Exception err)
            {
                // Only the message is kept; the original exception type and stack trace are not
                // carried along.
                throw new ApplicationException(err.Message);
            }
            finally
            {
                // Either object may still be null when the request failed early, hence the checks
                // before closing.
                if (wrStream != null)
                    wrStream.Close();
                if (ftpResponse != null)
                    ftpResponse.Close();
            }

            addrString = addrString.Replace("\r", "");
            List<string> getAddr = new List<string>();

            getAddr.AddRange(addrString.Split(new char[] { '\n' }));

            return getAddr;
        }

        /// <summary>
        /// The size comes from ContentLength of the GetFileSize response; an exception from
        /// GetResponse propagates unwrapped.
        /// </summary>
        public long GetFileSize(string FileName)
        {
            FtpWebRequest ftpRequest = connect(FileName);
            ftpRequest.Method        = WebRequestMethods.Ftp.GetFileSize;

            FtpWebResponse ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
            long fileSize = ftpResponse.ContentLength;
            ftpResponse.Close();

            return fileSize;
        }

        public DateTime GetTimeStamp(string FileName)
        {
            FtpWebRequest ftpRequest = connect(FileName);
            ftpRequest.Method        = WebRequestMethods.Ftp.GetDateTimestamp;

            FtpWebResponse ftpResponse
                                     = (FtpWebResponse)ftpRequest.GetResponse();

            DateTime timeStamp = ftpResponse.LastModified;
            ftpResponse.Close();

            return timeStamp;
        }

        /// <summary>
        /// Streams Source into Destination plus ".tmp", for example "list.txt.tmp", and replaces
        /// Destination only once the whole file has arrived, so a failed or cancelled download
        /// leaves an existing Destination as it was. The worker must have progress reporting
        /// enabled, since ReportProgress is called for every chunk.
        /// </summary>
        public void Download(string Source, string Destination, 
                             BackgroundWorker worker,
                             DoWorkEventArgs e )
        {
            string temporaryDestination = Destination + ".tmp";

            long fileSize     = GetFileSize(Source);
            DateTime timeStamp = GetTimeStamp(Source);

            // No Method is set, so the request uses FtpWebRequest's default, DownloadFile.
            FtpWebRequest ftpRequest = connect(Source);

            FtpWebResponse ftpResponse           = null;
            Stream responseStream                = null;
            FileStream writeStream               = null;

            try
            {
                ftpResponse    = (FtpWebResponse)ftpRequest.GetResponse();
                responseStream = ftpResponse.GetResponseStream();
                writeStream    = new FileStream( temporaryDestination, 
                                                 FileMode.Create,
                                                 FileAccess.Write );

                long readBytes = 0;
                byte[] buffer = new byte[4 * 1024];
                int nLength;
                // Progress is a whole percentage of the size fetched earlier: 6144 of 12288 bytes
                // reports 50. The loop ends either when Read returns 0, breaking with nLength at
                // 0, or when cancellation is requested after a chunk was written, leaving nLength
                // non-zero.
                do
                {
                    nLength = responseStream.Read(buffer, 0, buffer.Length);
                    if (nLength == 0) break;

                    readBytes += nLength;
                    worker.ReportProgress((int)(readBytes * 100 / fileSize));
                    writeStream.Write(buffer, 0, nLength);
                } while(!worker.CancellationPending);

                // A non-zero nLength can only mean the loop left through the cancellation check,
                // so the partial temp file is discarded and Destination is not touched.
                if (nLength != 0)
                {
                    writeStream.Close();
                    responseStream.Close();
                    ftpResponse.Close();
                    FileLib.ForceDelete(temporaryDestination);

                    // if user canceled
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception err)
            {
                if (writeStream != null)
                {
                    writeStream.Close();
                    FileLib.ForceDelete(temporaryDestination);
                }
                if (ftpRequest    != null) ftpRequest.Abort();

                throw new ApplicationException(err.Message);
            }

            if (writeStream    != null) writeStream.Close();
            if (responseStream != null) responseStream.Close();
            if (ftpResponse    != null) ftpResponse.Close();

            // File.Move fails when the target exists, so the old Destination is deleted first.
            if (File.Exists(Destination))
            {
                File.Delete(Destination);
            }
            File.Move(temporaryDestination, Destination);
            // All three file times take the server's modification time instead of the download
            // time.
            File.SetCreationTime(Destination,   timeStamp);
            File.SetLastAccessTime(Destination, timeStamp);
            File.SetLastWriteTime(Destination,  timeStamp);
            FileLib.AllowFullAccess(Destination);

        } // Of Method Download
    } // Of Class FtpClass
} // Of project
