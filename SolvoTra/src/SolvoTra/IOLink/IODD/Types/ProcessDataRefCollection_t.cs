/*
 * Holds the ProcessDataRef entries of a ProcessDataRefCollection element, each linking extra
 * display information to a process data input or output. The XML constructor resolves every ref
 * against an already parsed ProcessDataCollection_t, so that collection has to be complete first.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    [System.SerializableAttribute]
    public sealed class ProcessDataRefCollection_t
    {
        public const string NodeName = "ProcessDataRefCollection";
        private List<ProcessDataRef_t> _items;

        public IEnumerable<ProcessDataRef_t> Items
        {
            get { return _items; }
        }

        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode processDataRefCollectionNode = xDoc.CreateElement(ProcessDataRefCollection_t.NodeName);

            foreach (ProcessDataRef_t processDataRef in this.Items)
            {
                processDataRefCollectionNode.AppendChild(processDataRef.ToXmlNode(xDoc));
            }

            return processDataRefCollectionNode;
        }

        public ProcessDataRef_t GetProcessDataRef(ProcessDataInOut_t processDataInOut)
        {
            // ProcessDataInOut_t defines no Equals of its own, so this matches by reference. Only
            // the exact instance held by a ProcessData_t entry is found, and null is returned when
            // nothing matches.
            return _items.Find(delegate(ProcessDataRef_t x)
                               {
                                   return x.ProcessDataInOut.Equals(processDataInOut);
                               });
        }

        /// <summary>
        /// Both constructors call this, so Items is never null.
        /// </summary>
        private void AllocateResources()
        {
            this._items = new List<ProcessDataRef_t>();
        }

        public ProcessDataRefCollection_t()
        {
            this.AllocateResources();
        }

        public ProcessDataRefCollection_t(XmlNode processDataRefCollectionNode, ProcessDataCollection_t processDataCollection)
        {
            if (processDataRefCollectionNode == null)
            {
                throw new ArgumentNullException("processDataRefCollectionNode");
            }
            this.AllocateResources();

            foreach (XmlNode childNode in processDataRefCollectionNode.ChildNodes)
            {
                // Only ProcessDataRef children become entries, kept in document order.
                if (childNode.LocalName.Equals("ProcessDataRef"))
                {
                    this._items.Add(new ProcessDataRef_t(childNode, processDataCollection));
                }
            }
        }
    }
}
