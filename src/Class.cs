namespace Generic_Class_Browser
{
    /// <summary>
    /// A class found in a source file; its text is its source code.
    /// </summary>
    class Class
    {
        private string name;
        private string sourceCode;
        private SourceLanguage sourceFormat;

        public Class(string name, string sourceCode, SourceLanguage sourceFormat)
        {
            this.name = name;
            this.sourceCode = sourceCode;
            this.sourceFormat = sourceFormat;
        }

        public override string ToString()
        {
            return this.sourceCode;
        }
    }
}
