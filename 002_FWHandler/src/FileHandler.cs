/*
 * Provides static file and folder helpers: reading whole files or single lines, searching lines
 * for text, deleting, copying, unzipping, writing, and finding the newest or first file in a
 * folder. Several methods report a missing path by returning null or an empty result, or by
 * writing a debug or console message, instead of throwing. ReadAppPath and ReadProjectPath share
 * the static lines array, which ReadAllFile refills on every call, so each result comes from the
 * file read by that same call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.IO.Compression;


namespace FWHandler
{
    public class FileHandler
    {
        /// <summary>
        /// Overwritten by each ReadAllFile call; both readers index it right after refilling it.
        /// </summary>
        private static string[] lines;


        /// <summary>
        /// Returns the first line of the file. If the file is missing, a console message is written
        /// and null is returned.
        /// </summary>
        public static string ReadAppPath(string cesta)
        {
            if (!ReadAllFile(cesta))
            {
                Console.WriteLine("Error, file not found !");
                return null;
            }

            // An empty file passes the existence check, but lines[0] then throws
            // IndexOutOfRangeException.
            return lines[0];

        }




        /// <summary>
        /// Returns the second line, so the file must have at least two lines; null if it is missing.
        /// </summary>
        public static string ReadProjectPath(string cesta)
        {
            if (!ReadAllFile(cesta))
            {
                Console.WriteLine("Error, file not found !");
                return null;
            }

            return lines[1];

        }

        private static bool ReadAllFile(string cesta)
        {
            if (File.Exists(cesta))
            {
                // Reads the whole file at once, and only on success; a missing file leaves lines
                // unchanged.
                lines = File.ReadAllLines(cesta);
                return true;

            }
            else
                return false;
        }

        public static void DeleteFile(string pathWay)
        {
            if (File.Exists(pathWay))
            {
                File.Delete(pathWay);
            }
            else
            {
                // A missing file is only reported to debug output, and no exception reaches the
                // caller.
                Debug.Write("Error: File does not exist !");
            }
        }

        public static void UnzipFile(string pathWhat, string pathWhere)
        {
            // Only empty strings are checked here; a null path passes this test and goes on to
            // ZipFile.Open.
            if (pathWhat != "" && pathWhere != "")
            {
                // The archive is only read, so a read-only zip file can be extracted too.
                using (ZipArchive archive = ZipFile.Open(pathWhat, ZipArchiveMode.Read))
                {
                
                        archive.ExtractToDirectory(pathWhere);

                }
            }
            else
            {
                Debug.Write("Error: Wrong, or non existing path to zip file!");
            }
           
           
        }


        /// <summary>
        /// row is zero-based; for example, row 2 returns the third line. First() throws if the file
        /// has no more than row lines; a missing file gives null.
        /// </summary>
        public static string ReadSpecificText(string path, int row)
        {
            if (File.Exists(path))
            {
                // ReadLines reads lazily, so only the first row + 1 lines are read from disk.
                string currentline = File.ReadLines(path).Skip(row).Take(1).First();
                return currentline;
            }
            else
            {
                Debug.Write("Error: Wrong, or non existing path to .txt file");
                return null;
            }
        }


        //vrati list kde su strings s danym textom a moge dalej prechadzat
        public static List<string> ReadSpecificText(string path, string text)
        {

            // Collects matching lines in file order; a missing file returns this empty list rather
            // than null.
            List<string> vraciaci = new List<string>();
            string myLine = string.Empty;
            if (File.Exists(path))
            {
                using (StreamReader file = new StreamReader(path))
                {
                    while (!file.EndOfStream)
                    {
                        myLine = file.ReadLine();
                        // Contains is an ordinal, case-sensitive match, so searching for "error"
                        // does not match "Error".
                        if (myLine.Contains(text))
                        {
                            vraciaci.Add(myLine);
                        }
                    }
                }
              
            }
            return vraciaci; 
        }

        public static void DeleteAll(string path)
        {
            // Empties path but keeps the folder itself, deleting the files first and then each
            // subfolder with its contents.
            DirectoryInfo di = new DirectoryInfo(path);

            foreach (FileInfo file in di.GetFiles())
            {
                file.Delete();
            }
            foreach (DirectoryInfo dir in di.GetDirectories())
            {
                dir.Delete(true);
            }
        }

        public static void WriteTo(string pathway, string text)
        {
            // A null path skips the write silently; otherwise the file is created or fully
            // replaced with text.
            if (pathway != null)
            {

                File.WriteAllText(pathway, text);
            }
        }

        public static void FileCopy(string sourcePath, string destinationPath)
                
                    {
                try
                    {

                    // Overwrites the destination; an IO error is written to debug output and then
                    // passed on to the caller.
                    if (sourcePath != "" && destinationPath != "")
                    {
                        // If either path is empty, nothing is copied and no exception is raised.
                        File.Copy(sourcePath, destinationPath, true);
                    }
                }
                catch (IOException iox)
                {
                    Debug.Write(iox);
                    throw;
                }
            }

        public static string ReadLastLine(string sourcePath)
        {
            if (File.Exists(sourcePath))
            {
                // Last enumerates every line to reach the end and throws InvalidOperationException
                // on an empty file.
                string lineContent = File.ReadLines(sourcePath).Last();
                return lineContent;
            }
            else
            {
                return null;
            }
        }

        public static string ReadFirstLine(string sourcePath)
        {
            if (File.Exists(sourcePath))
            {
                // First reads only the first line, and an empty file throws
                // InvalidOperationException.
                string lineContent = File.ReadLines(sourcePath).First();
                return lineContent;
            }
            else
            {
                return null;
            }
        }




        //vrati string full path najnovsieho vytvoreneho suboru
        public static string OpenLastCreatedFile(string sourcePath)
        {
            if (Directory.Exists(sourcePath))
            {
                DirectoryInfo di = new DirectoryInfo(sourcePath);
                // Sorted ascending by LastWriteTime, so the last element is the most recently
                // written file, which is not necessarily the most recently created one.
                FileInfo[] orderedByDate = di.GetFiles().OrderBy(p => p.LastWriteTime).ToArray();
                int lastOneIndex = orderedByDate.Count();
                // Example: three files written at t1 < t2 < t3 sort to indexes 0, 1, 2; Count is
                // 3, so index 2 picks the t3 file. An empty folder gives index -1, which throws
                // IndexOutOfRangeException.
                FileInfo lastOne = orderedByDate[lastOneIndex - 1];
                return lastOne.FullName;
            }
            else
            {
                return null;  
            }
        }

        public static string FirstFileName(string sourcePath)
        {
            string result = string.Empty;
            if (Directory.Exists(sourcePath))
            { 
            DirectoryInfo directoryInfo = new DirectoryInfo(sourcePath);
            // Skips Thumbs.db and takes the first remaining name in GetFiles order. If no other
            // file exists the result is null, while a missing folder returns the empty string set
            // above.
            result = directoryInfo.GetFiles().Select(fi => fi.Name).FirstOrDefault(name => name != "Thumbs.db");
            }
            return result;
        }

      



        /// <summary>
        /// Recreates every subfolder before copying any file, so each target folder exists when its
        /// file arrives, and then copies with overwrite. Target paths replace every occurrence of
        /// sourcePath in the path: with source C:\src and destination D:\dst, C:\src\a\f.txt
        /// becomes D:\dst\a\f.txt.
        /// </summary>
        public static void CopyAllFiles(string sourcePath, string destinationPath)
        {
            //Copy all folders
            foreach (string dirPath in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories))
            Directory.CreateDirectory(dirPath.Replace(sourcePath, destinationPath));

            //Copy all files
            foreach (string newPath in Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories))
            File.Copy(newPath, newPath.Replace(sourcePath, destinationPath), true);

         }

        public static bool IsDirectoryEmpty(string path)
        {
            // Returns true when the folder has no files and no subfolders; a missing folder throws
            // instead of returning true.
            return !Directory.EnumerateFileSystemEntries(path).Any();
        }


    }

   
   
}
