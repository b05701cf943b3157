/*
 * Tests that UpdateXMLFileContent, run with the working directory set to a fresh temp folder,
 * rewrites both scriptPath elements (nested one included) of a well-formed XML file there, leaves
 * other elements alone and leaves a malformed file's text unchanged.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace ChangeScriptPath.Tests
{
    public class XMLFileTests
    {
        [Fact]
        public void UpdateXMLFileContentRewritesScriptPathsAndSkipsBrokenFile()
        {
            string originalDirectory = Directory.GetCurrentDirectory();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string goodFile = Path.Combine(folder, "good.xml");
            string badFile = Path.Combine(folder, "bad.xml");
            string badText = "<root><scriptPath>old/bad.js</scriptPath>";
            File.WriteAllText(goodFile, "<root><scriptPath>old/scripts/menu.js</scriptPath><page><scriptPath>lib/app.js</scriptPath></page><name>keep/me.js</name></root>");
            File.WriteAllText(badFile, badText);
            try
            {
                // The call takes no folder argument, so the test points it at the temp files by
                // switching the working directory.
                Directory.SetCurrentDirectory(folder);
                new XMLFile().UpdateXMLFileContent();

                XmlDocument doc = new XmlDocument();
                doc.Load(goodFile);
                XmlNodeList nodeList = doc.SelectNodes("//scriptPath");
                // With a temp folder of C:\Temp\abc, old/scripts/menu.js is expected as
                // C:\Temp\JS\menu.js, so only the file name is kept.
                string jsFolder = Directory.GetParent(folder) + "\\JS\\";
                Assert.Equal(jsFolder + "menu.js", nodeList[0].InnerText);
                Assert.Equal(jsFolder + "app.js", nodeList[1].InnerText);
                Assert.Equal("keep/me.js", doc.SelectSingleNode("//name").InnerText);
                Assert.Equal(badText, File.ReadAllText(badFile));
            }
            finally
            {
                // Restored before deleting, because Windows refuses to remove the current
                // directory.
                Directory.SetCurrentDirectory(originalDirectory);
                Directory.Delete(folder, true);
            }
        }
    }
}
