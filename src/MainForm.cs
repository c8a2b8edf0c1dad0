/*
 * Shows a window where opened files appear in the left list, a file's classes in the next, a
 * class's methods in the third, and the chosen text in the code box. Each selection handler clears
 * the lists to its right before refilling them. The methods dictionary from the last class
 * selection is what method selection reads. Find sets selections in code, so the same handlers run
 * as for a click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Generic_Class_Browser
{
    /// <summary>
    /// The main window: opens source files, browses their classes and methods.
    /// </summary>
    class MainForm : Form
    {
        private SourceLanguage language = new CSharp("C#", "*.cs");
        /// <summary>
        /// Maps each method list entry to its method; replaced on each class selection and read
        /// only by MethodChosen.
        /// </summary>
        private Dictionary<string, Method> methods;
        internal ListBox filesList = new ListBox { Dock = DockStyle.Left };
        internal ListBox classesList = new ListBox { Dock = DockStyle.Left };
        internal ListBox methodsList = new ListBox { Dock = DockStyle.Left };
        internal TextBox codeBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
        internal TextBox findBox = new TextBox();
        internal Button findButton = new Button { Text = "Find" };

        public MainForm()
        {
            this.Size = new Size(900, 600);
            Button openButton = new Button { Text = "Open" };
            openButton.Click += this.OpenButtonClick;
            this.findButton.Click += this.FindButtonClick;
            FlowLayoutPanel toolBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Controls = { openButton, this.findBox, this.findButton } };
            this.filesList.SelectedIndexChanged += this.FileChosen;
            this.classesList.SelectedIndexChanged += this.ClassChosen;
            this.methodsList.SelectedIndexChanged += this.MethodChosen;
            // Docking is laid out from the last added control back, so the tool bar takes the top
            // and the lists stack leftwards from files to methods. The code box, added first,
            // fills what remains.
            this.Controls.AddRange(new Control[] { this.codeBox, this.methodsList, this.classesList, this.filesList, toolBar });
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
            this.methodsList.Items.Clear();
            if (file == null)
                return;
            // Classes are listed by name only; the selected file stays the lookup for their code.
            this.classesList.Items.AddRange(file.GetClassNames());
            this.codeBox.Text = file.GetSourceCode();
        }

        private void ClassChosen(object sender, EventArgs e)
        {
            this.methodsList.Items.Clear();
            if (this.classesList.SelectedItem == null)
                return;
            // A class can only be selected after a file has filled the list, so the file selection
            // is not null here.
            SourceFile file = (SourceFile)this.filesList.SelectedItem;
            string classSourceCode = file.GetClassCode((string)this.classesList.SelectedItem);
            this.codeBox.Text = classSourceCode;
            this.methods = this.language.GetMethods(classSourceCode);
            this.methodsList.Items.AddRange(this.methods.Keys.ToArray());
        }

        private void MethodChosen(object sender, EventArgs e)
        {
            if (this.methodsList.SelectedItem != null)
                this.codeBox.Text = this.methods[(string)this.methodsList.SelectedItem].ToString();
        }

        private void FindButtonClick(object sender, EventArgs e)
        {
            foreach (SourceFile file in this.filesList.Items)
            {
                if (file.ContainsClass(this.findBox.Text))
                {
                    // Selecting the file runs FileChosen, which refills the class list; only then
                    // can the name below match an item, and setting it runs ClassChosen.
                    this.filesList.SelectedItem = file;
                    this.classesList.SelectedItem = this.findBox.Text;
                    return;
                }
            }
            MessageBox.Show("Class " + this.findBox.Text + " not found");
        }
    }
}
