using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace SolvoTra.IOLink.IODD.Types
{
    /// <summary>
    /// Holds the information of all error specified in an IODD.
    /// </summary>
    [Serializable]
    public sealed class ErrorCollection_t
    {
        private List<ErrorType_t> _errorTypes;

        public const string NodeName = "ErrorTypeCollection";
        public const string ErrorType = "ErrorType";

        /// <summary>
        /// Gets all the errors from the collection.
        /// </summary>
        public List<ErrorType_t> ErrorTypes
        {
            get { return _errorTypes; }
        }

        /// <summary>
        /// Converts the <see cref="ErrorCollection_t"/> to an Xml node.
        /// </summary>
        /// <param name="xDoc">
        /// The <see cref="XmlDocument"/> object.
        /// </param>
        /// <returns>
        /// Returns the exported <see cref="ErrorCollection_t"/> xml node.
        /// </returns>
        public XmlNode ToXmlNode(XmlDocument xDoc)
        {
            XmlNode errorTypeCollectionNode = xDoc.CreateElement(NodeName);

            foreach (ErrorType_t current in ErrorTypes)
            {
                errorTypeCollectionNode.AppendChild(current.ToXmlNode(xDoc));
            }

            return errorTypeCollectionNode;
        }

        /// <summary>
        /// Gets the error type by using the specified error code and the additional one.
        /// </summary>
        /// <param name="code">
        /// The error code.
        /// </param>
        /// <param name="additionalCode">
        /// The additional error code.
        /// </param>
        /// <returns>
        /// Returns with the error type.
        /// </returns>
        public ErrorType_t GetErrorType(ushort code,ushort additionalCode)
        {
            return ErrorTypes.Find(x=> x.Code == code && x.AdditionalCode == additionalCode);
        }

        /// <summary>
        /// Initializes an instance of the <see cref="ErrorCollection_t"/> object.
        /// </summary>
        public ErrorCollection_t()
        {
            _errorTypes = new List<ErrorType_t>();

        }

        /// <summary>
        /// Initializes an instance of the <see cref="ErrorCollection_t"/> object from the specified xml node.
        /// </summary>
        /// <param name="eventCollectionNode">
        /// The error type collection xml node.
        /// </param>
        public ErrorCollection_t(XmlNode eventCollectionNode)
        {
            _errorTypes = new List<ErrorType_t>();
            // The node must not be null; unlike the other readers there is no
            // MissingMemberException check.
            foreach (XmlNode current in eventCollectionNode.ChildNodes)
            {
                if (current.LocalName.Equals("StdErrorTypeRef"))
                {
                    StdErrorTypeRef_t stdError = new StdErrorTypeRef_t(current);
                    // Standard errors are matched by additional code alone; a reference with no
                    // matching standard entry is skipped without an error.
                    ErrorType_t errorType = StandardDefinitionsParser_t.StandardErrors.Find(x=> x.AdditionalCode == stdError.AdditionalCode);
                    if (errorType != null)
                    {
                        // The shared standard error object is added, not a copy, so changes to it
                        // show through every collection that holds it.
                        ErrorTypes.Add(errorType);
                    }
                }
                else if (current.LocalName.Equals(ErrorType))
                {
                    ErrorTypes.Add(new ErrorType_t(current));
                }
            }
        }
    }
}
