/*
 * Declares entry points in two native libraries: one converts media files and reports their
 * length, frame size and conversion progress, the other writes extra data into a converted
 * project. CharSet.Ansi passes the path strings as ANSI text.
 */
using System.Runtime.InteropServices;
namespace BatchProcess
{
    class FsApi
    {
        [DllImport("FmtConvert.dll", CharSet = CharSet.Ansi)]
        public static extern int E7Upgrade(string FileNameE7, string FileNameUpgrade);

        [DllImport("FmtConvert.dll", CharSet = CharSet.Ansi)]
        public static extern int P6Upgrade(string FileNameP6, string FileNameUpgrade);

        [DllImport("FmtConvert.dll", CharSet = CharSet.Ansi)]
        public static extern int P5Upgrade(string FileNameP5, string FileNameUpgrade);

        [DllImport("FmtConvert.dll")]
        public static extern int StopConvert();

        /// <summary>
        /// The caller polls this during a conversion. It treats -1 as finished, lower values as
        /// error codes, and other values as elapsed time measured against GetFsLength.
        /// </summary>
        [DllImport("FmtConvert.dll")]
        public static extern int GetConvertTime();

        [DllImport("FmtConvert.dll", CharSet = CharSet.Ansi)]
        public static extern int GetFsLength(string FileNameP5);

        [DllImport("FmtConvert.dll", CharSet = CharSet.Ansi)]
        public static extern int GetP5FileHeaderDim(string fileName, ref int width, ref int height);

		[DllImport("fsLib.dll", CharSet = CharSet.Ansi)]
		public static extern int SetExtendDataInProject(string projPath, string fspPath, string csrPicPath, string photoPath, string inteIndexPath);
    }
}
