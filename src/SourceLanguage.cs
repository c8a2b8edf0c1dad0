/*
 * Base for a language: holds a display name and file patterns for the open dialog, and leaves
 * class and method extraction, each keyed by name, to subclasses.
 */
using System.Collections.Generic;

namespace Generic_Class_Browser
{
    /// <summary>
    /// A language the browser parses, with the file patterns of its open dialog.
    /// </summary>
    abstract class SourceLanguage
    {
        private string languageName;
        private string[] fileExtensionPatterns;

        public SourceLanguage(string languageName, params string[] fileExtensionPatterns)
        {
            this.languageName = languageName;
            this.fileExtensionPatterns = fileExtensionPatterns;
        }

        public string GetFileFilter()
        {
            // With name C# and patterns *.cs and *.csx this gives C#|*.cs;*.csx, the
            // description|patterns form a file dialog filter takes.
            return this.languageName + "|" + string.Join(";", this.fileExtensionPatterns);
        }

        public abstract Dictionary<string, Class> GetClasses(string sourceCode);

        public abstract Dictionary<string, Method> GetMethods(string sourceCode);
    }
}
