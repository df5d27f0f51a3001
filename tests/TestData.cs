using System;
using System.IO;

namespace BatchProcess.Tests
{
    /// <summary>
    /// A temporary folder of old project folders, each a project file beside a media.fs.
    /// </summary>
    sealed class TestData : IDisposable
    {
        internal readonly string m_strRoot = Path.Combine(Path.GetTempPath(), "bp" + Guid.NewGuid().ToString("N"));

        internal TestData()
        {
            Directory.CreateDirectory(m_strRoot);
        }

        public void Dispose()
        {
            Directory.Delete(m_strRoot, true);
        }

        /// <summary>
        /// Writes strFolder\project.fsp: sections under the root for version 5, under project
        /// otherwise. bOptional adds the nodes that a file may lack (showcursor, audio bitrate,
        /// screen size). The index has two position entries and a URL entry between them. With
        /// strMedia, a media.fs in the stand-in converter's form is written beside it: a header
        /// line, then strMedia.
        /// </summary>
        internal string WriteProject(string strFolder, string strVersion, string strTitle, string strTemplate = "default", bool bOptional = true, string strMedia = null)
        {
            string strSections =
                "<abstract><title>" + strTitle + "</title><author>" + strTitle + " author</author><manager>m</manager>" +
                "<company>c</company><category>cat</category><keywords>k</keywords><comments>note</comments></abstract>" +
                "<configure><template>" + strTemplate + "</template><photo size=\"320x240\">me.gif</photo>" +
                "<sound volume=\"5\">s.wav</sound>" + (bOptional ? "<showcursor>0</showcursor>" : "") +
                "<profile><audio><samplerate> 22050 </samplerate>" + (bOptional ? "<bitrate>64</bitrate>" : "") + "</audio>" +
                "<video><bitrate>128</bitrate><size>640x480</size><preview>1</preview></video>" +
                (bOptional ? "<screen><size>1024x768</size></screen>" : "") + "</profile></configure>" +
                "<index type=\"OL\" duration=\"2000\">" +
                "<item><title> one </title><pos>0</pos><recdate>d1</recdate></item>" +
                "<item><title>web</title><pos>-1</pos><recdate>d2</recdate><url>http://localhost/</url></item>" +
                "<item><title>two</title><pos>1500</pos><recdate>d3</recdate></item></index>";
            if (strVersion.StartsWith("5") == false)
                strSections = "<project>" + strSections + "</project>";

            string strDir = Path.Combine(m_strRoot, strFolder);
            Directory.CreateDirectory(strDir);
            string strFile = Path.Combine(strDir, "project.fsp");
            File.WriteAllText(strFile, "<fsp version=\"" + strVersion + "\">" + strSections + "</fsp>");
            if (strMedia != null)
                File.WriteAllText(Path.Combine(strDir, "media.fs"), "640 480 2000\n" + strMedia);
            return strFile;
        }
    }
}
