/*
 * Orders TreeView nodes by an int stored in each node's Tag, ascending. If either node has no Tag,
 * the two compare as equal.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace IODD_PARSER_V2
{
    class NodeSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            TreeNode tx = x as TreeNode;
            TreeNode ty = y as TreeNode;
            // Any Tag that is not null must be a boxed int, or the cast below throws.
            if ((tx.Tag == null) || (ty.Tag == null))
            {
                return 0;
            }
            if ((int)tx.Tag < (int)ty.Tag)
            {
                return -1;
            }
            else if ((int)tx.Tag == (int)ty.Tag)
            {
                return 0;
            }
            return 1;
        }
    }
}
