/*
 * Reads and writes text files named relative to the folder holding the running assembly. readFile
 * returns null on any failure, while writeFile creates or overwrites the file and lets exceptions
 * propagate.
 */
using System;
using System.Reflection;
using System.IO;

namespace MyXLLAddin1
{
    class muTools
    {
        public static string myPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().CodeBase.Replace("file:///", "").Replace("/", "\\")) + "\\";
        public static string readFile(string filn) {
            try {
                // Forward slashes in filn become backslashes, so "data/x.txt" works.
                StreamReader sr = new StreamReader(myPath + filn.Replace("/", "\\"));
                String content = sr.ReadToEnd();
                sr.Close();
                return content;
            } catch (Exception) {
                return null;
            }
        }
        public static void writeFile(string filn, string content) {
            // FileMode.Create truncates an existing file; filn's slashes are not converted here.
            FileStream fs = new FileStream(myPath + filn, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
            StreamWriter sw = new StreamWriter(fs);
            sw.Write(content);
            sw.Flush();
            sw.Close();
            fs.Close();
        }
    }
}
