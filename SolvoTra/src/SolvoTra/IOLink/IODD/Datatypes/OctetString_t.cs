using System;

using SolvoTra.IOLink.IODD.Types;
using SolvoTra.IOLink.IODD.Helper;
using System.Xml;
using SolvoTra.IOLink.Resources;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SolvoTra.IOLink.IODD.Datatypes
{
   /// <summary>
   /// Represent a simple datatype with the xml strucuture "&lt;Datatype xsi:type="OctetStringT" fixedLength="4" id="OctetStringT1">".
   /// <para>
   /// Inherrited from SimpleDatatype_t.
   /// </para>
   /// </summary>
   [Serializable]
   public sealed class OctetString_t : SimpleDatatype_t
   {
      #region Field
      private int _fixedLength;
      private Byte[] _currentValue;
      private Byte[] _previousValue; //store the previous value needed for determining the value state
      private Byte[] _dsValue; //store the data storage value

      #region const
      public const string AttributeFixedLength = "fixedLength";
      /// <summary>
      /// Maximum number of bytes per value; both FixedLength and parsed input are held to it.
      /// </summary>
      public const int MaxIsduLength = 232;
      #endregion // const
      #endregion // Fields

      #region Properties
      /// <summary>
      /// Representation of the datatype's possible maximum data size in byte.
      /// </summary>
      public int FixedLength
      {
         get
         {
            return _fixedLength;
         }
         set
         {
            // Only the upper bound is checked here; the XML constructor sets the field directly
            // and skips this check.
            if (value <= MaxIsduLength)
            {
               _fixedLength = value;
            }
            else
            {
               throw new ArgumentOutOfRangeException("The fixed length must be lest than 233.");
            }
         }
      }

      /// <summary>
      /// The current value.
      /// <para>
      /// Before setting a new value, the old value is saved to the PreviouseValue property.
      /// </para>
      /// </summary>
      public Byte[] CurrentValue
      {
         get
         {
            return _currentValue;
         }
         private set
         {
            // The old array reference moves into PreviousValue before the new one is stored, for
            // ActualizeValueState's byte-by-byte compare.
            _previousValue = CurrentValue;
            _currentValue = value;
         }
      }

      /// <summary>
      /// The previous value.
      /// </summary>
      public Byte[] PreviousValue
      {
         get
         {
            return _previousValue;
         }
      }

      public Byte[] DataStorageValue
      {
         get
         {
            return _dsValue;
         }
      }
      #endregion // Properties

      #region Methods
      public override void ResetToTypeDefault()
      {
         // All zeros with the full FixedLength; ValueState is not changed.
         CurrentValue = new Byte[FixedLength];
      }

      /// <summary>
      /// Clones this object.
      /// </summary>
      /// <returns>Returns a new identical object.</returns>
      public override SimpleDatatype_t Clone()
      {
         return new OctetString_t(this);
      }

      /// <summary>
      /// Sets the value state and if neccessaray the data storage state.
      /// </summary>
      /// <param name="valueState">The value state.</param>
      /// <param name="subindex">Parameter subindex.</param>
      public override void SetValueState(ValueState valueState, UInt16 subindex = 0)
      {
         if (valueState == ValueState.Synchornized)
         {
            ActualValue = GetRawValue();
         }

         ValueState = valueState;
         ActualizeDataStorageValueState();
      }

      /// <summary>
      /// Returns the type information in a string.
      /// </summary>
      /// <returns>returns the type information</returns>
      public override string GetTypeInfo()
      {
         return TextResource.octetstringGetTypeInfoString;
      }

      public override string GetTypeAdditionalInfo()
      {
         return String.Format(TextResource.octetstringGetTypeAdditionalInfoString, FixedLength.ToString());
      }

      /// <summary>
      /// Sets a new value. If successful, update the value state.
      /// </summary>
      /// <param name="svalue">The new value to set in string format. Hex with prefix "0x" are allowed.</param>
      /// <param name="errorMessage">A detailed error message if the operation was unsuccessful.</param>
      /// <returns>Returns true if successful, otherwise false.</returns>
      public override bool TrySetValue(string svalue, out string errorMessage)
      {
         errorMessage = String.Empty;

         try
         {
            if (!string.IsNullOrEmpty(svalue))
            {
               // Splitting on "0x" after removing spaces and commas turns "0x01, 0x2A" into "",
               // "01", "2A"; empty parts are skipped.
               string[] bytes = Regex.Split(svalue.Replace(" ", String.Empty).Replace(",", String.Empty), @"0x");

               List<Byte> bytelist = new List<Byte>();
               for (int i = 0; i < bytes.Length; i++)
               {
                  if (!string.IsNullOrEmpty(bytes[i]))
                  {
                     // Each part must be one hex byte; a longer part such as "123" throws and is
                     // reported through the catch as a conversion error.
                     bytelist.Add(Convert.ToByte(bytes[i], 16));
                  }
               }

               // Shorter input is allowed; GetRawValue pads it with zeros up to FixedLength.
               if (bytelist.Count <= MaxIsduLength && bytelist.Count <= FixedLength)
               {
                  CurrentValue = bytelist.ToArray();
                  ActualizeValueState();
                  return true;
               }
               else
               {
                  errorMessage = TextResource.givenStringIsTooLongErrorString;
                  return false;
               }
            }
            else
            {
               errorMessage = TextResource.valueCannotBeNullErrorString;
               return false;
            }
         }
         catch (Exception)
         {
            errorMessage = TextResource.valueForOctetStringCantBeConvertedErrorString;
            return false;
         }
      }

      public override string GetValue()
      {
         string value = string.Empty;

         if (CurrentValue != null)
         {
            // Bytes are written as comma-separated "0xNN" pairs, the same form TrySetValue reads
            // back.
            for (int i = 0; i < CurrentValue.Length; i++)
            {
               if (i == CurrentValue.Length - 1)
               {
                  value += String.Format("0x{0}", CurrentValue[i].ToString("X2"));
               }
               else
               {
                  value += String.Format("0x{0},", CurrentValue[i].ToString("X2"));
               }
            }

            return value;
         }
         else
         {
            return UnkownValue;
         }
      }

      public override string GetActualValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
      {
         string value = string.Empty;

         if (ActualValue != null)
         {
            for (int i = 0; i < ActualValue.Length; i++)
            {
               if (i == ActualValue.Length - 1)
               {
                  value += String.Format("0x{0}", ActualValue[i].ToString("X2"));
               }
               else
               {
                  value += String.Format("0x{0},", ActualValue[i].ToString("X2"));
               }
            }

            return value;
         }
         else
         {
            return UnkownValue;
         }
      }

      public override string GetDataStorageValue(DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
      {
         string value = string.Empty;

         if (DataStorageValue != null)
         {
            for (int i = 0; i < DataStorageValue.Length; i++)
            {
               if (i == DataStorageValue.Length - 1)
               {
                  value += String.Format("0x{0}", DataStorageValue[i].ToString("X2"));
               }
               else
               {
                  value += String.Format("0x{0},", DataStorageValue[i].ToString("X2"));
               }
            }

            return value;
         }
         else
         {
            return UnkownValue;
         }
      }

      public override void SetRawValue(byte[] value, ReceivedValueType ReceivedValueType = ReceivedValueType.DeviceValue)
      {
         //make sure that the new Value is within the set bitlength
         if (value != null && value.Length != 0)
         {
            // A null, empty or oversized array is ignored without an error, and the state is left
            // unchanged.
            if (value.Length <= FixedLength)
            {
               if (ReceivedValueType == ReceivedValueType.DeviceValue)
               {
                  // The array is kept by reference for both CurrentValue and ActualValue; the
                  // caller's array is not copied.
                  CurrentValue = value;
                  ActualValue = value;
                  ValueState = ValueState.Synchornized;
               }
               else
               {
                  _dsValue = value;
               }

               ActualizeDataStorageValueState();
            }
         }
      }

      /// <summary>
      /// Gets the value according to IO-Link specification.
      /// "If the OctetString is shorter than the fixed length (subIndex 1: 0 to nn in Table 6), a Device shall fill up all remaining octets of the OctetString with ASCII 0".
      /// ex.See the document "IO-Link Interface and System 1.1.3; chapter A1.10, Fig. A.3"
      /// </summary>
      /// <returns>Return the value as byte array.</returns>
      public override Byte[] GetRawValue()
      {
         // Always FixedLength bytes; bytes after a shorter current value stay zero.
         Byte[] rawValue = new Byte[FixedLength];

         if (CurrentValue != null)
         {
            for (int i = 0; i < CurrentValue.Length; i++)
            {
               rawValue[i] = CurrentValue[i];
            }
         }

         return rawValue;
      }

      public override XmlNode ToXmlNode(XmlDocument xDoc, string nodeName)
      {
         XmlNode node = xDoc.CreateElement(nodeName);
         node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeFixedLength, FixedLength.ToString()));

         if (IsIdDefined())
         {
            node.Attributes.Append(XmlHelper.CreateXmlAttribute(xDoc, AttributeId, Id));
         }

         return node;
      }

      public override int GetLength()
      {
         return FixedLength;
      }

      public override int GetBitLength()
      {
         return FixedLength * 8;
      }

      public override Byte[] GetRandomValue()
      {
         Byte[] rawValue = new Byte[FixedLength];

         Random rand = new Random();
         for (int i = 0; i < FixedLength; i++)
         {
            // Every byte lies in 1..249, so the sample never contains a zero byte.
            rawValue[i] = (byte)rand.Next(1, 250);
         }

         return rawValue;
      }

      private void ActualizeValueState()
      {
         if (PreviousValue == null)
         {
            ValueState = ValueState.Modified;
            return;
         }

         // A non-null previous value with a null current value leaves ValueState unchanged.
         if (PreviousValue != null && CurrentValue != null)
         {
            if (PreviousValue.Length != CurrentValue.Length)
            {
               ValueState = ValueState.Modified;
               return;
            }

            for (int i = 0; i < PreviousValue.Length; i++)
            {
               if (PreviousValue[i] != CurrentValue[i])
               {
                  ValueState = ValueState.Modified;
                  return;
               }
            }
         }
      }
      private void ActualizeDataStorageValueState()
      {
         if (ValueState == ValueState.Synchornized && CurrentValue != null)
         {
            if (_dsValue != null)
            {
               // Only the stored value's length is walked, so a current value that is longer but
               // starts with the same bytes counts as UpToDate.
               for (int i = 0; i < _dsValue.Length; i++)
               {
                  if (i >= CurrentValue.Length || _dsValue[i] != CurrentValue[i])
                  {
                     DsValueState = DataStorageValueState.NeedUpdate;
                     return;
                  }

                  // Set on every matching byte; an empty stored value leaves DsValueState
                  // unchanged.
                  DsValueState = DataStorageValueState.UpToDate;
               }
               return;
            }
            else
            {
               DsValueState = DataStorageValueState.Unknown;
               return;
            }
         }
         else
         {
            if (_dsValue != null)
            {
               DsValueState = DataStorageValueState.UpToDate;
            }
         }
      }
      #endregion // Methods

      #region Constructors
      /// <summary>
      /// Init constructor.
      /// </summary>
      public OctetString_t()
      {
         // Without XML the length defaults to the largest allowed size.
         _fixedLength = MaxIsduLength;
      }

      /// <summary>
      /// Clone constructor.
      /// </summary>
      /// <param name="objectToClone">object for cloning.</param>
      public OctetString_t(OctetString_t objectToClone)
      {
         // Only the length is copied; current, previous and stored values start empty.
         _fixedLength = objectToClone.FixedLength;
      }
      /// <summary>
      /// Xml constructor.
      /// </summary>
      /// <param name="stringNode">xml node die zum holen einer instanz dient.</param>
      public OctetString_t(XmlNode stringNode)
         : base(stringNode)
      {
         XmlAttribute bitlengthAttribute = XmlHelper.GetAttribute(stringNode, AttributeFixedLength);

         if (bitlengthAttribute != null)
         {
            // Set on the field directly, so the 232-byte limit in the FixedLength setter is not
            // applied to values from XML.
            _fixedLength = Convert.ToInt32(bitlengthAttribute.Value);
         }
         else
         {
            throw new MissingFieldException(string.Format("The {0} attribute is missing in the node {1}.", AttributeFixedLength, stringNode.LocalName));
         }
      }
      #endregion // Constructors
   }
}
