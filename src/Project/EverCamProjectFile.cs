/*
 * Reads a project XML file into public string fields and an index list, and writes them out again
 * as a new project file. Load accepts major versions 5 to 7, finding the sections at the root for
 * 5 and under a project element otherwise, and it reports any failure as false. Save does not edit
 * the loaded document: it loads default.fsp from the application folder into the same XmlDocument,
 * fills its nodes from the fields and writes the result, so the output always has the nested
 * layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace BatchProcess.Project
{
    class EverCamProjectFile
    {
        /// <summary>
        /// Taken from the root element's first attribute, whatever its name. Only the part before
        /// the first dot counts as the major version, so "6.1" is read as 6.
        /// </summary>
        public string m_strVersion;
        private string m_strFile;

        //Abstract (Publisher Title)
        public string m_strTitle;
        /// <summary>
        /// Author through comments get no default, so they stay null unless Load reaches the
        /// abstract section. Save calls Trim on each of them and throws if any is still null.
        /// </summary>
        public string m_strAuthor;
        public string m_strManager;
        public string m_strCompany;
        public string m_strCategory;
        public string m_strKeywords;
        public string m_strComments;

        //Configuration-Profile
        public string m_strAudioSampleRate;
        public string m_strAudioBitrate;
        public string m_strVideoBitRate;
        public string m_strVideoSize;
        public string m_strVideoPreview;
        /// <summary>
        /// Not set by SetDefaultValue. It stays null unless the file has a screen size, and Save
        /// writes whatever it holds.
        /// </summary>
        public string m_strMaxScreenSize;
        public string m_strTemplate;
        public string m_strPhotoSize;
        public string m_strPhotoFile;
        public string m_strSoundVolume;
        public string m_strSoundFile;
        public string m_strShowCursor;

        public string m_strIndexType;
        public string m_strDuration;
        /// <summary>
        /// Each Load appends to this list and nothing clears it, so loading twice on one instance
        /// keeps the earlier items as well.
        /// </summary>
        public List<IndexItem> m_listIndexItem = new List<IndexItem>();

        /// <summary>
        /// Shared by Load and Save. Save reloads it from default.fsp, so the loaded document is
        /// discarded, including any showcursor element that Load appended.
        /// </summary>
        private XmlDocument m_xml = new XmlDocument();

        internal EverCamProjectFile()
        {
            // With no resolver, external DTDs or entities named in a project file are not fetched
            // while loading.
            m_xml.XmlResolver = null;
        }

        /// <summary>
        /// Values for settings a file may lack. The abstract fields other than the title, the
        /// screen size, the index type and the duration are not given defaults here.
        /// </summary>
        private void SetDefaultValue()
        {
            m_strTitle = "EverCam Title";
            m_strTemplate = "default";
            m_strPhotoFile = "photo.gif";
            m_strPhotoSize = "160x120";
            m_strSoundFile = "";
            m_strSoundVolume = "3";
            m_strAudioSampleRate = "32000";
            m_strAudioBitrate = "32";
            m_strVideoBitRate = "96";
            m_strVideoSize = "";
            m_strVideoPreview = "0";
            m_strShowCursor = "1";
        }

        public bool Load(string strFileName)
        {
            try
            {
                // Defaults are set first, so any field the file lacks, or that is not reached
                // before an exception, keeps them.
                SetDefaultValue();

                m_strFile = strFileName;
                
                m_xml.Load(strFileName);

                // A root element with no attributes throws here, and the catch turns that into
                // false.
                m_strVersion = m_xml.DocumentElement.Attributes[0].Value;

                string[] arFileFmt = m_strVersion.Split('.');
                // A non-numeric major such as "x.1" throws here and Load returns false.
                int nFileFmt = Convert.ToInt32(arFileFmt[0]);
                if (nFileFmt < 5 || nFileFmt > 7)
                {
                    // m_strVersion is already set at this point, so callers can still read the
                    // rejected version.
                    return false;
                }

                string versionPrefix = "";
                // Version 5 keeps abstract, configure and index directly under the root element.
                // Versions 6 and 7 nest them under a project element.
                if (nFileFmt != 5)
                {
                    versionPrefix = "project/"; //V6 V7
                }

                XmlElement xeAbstract = null;

                // Every node read from here on is required unless a null check guards it. A
                // missing one throws, and Load returns false while keeping the fields read so far.
                xeAbstract = (XmlElement)m_xml.DocumentElement.SelectSingleNode(versionPrefix + "abstract");
                m_strTitle = xeAbstract.SelectSingleNode("title").InnerText;
                m_strAuthor = xeAbstract.SelectSingleNode("author").InnerText;
                m_strManager = xeAbstract.SelectSingleNode("manager").InnerText;
                m_strCompany = xeAbstract.SelectSingleNode("company").InnerText;
                m_strCategory = xeAbstract.SelectSingleNode("category").InnerText;
                m_strKeywords = xeAbstract.SelectSingleNode("keywords").InnerText;
                m_strComments = xeAbstract.SelectSingleNode("comments").InnerText;


                XmlElement xeProject;
                xeProject = (XmlElement)m_xml.DocumentElement.SelectSingleNode(versionPrefix + "configure");
                m_strTemplate = xeProject.SelectSingleNode("template").InnerText;
                m_strPhotoFile = xeProject.SelectSingleNode("photo").InnerText;
                // The first attribute is taken by position, not by name. Save writes the value
                // back under the name size, and the sound volume below works the same way with the
                // name volume.
                m_strPhotoSize = xeProject.SelectSingleNode("photo").Attributes[0].Value;
                m_strSoundFile = xeProject.SelectSingleNode("sound").InnerText;
                m_strSoundVolume = xeProject.SelectSingleNode("sound").Attributes[0].Value;

                //Get showCursor value
                XmlElement xeCursor = null;
                xeCursor = (XmlElement)xeProject.SelectSingleNode("showcursor");
                // When the file has no showcursor element, an empty one is appended in memory
                // only, and m_strShowCursor keeps its default "1".
                if (xeCursor == null)
                    xeProject.AppendChild(m_xml.CreateElement("showcursor"));
                else
                    m_strShowCursor = xeCursor.InnerText;

                //Audio
                xeProject = (XmlElement)m_xml.DocumentElement.SelectSingleNode(versionPrefix + "configure/profile/audio");
                m_strAudioSampleRate = xeProject.SelectSingleNode("samplerate").InnerText.Trim();
                // The audio bitrate is optional. Without it the default "32" stays.
                if (xeProject.SelectSingleNode("bitrate") != null)
                    m_strAudioBitrate = xeProject.SelectSingleNode("bitrate").InnerText.Trim();

                //Video
                xeProject = (XmlElement)m_xml.DocumentElement.SelectSingleNode(versionPrefix + "configure/profile/video");
                m_strVideoBitRate = xeProject.SelectSingleNode("bitrate").InnerText;
                m_strVideoSize = xeProject.SelectSingleNode("size").InnerText;
                m_strVideoPreview = xeProject.SelectSingleNode("preview").InnerText;

                //Screen
                xeProject = (XmlElement)m_xml.DocumentElement.SelectSingleNode(versionPrefix + "configure/profile/screen");
                // The whole screen section is optional here, unlike in Save, which needs the
                // template to have it.
                if (xeProject != null && xeProject.SelectSingleNode("size") != null)
                    m_strMaxScreenSize = xeProject.SelectSingleNode("size").InnerText.Trim();

                //Index
                xeProject = (XmlElement)m_xml.DocumentElement.SelectSingleNode(versionPrefix + "index");
                m_strIndexType = "OL";
                // Without a type attribute the index keeps "OL". A missing duration reads as an
                // empty string.
                if (xeProject.HasAttribute("type"))
                    m_strIndexType = xeProject.GetAttribute("type");
                m_strDuration = xeProject.GetAttribute("duration");

                //listIndex
                int count = xeProject.ChildNodes.Count;
                // Every child node of index is read as an item, whatever its name. One that lacks
                // title, pos or recdate throws, and the items added before it stay in the list.
                for (int i = 0; i < count; ++i)
                {
                    string strTitle = xeProject.ChildNodes[i].SelectSingleNode("title").InnerText;
                    string strPos = xeProject.ChildNodes[i].SelectSingleNode("pos").InnerText;
                    string strRecDate = xeProject.ChildNodes[i].SelectSingleNode("recdate").InnerText;
                    string strUrl = "";

                    // A pos of "-1" marks an item that carries a url. All other items keep an
                    // empty url.
                    if (strPos == "-1")
                    {
                        strUrl = xeProject.ChildNodes[i].SelectSingleNode("url").InnerText;
                    }

                    AddIndex(strTitle, strPos, strRecDate, strUrl);
                }
            }
            catch
            {
                // Any exception, such as a missing file, bad XML or a missing node, is reported as
                // false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// The other IndexItem fields keep the initial values set in that class.
        /// </summary>
        private void AddIndex(string strTitle, string strPos, string strDate, string strUrl)
        {
            IndexItem ii = new IndexItem();

            ii.m_strTitle = strTitle;
            ii.m_strPos = strPos;
            ii.m_strRecDate = strDate;
            ii.m_strUrl = strUrl;

            m_listIndexItem.Add(ii);
        }

        /// <summary>
        /// Returns false only when default.fsp is absent. A missing template node or a null field
        /// throws instead.
        /// </summary>
        public bool Save(string strFileName)
        {
            //default.fsp
            if(File.Exists(Global.AppPath + "\\default.fsp") == false)
            {
                return false;
            }

            // This replaces the document Load read. Every value written below comes from the
            // fields.
            m_xml.Load(Global.AppPath +"\\default.fsp");
            XmlElement xeProject = null;

            //Abstract
            xeProject = (XmlElement)m_xml.DocumentElement.SelectSingleNode("project/abstract");
            xeProject.SelectSingleNode("title").InnerText = m_strTitle.Trim();
            xeProject.SelectSingleNode("author").InnerText = m_strAuthor.Trim();
            xeProject.SelectSingleNode("manager").InnerText = m_strManager.Trim();
            xeProject.SelectSingleNode("company").InnerText = m_strCompany.Trim();
            xeProject.SelectSingleNode("category").InnerText = m_strCategory.Trim();
            xeProject.SelectSingleNode("keywords").InnerText = m_strKeywords.Trim();
            xeProject.SelectSingleNode("comments").InnerText = m_strComments.Trim();

            //Configuration
            xeProject = (XmlElement)m_xml.DocumentElement.SelectSingleNode("project/configure");
            xeProject.SelectSingleNode("template").InnerText = m_strTemplate;
            xeProject.SelectSingleNode("photo").InnerText = m_strPhotoFile;
            ((XmlElement)(xeProject.SelectSingleNode("photo"))).SetAttribute("size", m_strPhotoSize);
            xeProject.SelectSingleNode("sound").InnerText = m_strSoundFile;
            ((XmlElement)(xeProject.SelectSingleNode("sound"))).SetAttribute("volume", m_strSoundVolume);
            // The template must contain a showcursor element, because this line does not create
            // one.
            xeProject.SelectSingleNode("showcursor").InnerText = m_strShowCursor;

            //Audio
            xeProject = (XmlElement)m_xml.DocumentElement.SelectSingleNode("project/configure/profile/audio");
            xeProject.SelectSingleNode("samplerate").InnerText = m_strAudioSampleRate;
            xeProject.SelectSingleNode("bitrate").InnerText = m_strAudioBitrate;

            //Video
            xeProject = (XmlElement)m_xml.DocumentElement.SelectSingleNode("project/configure/profile/video");
            xeProject.SelectSingleNode("bitrate").InnerText = m_strVideoBitRate;
            xeProject.SelectSingleNode("size").InnerText = m_strVideoSize;
            xeProject.SelectSingleNode("preview").InnerText = m_strVideoPreview;

            //Screen
            xeProject = (XmlElement)m_xml.DocumentElement.SelectSingleNode("project/configure/profile/screen");
            // The template must contain screen/size, because nothing here creates it.
            xeProject.SelectSingleNode("size").InnerText = m_strMaxScreenSize;

            //Index
            xeProject = (XmlElement)m_xml.DocumentElement.SelectSingleNode("project/index");
            xeProject.SetAttribute("type", m_strIndexType);
            // When the loaded file had no duration, this writes an empty attribute.
            xeProject.SetAttribute("duration", m_strDuration);

            // Only items with an empty url are written, so items read with pos "-1" are dropped.
            // Each item gets title, recdate and pos children in that order and goes after whatever
            // the template's index already holds.
            foreach (IndexItem ii in m_listIndexItem)
            {
                if (ii.m_strUrl != "")
                    continue;

                XmlElement index, title, recDate, pos;

                index = m_xml.CreateElement("item");
                xeProject.AppendChild(index);

                title = m_xml.CreateElement("title");
                title.InnerText = ii.m_strTitle.Trim();
                recDate = m_xml.CreateElement("recdate");
                recDate.InnerText = ii.m_strRecDate;
                pos = m_xml.CreateElement("pos");
                pos.InnerText = ii.m_strPos;
                index.AppendChild(title);
                index.AppendChild(recDate);
                index.AppendChild(pos);
            }

            // The file at strFileName is overwritten if it exists.
            m_xml.Save(strFileName);
            return true;
        }

    }
}
