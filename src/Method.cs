namespace Generic_Class_Browser
{
    /// <summary>
    /// A method found in a class.
    /// </summary>
    class Method
    {
        private string sourceCode;

        public Method(string name, string sourceCode, SourceLanguage sourceFormat)
        {
            this.sourceCode = sourceCode;
        }

        public override string ToString()
        {
            return this.sourceCode;
        }
    }
}
