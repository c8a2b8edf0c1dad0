using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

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
            // Skips a "class " behind a comment or string mark.
            Regex declaration = new Regex(@"(?<![^\w\s{};\]][\w \t]*)\bclass ");
            for (Match match = declaration.Match(sourceCode); match.Success; match = declaration.Match(sourceCode, endPos))
            {
                startPos = match.Index;
                //Extracting the class's source code
                int classBodyStart = sourceCode.IndexOf('{', startPos) + 1;
                // IndexOf returned -1, so a trailing "class " with no brace ends the scan.
                if (classBodyStart == 0)
                    break;
                // Starts at 1 for the opening brace already passed; braces in strings or comments
                // count too.
                int scope = 1;
                for (int i = classBodyStart; i < sourceCode.Length; i++)
                {
                    char currentChar = sourceCode[i];
                    if (currentChar == '{')
                        scope++;
                    if (currentChar == '}')
                        scope--;
                    if (scope == 0)
                    {
                        endPos = i + 1;
                        break;
                    }
                }
                // Unbalanced braces stop the scan and keep only the classes found so far.
                if (scope > 0)
                    break;
                // For "class A { }" at position 0, endPos is 11 and the length is 11.
                int length = endPos - startPos;
                string classSourceCode = sourceCode.Substring(startPos, length);
                //Extracting name from class's source code
                string name = ExtractClassName(classSourceCode);
                Class newClass = new Class(name, classSourceCode, this);
                classes[name] = newClass;
            }
            return classes;
        }

        public override Dictionary<string, Method> GetMethods(string sourceCode)
        {
            Dictionary<string, Method> methods = new Dictionary<string, Method>();
            // A member runs from the end of the one before it to its closing brace.
            int memberStart = sourceCode.IndexOf('{') + 1;
            int scope = 1;
            for (int i = memberStart; i < sourceCode.Length && scope > 0; i++)
            {
                if (sourceCode[i] == '{')
                    scope++;
                if (sourceCode[i] == ';' && scope == 1)
                    memberStart = i + 1;
                if (sourceCode[i] == '}' && --scope == 1)
                {
                    // Drops comments and attributes before the name.
                    string header = sourceCode.Substring(memberStart, sourceCode.IndexOf('{', memberStart) - memberStart);
                    header = Regex.Replace(header, @"//.*|^(\s*\[[^\]]*\])+", "", RegexOptions.Multiline);
                    Match name = Regex.Match(header, @"[^\s(]+\([^)]*\)");
                    if (name.Success)
                        methods[name.Value] = new Method(name.Value, sourceCode.Substring(memberStart, i + 1 - memberStart).Trim(), this);
                    memberStart = i + 1;
                }
            }
            return methods;
        }

        private string ExtractClassName(string classSourceCode)
        {
            // The name stops at white space or "{"; generics and base lists stay attached.
            string[] words = classSourceCode.Split(' ', '\t', '\r', '\n', '{');
            return words[1];
        }
    }
}
