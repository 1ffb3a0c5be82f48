#region Using Directives

using System;
using SolvoTra.IOLink.IODD.Helper;
using System.Xml;

#endregion

namespace SolvoTra.IOLink.IODD.Datatypes
{
    /// <summary>
    /// This class is the base abstract class for the complex datatypes.
    /// Remember! Because this is an abstract class, some methods still need to be implemented in the 
    /// derived classes.
    /// </summary>
    /// <remarks>
    /// This clas is also derived from the 'Datatype_t' class.
    /// </remarks>
    [Serializable()]
    public abstract class ComplexDatatype_t : Datatype_t
    {
        #region Constants

        /// <summary>
        /// The string representation of the subindexAccessSupported attribute in the IODD.
        /// </summary>
        public const string AttributeSubindexAccessSupported = "subindexAccessSupported";

        #endregion

        #region Private members

        /// <summary>
        /// Defines whether the items of the complex datatype can be accessed by subindex.
        /// </summary>
        private bool _subindexAccessSupported;

        #endregion

        #region Abstract methods

        /// <summary>
        /// Sets the value of a item defined with a specific subIndex.
        /// </summary>
        /// <param name="subIndex">The subindex.</param>
        /// <param name="svalue">The value.</param>
        /// <param name="errorMessage">The error message.</param>
        public abstract void SetValue(ushort subIndex, string svalue, out string errorMessage);

        /// <summary>
        /// Sets the value of a item defined with a specific subIndex.
        /// </summary>
        /// <param name="subIndex">The subindex.</param>
        /// <param name="value">The value.</param>
        public abstract void SetValue(ushort subIndex, byte[] value);

        /// <summary>
        /// Gets the value of an item defined with a specific subIndex.
        /// </summary>
        /// <param name="subIndex">The subindex.</param>
        /// <returns></returns>
        public abstract string GetValue(ushort subIndex);
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether [subindex access supported].
        /// This attribute defines if the complex datatype can be accessed as a whole
        /// or by items (subIndexes)
        /// </summary>
        /// <value>
        ///   <c>true</c> if [subindex access supported]; otherwise, <c>false</c>.
        /// </value>
        public bool SubindexAccessSupported
        {
            get { return _subindexAccessSupported; }
            set { _subindexAccessSupported = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Inserts the item data in the complex raw data.
        /// </summary>
        /// <param name="rawData">The raw data.</param>
        /// <param name="tempData">The temporary data.</param>
        /// <param name="bitlength">The bitlength.</param>
        /// <param name="bitoffset">The bitoffset.</param>
        protected void InsertItemDataToComplex(byte[] rawData, byte[] tempData, ushort bitlength, ushort bitoffset)
        {
            // The buffer is rotated right by bitoffset bits, which brings the item's target slot
            // down to the least significant bits. The final loop rotates through the rest of a
            // full turn, so the total rotation is rawData.Length * 8 bits and the buffer ends back
            // in place.
            for (int i = 0; i < bitoffset; i++)
            {
                Utility.RotateRight(rawData);
            }
            byte byteOffset = (byte)(bitlength / 8);
            byte bitOf = (byte)(bitlength % 8);
            // This keeps the low bitOf bits of the partial byte. With bitlength 12 that is
            // byteOffset 1 and bitOf 4, so the mask is 0x0F on the second-to-last byte.
            byte dropmask = (byte)(~(0xFF << bitOf));
            // The item bits above bitlength are cleared, and the target bits in the buffer are
            // cleared too, so the OR below merges only the item's own bits.
            if (byteOffset < tempData.Length) tempData[tempData.Length - 1 - byteOffset] &= dropmask;
            if (rawData.Length - 1 - byteOffset >= 0)
                rawData[rawData.Length - 1 - byteOffset] &= (byte)(~dropmask);
            while (byteOffset > 0)
            {
                byteOffset--;
                // Full bytes below the partial byte belong entirely to the item, so they are
                // zeroed before the OR.
                rawData[rawData.Length - 1 - byteOffset] = 0;
            }
            for (int i = 0; i < (bitlength + 7) / 8; i++)
            {
                // Bytes are aligned from the end, which assumes both arrays are
                // most-significant-byte first. tempData must hold at least (bitlength + 7) / 8
                // bytes.
                rawData[rawData.Length - 1 - i] |= tempData[tempData.Length - 1 - i];
            }
            for (int i = 0; i < rawData.Length * 8 - bitoffset; i++)
            {
                Utility.RotateRight(rawData);
            }
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplexDatatype_t"/> class.
        /// </summary>
        protected ComplexDatatype_t()
        {
            // Subindex access defaults to true. The constructors that read XML override it only
            // when the attribute is present.
            _subindexAccessSupported = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplexDatatype_t"/> class.
        /// </summary>
        /// <param name="node">The XmlNode setting the complex datatype values.</param>
        protected ComplexDatatype_t(XmlNode node)
            : base(node)
        {
            _subindexAccessSupported = true;
        }
        #endregion
    }
}
