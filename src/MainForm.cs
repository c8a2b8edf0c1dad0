using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Generic_Class_Browser
{
    /// <summary>
    /// The main window: opens source files and browses their classes, or finds a class.
    /// </summary>
    class MainForm : Form
    {
        private SourceLanguage language = new CSharp("C#", "*.cs");
        internal ListBox filesList = new ListBox();
        internal ListBox classesList = new ListBox();
        internal TextBox codeBox = new TextBox();
        internal TextBox findBox = new TextBox();
        internal Button findButton = new Button();

        public MainForm()
        {
            this.Text = "Generic Class Browser";
            this.Size = new Size(900, 600);
            Button openButton = new Button();
            openButton.Text = "Open";
            openButton.Click += this.OpenButtonClick;
            this.findButton.Text = "Find";
            this.findButton.Click += this.FindButtonClick;
            FlowLayoutPanel toolBar = new FlowLayoutPanel();
            toolBar.Dock = DockStyle.Top;
            toolBar.AutoSize = true;
            toolBar.Controls.AddRange(new Control[] { openButton, this.findBox, this.findButton });
            this.filesList.Dock = DockStyle.Left;
            this.classesList.Dock = DockStyle.Left;
            this.filesList.SelectedIndexChanged += this.FileChosen;
            this.classesList.SelectedIndexChanged += this.ClassChosen;
            this.codeBox.Dock = DockStyle.Fill;
            this.codeBox.Multiline = true;
            this.codeBox.ReadOnly = true;
            this.codeBox.ScrollBars = ScrollBars.Both;
            this.codeBox.WordWrap = false;
            this.codeBox.Font = new Font(FontFamily.GenericMonospace, 9);
            // Docking runs from the last control to the first, so the code box fills what is left.
            this.Controls.AddRange(new Control[] { this.codeBox, this.classesList, this.filesList, toolBar });
        }

        private void OpenButtonClick(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Filter = this.language.GetFileFilter();
            if (dialog.ShowDialog() == DialogResult.OK)
                this.OpenFiles(dialog.FileNames);
        }

        public void OpenFiles(string[] fileNames)
        {
            foreach (string fileName in fileNames)
                this.filesList.Items.Add(new SourceFile(new FileInfo(fileName), this.language));
        }

        private void FileChosen(object sender, EventArgs e)
        {
            SourceFile file = (SourceFile)this.filesList.SelectedItem;
            this.classesList.Items.Clear();
            if (file == null)
                return;
            this.classesList.Items.AddRange(file.GetClassNames());
            this.codeBox.Text = file.GetSourceCode();
        }

        private void ClassChosen(object sender, EventArgs e)
        {
            if (this.classesList.SelectedItem == null)
                return;
            SourceFile file = (SourceFile)this.filesList.SelectedItem;
            this.codeBox.Text = file.GetClassCode((string)this.classesList.SelectedItem);
        }

        private void FindButtonClick(object sender, EventArgs e)
        {
            foreach (SourceFile file in this.filesList.Items)
            {
                if (file.ContainsClass(this.findBox.Text))
                {
                    this.filesList.SelectedItem = file;
                    this.classesList.SelectedItem = this.findBox.Text;
                    return;
                }
            }
            MessageBox.Show("Class " + this.findBox.Text + " not found");
        }
    }
}
