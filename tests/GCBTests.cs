/*
 * Writes C# text to temporary files and checks class listing, brace scanning, method extraction
 * and the window's selection flow against it.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Generic_Class_Browser
{
    /// <summary>
    /// Runs the jobs on temporary C# files.
    /// </summary>
    public class GCBTests
    {
        /// <summary>
        /// Holds a nested class, a class name inside a comment and a repeated class, so the listing
        /// test can check which names count.
        /// </summary>
        private const string Shapes = "namespace N\n{\n    // class A\n    class Square { class Corner { } }\n    class Circle { } class Circle { }\n}\n";
        private const string Shape = @"class Shape
{
    private int sides;
    public int Sides { get { return this.sides; } }
    /// <summary>Makes a shape (of any kind).</summary>
    public Shape(int sides) : base()
    {
        this.sides = sides;
    }
    int Area(int width) { }
    public int Area(int width)
    {
        return width * width;
    }
    [Obsolete(""use Area(int)"")]
    public int Area(int width, int height) { if (width > 0) { return width * height; } return 0; }
    class Corner
    {
        void Turn() { }
    }
}";
        private const string Area = "public int Area(int width)\n    {\n        return width * width;\n    }";

        private static string WriteFile(string sourceCode)
        {
            string fileName = Path.GetTempFileName();
            File.WriteAllText(fileName, sourceCode);
            return fileName;
        }

        [Fact]
        public void OpeningListsTheOuterClasses()
        {
            FileInfo sourceFile = new FileInfo(WriteFile(Shapes));
            SourceFile file = new SourceFile(sourceFile, new CSharp("C#", "*.cs"));
            // Only outer classes appear, Circle once, and the class named in the comment is not
            // listed.
            Assert.Equal(new[] { "Square", "Circle" }, file.GetClassNames());
            Assert.Equal("class Circle { }", file.GetClassCode("Circle"));
            Assert.Equal("", file.GetClassCode("Corner"));
            // Opening without sharing fails if the file is still held open, so this checks that
            // reading it left no open handle.
            sourceFile.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Fact]
        public void ScanStopsAtUnbalancedBracesOrATrailingClass()
        {
            CSharp language = new CSharp("C#", "*.cs");
            Assert.Equal(new[] { "A" }, language.GetClasses("class A{ } class B { {").Keys);
            Assert.Equal(new[] { "A" }, language.GetClasses("class A\n{\n}\nclass ").Keys);
        }

        [Fact]
        public void GetMethodsListsTheClassOwnMethods()
        {
            Dictionary<string, Method> methods = new CSharp("C#", "*.cs").GetMethods(Shape);
            // Keys are signatures; the property, the nested class's Turn and the attribute text
            // are not listed, and the repeated Area(int width) signature gives one key.
            Assert.Equal(new[] { "Shape(int sides)", "Area(int width)", "Area(int width, int height)" }, methods.Keys);
            // The stored text is the public overload, from its modifier to its closing brace.
            Assert.Equal(Area, methods["Area(int width)"].ToString());
        }

        [Fact]
        public void WindowBrowsesAndFinds()
        {
            MainForm form = new MainForm();
            form.Show();
            form.OpenFiles(new[] { WriteFile(Shapes), WriteFile(Shape) });
            form.filesList.SelectedIndex = 0;
            Assert.Equal(Shapes, form.codeBox.Text);
            Assert.True(((SourceFile)form.filesList.Items[1]).ContainsClass("Shape"));
            form.findBox.Text = "Shape";
            // Find selects the second file and its Shape class, which fills the method list.
            form.findButton.PerformClick();
            // Index 1 is Area(int width), in the key order checked above.
            form.methodsList.SelectedIndex = 1;
            Assert.Equal(Area, form.codeBox.Text);
            form.filesList.SelectedIndex = 0;
            // Changing the file clears the method list.
            Assert.Empty(form.methodsList.Items);
        }
    }
}
