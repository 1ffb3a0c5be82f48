using System;

using SolvoTra.IOLink.IODD.Types;

namespace SolvoTra.IOLink.IODD.Datatypes
{
   /// <summary>
   /// Represent a numeric simple datatype.
   /// <para>
   /// Inherrited from SimpleDatatype_t
   /// </para>
   /// </summary>
   [Serializable]
   public abstract class NumericType_t : SimpleDatatype_t
   {
      #region Methods
      /// <summary>
      /// Gets the value based on the PrimitiveValueType, LowerValue, and gradient and offset.
      /// </summary>
      /// <returns></returns>
      public abstract string GetFormattedValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1);


      /// <summary>
      /// Try to set a value based on a string. The value will be adopted based on the PrimitiveValueType, Lower-/UpperValue and gradient and offset.
      /// </summary>
      /// <param name="svalue">The new value in a string.</param>
      /// <param name="errorMessage">Detailed error description.</param>
      /// <returns></returns>
      public abstract bool TrySetFormattedValue(string svalue, out string errorMessage, DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1);

      public abstract Byte[] ConvertToByteArray(string value);

      /// <summary>
      /// Convert data to be sent through iolink and insuring that the data is in the appropriate format.
      /// </summary>
      /// <param name="value">data to be sent</param>
      /// <returns>returns the converted data</returns>
      public abstract Byte[] ConvertButtonValueToByteArray(string value);


      /// <summary>
      /// Returns the text inside the last pair of parentheses, e.g. "Post Operational (16)" splits
      /// into "Post Operational ", "16", "" and gives "16".
      /// </summary>
      protected static string ExtractSingleValueFromString(string svalue)
      {
         string[] splittedValue = svalue.Split('(', ')');

         // With no '(' or ')' the split gives one element and the input is returned unchanged.
         if (splittedValue.Length > 2)
         {
            svalue = splittedValue[splittedValue.Length - 2];
         }

         return svalue;
      }
      #endregion // Methods

      #region Constructors
      /// <summary>
      /// Init constructor.
      /// </summary>
      protected NumericType_t() { }

      /// <summary>
      /// Xml constructor.
      /// </summary>
      /// <param name="node">Xml node from which a copy should be created.</param>
      protected NumericType_t(System.Xml.XmlNode node)
         : base(node)
      {
      }
      #endregion // Constructors
   }
}
