/*
 * Pairs a file on disk with the language that parses it. The constructor reads the file once and
 * caches its classes by name; class lookups use that cache, while GetSourceCode rereads the file
 * on every call.
 */
using System.Collections.Generic;
using System.IO;

namespace Generic_Class_Browser
{
    class SourceFile
    {
        private FileInfo sourceFile;
        private SourceLanguage sourceFormat;
        private Dictionary<string, Class> classes;

        public SourceFile(FileInfo sourceFile, SourceLanguage sourceFormat)
        {
            this.sourceFile = sourceFile;
            this.sourceFormat = sourceFormat;
            // Parsing happens here only, so later edits to the file never reach the class lookups.
            this.classes = sourceFormat.GetClasses(this.GetSourceCode());
        }

        public override string ToString()
        {
            return this.sourceFile.Name;
        }

        public string GetSourceCode()
        {
            using (StreamReader sr = this.sourceFile.OpenText())
                return sr.ReadToEnd();
        }

        public string[] GetClassNames()
        {
            // Order follows the dictionary's key enumeration.
            string[] classNames = new string[this.classes.Count];
            int i = 0;
            foreach (string entry in this.classes.Keys)
            {
                classNames[i] = entry;
                i++;
            }
            return classNames;
        }

        public string GetClassCode(string className)
        {
            string classSourceCode = "";
            // An unknown name yields an empty string instead of an exception.
            if (this.classes.ContainsKey(className))
                classSourceCode = this.classes[className].ToString();
            return classSourceCode;
        }

        public bool ContainsClass(string className)
        {
            return this.classes.ContainsKey(className);
        }
    }
}
