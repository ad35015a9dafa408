/*
 * Shows one or more IMGT sets in a tree, each root node tagged with its own SequenceAnalyzer, with
 * a Files child listing file names and an Analyses child holding five result categories in a fixed
 * order. Both constructors get an analyzer, may ask about the 'No result' threshold, then build
 * the first set with addToTree and fill the info text box. Other views call the add methods, which
 * hang an "Analysis" node, tagged with a result object, under a category found by index below the
 * selected set. Double-clicking such a node picks a view from the parent text and the tag type,
 * and shows it as a tab in a shared result window.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Transplant.GUI;
using Analyzer.Datatypes;
using Analyzer.Sequence_Detail_Analyzer;
using Importer;
using Forms_Transplant;
using Forms_Transplant.Views;
using Forms_Transplant.User_Controlls;
using Forms_Transplant.GUI_Forms;

namespace Transplant.GUI
{
    /// <summary>
    /// A form that keeps the tree of IMGT sets and their stored analyses, a text box with patient
    /// and data information, and a right panel where new analyses are chosen.
    /// </summary>
    public class ProblemWindow : Form
    {
        public DetailAnalysis detailAnalyser;
        /// <summary>
        /// File names of the set built by the constructor; Add Data Set does not update this list.
        /// </summary>
        public List<string> filenames;
        public string name;
        /// <summary>
        /// The loader of the most recently added set; Add Data Set replaces it and the analyzer
        /// below, while each tree root keeps its own analyzer in its Tag.
        /// </summary>
        public LoadIMGTFiles loader;
        public SequenceAnalyzer analyzer;  
        /// <summary>
        /// The selection control made by newButton_Click; it takes the place of the designer's
        /// analyzerSelection1 in the right panel.
        /// </summary>
        private AnalyzerSelection selectAnalyser;
        /// <summary>
        /// One result window shared by every fill method; when it is no longer visible, the next
        /// fill method creates a new window rather than reusing this one.
        /// </summary>
        private AnalysisResultWindow results = new AnalysisResultWindow();


        #region Constructor

        /// <summary>
        /// Takes an analyzer that was already built, so the analysis is not run again. Both
        /// constructors fill the patient and data text box.
        /// </summary>
        public ProblemWindow(LoadIMGTFiles loader, SequenceAnalyzer analyzer, bool sequenceFile)
        {
            InitializeComponent();
            // Set before the threshold check; each branch below writes its own value.
            _loadAnalysis = true;
            this.filenames = loader.files;
            this.name = loader.fileName;
            this.loader = loader;
            this.analyzer = analyzer;

            // The prompt appears when a threshold is set and noResultSequences reaches it. The
            // caller should read loadAnalysis after construction: false means the user declined
            // and Close was already called.
            if (loader.wellThreshold != 0 && !(analyzer.basicInformation.noResultSequences < loader.wellThreshold))
            {
                DialogResult result = MessageBox.Show("The number of 'No result' sequences (" + analyzer.basicInformation.noResultSequences.ToString() + ") is over or equal the threshold! Do you still want to open the experiment?", "Warning", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    // Close runs inside the constructor, before the form has been shown; addToTree
                    // is skipped, so the tree stays empty, while fillData below still runs.
                    this.Close();
                    _loadAnalysis = false;

                }
                else
                {
                    _loadAnalysis = true;
                    addToTree(filenames, name);
                }
            }
            else{
                _loadAnalysis = true;
                addToTree(filenames, name);
            }
            // Runs in every branch, so loader.patientID and loader.dataInformation must not be
            // null, or ToString throws.
            fillData();
        }

        /// <summary>
        /// Initializes a new instance of the ProblemWindow class.
        /// </summary>
        /// <param name="loader">Files containing the sequences.</param>
        public ProblemWindow(LoadIMGTFiles loader, bool sequenceFile = false)
        {
            InitializeComponent();
            _loadAnalysis =  true;
            this.filenames = loader.files;
            this.name = loader.fileName;
            this.loader = loader;
            // Builds the analysis from the loader here, unlike the other constructor.
            this.analyzer = new SequenceAnalyzer(loader, sequenceFile);
            
            // The prompt needs a non-zero threshold and a count that is not below it. With
            // threshold 20, a count of 20 or 25 prompts and 19 does not; a threshold of 0 never
            // prompts.
            if (loader.wellThreshold != 0 && !(analyzer.basicInformation.noResultSequences < loader.wellThreshold))
            {
                DialogResult result = MessageBox.Show("The number of 'No result' sequences (" + analyzer.basicInformation.noResultSequences.ToString() + ") is over or equal the threshold! Do you still want to open the experiment?", "Warning", MessageBoxButtons.YesNo);
                if (result == DialogResult.No)
                {
                    this.Close();
                    _loadAnalysis = false;

                }
                else
                {
                    _loadAnalysis = true;
                    addToTree(filenames, name);
                }
            }else{
               _loadAnalysis = true;
               addToTree(filenames, name);
            }
            fillData();
        }
        #endregion       

        #region TreeViewCalls
        public void addNewBasicsView(BasicsVisualizer content)
        {
            // Uses the current selection, which addToTree sets to the newest IMGT Set, so without
            // user clicks results go to the last added set.
            TreeNode node = treeView1.SelectedNode;
            // Only a root node, an IMGT Set, passes. A null selection is not handled here.
            if (node.Parent == null)
            {                
                TreeNode analysisNode = new TreeNode("Analysis");                
                // LastNode of a root is its Analyses node, since addToTree adds Files first; index
                // 0 is Sequence Analysis Results, where the double-click handler sends any tag
                // that is not SequenceBasics to the basic graphics view.
                treeView1.SelectedNode.LastNode.Nodes[0].Nodes.Add(analysisNode);
                analysisNode.Tag = content;
            }
            else
            {
                MessageBox.Show("Please select an IMGT set for performing analyses!", "Warning");
            }
        }

        /// <summary>
        /// Files a V(D)J visualization under the set's fifth category.
        /// </summary>
        public void addNewVDJView(VDJVisualizer content)
        {
            var node = treeView1.SelectedNode;
            if (node.Parent == null)
            {
                TreeNode analysisNode = new TreeNode("Analysis");
                // Index 4 of the Analyses node is V(D)J Visualizer Results, the fifth child added
                // by addToTree.
                node.LastNode.Nodes[4].Nodes.Add(analysisNode);
                analysisNode.Tag = content;
            }
            else
            {
                MessageBox.Show("Please select an IMGT set for performing analyses!", "Warning");
            }
        }

        /// <summary>
        /// Files a sequence table result under index 0, the same category that holds
        /// BasicsVisualizer results; the tag type tells them apart when opened.
        /// </summary>
        public void addNewAnalysisNode(SequenceBasics content)
        {
            TreeNode node = treeView1.SelectedNode;
            if (node.Parent == null)
            {
                TreeNode analysisNode = new TreeNode("Analysis");
                treeView1.SelectedNode.LastNode.Nodes[0].Nodes.Add(analysisNode);
                analysisNode.Tag = content;
            }
            else
            {
                MessageBox.Show("Please select an IMGT set for performing analyses!", "Warning");
            }
        }
        /// <summary>
        /// Files primer details under index 1, Primer Analysis Results.
        /// </summary>
        public void addNewPrimerAnalysisNode(PrimerDetails content)
        {
            TreeNode node = treeView1.SelectedNode;
            if (node.Parent == null)
            {
                TreeNode analysisNode = new TreeNode("Analysis");
                node.LastNode.Nodes[1].Nodes.Add(analysisNode);
                analysisNode.Tag = content;
            }
            else
            {
                MessageBox.Show("Please select an IMGT set for performing analyses!", "Warning");
            }
        }

        /// <summary>
        /// Shares index 1 with primer details; the double-click handler opens anything that is not
        /// PrimerDetails as a primer graphic.
        /// </summary>
        public void addNewPrimerVisualizerAnalysisNode(PrimerVisualizer content)
        {
            TreeNode node = treeView1.SelectedNode;
            if (node.Parent == null)
            {
                TreeNode analysisNode = new TreeNode("Analysis");
                node.LastNode.Nodes[1].Nodes.Add(analysisNode);
                analysisNode.Tag = content;
            }
            else
            {
                MessageBox.Show("Please select an IMGT set for performing analyses!", "Warning");
            }
        }

        /// <summary>
        /// Files a clone result under index 2, Clone Analysis Results.
        /// </summary>
        public void addClonalityViewToTree(CloneDetail details)
        {
            TreeNode node = treeView1.SelectedNode;
            if (node.Parent == null)
            {   
                TreeNode analysisNode = new TreeNode("Analysis");
                node.LastNode.Nodes[2].Nodes.Add(analysisNode);
                analysisNode.Tag = details;
            }
            else
            {
                MessageBox.Show("Please select an IMGT set for performing analyses!", "Warning");
            }
        }

        /// <summary>
        /// Files a diversity result under index 3, Diversity Analysis Results.
        /// </summary>
        public void addDiversityToTree(DiversityDetails details)
        {
            TreeNode node = treeView1.SelectedNode;
            if (node.Parent == null)
            {
                TreeNode analysisNode = new TreeNode("Analysis");
                node.LastNode.Nodes[3].Nodes.Add(analysisNode);
                analysisNode.Tag = details;
            }
            else
            {
                MessageBox.Show("Please select an IMGT set for performing analyses!", "Warning");
            }
        }

        #endregion

        /// <summary>
        /// Renames the window title, not a tree node; the title stays unchanged when the dialog is
        /// cancelled.
        /// </summary>
        private void renameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenameWindow rename = new RenameWindow();
            DialogResult result = rename.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.Text = rename.newname;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once newname has been read.
            rename.Dispose();
            this.Invalidate();
        }

        /// <summary>
        /// Keeps only the part after the last backslash or slash. For example, "C:\data\set1.zip"
        /// becomes "set1.zip", and a name with neither is returned unchanged.
        /// </summary>
        private string checkFileName(string name)
        {
            string[] parts = name.Split('\\', '/');
            // Split always gives at least one part, so a name with no separator keeps its whole
            // text.
            if (!(parts.Length == 1))
            {
                name = parts.Last();                      
            }
            return name;
        }

        public void deleteFromTree()
        {
            // Throws if nothing is selected; deleteButton_Click checks for a selection and for an
            // analysis node before calling this.
            treeView1.SelectedNode.Remove();
            treeView1.Refresh();
            treeView1.Invalidate();
        }

        public void addToTree(List<string> filenames, string name)
        {
            // Callers may pass a full path, as Add Data Set does, so only the last part becomes
            // the node text.
            name = checkFileName(name);
            TreeNode newNode;
            if(loader.patientID!= "[enter patient id]")
            newNode = new TreeNode("IMGT Set: " + name);
            else
                newNode = new TreeNode("IMGT Set: " + name);
            TreeNode newDataNode = new TreeNode("Files");
            
            // Files must be added before Analyses so that LastNode of the root resolves to
            // Analyses in every add method.
            TreeNode analysesNode = new TreeNode("Analyses");
            TreeNode analysisChildNode = new TreeNode("Sequence Analysis Results");
            TreeNode primerChildNode = new TreeNode("Primer Analysis Results");
            TreeNode cloneChildNode = new TreeNode("Clone Analysis Results");
            TreeNode diversityChildNode = new TreeNode("Diversity Analysis Results");
            TreeNode VDJChildNode = new TreeNode("V(D)J Visualizer Results");
            // The order of these five Adds sets the indices 0 to 4 that the add methods use;
            // reordering them files results under the wrong category.
            analysesNode.Nodes.Add(analysisChildNode);
            analysesNode.Nodes.Add(primerChildNode);
            analysesNode.Nodes.Add(cloneChildNode);
            analysesNode.Nodes.Add(diversityChildNode);
            analysesNode.Nodes.Add(VDJChildNode);
     
            // Each file becomes a leaf under Files; its parent text matches no category, so
            // double-clicking it does nothing.
            for (int i = 0; i < filenames.Count; i++)
            {
                TreeNode file = new TreeNode(filenames[i]);
                newDataNode.Nodes.Add(file);
            }
            newNode.Nodes.Add(newDataNode);
            newNode.Nodes.Add(analysesNode);
            // Each IMGT Set keeps its own analyzer, which New Analysis hands on.
            newNode.Tag = analyzer;

            treeView1.Nodes.Add(newNode);
            
            // Selecting the new root makes the add methods and the New button target this set
            // until the user selects another node.
            treeView1.SelectedNode = newNode;
            
            // Hands the current analyzer and a back-reference to this window to the designer's
            // selection control, so analyses started there can call the add methods.
            analyzerSelection1.analyzer = analyzer;
            analyzerSelection1.problem = this;
        }


        private void addDatasetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only archives can be picked; they are read through LoadIMGTFiles with its second
            // argument set to true.
            openFileDialog1.Filter = "Compressed Files (*.zip, *.tar; *.gz)|*.zip;*.tar;*.gz;)";
            
            DialogResult result = openFileDialog1.ShowDialog();
            if(result == DialogResult.OK) {
                // Replaces the loader and analyzer fields with the new data set's, analysed as the
                // constructor does; its patient ID is the archive's file name, and it keeps the
                // receptor and data information of the window.
                LoadIMGTFiles previousLoader = loader;
                loader = new LoadIMGTFiles(openFileDialog1.FileName, true);
                loader.patientID = checkFileName(openFileDialog1.FileName);
                loader.dataInformation = previousLoader.dataInformation;
                loader.receptorCell = previousLoader.receptorCell;
                analyzer = new SequenceAnalyzer(loader, true);
                // The extracted names fill the Files node of the new set instead of loader.files.
                var extractedFileNames = loader.extractCompressedFileIonic(loader.fileName);

                // fillData is not called again, so the info text box keeps the text from
                // construction.
                addToTree(extractedFileNames, openFileDialog1.FileName);
            }
        }

        private void fillSequenceView(TreeNodeMouseClickEventArgs e)
        {
            // The tag is read with as, so a node tagged with another type would give a null
            // analysis to the view.
            SequenceBasics analysis = e.Node.Tag as SequenceBasics;

            SequenceView view = new SequenceView(analysis, this);
            view.Dock = DockStyle.Fill;
            // Hides button4 on the view shown in this tab.
            view.button4.Visible= false;
            
            TabPage tab = new TabPage();
            tab.Text = e.Node.Text;
            tab.Controls.Add(view);
            
            // A window that was closed or never shown is replaced by a new one; otherwise the tab
            // is appended to the window that is already open.
            if (!results.Visible)
            {
                results = new AnalysisResultWindow();
                results.tabControl1.Controls.Add(tab);
                // Copying MdiParent opens the result window inside the same MDI container as this
                // window, if there is one.
                results.MdiParent = MdiParent;
                results.Visible = true;
                results.Show();
            }
            else
            {
                results.tabControl1.Controls.Add(tab);
            }
        }

        private void treeView1_MouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Roots are named "IMGT Set: ..." and open nothing; every other node has a parent, so
            // Parent.Text below is safe for nodes made by this form.
            if (!e.Node.Text.Contains("IMGT"))
            {
                // Only the left button opens a view; other buttons are ignored.
                if (e.Button == MouseButtons.Left)
                {
                    // Dispatch depends on the exact category texts from addToTree. For example, an
                    // "Analysis" node under "Primer Analysis Results" tagged with a
                    // PrimerVisualizer opens fillPrimerGraphicsView.
                    if (e.Node.Parent.Text == "Sequence Analysis Results")
                    {
                        if (e.Node.Tag is SequenceBasics)
                        {
                            fillSequenceView(e);
                        }
                        else
                        {
                            fillBasicGraphicsView(e);
                        }
                    }
                    else if (e.Node.Parent.Text == "Primer Analysis Results")
                    {
                        if (e.Node.Tag is PrimerDetails)
                        {
                            fillPrimerView(e);
                        }
                        else
                        {
                            fillPrimerGraphicsView(e);
                        }
                    }
                    else if (e.Node.Parent.Text == "V(D)J Visualizer Results")
                    {
                        if (e.Node.Tag is VDJVisualizer)
                        {
                            fillVDJView(e);
                        }
                    }else if (e.Node.Parent.Text == "Clone Analysis Results")
                    {
                        if (e.Node.Tag is CloneDetail)
                        {
                            fillClonalityView(e);
                        }
                    }else if (e.Node.Parent.Text == "Diversity Analysis Results")
                    {
                        if(e.Node.Tag is DiversityDetails)
                            fillDiversityView(e);
                    }
                }
            }
        }

        private void fillClonalityView(TreeNodeMouseClickEventArgs e)
        {
            // The clone view gets this window as a back-reference, like every other view built
            // here.
            CloneDetail details = e.Node.Tag as CloneDetail;
            ClonalityReducedDisplay view = new ClonalityReducedDisplay(details, this);
            TabPage tab = new TabPage();
            tab.Text = e.Node.Text;
            tab.Controls.Add(view);

            if (!results.Visible)
            {
                results = new AnalysisResultWindow();
                results.tabControl1.Controls.Add(tab);
                // Dock is set after the view is added to the tab, unlike the other fill methods;
                // either order fills the tab.
                view.Dock = DockStyle.Fill;
                results.MdiParent = MdiParent;
                results.Visible = true;
                results.Show();
            }
            else
            {
                results.tabControl1.Controls.Add(tab);
                view.Dock = DockStyle.Fill;
            }
        }

        private void fillDiversityView(TreeNodeMouseClickEventArgs e)
        {
            DiversityDetails details = e.Node.Tag as DiversityDetails;
            DiversityReducedDisplay view = new DiversityReducedDisplay(details, this);
            view.Dock = DockStyle.Fill;

            TabPage tab = new TabPage();
            tab.Text = e.Node.Text;
            tab.Controls.Add(view);

            if (!results.Visible)
            {
                results = new AnalysisResultWindow();
                results.tabControl1.Controls.Add(tab);
                results.MdiParent = MdiParent;
                results.Visible = true;
                results.Show();
            }
            else
            {
                results.tabControl1.Controls.Add(tab);
            }
        }

        private void fillVDJView(TreeNodeMouseClickEventArgs e)
        {
            VDJVisualizer viz = e.Node.Tag as VDJVisualizer;
            VDJCombinationView view = new VDJCombinationView(viz, this);
            // All editing, plotting and pinning controls are turned off, so the tab shows the
            // stored visualization without changing it.
            view.histogram.Enabled = false;
            view.bubblePlot.Enabled = false;
            view.heatMap.Enabled = false;
            view.xAxisComboBox.Enabled = false;
            view.yAxisComboBox.Enabled = false;
            view.functionalityComboBox.Enabled = false;
            view.cutOfHistoTextBox.Enabled = false;
            view.genRadioButton.Enabled = false;
            view.alleleRadioButton.Enabled = false;
            view.okButton.Enabled = false;
            view.titleTextbox.Enabled = false;
            view.xAxisTextBox.Enabled = false;
            view.yAxisTextBox.Enabled = false;
            view.commentTextBox.Enabled = false;
            view.pinButton.Enabled = false;
            view.sortButton.Visible = false;
            view.Dock = DockStyle.Fill;

            TabPage tab = new TabPage();
            tab.Text = e.Node.Text;
            tab.Controls.Add(view);

            if (!results.Visible)
            {
                results = new AnalysisResultWindow();
                results.tabControl1.Controls.Add(tab);
                results.MdiParent = MdiParent;
                results.Visible = true;
                results.Show();
            }
            else
            {
                results.tabControl1.Controls.Add(tab);
            }
        }
        

        private void fillPrimerGraphicsView(TreeNodeMouseClickEventArgs e)
        {
            PrimerVisualizer analysis = e.Node.Tag as PrimerVisualizer;

            GeneralGraphicalView view = new GeneralGraphicalView(analysis,this);
            view.Dock = DockStyle.Fill;

            // Title, axis, colour, pin and update controls are disabled, so the stored chart
            // cannot be edited or pinned again from this tab.
            view.titleTextBox.Enabled = false;
            view.xAxisTextBox.Enabled = false;
            view.yAxisTextbox.Enabled = false;
            view.colorButton.Enabled = false;
            view.pinButton.Enabled = false;
            view.updateButton.Enabled = false;

            TabPage tab = new TabPage();
            tab.Text = e.Node.Text;
            tab.Controls.Add(view);
            
            if (!results.Visible)
            {
                results = new AnalysisResultWindow();
                results.tabControl1.Controls.Add(tab);
                results.MdiParent = MdiParent;
                results.Visible = true;
                results.Show();
            }
            else
            {
                results.tabControl1.Controls.Add(tab);
            }
        }

        private void fillBasicGraphicsView(TreeNodeMouseClickEventArgs e)
        {
            BasicsVisualizer analysis = e.Node.Tag as BasicsVisualizer;

            GraphicAnalyzer view = new GraphicAnalyzer(analysis,this);
            // Disables the inputs of the graphic view and hides its pin button, so the tab shows
            // the stored chart without changing it.
            view.colorButton.Enabled = false;
            view.colorTextbox.Enabled = false;
            view.commentTextbox.Enabled = false;
            view.pinButton.Visible = false;
            view.functionalityListBox.Enabled = false;
            view.geneUsageListbox.Enabled = false;
            view.includeAllelsCheckBox.Enabled = false;
            view.titleTextbox.Enabled = false;
            view.xAxisTextBox.Enabled = false;
            view.yAxisTextbox.Enabled = false;
            view.chartComboBox.Enabled = false;
            view.loadButton.Enabled = false;
            view.Dock = DockStyle.Fill;
            
            TabPage tab = new TabPage();
            tab.Text = e.Node.Text;
            tab.Controls.Add(view);
          
            if (!results.Visible)
            {
                results = new AnalysisResultWindow();
                results.tabControl1.Controls.Add(tab);
                results.MdiParent = MdiParent;
                results.Visible = true;
                results.Show();
                
            }
            else
            {
                results.tabControl1.Controls.Add(tab);
            }
        }

        private void fillPrimerView(TreeNodeMouseClickEventArgs e)
        {
            PrimerDetails analysis = e.Node.Tag as PrimerDetails;

            PrimerView view = new PrimerView(analysis, this);
            view.Dock = DockStyle.Fill;
            // Pinning, starting a new primer analysis and loading a primer file are disabled in
            // this tab.
            view.pinAnalysisButton.Enabled = false;
            view.startPrimerAnalysis.Enabled = false;
            view.loadPrimerFileButton.Enabled = false;
            TabPage tab = new TabPage();
            tab.Text = e.Node.Text;
            tab.Controls.Add(view);
            
            if (!results.Visible)
            {
                results = new AnalysisResultWindow();
                results.tabControl1.Controls.Add(tab);
                results.MdiParent = MdiParent;
                results.Visible = true;
                results.Show();
            }
            else
            {
                results.tabControl1.Controls.Add(tab);
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void graphicalSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal dialog once it closes; the Settings menu that
            // holds this item is hidden in the designer.
            using (Graphical_Settings graphicalSettings = new Graphical_Settings()) {
                graphicalSettings.ShowDialog(this);
            }
        }

        private void newButton_MouseHover(object sender, EventArgs e)
        {
            // Shows the tip next to newButton each time the mouse hovers over it.
            newAnalysisTooltip.Show("Start new analysis", newButton);
        }

        private void newButton_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            // Only a root node, an IMGT Set, can start an analysis; child nodes and an empty
            // selection get the warning.
            if (node == null || node.Parent != null)
            {
                MessageBox.Show("Please select an IMGT Set from the treeview!", "Warning");
            }
            else
            {
                // Replaces whatever occupies the right panel, including the designer-made
                // analyzerSelection1, with a new selection control for the selected set's analyzer;
                // the controls it replaces are disposed.
                Control[] replaced = splitContainer1.Panel2.Controls.Cast<Control>().ToArray();
                splitContainer1.Panel2.Controls.Clear();
                foreach (Control control in replaced) control.Dispose();
                // The root's Tag is the SequenceAnalyzer stored by addToTree, so the new control
                // works on the selected set even after other sets were added.
                SequenceAnalyzer setAnalyzer = (SequenceAnalyzer)node.Tag;
                selectAnalyser = new AnalyzerSelection(setAnalyzer, this, setAnalyzer.loader.patientID, setAnalyzer.loader.dataInformation);
                selectAnalyser.Dock = DockStyle.Fill;                
                splitContainer1.Panel2.Controls.Add(selectAnalyser);
                this.Invalidate();
            }
        }

        private void renameButton_Click(object sender, EventArgs e)
        {
            TreeNode node = treeView1.SelectedNode;
            // Roots, the Analyses node and file names ending in .txt are rejected here; Files and
            // category nodes pass, but the parent check below skips them without a message.
            if (node == null || node.Text.Contains("Analyses") || node.Text.Contains("IMGT") || node.Text.Contains(".txt"))
            {
                MessageBox.Show("You only can rename an analysis. Please select an analysis!", "Warning");
            }
            else
            {
                // Only nodes whose parent is one of the five categories can be renamed. A name
                // containing "IMGT", "Analyses" or ".txt" makes the node fail the check above, so
                // it cannot be renamed again.
                if (node.Parent.Text == "Sequence Analysis Results" || node.Parent.Text == "Primer Analysis Results" || node.Parent.Text == "Diversity Analysis Results" || node.Parent.Text == "V(D)J Visualizer Results" || node.Parent.Text == "Clone Analysis Results")
                {
                    RenameWindow rename = new RenameWindow();
                    DialogResult result = rename.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        treeView1.SelectedNode.Text = rename.newname;
                        this.Invalidate();
                    }
                    rename.Dispose();
                }
            }
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // Any other selection, such as a root, a file or a category, is ignored without a
            // message.
            TreeNode node = treeView1.SelectedNode;
            if (node == null)
            {
                MessageBox.Show("Please select a node to delete (Only analysis result nodes can be deleted)!", "Warning");
            }
            else
            {
                if (node.Parent != null && (node.Parent.Text == "Sequence Analysis Results" || node.Parent.Text == "Primer Analysis Results" || node.Parent.Text == "Diversity Analysis Results" || node.Parent.Text == "V(D)J Visualizer Results" || node.Parent.Text == "Clone Analysis Results"))
                {
                    deleteFromTree();
                    treeView1.Invalidate();
                }
            }
        }
        #region auxillary methods

        private void fillData()
        {
            // Builds four lines, for example "Patient ID:", the ID, "Data Information: ", then the
            // information, each followed by Environment.NewLine.
            textBox1.Text = "Patient ID:" + Environment.NewLine + loader.patientID.ToString() + Environment.NewLine + "Data Information: " + Environment.NewLine + loader.dataInformation.ToString() + Environment.NewLine;
        }

        #endregion

        #region getter and setter
        /// <summary>
        /// False only when the user declined the threshold prompt in a constructor; callers read it
        /// through loadAnalysis.
        /// </summary>
        private bool _loadAnalysis;
        public bool loadAnalysis
        {
            get { return _loadAnalysis; }
            set { _loadAnalysis = value; }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds contextMenuStrip1 and newAnalysisTooltip, which were created with
            // it; base.Dispose disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private MenuStrip problemMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem addDatasetToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem closeToolStripMenuItem;
        private SplitContainer splitContainer1;
        private OpenFileDialog openFileDialog1;
        private TreeView treeView1;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem graphicalSettingsToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Button renameButton;
        private Button deleteButton;
        private Button newButton;
        private ToolTip newAnalysisTooltip;
        private GroupBox groupBox1;
        private TextBox textBox1;
        /// <summary>
        /// The designer's selection control in the right panel; newButton_Click removes and
        /// disposes it, after which this field still refers to that control.
        /// </summary>
        private AnalyzerSelection analyzerSelection1;

        /// <summary>
        /// Builds the menu, the split container with the tree, info box and three buttons on the
        /// left, and analyzerSelection1 on the right, and wires the event handlers; both
        /// constructors call it first because they use treeView1 and textBox1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProblemWindow));
            this.problemMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDatasetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphicalSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.renameButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.newButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.analyzerSelection1 = new Forms_Transplant.User_Controlls.AnalyzerSelection();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newAnalysisTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.problemMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // problemMenuStrip
            // 
            this.problemMenuStrip.AllowMerge = false;
            this.problemMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem1});
            this.problemMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.problemMenuStrip.Name = "problemMenuStrip";
            this.problemMenuStrip.Size = new System.Drawing.Size(1001, 24);
            this.problemMenuStrip.TabIndex = 0;
            this.problemMenuStrip.Text = "problemMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDatasetToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.toolStripSeparator1,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // addDatasetToolStripMenuItem
            // 
            this.addDatasetToolStripMenuItem.Name = "addDatasetToolStripMenuItem";
            this.addDatasetToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.addDatasetToolStripMenuItem.Text = "Add Data Set...";
            this.addDatasetToolStripMenuItem.Click += new System.EventHandler(this.addDatasetToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Image = global::Forms_Transplant.Properties.Resources.rename;
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.renameToolStripMenuItem.Text = "Rename";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(114, 6);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.closeToolStripMenuItem.Text = "Close";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.graphicalSettingsToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Visible = false;
            // 
            // graphicalSettingsToolStripMenuItem
            // 
            this.graphicalSettingsToolStripMenuItem.Name = "graphicalSettingsToolStripMenuItem";
            this.graphicalSettingsToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.graphicalSettingsToolStripMenuItem.Text = "Graphical Settings";
            this.graphicalSettingsToolStripMenuItem.Click += new System.EventHandler(this.graphicalSettingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Visible = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel2.Controls.Add(this.analyzerSelection1);
            this.splitContainer1.Panel2MinSize = 60;
            this.splitContainer1.Size = new System.Drawing.Size(1001, 642);
            this.splitContainer1.SplitterDistance = 256;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.treeView1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 74.6106F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.38941F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(256, 642);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(250, 473);
            this.treeView1.TabIndex = 0;
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_MouseDoubleClick);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel3.Controls.Add(this.renameButton, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.deleteButton, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.newButton, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 482);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60.50956F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 39.49044F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(250, 157);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // renameButton
            // 
            this.renameButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.renameButton.Image = ((System.Drawing.Image)(resources.GetObject("renameButton.Image")));
            this.renameButton.Location = new System.Drawing.Point(3, 100);
            this.renameButton.Name = "renameButton";
            this.renameButton.Size = new System.Drawing.Size(77, 54);
            this.renameButton.TabIndex = 0;
            this.newAnalysisTooltip.SetToolTip(this.renameButton, "Rename analysis tree node.");
            this.renameButton.UseVisualStyleBackColor = true;
            this.renameButton.Click += new System.EventHandler(this.renameButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteButton.Image")));
            this.deleteButton.Location = new System.Drawing.Point(86, 100);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(77, 54);
            this.deleteButton.TabIndex = 1;
            this.newAnalysisTooltip.SetToolTip(this.deleteButton, "Delete analysis node in tree.");
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // newButton
            // 
            this.newButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.newButton.Image = ((System.Drawing.Image)(resources.GetObject("newButton.Image")));
            this.newButton.Location = new System.Drawing.Point(169, 100);
            this.newButton.Name = "newButton";
            this.newButton.Size = new System.Drawing.Size(78, 54);
            this.newButton.TabIndex = 2;
            this.newAnalysisTooltip.SetToolTip(this.newButton, "Select IMGT tree node and start new analysis.");
            this.newButton.UseVisualStyleBackColor = true;
            this.newButton.Click += new System.EventHandler(this.newButton_Click);
            this.newButton.MouseHover += new System.EventHandler(this.newButton_MouseHover);
            // 
            // groupBox1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.groupBox1, 3);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(244, 89);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Patient and Data Information";
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(3, 16);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(238, 70);
            this.textBox1.TabIndex = 0;
            // 
            // analyzerSelection1
            // 
            this.analyzerSelection1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analyzerSelection1.Location = new System.Drawing.Point(0, 0);
            this.analyzerSelection1.Name = "analyzerSelection1";
            this.analyzerSelection1.Size = new System.Drawing.Size(741, 642);
            this.analyzerSelection1.TabIndex = 0;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // newAnalysisTooltip
            // 
            this.newAnalysisTooltip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // ProblemWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 666);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.problemMenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.problemMenuStrip;
            this.Name = "ProblemWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProblemWindow";
            this.problemMenuStrip.ResumeLayout(false);
            this.problemMenuStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
