// Stand-in for the outside validation library (Hishop.Components.Validation): the attribute types and
// enums the entities name, written from how the entities use them. Attributes only; nothing validates.
using System;

namespace Hishop.Components.Validation
{
    public enum CompositionType
    {
        And,
        Or
    }
}

namespace Hishop.Components.Validation.Validators
{
    public enum RangeBoundaryType
    {
        Ignore,
        Inclusive,
        Exclusive
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true)]
    public abstract class ValidatorAttribute : Attribute
    {
        public string Ruleset { get; set; }
        public string MessageTemplate { get; set; }
        public bool Negated { get; set; }
    }

    public class NotNullValidatorAttribute : ValidatorAttribute
    {
    }

    public class RangeValidatorAttribute : ValidatorAttribute
    {
        public RangeValidatorAttribute(Type type, string lowerBound, RangeBoundaryType lowerBoundType, string upperBound, RangeBoundaryType upperBoundType)
        {
            Type = type;
            LowerBound = lowerBound;
            LowerBoundType = lowerBoundType;
            UpperBound = upperBound;
            UpperBoundType = upperBoundType;
        }

        public Type Type { get; }
        public string LowerBound { get; }
        public RangeBoundaryType LowerBoundType { get; }
        public string UpperBound { get; }
        public RangeBoundaryType UpperBoundType { get; }
    }

    public class StringLengthValidatorAttribute : ValidatorAttribute
    {
        public StringLengthValidatorAttribute(int lowerBound, int upperBound)
        {
            LowerBound = lowerBound;
            UpperBound = upperBound;
        }

        public int LowerBound { get; }
        public int UpperBound { get; }
    }

    public class ValidatorCompositionAttribute : ValidatorAttribute
    {
        public ValidatorCompositionAttribute(CompositionType compositionType)
        {
            CompositionType = compositionType;
        }

        public CompositionType CompositionType { get; }
    }
}
