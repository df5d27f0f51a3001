/*
 * Loads project files written by TestData into the project class and checks both what Load returns
 * and the fields it fills. The tests cover which versions are accepted, where each version must
 * keep its sections, which defaults stay when optional nodes are absent, and how index entries are
 * read. Each test builds a fresh project object, so no state carries over between loads.
 */
using System.IO;
using System.Linq;
using BatchProcess.Project;
using Xunit;

namespace BatchProcess.Tests
{
    public class ProjectFileTests
    {
        [Fact]
        public void LoadFindsSectionsWhereTheVersionKeepsThem()
        {
            using (var data = new TestData())
            {
                var v5 = new EverCamProjectFile();
                Assert.True(v5.Load(data.WriteProject("a", "5.0", "five")));
                Assert.Equal("five author", v5.m_strAuthor);

                // A version 6 file with its sections directly under the root, as version 5 keeps them.
                string strFile = data.WriteProject("b", "6.0", "six");
                // Removing the project element lifts the sections to the root, and Load then
                // fails, so a version 6 file must keep its sections inside that element.
                File.WriteAllText(strFile, File.ReadAllText(strFile).Replace("<project>", "").Replace("</project>", ""));
                Assert.False(new EverCamProjectFile().Load(strFile));
            }
        }

        [Fact]
        public void LoadRefusesVersionsOutsideFiveToSeven()
        {
            using (var data = new TestData())
            {
                foreach (string strVersion in new[] { "4.0", "8.0", "x" })
                {
                    var project = new EverCamProjectFile();
                    // The version string doubles as the folder name, so each file gets its own
                    // folder.
                    Assert.False(project.Load(data.WriteProject(strVersion, strVersion, "t")));
                    // The version field is filled even when Load refuses the file, while the title
                    // keeps its default, so the version is read before anything else.
                    Assert.Equal(strVersion, project.m_strVersion);
                    Assert.Equal("EverCam Title", project.m_strTitle);
                }
            }
        }

        [Fact]
        public void LoadKeepsDefaultsForMissingOptionalNodes()
        {
            using (var data = new TestData())
            {
                var bare = new EverCamProjectFile();
                // With bOptional set to false the file is written without its optional nodes. The
                // fields then keep their defaults, and the maximum screen size stays null.
                Assert.True(bare.Load(data.WriteProject("a", "6.0", "t", bOptional: false)));
                Assert.Equal("1", bare.m_strShowCursor);
                Assert.Equal("32", bare.m_strAudioBitrate);
                Assert.Null(bare.m_strMaxScreenSize);

                var full = new EverCamProjectFile();
                Assert.True(full.Load(data.WriteProject("b", "7.0", "t")));
                Assert.Equal("0", full.m_strShowCursor);
                Assert.Equal("64", full.m_strAudioBitrate);
                Assert.Equal("1024x768", full.m_strMaxScreenSize);
                Assert.Equal("22050", full.m_strAudioSampleRate);
                Assert.Equal("320x240", full.m_strPhotoSize);
                Assert.Equal("5", full.m_strSoundVolume);
            }
        }

        [Fact]
        public void LoadReadsTheUrlOnlyOfUrlIndexEntries()
        {
            using (var data = new TestData())
            {
                var project = new EverCamProjectFile();
                Assert.True(project.Load(data.WriteProject("a", "6.0", "t")));
                // Only the middle of the three index entries carries a URL. It also has position
                // -1, and the other two entries get empty URLs.
                Assert.Equal(new[] { "", "http://localhost/", "" }, project.m_listIndexItem.Select(i => i.m_strUrl));
                Assert.Equal(new[] { "0", "-1", "1500" }, project.m_listIndexItem.Select(i => i.m_strPos));
                Assert.Equal("OL", project.m_strIndexType);
            }
        }
    }
}
