/*
 * Rewrites every scriptPath element in the working directory's .xml files to point into a JS
 * folder beside that directory. UpdateXMLFileContent takes the file list from GetListOfFile, then
 * loads, edits and saves each file in turn. A failure in one file is printed, and the loop moves
 * on to the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace ChangeScriptPath
{
    public class XMLFile
    {
        public List<string> GetListOfFile()
        {
            try
            {
                // Only the top level is searched; subfolders are not scanned.
                string[] fileArray = Directory.GetFiles(Directory.GetCurrentDirectory(), "*.xml");
                Console.WriteLine(fileArray.Length + " numbers of file found.");
                return fileArray.ToList();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// The body has no await, so all files are processed before control returns to Main.
        /// </summary>
        public async void UpdateXMLFileContent()
        {
            try
            {
                List<string> fileNames = GetListOfFile();

                foreach (string file in fileNames)
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();



                        doc.Load(file);
                        Console.WriteLine(file);


                        XmlNodeList nodeList = doc.SelectNodes("//scriptPath");

                        foreach (XmlNode node in nodeList)
                        {
                            // Only the last path segment is kept, so C:\old\app.js becomes app.js.
                            string fileName = Path.GetFileName(node.InnerText);
                            Console.WriteLine(fileName);

                            // With working directory C:\work\xml, this yields C:\work\JS\app.js.
                            string jsPath = Directory.GetParent(Directory.GetCurrentDirectory()).ToString() + "\\JS\\" + fileName;
                            Console.WriteLine(jsPath);
                            node.InnerText = jsPath;
                        }

                        // The file is saved even when no scriptPath node matched.
                        doc.Save(file);
                        Console.WriteLine("File Saved Successfully");
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                throw ex;
            }

        }
    }
}
