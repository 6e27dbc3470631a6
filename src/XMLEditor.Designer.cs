using System;

namespace MyXMLEditor
{
    public class XMLEditor : System.Windows.Forms.Form
    {
        public static XMLEditor instanz;
        public Node SelectedNode
        {
            get { return m_selectedNode; }
            set
            {
                m_selectedNode = value;
                m_nodeTreeView.SelectedNode = m_selectedNode;
                m_nodeView.Controls.Clear();
                if(m_selectedNode!=null)
                {
                    foreach (Property p in m_selectedNode.m_properties)
                        m_nodeView.Controls.Add(p);
                    m_nodename.Text = m_selectedNode.Text;
                    if (m_selectedNode.m_properties.Count > 0)
                        SelectedProperty = m_selectedNode.m_properties[0];
                    else
                        SelectedProperty = null;
                }
                else
                    m_nodeTreeView.SelectedNode = m_root;
                m_nodeTreeView.Focus();
            }
        }

        public Property SelectedProperty 
        {
            get { return m_selectedProperty; }
            set
            {
                if (m_selectedProperty != null)
                {
                    m_selectedProperty.BackColor = m_nodeView.BackColor;
                }
                m_selectedProperty = value;
                if (value != null)
                {
                    value.BackColor = System.Drawing.Color.Red;
                    m_PropertyView.Text = value.Text;
                    m_PropertyView.Enabled = true;
                }
                else
                {
                    m_PropertyView.Text = "";
                    m_PropertyView.Enabled = false;
                }
            }
        }

        private Property m_selectedProperty;
        private Node m_selectedNode = null;
        private Node m_root = null;
        private Node m_copyNode = null;
        private bool m_copy = true;
        private bool treehasfocus = false;

        System.Windows.Forms.TreeView m_nodeTreeView;
        System.Windows.Forms.RichTextBox m_PropertyView;
        System.Windows.Forms.FlowLayoutPanel m_nodeView;
        System.Windows.Forms.ContextMenuStrip m_nodeViewContext;
        System.Windows.Forms.ToolStripMenuItem neuToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem kopierenToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem ausschneidenToolStripMenuItem;
        System.Windows.Forms.ContextMenuStrip m_propertyViewContext;
        System.Windows.Forms.ToolStripMenuItem neuToolStripMenuItem1;
        System.Windows.Forms.ToolStripMenuItem löschenToolStripMenuItem1;
        System.Windows.Forms.SplitContainer splitContainer1;
        System.Windows.Forms.SplitContainer splitContainer2;
        System.Windows.Forms.TextBox m_nodename;
        System.Windows.Forms.OpenFileDialog openFileDialog;
        System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        System.Windows.Forms.Button buttonload;
        System.Windows.Forms.Button buttonsave;
        System.Windows.Forms.SaveFileDialog saveFileDialog;
        System.Windows.Forms.ToolStripMenuItem einfügenToolStripMenuItem;
        System.Windows.Forms.Button buttonneu;
        System.Windows.Forms.Panel panel1;
        System.Windows.Forms.Button buttonhoch;
        System.Windows.Forms.Button buttonrunter;
        System.Windows.Forms.Panel panelEingabe;
        System.Windows.Forms.Panel panelTree;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public XMLEditor()
        {
            InitializeComponent();
            instanz = this;
            m_root = new Node("root");
            m_nodeTreeView.Nodes.Add(m_root);
            m_nodeTreeView.SelectedNode = m_root;
        }

        private void neuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Node node = new Node("New Node");
            if (SelectedNode != null)
            {
                SelectedNode.Nodes.Add(node);
                SelectedNode.Expand();
            }
            else
                m_nodeTreeView.Nodes.Add(node);
        }

        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedNode != null && m_root!=m_selectedNode)
            {
                if (SelectedNode.Parent != null)
                    SelectedNode.Parent.Nodes.Remove(SelectedNode);
                else
                    m_nodeTreeView.Nodes.Remove(SelectedNode);
            }
        }

        private void m_nodeTreeView_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            SelectedNode = (Node)e.Node;
        }

        private void neuToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (SelectedNode != null)
            {
                Property p = new Property("Neu");
                SelectedNode.addProperty(p, -1);
                m_nodeView.Controls.Add(p);
                SelectedProperty = p;
            }

        }

        private void m_PropertyView_TextChanged(object sender, EventArgs e)
        {
            if (SelectedProperty != null)
            {
                SelectedProperty.Text = m_PropertyView.Text;
            }
        }

        private void löschenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (SelectedProperty != null)
            {
                m_nodeView.Controls.Remove(SelectedProperty);
                m_selectedNode.m_properties.Remove(SelectedProperty);
                SelectedProperty = null;
            }
        }

        private void m_nodeTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            SelectedNode = (Node)e.Node;
        }

        private void m_nodeTreeView_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            m_nodeTreeView.SelectedNode = e.Node;
            SelectedNode = (Node)e.Node;
        }

        private void m_nodename_TextChanged(object sender, EventArgs e)
        {
            if (SelectedNode != null)
            {
                SelectedNode.Text = m_nodename.Text;
            }
        }

        private void buttonload_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Node geladen = Node.loadFile(openFileDialog.FileName);
                if (geladen == null)
                    return;
                m_root = geladen;
                m_nodeTreeView.Nodes.Clear();
                m_nodeTreeView.Nodes.Add(m_root);
                SelectedNode = m_root;
            }

        }

        private void buttonsave_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Node.saveFile(saveFileDialog.FileName, m_root);
            }

        }

        private void buttonneu_Click(object sender, EventArgs e)
        {
            m_root = new Node("root");
            m_nodeTreeView.Nodes.Clear();
            m_nodeTreeView.Nodes.Add(m_root);
            SelectedNode = m_root;
        }

        private void buttonhoch_Click(object sender, EventArgs e)
        {
            if (treehasfocus && SelectedNode != null)
            {
                Node parent = (Node)SelectedNode.Parent;
                Node child = SelectedNode;
                if(parent != null)
                {
                    int index = parent.Nodes.IndexOf(child);
                    if(index>0)
                    {
                        parent.Nodes.Remove(child);
                        parent.Nodes.Insert(index-1, child);
                    }
                    SelectedNode = child;
                }
            }
            else
            {
                if (SelectedProperty != null)
                {
                    int index = SelectedNode.m_properties.IndexOf(SelectedProperty);
                    if (index > 0)
                    {
                        SelectedNode.m_properties.Remove(SelectedProperty);
                        SelectedNode.m_properties.Insert(index - 1, SelectedProperty);
                        m_nodeView.Controls.Clear();
                        foreach(Property p in SelectedNode.m_properties)
                            m_nodeView.Controls.Add(p);
                    }
                }
            }
        }

        private void buttonrunter_Click(object sender, EventArgs e)
        {
            if (treehasfocus && SelectedNode != null)
            {
                Node parent = (Node)SelectedNode.Parent;
                Node child = SelectedNode;
                if (parent != null)
                {
                    int index = parent.Nodes.IndexOf(child);
                    if (index < parent.Nodes.Count-1)
                    {
                        parent.Nodes.Remove(child);
                        parent.Nodes.Insert(index + 1, child);
                    }
                    SelectedNode = child;
                }
            }
            else
            {
                if (SelectedProperty != null)
                {
                    int index = SelectedNode.m_properties.IndexOf(SelectedProperty);
                    if (index < SelectedNode.m_properties.Count-1)
                    {
                        SelectedNode.m_properties.Remove(SelectedProperty);
                        SelectedNode.m_properties.Insert(index + 1, SelectedProperty);
                        m_nodeView.Controls.Clear();
                        foreach (Property p in SelectedNode.m_properties)
                            m_nodeView.Controls.Add(p);
                    }
                }
            }
        }

        private void m_nodeTreeView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode==System.Windows.Forms.Keys.Return)
            {
                m_nodename.Focus();
            }
            if(e.KeyCode==System.Windows.Forms.Keys.Delete)
            {
                if(m_selectedNode!=null && m_selectedNode.Parent!=null)
                {
                    int index = m_selectedNode.Parent.Nodes.IndexOf(m_selectedNode);
                    Node parent = (Node)m_selectedNode.Parent;
                    parent.Nodes.Remove(m_selectedNode);
                    index = Math.Min(index, parent.Nodes.Count - 1);
                    if (index < 0)
                        SelectedNode = parent;
                    else
                        SelectedNode = (Node)parent.Nodes[index];
                }
            }
            if(e.KeyCode==System.Windows.Forms.Keys.Insert)
            {
                if(m_selectedNode!=null)
                {
                    Node node = new Node("New Node");
                    SelectedNode.Nodes.Add(node);
                    SelectedNode.Expand();
                    SelectedNode = node;
                }
            }
        }

        private void m_nodeTreeView_Enter(object sender, EventArgs e)
        {
            treefocus(true);
        }

        public void treefocus(bool p_has)
        {
            if(p_has)
            {
                panelEingabe.BackColor = splitContainer1.BackColor;
                panelTree.BackColor = System.Drawing.Color.Red;
                m_nodeView.BackColor = splitContainer1.BackColor;
            }
            else
            {
                panelEingabe.BackColor = System.Drawing.Color.Red;
                panelTree.BackColor = splitContainer1.BackColor;
                m_nodeView.BackColor = splitContainer1.BackColor;
            }
            treehasfocus = p_has;
        }

        private void m_nodename_Enter(object sender, EventArgs e)
        {
            treefocus(false);
        }

        private void m_PropertyView_Enter(object sender, EventArgs e)
        {
            treefocus(false);
        }

        private void m_nodeView_Enter(object sender, EventArgs e)
        {
            treefocus(false);
        }

        private void m_nodeTreeView_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            DoDragDrop(e.Item, System.Windows.Forms.DragDropEffects.All);
        }

        private void m_nodeTreeView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Node n = (Node)m_nodeTreeView.GetNodeAt(m_nodeTreeView.PointToClient(new System.Drawing.Point(e.X,e.Y)));
            if(n!=null)
            {
                if(e.Data.GetDataPresent(typeof(Node)))
                {
                    Node nd = (Node)e.Data.GetData(typeof(Node));
                    bool shift = (e.KeyState & 4) == 4;
                    if (shift)
                    {
                        if (!isChildOf(nd, n))
                        {
                            e.Effect = System.Windows.Forms.DragDropEffects.Copy;
                            return;
                        }
                    }
                    else
                    {
                        if (!isChildOf(nd, n))
                        {
                            e.Effect = System.Windows.Forms.DragDropEffects.Move;
                            return;
                        }
                    }
                }
                if (e.Data.GetDataPresent(typeof(System.Collections.Generic.List<Property>)))
                {
                    bool shift = (e.KeyState & 4) == 4;
                    if (shift)
                        e.Effect = System.Windows.Forms.DragDropEffects.Copy;
                    else
                        e.Effect = System.Windows.Forms.DragDropEffects.Move;
                    return;
                }
                if (e.Data.GetDataPresent(typeof(Property)))
                {
                    bool shift = (e.KeyState & 4) == 4;
                    if (shift)
                        e.Effect = System.Windows.Forms.DragDropEffects.Copy;
                    else
                        e.Effect = System.Windows.Forms.DragDropEffects.Move;
                    return;
                }
            }
            e.Effect=System.Windows.Forms.DragDropEffects.None;
        }

        private bool isChildOf(Node p_parent, Node p_child)
        {
            Node n = p_child;
            while(n!=null)
            {
                if (n == p_parent)
                    return true;
                n=(Node)n.Parent;
            }
            return false;
        }

        private void m_nodeTreeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Node n = (Node)m_nodeTreeView.GetNodeAt(m_nodeTreeView.PointToClient(new System.Drawing.Point(e.X, e.Y)));
            if (n != null)
            {
                if (e.Data.GetDataPresent(typeof(Node)))
                {
                    Node nd = (Node)e.Data.GetData(typeof(Node));
                    bool shift = (e.KeyState & 4) == 4;
                    if (shift)
                    {
                        if (!isChildOf(nd, n))
                        {
                            Node nn = nd.makecopy();
                            n.Nodes.Add(nn);
                            return;
                        }
                    }
                    else
                    {
                        if (!isChildOf(nd, n))
                        {
                            nd.Parent.Nodes.Remove(nd);
                            n.Nodes.Add(nd);
                            return;
                        }
                    }
                }
                if(e.Data.GetDataPresent(typeof(System.Collections.Generic.List<Property>)))
                {
                    System.Collections.Generic.List<Property> plist = (System.Collections.Generic.List<Property>)e.Data.GetData(typeof(System.Collections.Generic.List<Property>));
                    bool shift = (e.KeyState & 4) == 4;
                    if (shift)
                    {
                        foreach (Property prop in plist.ToArray())
                            n.m_properties.Add(prop.makecopy());
                    }
                    else if (n.m_properties != plist)
                    {
                        foreach (Property prop in plist)
                            n.m_properties.Add(prop);
                        plist.Clear();
                        SelectedNode = SelectedNode;
                    }
                    return;
                }
                if (e.Data.GetDataPresent(typeof(Property)))
                {
                    Property p = (Property)e.Data.GetData(typeof(Property));
                    bool shift = (e.KeyState & 4) == 4;
                    if (shift)
                    {
                        n.m_properties.Add(p.makecopy());
                        return;
                    }
                    else
                    {
                        SelectedNode.m_properties.Remove(p);
                        n.m_properties.Add(p);
                        SelectedNode = SelectedNode;
                        return;
                    }
                }
            }
        }

        private void kopierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(m_selectedNode!=null)
            {
                m_copy=true;
                m_copyNode = m_selectedNode;
            }
        }

        private void ausschneidenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (m_selectedNode != null)
            {
                m_copy = false;
                m_copyNode = m_selectedNode;
            }
        }

        private void einfügenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(m_selectedNode!=null && m_copyNode!=null)
            {
                if(m_copy && !isChildOf(m_copyNode,m_selectedNode))
                {
                    Node n = m_copyNode.makecopy();
                    m_selectedNode.Nodes.Add(n);
                }
                if (!m_copy && !isChildOf(m_copyNode, m_selectedNode))
                {
                    if (m_copyNode.Parent != null)
                        m_copyNode.Parent.Nodes.Remove(m_copyNode);
                    m_selectedNode.Nodes.Add(m_copyNode);
                    m_copyNode = null;
                }
            }
        }

        private void m_nodeView_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if(e.Data.GetDataPresent(typeof(Property)))
            {
                Property p = (Property)e.Data.GetData(typeof(Property));
                Property pp = (Property)m_nodeView.GetChildAtPoint(m_nodeView.PointToClient(new System.Drawing.Point(e.X, e.Y)));
                if (pp != null)
                {
                    if (p != pp)
                    {
                        e.Effect = System.Windows.Forms.DragDropEffects.Move;
                        return;
                    }
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.Move;
                    return;
                }
            }
            e.Effect = System.Windows.Forms.DragDropEffects.None;
        }

        private void m_nodeView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            if(e.Data.GetDataPresent(typeof(Property)))
            {
                Property p=(Property)e.Data.GetData(typeof(Property));
                Property pp = (Property)m_nodeView.GetChildAtPoint(m_nodeView.PointToClient(new System.Drawing.Point(e.X, e.Y)));
                if(pp!=null)
                {
                    if(p!=pp)
                    {
                        int index = SelectedNode.m_properties.IndexOf(pp);
                        SelectedNode.m_properties.Remove(p);
                        SelectedNode.m_properties.Insert(index, p);
                    }
                }
                else
                {
                    SelectedNode.m_properties.Remove(p);
                    SelectedNode.m_properties.Add(p);
                }
                m_nodeView.Controls.Clear();
                int c=0;
                foreach (Property pr in SelectedNode.m_properties)
                {
                    pr.TabIndex = c;
                    c++;
                    m_nodeView.Controls.Add(pr);
                }
            }
        }

        private void m_nodeView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(e.Button==System.Windows.Forms.MouseButtons.Left &&SelectedNode!=null)
            {
                DoDragDrop(SelectedNode.m_properties, System.Windows.Forms.DragDropEffects.All);
            }
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_nodeTreeView = new System.Windows.Forms.TreeView();
            this.m_nodeViewContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.neuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kopierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ausschneidenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einfügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PropertyView = new System.Windows.Forms.RichTextBox();
            this.m_nodeView = new System.Windows.Forms.FlowLayoutPanel();
            this.m_propertyViewContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.neuToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.löschenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelTree = new System.Windows.Forms.Panel();
            this.panelEingabe = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.m_nodename = new System.Windows.Forms.TextBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonneu = new System.Windows.Forms.Button();
            this.buttonload = new System.Windows.Forms.Button();
            this.buttonsave = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonhoch = new System.Windows.Forms.Button();
            this.buttonrunter = new System.Windows.Forms.Button();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.m_nodeViewContext.SuspendLayout();
            this.m_propertyViewContext.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelTree.SuspendLayout();
            this.panelEingabe.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_nodeTreeView
            // 
            this.m_nodeTreeView.AllowDrop = true;
            this.m_nodeTreeView.ContextMenuStrip = this.m_nodeViewContext;
            this.m_nodeTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nodeTreeView.HideSelection = false;
            this.m_nodeTreeView.HotTracking = true;
            this.m_nodeTreeView.Location = new System.Drawing.Point(2, 2);
            this.m_nodeTreeView.Name = "m_nodeTreeView";
            this.m_nodeTreeView.Size = new System.Drawing.Size(300, 381);
            this.m_nodeTreeView.TabIndex = 0;
            this.m_nodeTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.m_nodeTreeView_AfterLabelEdit);
            this.m_nodeTreeView.Enter += new System.EventHandler(this.m_nodeTreeView_Enter);
            this.m_nodeTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_nodeTreeView_DragDrop);
            this.m_nodeTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_nodeTreeView_AfterSelect);
            this.m_nodeTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.m_nodeTreeView_NodeMouseClick);
            this.m_nodeTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_nodeTreeView_KeyDown);
            this.m_nodeTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_nodeTreeView_ItemDrag);
            this.m_nodeTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.m_nodeTreeView_DragOver);
            // 
            // m_nodeViewContext
            // 
            this.m_nodeViewContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuToolStripMenuItem,
            this.löschenToolStripMenuItem,
            this.kopierenToolStripMenuItem,
            this.ausschneidenToolStripMenuItem,
            this.einfügenToolStripMenuItem});
            this.m_nodeViewContext.Name = "m_nodeViewContext";
            this.m_nodeViewContext.Size = new System.Drawing.Size(149, 114);
            // 
            // neuToolStripMenuItem
            // 
            this.neuToolStripMenuItem.Name = "neuToolStripMenuItem";
            this.neuToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.neuToolStripMenuItem.Text = "Neu";
            this.neuToolStripMenuItem.Click += new System.EventHandler(this.neuToolStripMenuItem_Click);
            // 
            // löschenToolStripMenuItem
            // 
            this.löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            this.löschenToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.löschenToolStripMenuItem.Text = "Löschen";
            this.löschenToolStripMenuItem.Click += new System.EventHandler(this.löschenToolStripMenuItem_Click);
            // 
            // kopierenToolStripMenuItem
            // 
            this.kopierenToolStripMenuItem.Name = "kopierenToolStripMenuItem";
            this.kopierenToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.kopierenToolStripMenuItem.Text = "Kopieren";
            this.kopierenToolStripMenuItem.Click += new System.EventHandler(this.kopierenToolStripMenuItem_Click);
            // 
            // ausschneidenToolStripMenuItem
            // 
            this.ausschneidenToolStripMenuItem.Name = "ausschneidenToolStripMenuItem";
            this.ausschneidenToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.ausschneidenToolStripMenuItem.Text = "Ausschneiden";
            this.ausschneidenToolStripMenuItem.Click += new System.EventHandler(this.ausschneidenToolStripMenuItem_Click);
            // 
            // einfügenToolStripMenuItem
            // 
            this.einfügenToolStripMenuItem.Name = "einfügenToolStripMenuItem";
            this.einfügenToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.einfügenToolStripMenuItem.Text = "Einfügen";
            this.einfügenToolStripMenuItem.Click += new System.EventHandler(this.einfügenToolStripMenuItem_Click);
            // 
            // m_PropertyView
            // 
            this.m_PropertyView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PropertyView.Location = new System.Drawing.Point(0, 0);
            this.m_PropertyView.Name = "m_PropertyView";
            this.m_PropertyView.Size = new System.Drawing.Size(233, 193);
            this.m_PropertyView.TabIndex = 0;
            this.m_PropertyView.Text = "";
            this.m_PropertyView.Enter += new System.EventHandler(this.m_PropertyView_Enter);
            this.m_PropertyView.TextChanged += new System.EventHandler(this.m_PropertyView_TextChanged);
            // 
            // m_nodeView
            // 
            this.m_nodeView.AllowDrop = true;
            this.m_nodeView.AutoScroll = true;
            this.m_nodeView.ContextMenuStrip = this.m_propertyViewContext;
            this.m_nodeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_nodeView.Location = new System.Drawing.Point(0, 20);
            this.m_nodeView.Name = "m_nodeView";
            this.m_nodeView.Size = new System.Drawing.Size(233, 164);
            this.m_nodeView.TabIndex = 1;
            this.m_nodeView.DragOver += new System.Windows.Forms.DragEventHandler(this.m_nodeView_DragOver);
            this.m_nodeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_nodeView_MouseMove);
            this.m_nodeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_nodeView_DragDrop);
            this.m_nodeView.Enter += new System.EventHandler(this.m_nodeView_Enter);
            // 
            // m_propertyViewContext
            // 
            this.m_propertyViewContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuToolStripMenuItem1,
            this.löschenToolStripMenuItem1});
            this.m_propertyViewContext.Name = "m_propertyViewContext";
            this.m_propertyViewContext.Size = new System.Drawing.Size(119, 48);
            // 
            // neuToolStripMenuItem1
            // 
            this.neuToolStripMenuItem1.Name = "neuToolStripMenuItem1";
            this.neuToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.neuToolStripMenuItem1.Text = "Neu";
            this.neuToolStripMenuItem1.Click += new System.EventHandler(this.neuToolStripMenuItem1_Click);
            // 
            // löschenToolStripMenuItem1
            // 
            this.löschenToolStripMenuItem1.Name = "löschenToolStripMenuItem1";
            this.löschenToolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.löschenToolStripMenuItem1.Text = "Löschen";
            this.löschenToolStripMenuItem1.Click += new System.EventHandler(this.löschenToolStripMenuItem1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelTree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelEingabe);
            this.splitContainer1.Size = new System.Drawing.Size(545, 385);
            this.splitContainer1.SplitterDistance = 304;
            this.splitContainer1.TabIndex = 4;
            this.splitContainer1.TabStop = false;
            // 
            // panelTree
            // 
            this.panelTree.Controls.Add(this.m_nodeTreeView);
            this.panelTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTree.Location = new System.Drawing.Point(0, 0);
            this.panelTree.Name = "panelTree";
            this.panelTree.Padding = new System.Windows.Forms.Padding(2);
            this.panelTree.Size = new System.Drawing.Size(304, 385);
            this.panelTree.TabIndex = 1;
            // 
            // panelEingabe
            // 
            this.panelEingabe.Controls.Add(this.splitContainer2);
            this.panelEingabe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEingabe.Location = new System.Drawing.Point(0, 0);
            this.panelEingabe.Name = "panelEingabe";
            this.panelEingabe.Padding = new System.Windows.Forms.Padding(2);
            this.panelEingabe.Size = new System.Drawing.Size(237, 385);
            this.panelEingabe.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(2, 2);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.m_nodeView);
            this.splitContainer2.Panel1.Controls.Add(this.m_nodename);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.m_PropertyView);
            this.splitContainer2.Size = new System.Drawing.Size(233, 381);
            this.splitContainer2.SplitterDistance = 184;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.TabStop = false;
            // 
            // m_nodename
            // 
            this.m_nodename.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_nodename.Location = new System.Drawing.Point(0, 0);
            this.m_nodename.Name = "m_nodename";
            this.m_nodename.Size = new System.Drawing.Size(233, 20);
            this.m_nodename.TabIndex = 0;
            this.m_nodename.TextChanged += new System.EventHandler(this.m_nodename_TextChanged);
            this.m_nodename.Enter += new System.EventHandler(this.m_nodename_Enter);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.buttonneu);
            this.flowLayoutPanel1.Controls.Add(this.buttonload);
            this.flowLayoutPanel1.Controls.Add(this.buttonsave);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.buttonhoch);
            this.flowLayoutPanel1.Controls.Add(this.buttonrunter);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(545, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(84, 385);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // buttonneu
            // 
            this.buttonneu.Location = new System.Drawing.Point(3, 3);
            this.buttonneu.Name = "buttonneu";
            this.buttonneu.Size = new System.Drawing.Size(75, 23);
            this.buttonneu.TabIndex = 0;
            this.buttonneu.Text = "Neu";
            this.buttonneu.UseVisualStyleBackColor = true;
            this.buttonneu.Click += new System.EventHandler(this.buttonneu_Click);
            // 
            // buttonload
            // 
            this.buttonload.Location = new System.Drawing.Point(3, 32);
            this.buttonload.Name = "buttonload";
            this.buttonload.Size = new System.Drawing.Size(75, 23);
            this.buttonload.TabIndex = 1;
            this.buttonload.Text = "Laden";
            this.buttonload.UseVisualStyleBackColor = true;
            this.buttonload.Click += new System.EventHandler(this.buttonload_Click);
            // 
            // buttonsave
            // 
            this.buttonsave.Location = new System.Drawing.Point(3, 61);
            this.buttonsave.Name = "buttonsave";
            this.buttonsave.Size = new System.Drawing.Size(75, 23);
            this.buttonsave.TabIndex = 2;
            this.buttonsave.Text = "Speichern";
            this.buttonsave.UseVisualStyleBackColor = true;
            this.buttonsave.Click += new System.EventHandler(this.buttonsave_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(3, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(75, 16);
            this.panel1.TabIndex = 0;
            // 
            // buttonhoch
            // 
            this.buttonhoch.Location = new System.Drawing.Point(3, 112);
            this.buttonhoch.Name = "buttonhoch";
            this.buttonhoch.Size = new System.Drawing.Size(75, 23);
            this.buttonhoch.TabIndex = 3;
            this.buttonhoch.Text = "Hoch";
            this.buttonhoch.UseVisualStyleBackColor = true;
            this.buttonhoch.Click += new System.EventHandler(this.buttonhoch_Click);
            // 
            // buttonrunter
            // 
            this.buttonrunter.Location = new System.Drawing.Point(3, 141);
            this.buttonrunter.Name = "buttonrunter";
            this.buttonrunter.Size = new System.Drawing.Size(75, 23);
            this.buttonrunter.TabIndex = 4;
            this.buttonrunter.Text = "Runter";
            this.buttonrunter.UseVisualStyleBackColor = true;
            this.buttonrunter.Click += new System.EventHandler(this.buttonrunter_Click);
            // 
            // XMLEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 385);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "XMLEditor";
            this.Text = "Form1";
            this.m_nodeViewContext.ResumeLayout(false);
            this.m_propertyViewContext.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelTree.ResumeLayout(false);
            this.panelEingabe.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
