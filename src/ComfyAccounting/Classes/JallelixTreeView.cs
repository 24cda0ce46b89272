/*
 * Turns a DataTable or a DataRow array into WinForms tree nodes, with one top-level node per row
 * and, optionally, one child node per related row. Callers set dataSourse, the column-name
 * properties, the image indexes and, if needed, relation and showChild, and then call
 * getTreeNodes, which reads them only at that call. Each node keeps its source DataRow in Tag, so
 * a selected node leads back to its row.
 */
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;



namespace ComfyAccounting.Classes
{
    class JallelixTreeView
    {
        object dataSourceValue;
        public object dataSourse
        {
            get { return dataSourceValue; }
            set { dataSourceValue = value; }
        }
       
        string nodeTextValue;
        public string nodeText
        {
            get { return nodeTextValue; }
            set { nodeTextValue = value; }
        }
       
        string nodeNameValue;
        public string nodeName
        {
            get { return nodeNameValue; }
            set { nodeNameValue = value; }
        }
       
      
        int imageIndexValue;
        public int imageIndex
        {
            get { return imageIndexValue; }
            set { imageIndexValue = value; }
        }

      
      


         string childNodeTextValue;
        public string childNodeText
        {
            get { return childNodeTextValue; }
            set { childNodeTextValue = value; }
        }
         string childNodeNameValue;
         public string childNodeName
         {
             get { return childNodeNameValue; }
             set { childNodeNameValue = value; }
         }
        
        int childImageIndexValue;
        public int childImageIndex
        {
            get { return childImageIndexValue; }
            set { childImageIndexValue = value; }
        }
       
       

       
        DataRelation relationValue;
        public DataRelation relation
        {
            get { return relationValue; }
            set { relationValue = value; }
        }
        
        
        bool showChildValue;
        public bool showChild
        {
            get { return showChildValue; }
            set { showChildValue = value; }
        }
        
      

        

        /// <summary>
        /// Normalizes the source to rows. A DataTable gives all its rows through an unfiltered
        /// Select(), and a DataRow[] is returned as is. Anything else, including null, shows a
        /// message box and returns null.
        /// </summary>
        DataRow[] getDatasource()
        {
            if(dataSourse is DataTable)
            {
                DataTable dt =(DataTable) dataSourse;
                return  dt.Select();

            }
            if (dataSourse is DataRow[]) return  (DataRow[]) dataSourse;
            MessageBox.Show("No data source is defined ! \nYou can set a DataTable or DataRow[] as a valid data source.");
            return null;
        }


        public TreeNode[] getTreeNodes()
        {
            DataRow[] dRow = getDatasource();
            // A missing source yields an empty array instead of null, so the caller can add the
            // result without checking for null.
            if (dRow == null) return new TreeNode[0];
           
            TreeNode[] nodes = new TreeNode[dRow.Length];
          
            int i = 0;
            DataRow[] rows;

            foreach (DataRow rw in dRow)
            {
                TreeNode node = new TreeNode();
                node.Text = rw[nodeText].ToString();
                // nodeName is optional and the node gets no Name when it is null, but nodeText
                // must name an existing column or the row indexer throws.
                if(nodeName != null) node.Name = rw[nodeName].ToString();
                 node.Tag = rw;
                 node.ImageIndex = imageIndex;
               
            
                if (showChild)
                {
                    // relation must be set whenever showChild is true. Each related child row
                    // becomes a node under its parent and uses the child column and image
                    // settings.
                    rows = rw.GetChildRows(this.relation);
                   

                    foreach (DataRow rw2 in rows)
                    {
                        TreeNode node2 = new TreeNode();
                        node2.Text = rw2[childNodeText].ToString();
                        if (childNodeName != null) node2.Name = rw2[childNodeName].ToString();
                        node2.Tag = rw2;
                        node2.ImageIndex = childImageIndex;
                        node.Nodes.Add(node2);


                    }
                }
                
                nodes[i] = node;
                i++;
            }
           
             return  nodes;
        }
    }
}
