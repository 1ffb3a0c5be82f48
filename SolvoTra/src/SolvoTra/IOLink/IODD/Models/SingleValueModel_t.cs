/*
 * Provides display text for selectable single values and for named value ranges; both keep their
 * name and values as given and format them only in ToString.
 */
using System;
using SolvoTra.IOLink.IODD.Types;

namespace SolvoTra.IOLink.IODD.Models
{
    /// <summary>
    /// A named value for the value selection; its text "Name (value)" is set back as the value.
    /// </summary>
    [Serializable]
    public sealed class SingleValueModel_t
    {
        public TextRef_t Name { get; private set; }
        public string Value { get; private set; }

        public SingleValueModel_t(TextRef_t name, string value)
        {
            Name = name;
            Value = value;
        }

        public override string ToString()
        {
            // A missing name gives text such as " (5)" for value 5, with an empty name before the
            // parentheses.
            return string.Format("{0} ({1})", (Name != null) ? Name.Value : string.Empty, Value);
        }
    }

    /// <summary>
    /// A named range of allowed values.
    /// </summary>
    [Serializable]
    public sealed class ValueRangeModel_t
    {
        public TextRef_t Name { get; private set; }
        public string LowerValue { get; private set; }
        public string UpperValue { get; private set; }

        public ValueRangeModel_t(TextRef_t name, string lowerValue, string upperValue)
        {
            Name = name;
            LowerValue = lowerValue;
            UpperValue = upperValue;
        }

        public override string ToString()
        {
            string name = (Name != null) ? Name.Value : null;
            // Without a name text the range reads "0 .. 100"; with the name Low it reads "Low: 0
            // .. 100". An empty name text counts as no name.
            return string.IsNullOrEmpty(name) ? string.Format("{0} .. {1}", LowerValue, UpperValue) : string.Format("{0}: {1} .. {2}", name, LowerValue, UpperValue);
        }
    }
}
