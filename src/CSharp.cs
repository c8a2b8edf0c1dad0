using System;
using System.Collections.Generic;
using System.Linq;

namespace Generic_Class_Browser
{
    class CSharp : SourceLanguage
    {
        public CSharp(string languageName, params string[] fileExtensionPatterns)
            : base(languageName, fileExtensionPatterns)
        {
        }

        public override Dictionary<string, Class> GetClasses(string sourceCode)
        {
            Dictionary<string, Class> classes = new Dictionary<string, Class>();
            int startPos;
            int endPos = sourceCode.Length;
            // Each search resumes after the previous closing brace, so a nested class is never
            // listed by itself.
            for (startPos = sourceCode.IndexOf("class "); startPos != -1; startPos = sourceCode.IndexOf("class ", endPos))
            {
                //Extracting the class's source code
                int classBodyStart = sourceCode.IndexOf('{', startPos) + 1;
                // IndexOf returned -1, so a trailing "class " with no brace ends the scan.
                if (classBodyStart == 0)
                    break;
                // Starts at 1 for the opening brace already passed; braces in strings or comments
                // count too.
                int skope = 1;
                for (int i = classBodyStart; i < sourceCode.Length; i++)
                {
                    char currentChar = sourceCode[i];
                    if (currentChar == '{')
                        skope++;
                    if (currentChar == '}')
                        skope--;
                    if (skope == 0)
                    {
                        endPos = i + 1;
                        break;
                    }
                }
                // Unbalanced braces stop the scan and keep only the classes found so far.
                if (skope > 0)
                    break;
                // For "class A { }" at position 0, endPos is 11 and the length is 11.
                int length = endPos - startPos;
                string classSourceCode = sourceCode.Substring(startPos, length);
                //Extracting name from class's source code
                string name = ExtractClassName(classSourceCode);
                Class newClass = new Class(name, classSourceCode, this);
                classes.Add(name, newClass);
            }
            return classes;
        }

        public override Dictionary<string, Method> GetMethods(string sourceCode)
        {
            Dictionary<string, Method> methods = new Dictionary<string, Method>();
            return methods;
        }

        private string ExtractClassName(string classSourceCode)
        {
            // Takes the token after "class ", up to white space or "{"; generics and base lists
            // stay attached.
            string[] data = classSourceCode.Split(' ', '\t', '\r', '\n', '{');
            return data[1];
        }
    }
}
