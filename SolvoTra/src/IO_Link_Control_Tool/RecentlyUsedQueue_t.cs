/*
 * Keeps up to five strings, such as file paths, in a fixed array with the most recent first, and
 * hands them out as plain strings or as menu items. Push and Remove both call Exists to find a
 * slot, then reorder the array in place: Push swaps a known entry with slot 0 or shifts everything
 * right and writes the new one on top, while Remove empties a slot and ClearGap closes the gap.
 * GetElements and GetMenuItems only read the array, skipping empty slots, so they return entries
 * top first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IO_Link_Control_Tool
{
    [Serializable]
    public sealed class RecentlyUsedQueue_t
    {
        private int _size;
        private string[] _queue;
        public int QueueSize { get { return _size; } }

        /// <summary>
        /// Creates a stack containing the most recently used elements up to size 5
        /// </summary>
        public RecentlyUsedQueue_t()
        {
            // The capacity of five comes only from this length; ShiftElementsRight and ClearGap
            // also fall back to a fresh five-slot array when they fail.
            _queue = new string[5];
        }

        /// <summary>
        /// Pushes the element on top of the stack, if the stack exceeds the set size the element on the buttom gets discarded
        /// </summary>
        /// <param name="filePath"></param>
        public void Push(string filePath)
        {
            try
            {
                int index = 0;

                //if the element is on the stack swap it with the top
                if (Exists(filePath, ref index))
                {
                    string buffer = _queue[0];
                    _queue[0] = _queue[index];
                    _queue[index] = buffer;
                }
                else
                {
                    // For a new entry the bottom one drops off: pushing f onto [a,b,c,d,e] shifts
                    // to [a,a,b,c,d], then Top gives [f,a,b,c,d].
                    ShiftElementsRight();
                    Top(filePath);
                }
            }catch(IndexOutOfRangeException)
            {
                Top(filePath);
            }
            catch (NullReferenceException)
            {
                _queue = new string[_size];
                Top(filePath);
            }
        }

        /// <summary>
        /// gets the current items in the stack are returns them in a list
        /// </summary>
        /// <returns></returns>
        public List<string> GetElements()
        {
            List<string> tmp = new List<string>();

            try
            {
                // Empty slots are skipped, so fewer than five pushes yield a shorter list, and an
                // empty queue yields an empty list.
                for (int i = 0; i < _queue.Length; i++)
                {
                    if (_queue[i] != null)
                    {
                        tmp.Add(_queue[i]);
                    }
                }
            }catch(IndexOutOfRangeException)
            {
                tmp = new List<string>();
            }
            catch (NullReferenceException)
            {
                tmp = new List<string>();
            }

                return tmp;
            }

        /// <summary>
        /// returns the items in the stack as a list containing ToolStripMenuItems
        /// </summary>
        /// <returns></returns>
        public List<ToolStripMenuItem> GetMenuItems()
        {
            List<ToolStripMenuItem> tmp = new List<ToolStripMenuItem>();

            try
            {
                for (int i = 0; i < _queue.Length; i++)
                {
                    if (_queue[i] != null)
                    {
                        tmp.Add(new ToolStripMenuItem(_queue[i]));
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {
                tmp = new List<ToolStripMenuItem>();
            }
            catch (NullReferenceException)
            {
                tmp = new List<ToolStripMenuItem>();
            }

            return tmp;
        }

        /// <summary>
        /// removes the item with the specified filepath if it exists
        /// </summary>
        /// <param name="filePath"></param>
        public void Remove(string filePath)
        {
            int index = 0;

            try
            {
                if (Exists(filePath, ref index))
                {
                    // Only one slot is emptied here, which is the case ClearGap's single pass is
                    // able to close.
                    _queue[index] = null;
                    ClearGap();
                }
            }
            catch (NullReferenceException)
            {
            }
        }

        private bool Exists(string elem, ref int index)
        {
            try
            {
                for (int i = 0; i < _queue.Length; i++)
                {
                    // The comparison is ordinal, so paths differing only in letter case count as
                    // different entries; a null elem throws inside the try and yields false.
                    if (elem.Equals(_queue[i], StringComparison.Ordinal))
                    {
                        index = i;
                        return true;
                    }
                }
            }catch(IndexOutOfRangeException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }

            return false;
        }

    
        private void Top(string newElem)
        {
            try
            {
                _queue[0] = newElem;
            }
            catch (NullReferenceException)
            {
                if (_queue == null && newElem != null)
                {
                    _queue = new string[_size];
                    Top(newElem);
                }
            }
        }

        private void ShiftElementsRight()
        {
            try
            {
                // Runs from the bottom upward so each value is copied before its slot is
                // overwritten; slot 0 keeps its old value until Top replaces it.
                for (int i = _queue.Length - 1; i > 0; i--)
                {
                    _queue[i] = _queue[i - 1];
                }
            }
            catch
            {
                _queue = new string[5];
            }
        }

        private void ClearGap()
        {
            try
            {
                for (int i = 0; i < _queue.Length; i++)
                {
                    // Each empty slot pulls up its successor and passes the gap one step down, so
                    // [a,null,c,d,e] becomes [a,c,d,e,null] in one pass with order kept.
                    if (_queue[i] == null && i + 1 != _queue.Length)
                    {
                        _queue[i] = _queue[i + 1];
                        _queue[i + 1] = null;
                    }
                }
            }
            catch
            {
                _queue = new string[5];
            }
        }
    }
}
