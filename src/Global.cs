/*
 * Shared helpers: the folder of the running assembly, turning a window's system-menu close item on
 * or off, and a recursive file search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace BatchProcess
{
    class Global
    {
        /// <summary>
        /// Set once when the class is first used. Paths such as the template folder and default.fsp
        /// are built on it.
        /// </summary>
        public static string AppPath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;

        internal static void EnableWndCloseButton(IntPtr hWnd, bool bEnable)
        {
            // Passes 0 as the flag to enable the item and 1 to disable it.
            WinApi.EnableMenuItem(WinApi.GetSystemMenu(hWnd, false), 0xF060, (uint)(bEnable ? 0 : 1));
        }

        /// <summary>
        /// Depth-first: a folder's own matches are added before those of its subfolders. A missing
        /// folder adds nothing, and results are appended to the list, not written over it.
        /// </summary>
        internal static void GetFilesFromDirectory(string strDirectory, string strSearchPattern, ref List<string> listFiles)
        {
            if (Directory.Exists(strDirectory) == false)
                return;
            string[] files = Directory.GetFiles(strDirectory, strSearchPattern);
            foreach (string file in files)
            {
                listFiles.Add(file);
            }

            string[] subdirs = Directory.GetDirectories(strDirectory);
            foreach (string subdir in subdirs)
            {
                GetFilesFromDirectory(subdir, strSearchPattern, ref listFiles);
            }
        }
    }
}
