/*
 * Decompresses a gzip file into a plain file, and compresses a plain file into a gzip file, using
 * GZipStream over FileStreams. Extend streams the data through a fixed 64 KiB buffer. Compress
 * reads the whole source into memory before writing it out. Both methods turn any failure into an
 * ApplicationException that carries the inner message. Both close every stream they opened in a
 * finally block.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace HomePatrol_Sentinel
{
    public static class GzCompression
    {
        public static void Extend(string gzipFile, string outFile)
        {
            System.IO.FileStream fs = null;
            System.IO.Compression.GZipStream gzip = null;
            System.IO.FileStream outputFs = null;
            try
            {
                fs = new System.IO.FileStream(gzipFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                gzip = new System.IO.Compression.GZipStream(fs, System.IO.Compression.CompressionMode.Decompress);
                // Any existing output is removed through FileLib before FileMode.Create opens the
                // path again.
                FileLib.ForceDelete(outFile);
                outputFs = new System.IO.FileStream(outFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);

                System.Byte[] buffer = new System.Byte[65536];
                int l;
                while (true)
                {
                    // Read returns up to 65536 decompressed bytes per call. Only a return of 0
                    // marks the end of the data. A short read just writes fewer bytes and loops
                    // again.
                    l = gzip.Read(buffer, 0, buffer.Length);
                    if (l == 0)
                    {
                        break;
                    }
                    outputFs.Write(buffer, 0, l);
                }
            }
            catch (System.Exception ex)
            {
                throw new ApplicationException("Extending gz file was failure.\n" + ex.Message);
            }
            finally
            {
                if (outputFs != null)
                {
                    outputFs.Close();
                    // This runs in finally, so the access change is applied even if decompression
                    // failed after the output was opened. It comes after Close, so the file is no
                    // longer held open when its access is changed.
                    FileLib.AllowFullAccess(outFile);
                }
                if (gzip != null)
                {
                    gzip.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        public static void Compress(string compFile, string gzipFile)
        {
            System.IO.FileStream fs = null;
            System.IO.FileStream outputFs = null;
            System.IO.Compression.GZipStream gzip = null;
            try
            {
                fs = new System.IO.FileStream(compFile, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // The buffer is sized from the file length, so the whole source sits in memory at
                // once. An empty file gives a zero-length write.
                System.Byte[] buffer = new System.Byte[fs.Length];
                fs.Read(buffer, 0, buffer.Length);
                fs.Close();
                outputFs = new System.IO.FileStream(gzipFile, System.IO.FileMode.Create);
                gzip = new System.IO.Compression.GZipStream(outputFs, System.IO.Compression.CompressionMode.Compress);
                gzip.Write(buffer, 0, buffer.Length);
            }
            catch (System.Exception ex)
            {
                throw new ApplicationException("Compressing gz file was failure.\n" + ex.Message);
            }
            finally
            {
                // The gzip stream is closed before its FileStream because closing it flushes the
                // last compressed block and the gzip trailer. Closing the file first would leave a
                // truncated archive.
                if (gzip != null)
                {
                    gzip.Close();
                }
                if (outputFs != null)
                {
                    outputFs.Close();
                }
                if (fs != null)
                {
                    fs.Close();
                }
            }        
        }
    }
}
