/*
 * Console entry point that runs one rewrite pass over the working directory's XML files, then
 * waits for a key.
 */
using System;

namespace ChangeScriptPath
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("##################### Operations has Started #####################");
            XMLFile xml = new XMLFile();           
            xml.UpdateXMLFileContent();
            Console.WriteLine("##################### Finished #####################");
            Console.ReadKey();
        }
    }
}
