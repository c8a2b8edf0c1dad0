namespace Generic_Class_Browser
{
    /// <summary>
    /// A class found in a source file.
    /// </summary>
    class Class
    {
        private string sourceCode;

        public Class(string name, string sourceCode, SourceLanguage sourceFormat)
        {
            this.sourceCode = sourceCode;
        }

        public override string ToString()
        {
            return this.sourceCode;
        }
    }
}
