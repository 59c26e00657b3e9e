using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace WelneVex
{
    /// <summary>
    /// A collection of functions for files, folders and file patterns.
    /// </summary>
    public class FileFunctions
    {
        /// <summary>
        /// The characters that a file name may not hold; a file pattern may hold the wildcards * and ?.
        /// </summary>
        private static readonly char[] invalidFilePatternChars = { '\\', '/', ':', '"', '<', '>', '|' };

        /// <summary>
        /// The result of CopyDirectory.
        /// </summary>
        public enum CopyDirectoryResult
        {
            Undefined,
            DirectoryCopyed,
            SourceEqualsDestination,
            SourceNotExists,
            DestinationAreSpecialFolder,
            DestinationContainsSource,
            ErrorCopyedFileObject
        }

        /// <summary>
        /// Creates the directory and its parents where it does not exist.
        /// </summary>
        public static void CreateDirectoryIfMissing(string pathName)
        {
            if (!Directory.Exists(pathName))
            {
                Directory.CreateDirectory(pathName);
            }
        }

        /// <summary>
        /// Deletes the directory with its content; errors are suppressed.
        /// </summary>
        /// <returns><b>True</b> if the directory is gone; <b>False</b> otherwise.</returns>
        public static bool DeleteDirectory(string pathName)
        {
            try
            {
                if (Directory.Exists(pathName))
                {
                    Directory.Delete(pathName, true);
                }
            }
            catch
            {
                // suppress exception
            }
            return !Directory.Exists(pathName);
        }

        /// <summary>
        /// Writes the text into the file; an existing file is overwritten.
        /// </summary>
        public static void WriteTextFile(string fileName, string text, Encoding encoding)
        {
            File.WriteAllText(fileName, text, encoding);
        }

        /// <summary>
        /// Appends the text at the end of the file; a missing file is created.
        /// </summary>
        public static void AppendTextInFile(string fileName, string text, Encoding encoding)
        {
            File.AppendAllText(fileName, text, encoding);
        }

        /// <summary>
        /// Trims the file pattern and removes the characters that a file pattern may not hold.
        /// </summary>
        public static string CleanFilePattern(string filePattern)
        {
            if (string.IsNullOrEmpty(filePattern))
            {
                return string.Empty;
            }
            return new string(filePattern.Where(c => !FilePatternContainsInvalidChar(c)).ToArray()).Trim();
        }

        /// <summary>
        /// Checks whether the character may not stand in a file pattern.
        /// </summary>
        public static bool FilePatternContainsInvalidChar(char character)
        {
            return invalidFilePatternChars.Contains(character);
        }

        /// <summary>
        /// Replaces each character that a file name may not hold by an underscore.
        /// </summary>
        public static string ReplaceInvalidChars(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return fileName;
            }
            foreach (char invalidChar in Path.GetInvalidFileNameChars().Union(invalidFilePatternChars))
            {
                fileName = fileName.Replace(invalidChar, '_');
            }
            return fileName;
        }

        /// <summary>
        /// Checks whether the drive of the destination has room for the source file.
        /// </summary>
        public static bool CheckEnoughFreeDiskSpace(string sourceFileName, string destinationPath)
        {
            return CheckEnoughFreeDiskSpace(new FileInfo(sourceFileName).Length, destinationPath);
        }

        /// <summary>
        /// Checks whether the drive of the destination has room for the given number of bytes.
        /// </summary>
        public static bool CheckEnoughFreeDiskSpace(long size, string destinationPath)
        {
            DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(destinationPath)));
            return drive.AvailableFreeSpace > size;
        }

        /// <summary>
        /// Checks whether the drive of the destination has room for the files of the source directory.
        /// </summary>
        public static bool CheckEnoughFreeDirectorySpace(string sourcePath, string destinationPath, bool includeSubfolders)
        {
            long size = new DirectoryInfo(sourcePath).GetFiles("*", includeSubfolders ? System.IO.SearchOption.AllDirectories : System.IO.SearchOption.TopDirectoryOnly).Sum(f => f.Length);
            return CheckEnoughFreeDiskSpace(size, destinationPath);
        }

        /// <summary>
        /// Copies the file into the destination folder, or to the destination file name.
        /// </summary>
        /// <returns><b>True</b> if the file was copied.</returns>
        public static bool CopyFile(string sourceFileName, string destinationPath, bool overwrite)
        {
            if (Directory.Exists(destinationPath))
            {
                destinationPath = Path.Combine(destinationPath, Path.GetFileName(sourceFileName));
            }
            File.Copy(sourceFileName, destinationPath, overwrite);
            return true;
        }

        /// <summary>
        /// Copies the source directory into the destination directory. Without overwriting an
        /// existing file is only replaced when the user confirms it.
        /// </summary>
        public static CopyDirectoryResult CopyDirectory(string sourcePath, string destinationPath, bool includeSubfolders, bool overwriteWithoutConfirmation)
        {
            string source = Path.GetFullPath(sourcePath).TrimEnd(Path.DirectorySeparatorChar);
            string destination = Path.Combine(Path.GetFullPath(destinationPath), Path.GetFileName(source));
            if (!Directory.Exists(source))
            {
                return CopyDirectoryResult.SourceNotExists;
            }
            if (string.Equals(source, destination, StringComparison.OrdinalIgnoreCase))
            {
                return CopyDirectoryResult.SourceEqualsDestination;
            }
            if (destination.StartsWith(source + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                return CopyDirectoryResult.DestinationContainsSource;
            }
            try
            {
                CreateDirectoryIfMissing(destination);
            }
            catch
            {
                return CopyDirectoryResult.DestinationAreSpecialFolder;
            }
            foreach (FileInfo file in new DirectoryInfo(source).GetFiles())
            {
                string target = Path.Combine(destination, file.Name);
                bool overwrite = overwriteWithoutConfirmation || !File.Exists(target);
                if (!overwrite)
                {
                    overwrite = MessageBox.Show(target, file.Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }
                try
                {
                    if (overwrite)
                    {
                        file.CopyTo(target, true);
                    }
                }
                catch
                {
                    return CopyDirectoryResult.ErrorCopyedFileObject;
                }
            }
            if (includeSubfolders)
            {
                foreach (DirectoryInfo folder in new DirectoryInfo(source).GetDirectories())
                {
                    CopyDirectoryResult result = CopyDirectory(folder.FullName, destination, true, overwriteWithoutConfirmation);
                    if (result != CopyDirectoryResult.DirectoryCopyed)
                    {
                        return result;
                    }
                }
            }
            return CopyDirectoryResult.DirectoryCopyed;
        }

        /// <summary>
        /// Moves the file or the directory into the recycle bin.
        /// </summary>
        /// <returns><b>True</b> if the file object was moved.</returns>
        public static bool MoveFileToRecycleBin(string fileName)
        {
            if (Directory.Exists(fileName))
            {
                FileSystem.DeleteDirectory(fileName, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
            }
            else
            {
                FileSystem.DeleteFile(fileName, UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
            }
            return true;
        }
    }
}
