/*
 * Attaches display and scaling data to one process data input or output: the reference itself, an
 * optional ProcessDataInfo_t for the whole value and a list of ProcessDataRecordItemInfo_t entries
 * for single record subindexes. The XML constructor turns the processDataId attribute into the
 * ProcessDataInOut_t object held by the process data collection. ToXmlNode turns that object back
 * into its id, so the link survives a round trip.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SolvoTra.IOLink.IODD.Helper;

namespace SolvoTra.IOLink.IODD.Types
{
    [System.SerializableAttribute]
    public sealed class ProcessDataRef_t
    {
        #region Xml information

        public const string NodeName = "ProcessDataRef";

        public const string AttributeProcessDataId = "processDataId";
        public const string ElementProcessDataInfo = "ProcessDataInfo";
        public const string ElementProcessDataRecordItemInfo = "ProcessDataRecordItemInfo";
        #endregion

        
        private ProcessDataInOut_t _processDataInOut;
        public ProcessDataInOut_t ProcessDataInOut
        {
            get { return _processDataInOut; }
        }
        private ProcessDataInfo_t _processDataInfo;
        public ProcessDataInfo_t ProcessDataInfo
        {
            get { return _processDataInfo; }
            set { _processDataInfo = value; }
        }
        private List<ProcessDataRecordItemInfo_t> _processDataRecordItemInfos;
        /// <summary>
        /// The list itself is returned, so callers add or remove entries on it directly; every
        /// constructor creates it, so it is never null.
        /// </summary>
        public List<ProcessDataRecordItemInfo_t> ProcessDataRecordItemInfos
        {
            get { return _processDataRecordItemInfos; }
        }
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode node = xDoc.CreateElement(ProcessDataRef_t.NodeName);
            // The id is read from the referenced object when writing, so renaming that object's Id
            // also changes the reference written here.
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, ProcessDataRef_t.AttributeProcessDataId, this.ProcessDataInOut.Id.ToString()));
            if (this.ProcessDataInfo != null)
            {
                node.AppendChild(this.ProcessDataInfo.ToXmlNode(xDoc));
            }
            if (this.ProcessDataRecordItemInfos.Count > 0)
            {
                foreach (ProcessDataRecordItemInfo_t item in this.ProcessDataRecordItemInfos)
                {
                    node.AppendChild(item.ToXmlNode(xDoc));
                }
            }
            return node;
        }

        public ProcessDataRecordItemInfo_t GetProcessDataRecordItemInfo(ushort subindex)
        {
            // Returns the first entry with the matching subindex, or null if there is none.
            return _processDataRecordItemInfos.Find(delegate(ProcessDataRecordItemInfo_t x)
                                                    {
                                                        return x.Subindex == subindex;
                                                    });
        }
        private void AllocateResources()
        {
            this._processDataRecordItemInfos = new List<ProcessDataRecordItemInfo_t>();
        }
		
		/// <summary>
		/// Create a new <see cref="ProcessDataRef_t"/> based on an instance of an exisiting <see cref="ProcessDataInOut_t"/> object.
		/// </summary>
		/// <param name="processDataInOut">Containing a Process Data In or Out</param>
		public ProcessDataRef_t(ProcessDataInOut_t processDataInOut)
		{
			// The list is created first so ToXmlNode can count it even when no info entries are
			// ever added.
			this.AllocateResources();
			this._processDataInOut = processDataInOut;
		}

        public ProcessDataRef_t(XmlNode processDataRefNode, ProcessDataCollection_t processDataCollection)
        {
            if (processDataRefNode == null)
            {
                throw new ArgumentNullException("processDataRefNode");
            }
            this.AllocateResources();
            XmlAttribute processDataIdAttribute = XmlHelper.GetAttribute(processDataRefNode,AttributeProcessDataId);
            if(processDataIdAttribute == null)
            {
                throw new System.MissingFieldException(string.Format("The '{0}' attribute is missing from the {1} node.", AttributeProcessDataId, NodeName));
            }
            // The id is compared ordinally against every ProcessDataIn and ProcessDataOut in the
            // collection, so one attribute can refer to either direction; an unknown id throws
            // just below.
            this._processDataInOut = processDataCollection.GetProcessDataInOut(processDataIdAttribute.Value);

            if(this.ProcessDataInOut == null)
            {
                throw new System.MissingMemberException("Can't find the referenced process data in or out element with id: " + processDataIdAttribute.Value);
            }

            foreach (XmlNode childNode in processDataRefNode.ChildNodes)
            {
                // A second ProcessDataInfo child replaces the first, while record item infos build
                // up in document order.
                if(childNode.LocalName.Equals(ElementProcessDataInfo))
                {
                    this._processDataInfo = new ProcessDataInfo_t(childNode);
                }
                else if(childNode.LocalName.Equals(ElementProcessDataRecordItemInfo))
                {
                    this._processDataRecordItemInfos.Add(new ProcessDataRecordItemInfo_t(childNode));
                }
            }
        }
    }
}
