/*
 * Abstract contract for a device parameter as shown to a user: subclasses report type, access
 * rights and description, read raw or formatted values, and accept new values as strings through
 * the TrySet methods, which return false and an error message instead of throwing. CanRead and
 * CanWrite default to false, so a subclass must override them to expose access. The two protected
 * helpers turn a simple datatype's allowed single values and value ranges into display models by
 * dispatching on the concrete numeric datatype and passing the optional display format, offset and
 * gradient to that datatype's ApplyFormatting.
 */
using System;
using System.Collections.Generic;
using SolvoTra.IOLink.IODD.Datatypes;
using SolvoTra.IOLink.IODD.Types;

namespace SolvoTra.IOLink.IODD.Models
{
	[Serializable]
	public abstract class AbstractParameterBase_t : AbstractModelBase_t
	{
		#region public methods
		/// <summary>
		/// Returns false unless a subclass overrides it; CanWrite below behaves the same way.
		/// </summary>
		public virtual bool CanRead()
		{
			return false;
		}

		public virtual bool CanWrite()
		{
			return false;
		}


		public abstract string GetTypeInfo();

		public abstract string GetTypeAdditionalInfo();

		public abstract string GetDescription();

		public abstract Access GetAccessRights();

		public abstract string GetValue();

		public abstract string GetActualValue();

		/// <summary>
		/// Reports failure through the return value and errorMessage rather than an exception, so
		/// callers must check the bool.
		/// </summary>
		public abstract bool TrySetValue(string value, out string errorMessage);

		public abstract List<SingleValueModel_t> GetSingleValues();

		public abstract List<ValueRangeModel_t> GetValueRanges();

		public abstract List<SingleValueModel_t> GetFormattedSingleValues();

		public abstract List<ValueRangeModel_t> GetFormattedValueRanges();

		public abstract string GetFormattedValue();

		public abstract Datatype_t GetDatatype();

		public abstract bool TrySetFormattedValue(string value, out string errorMessage);
		#endregion

		#region private and protected methods
		/// <summary>
		/// Builds one display entry per single value of the datatype. Each entry keeps the name and
		/// holds the value formatted by the matching type's ApplyFormatting. With the defaults of
		/// offset 0 and gradient 1, those identity values are what ApplyFormatting receives.
		/// </summary>
		protected List<SingleValueModel_t> FormatSingleValues(SimpleDatatype_t type, DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
		{
			List<SingleValueModel_t> resultList = new List<SingleValueModel_t>();
			if (type is NumericType_t)
			{
				// Boolean_t is tested first and formatted without offset or gradient, because its
				// ApplyFormatting takes only the value and the display format.
				if (type is Boolean_t)
				{
					foreach (SingleValue_t svItem in type.GetSingleValues())
					{
						resultList.Add(new SingleValueModel_t(svItem.Name,
						                                      Boolean_t.ApplyFormatting(svItem.ToBoolean(), displayFormat)));
					}
				}
				else if (type is UInteger_t)
				{
					foreach (SingleValue_t svItem in type.GetSingleValues())
					{
						resultList.Add(new SingleValueModel_t(svItem.Name,
						                                      UInteger_t.ApplyFormatting(svItem.ToUInt64(), displayFormat, offset, gradient)));
					}
				}
				else if (type is Integer_t)
				{
					foreach (SingleValue_t svItem in type.GetSingleValues())
					{
						resultList.Add(new SingleValueModel_t(svItem.Name,
						                                      Integer_t.ApplyFormatting(svItem.ToInt64(), displayFormat, offset, gradient)));
					}
				}
				else
				{
					foreach (SingleValue_t svItem in type.GetSingleValues())
					{
						resultList.Add(new SingleValueModel_t(svItem.Name,
						                                      Float32_t.ApplyFormatting(svItem.ToFloat(), displayFormat, offset, gradient)));
					}
				}
				return resultList;
			}
			else
			{
				// Non-numeric datatypes have no formatted single values, so the caller receives an
				// empty list, not null.
				return new List<SingleValueModel_t>();
			}
		}

		/// <summary>
		/// Same dispatch as FormatSingleValues, but each range's lower and upper bounds are
		/// formatted separately. Numeric types matching none of the three branches add no entries,
		/// so the returned list is empty.
		/// </summary>
		protected List<ValueRangeModel_t> FormatValueRanges(SimpleDatatype_t type, DisplayFormat_t displayFormat = null, decimal offset = 0, decimal gradient = 1)
		{
			List<ValueRangeModel_t> resultList = new List<ValueRangeModel_t>();
			if (type is NumericType_t)
			{
				if (type is UInteger_t)
				{
					foreach (ValueRange_t vrItem in type.GetValueRanges())
					{
						resultList.Add(new ValueRangeModel_t(vrItem.Name,
						                                     UInteger_t.ApplyFormatting(vrItem.LowerValueToUInt64(), displayFormat, offset, gradient),
						                                     UInteger_t.ApplyFormatting(vrItem.UpperValueToUInt64(), displayFormat, offset, gradient)));
					}
				}
				else if (type is Integer_t)
				{
					foreach (ValueRange_t vrItem in type.GetValueRanges())
					{
						resultList.Add(new ValueRangeModel_t(vrItem.Name,
						                                     Integer_t.ApplyFormatting(vrItem.LowerValueToInt64(), displayFormat, offset, gradient),
						                                     Integer_t.ApplyFormatting(vrItem.UpperValueToInt64(), displayFormat, offset, gradient)));
					}
				}
				else if (type is Float32_t)
				{
					foreach (ValueRange_t vrItem in type.GetValueRanges())
					{
						resultList.Add(new ValueRangeModel_t(vrItem.Name,
						                                     Float32_t.ApplyFormatting(vrItem.LowerValueToFloat(), displayFormat, offset, gradient),
						                                     Float32_t.ApplyFormatting(vrItem.UpperValueToFloat(), displayFormat, offset, gradient)));
					}
				}
				return resultList;
			}
			else
			{
				return new List<ValueRangeModel_t>();
			}
		}
		#endregion
	}
}
