using System.IO;
using Xunit;

namespace Generic_Class_Browser
{
    /// <summary>
    /// Opens temporary C# files through SourceFile, CSharp and MainForm as the program joins them.
    /// </summary>
    public class GCBTests
    {
        private const string Shapes = "namespace N\n{\n    class Square { class Corner { } }\n    class Circle\n    {\n    }\n}\n";
        private const string Shape = "class Shape\n{\n    public int Area(int width)\n    {\n        return width * width;\n    }\n}\n";

        private static string WriteFile(string sourceCode)
        {
            string fileName = Path.GetTempFileName();
            File.WriteAllText(fileName, sourceCode);
            return fileName;
        }

        [Fact]
        public void OpeningListsTheOuterClassesWithTheirCode()
        {
            SourceFile file = new SourceFile(new FileInfo(WriteFile(Shapes)), new CSharp("C#", "*.cs"));
            Assert.Equal(new[] { "Square", "Circle" }, file.GetClassNames());
            Assert.Equal("class Circle\n    {\n    }", file.GetClassCode("Circle"));
            Assert.Equal("", file.GetClassCode("Corner"));
        }

        [Fact]
        public void ScanStopsAtUnbalancedBracesOrATrailingClassAndTakesTheBareName()
        {
            CSharp language = new CSharp("C#", "*.cs");
            Assert.Equal(new[] { "A" }, language.GetClasses("class A{ } class B { {").Keys);
            Assert.Equal(new[] { "A" }, language.GetClasses("class A\n{\n}\nclass ").Keys);
        }

        [Fact]
        public void WindowBrowsesFilesAndClassesAndFindsAClass()
        {
            string shapesFile = WriteFile(Shapes);
            using (MainForm form = new MainForm())
            {
                form.Show();
                form.OpenFiles(new[] { shapesFile, WriteFile(Shape) });
                form.filesList.SelectedIndex = 0;
                Assert.Equal(2, form.classesList.Items.Count);
                Assert.Equal(Shapes, form.codeBox.Text);
                form.classesList.SelectedIndex = 1;
                Assert.Equal("class Circle\n    {\n    }", form.codeBox.Text);
                form.findBox.Text = "Shape";
                form.findButton.PerformClick();
                Assert.Equal(1, form.filesList.SelectedIndex);
                Assert.Equal("Shape", form.classesList.SelectedItem);
                Assert.Equal(Shape.Trim(), form.codeBox.Text);
            }
        }
    }
}
