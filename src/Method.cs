namespace Generic_Class_Browser
{
    /// <summary>
    /// A method found in a class; its text is its source code.
    /// </summary>
    class Method
    {
        private string name;
        private string sourceCode;
        private SourceLanguage sourceFormat;

        public Method(string name, string sourceCode, SourceLanguage sourceFormat)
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
