/*
 * Holder for one index entry. EverCamProjectFile fills only the title, pos, recdate and url, and
 * the other fields keep their initial values.
 */
namespace BatchProcess.Project
{
    class IndexItem
    {
        public bool m_bSelected = false;
        public string m_strTitle = "";
        public string m_strPos = "";
        public string m_strRecDate = "";
        public string m_strUrl = "";
        public string m_strPosEnd = "";
        public string m_strLength = "";
        public string m_strSize = "";
    }
}
