using BatchProcess.Project;
using System;
using System.IO;

namespace BatchProcess.Process
{
    /// <summary>
    /// Converts one older project. StartProcess starts native conversion into a temp folder,
    /// IsFinished is polled, and PostProcess writes the project and copies the result next to the
    /// source folder.
    /// </summary>
    class UpgradeEverCam8Process : BaseProcess
    {
        // <Fs data info.
        private int m_nFsDuration = 0;
        private int m_nErrorCode = 0;

        // <Project info.
        private EverCamProjectFile m_pProject = new EverCamProjectFile();

        // <Temp directory.
        private string m_strTmpDstFd = "";

        internal UpgradeEverCam8Process(string strFilePath)
            : base(strFilePath)
        {
            m_pProject.Load(strFilePath);
        }

        override internal string GetColumeText(string strColName)
        {
            switch (strColName)
            {
                case "m_colType":
                    return m_pProject.m_strVersion;

                case "m_colTitle":
                    return m_pProject.m_strTitle;

                case "m_colAuthor":
                    return m_pProject.m_strAuthor;
            }
            return base.GetColumeText(strColName);
        }

        override internal string GetProcessStatus()
        {
            return "Converting media.fs ...";
        }

        override internal int GetProcessPercentage()
        {
            int nCurTime = FsApi.GetConvertTime();
            // Elapsed time as a share of total length: 30 of 120 gives 25. A media.fs whose length
            // can't be read shows no progress, and its conversion ends in an error.
            if (m_nFsDuration <= 0)
                return 0;
            return nCurTime * 100 / m_nFsDuration;
        }

        override internal bool IsFinished()
        {
            int nCurTime = FsApi.GetConvertTime();

            // Codes below -1 are kept for GetError. Only -1 marks the job as processed, and any
            // negative value ends polling.
            if (nCurTime < -1)
            {
                m_nErrorCode = nCurTime;
            }

            if (nCurTime == -1)
            {
                m_bProcessd = true;
            }

            return (nCurTime < 0);
        }

        override internal void StartProcess()
        {
            string strVersion = m_pProject.m_strVersion;
            string[] arFileFmt = strVersion.Split('.');
            // Major version is the text before the first dot, so "6.0" gives 6. A non-numeric
            // major throws FormatException.
            int nFileFmt = Convert.ToInt32(arFileFmt[0]);

            // A code kept from an earlier failed run is cleared.
            m_nErrorCode = 0;

            // <Determine the output file name.
            m_strTmpDstFd = Path.GetTempFileName() + "BatchProcess";
            while (Directory.Exists(m_strTmpDstFd))
            {
                m_strTmpDstFd = Path.GetTempFileName() + "BatchProcess";
            }
            Directory.CreateDirectory(m_strTmpDstFd);
            // The empty file that GetTempFileName made only lent the folder its name.
            File.Delete(m_strTmpDstFd.Substring(0, m_strTmpDstFd.Length - "BatchProcess".Length));

            // <Convert the media.fs file.
            string currfilefolder = Path.GetDirectoryName(m_strFilePath);
            // Total length is read before conversion starts. GetProcessPercentage divides by it.
            m_nFsDuration = FsApi.GetFsLength(currfilefolder + "\\media.fs");
            // Majors outside 5 to 7 start nothing here; IsValid rejects them.
            switch (nFileFmt)
            {
                //V5
                case 5:
                    // V5 only: screen size comes from the media header. A template missing under
                    // AppPath falls back to "default", because Save writes m_strTemplate into the
                    // new project.
                    int nWidth = 0, nHeight = 0;
                    FsApi.GetP5FileHeaderDim(currfilefolder + "\\media.fs", ref nWidth, ref nHeight);
                    m_pProject.m_strMaxScreenSize = nWidth.ToString() + "x" + nHeight.ToString();
                    string template = Global.AppPath + "\\template\\" + m_pProject.m_strTemplate;
                    if (Directory.Exists(template) == false)
                    {
                        m_pProject.m_strTemplate = "default";
                    }
                    FsApi.P5Upgrade(currfilefolder + "\\media.fs", m_strTmpDstFd + "\\media.ecm");
                    break;

                //V6
                case 6:
                    FsApi.P6Upgrade(currfilefolder + "\\media.fs", m_strTmpDstFd + "\\media.ecm");
                    break;

                //V7
                case 7:
                    FsApi.E7Upgrade(currfilefolder + "\\media.fs", m_strTmpDstFd + "\\media.ecm");
                    break;
            }
        }

        override internal void StopProcess()
        {
            FsApi.StopConvert();
            Directory.Delete(m_strTmpDstFd, true);
        }
        
        override internal void PostProcess()
        {
            //Set extend data in project
            string strMediaPath = Path.GetDirectoryName(m_strFilePath);
            string cursor = strMediaPath+"\\icons\\cursor.gif";
            string photo = strMediaPath + "\\" + m_pProject.m_strPhotoFile;
            string inteIndex = strMediaPath + "\\inteIndex.txt";

            // A missing cursor or photo falls back to files shipped under AppPath.
            if(File.Exists(cursor) == false)
                cursor = Global.AppPath + "\\template\\default\\icons\\cursor.gif";
            if (File.Exists(photo) == false)
            {
                photo = Global.AppPath + "\\encfiles\\photo.gif";
                m_pProject.m_strPhotoFile = "photo.gif";
            }

            //Save the new project file, once the photo fallback has set its name
            m_pProject.Save(m_strTmpDstFd + "\\project.fsp");

            // The saved project.fsp is passed to the library along with the converted media.
            FsApi.SetExtendDataInProject(m_strTmpDstFd + "\\media.ecm", m_strTmpDstFd + "\\project.fsp", cursor, photo, inteIndex);

            //Save file
            string strSaveFileName = strMediaPath + ".ecm";
            // Output is named after the source folder: folder rec gives rec.ecm, then rec(0).ecm,
            // rec(1).ecm, and so on, so an existing file is never overwritten.
            int nIndex = 0;

            while (File.Exists(strSaveFileName) == true)
            {
                strSaveFileName = strMediaPath + "(" + nIndex.ToString() + ").ecm";
                nIndex++;
            }

            // A failed conversion leaves no output beside the folder.
            if (m_nErrorCode == 0)
                File.Copy(m_strTmpDstFd + "\\media.ecm", strSaveFileName);

            // The temp folder and what was converted into it are removed.
            Directory.Delete(m_strTmpDstFd, true);
        }

        override internal bool IsValid()
        {
            string strVersion = m_pProject.m_strVersion;
            // A null version or a non-numeric major leaves 0, so it is rejected below.
            int nFileFmt = 0;
            if (strVersion != null)
                int.TryParse(strVersion.Split('.')[0], out nFileFmt);

            // Only majors 5 to 7 can be converted.
            if (nFileFmt < 5 || nFileFmt > 7)
            {
				return false;
            }
            return true;
        }

        override internal string GetError()
        {
            // Uses the code kept by IsFinished: -2 is disk space, any other code below -1 is
            // generic, and the rest defer to the base class.
            if (m_nErrorCode < -1)
            {
                if (m_nErrorCode == -2)
                {
                    return "not enough disk space";
                }
                else
                {
                    return "undefined error";
                }
            }

            return base.GetError();
        }
    }
}
