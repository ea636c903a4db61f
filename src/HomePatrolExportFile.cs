/*
 * Converts a favorites list to and from a portable export file. Export saves the list to a
 * temporary file in the system temp folder, appends a signature line, gzip-compresses it, XORs
 * every byte with a fixed value, and copies the result to the target path. Import runs those steps
 * in reverse, checks the signature, and merges each system into an existing list before saving it.
 * The temporary files are deleted on every path.
 */
using System;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// hpeファイルの生成
    /// hpeファイルの読み書きを行う。
    /// </summary>
    public static class HomePatrolExportFile
    {
        /// <summary>
        /// FavoriteRootをhpeに出力
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="FavoritesList"></param>
        public static void Export(string filename, FavoriteRoot FavoritesList)
        {
            string DataDir = Path.GetDirectoryName(filename);
            string fn = Path.GetFileNameWithoutExtension(filename);
            string dir = Path.GetTempPath() + @"\";

            string tempFilename = dir + fn + ".tmp";
            string compressedFilename = dir + fn + ".bin";

            try
            {
                // Leftovers from an earlier run are removed first, and so is the destination, so a
                // failed export leaves no old file under that name.
                FileLib.ForceDelete(filename);
                FileLib.ForceDelete(tempFilename);
                FileLib.ForceDelete(compressedFilename);

                FavoritesList.Save(tempFilename);
                FileLib.AppendSignature(tempFilename, "File\tHomePatrol Export File");
                GzCompression.Compress(tempFilename, compressedFilename);
                scramble(compressedFilename);

                // 公開フォルダにファイルをコピーする。
                File.Copy(compressedFilename, filename, true);
            }
            catch (Exception e)
            {
                // Any failure removes the partly written destination and rethrows as
                // ApplicationException with the original message appended.
                FileLib.ForceDelete(filename);
                throw new ApplicationException("Creating hpe file was failure." + "\n" + e.Message);
            }
            finally
            {
                FileLib.ForceDelete(tempFilename);
                FileLib.ForceDelete(compressedFilename);
            }
        }
        // 簡単な暗号化
        private static void scramble(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            int count = data.Length;
            for (int i = 0; i < count; i++)
            {
                // XOR with the same constant is its own inverse, which is why unscramble simply
                // calls scramble again.
                data[i] = (byte)(data[i] ^ 12);
            }
            File.WriteAllBytes(filename, data);
        }
        // 暗号戻し
        private static void unscramble(string filename)
        {
            scramble(filename);
        }
        /// <summary>
        /// hpeファイルの読み込み
        /// </summary>
        /// <param name="filename">ファイル名</param>
        /// <param name="des">hpeファイルを登録したftrootへのインスタンス</param>
        public static void Import(string filename, FavoriteRoot des)
        {
            string DataDir = Path.GetDirectoryName(filename);
            string fn = Path.GetFileNameWithoutExtension(filename);
            string dir = Path.GetTempPath() + @"\";

            string tempFilename = dir + fn + ".tmp";
            string compressedFilename = dir + fn + ".bin";

            try
            {
                FileLib.ForceDelete(tempFilename);
                FileLib.ForceDelete(compressedFilename);

                // The source is copied so the in-place unscrambling never modifies the original
                // file.
                File.Copy(filename, compressedFilename);

                unscramble(compressedFilename);
                GzCompression.Extend(compressedFilename, tempFilename);
                // A file whose decompressed content lacks the expected signature is rejected
                // before anything is loaded into des.
                if (!FileLib.IsValid(tempFilename, "File\tHomePatrol Export File"))
                {
                    throw new ApplicationException(filename + " is invalid");
                }
                FavoriteRoot root = new FavoriteRoot();
                root.Load(tempFilename);
                foreach (hpdbSystem system in root.flSystemList)
                {
                    // Systems are merged into des one at a time, and des is saved only after every
                    // system has been imported.
                    system.ImportTo(des);
                }
                des.Save();
            }
            catch (Exception e)
            {
                throw new ApplicationException("Reading hpe file was failure." + "\n" + e.Message);
            }
            finally
            {
                FileLib.ForceDelete(tempFilename);
                FileLib.ForceDelete(compressedFilename);
            }
        }
    }
}
