/*
 * Defines the base type for one file job that the forms list and run. It keeps the file path,
 * supplies column text by column Tag, and offers default hooks for start, stop, post-processing,
 * progress, status, errors and validity that subclasses override.
 */
namespace BatchProcess
{
    namespace Process
    {
        internal class BaseProcess
        {
            /// <summary>
            /// Read by IsProcessed; nothing here sets it, so a job counts as already processed only
            /// when a subclass sets it.
            /// </summary>
            protected bool m_bProcessd = false;
            protected string m_strFilePath = "";

            internal BaseProcess(string strFilePath)
            {
                m_strFilePath = strFilePath;
            }

            internal virtual string GetColumeText( string strColName )
            {
                // Only the path column has text here; any other Tag, including null, yields an
                // empty string.
                switch (strColName)
                {
                    case "m_colPath":
                        return m_strFilePath;

                    default:
                        return "";
                };
            }

            internal virtual string GetProcessStatus()
            {
                return "";
            }

            internal virtual int GetProcessPercentage()
            {
                return 0;
            }

            internal virtual bool IsFinished()
            {
                return false;
            }

            internal virtual void StartProcess()
            {     
            }

            internal virtual void StopProcess()
            {     
            }

            internal virtual void PostProcess()
            {
            }

            internal virtual bool IsValid()
            {
                return false;
            }

            internal bool IsProcessed()
            {
                return m_bProcessd;
            }

            internal virtual string GetError()
            {
                return "";
            }
        }
    }
}
