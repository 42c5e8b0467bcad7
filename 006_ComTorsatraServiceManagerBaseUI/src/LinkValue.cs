/*
 * Wraps any value together with link settings: whether it shows as a link and, for links, whether
 * it opens externally. Ordering and equality work on the wrapped value alone. When the two values
 * differ in runtime type, or the other side is not a LinkValue, both fall back to comparing
 * ToString texts. Subclasses can change that fallback by overriding InternalCompareTo and
 * InternalEquals.
 */
using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    public class LinkValue : ILinkValue, IComparable, IEquatable<LinkValue>
    {
        public LinkValue(object value, bool showlink)
        {
            Showlink = showlink;
            Value = value;
        }

        /// <summary>
        /// Without isExternalLink the value is plain text; with it, a link that opens outside the
        /// explorer (true) or in it (false).
        /// </summary>
        public LinkValue(object value, bool? isExternalLink = null)
            : this(value, isExternalLink.HasValue)
        {
            // Showlink follows whether a flag was given, so new LinkValue(x) is plain text and new
            // LinkValue(x, false) is a link with IsExternalLink false.
            IsExternalLink = isExternalLink == true;
        }

        public virtual bool Showlink { get; }

        public bool IsExternalLink { get; }

        public object Value { get; }

        public override string ToString()
        {
            if (Value == null)
            {
                return string.Empty;
            }

            return Value.ToString();
        }

        protected virtual int InternalCompareTo(object anotherValue)
        {
            // Ordinal comparison of the two texts; 10 against "9" gives a negative result because
            // '1' sorts before '9'.
            return string.Compare(Value.ToString(), anotherValue.ToString(), StringComparison.Ordinal);
        }

        protected virtual bool InternalEquals(object obj)
        {
            // Compares against the other object's text, so a LinkValue holding 5 equals the string
            // "5".
            return Value != null && obj.ToString().Equals(Value.ToString());
        }

        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                // A null argument sorts before this value.
                return 1;
            }

            if (obj is LinkValue linkValue)
            {
                var otherValue = linkValue.Value;

                if (Value != null && otherValue != null)
                {
                    // Values of different runtime types, such as int 5 and long 5, go to
                    // InternalCompareTo instead of IComparable.
                    if (Value.GetType() != otherValue.GetType())
                    {
                        return InternalCompareTo(otherValue);
                    }

                    if (Value is IComparable comparable)
                    {
                        return comparable.CompareTo(otherValue);
                    }

                    // Same type but not IComparable: the two count as equal in ordering.
                    return 0;
                }

                // A null value sorts before a non-null one, and two null values are equal.
                if (Value == null && otherValue != null)
                {
                    return -1;
                }

                if (Value != null)
                {
                    return 1;
                }

                return 0;

            }

            throw new ArgumentException("object is a not a LinkValue");
        }

        public bool Equals(LinkValue other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Only the wrapped values are compared; Showlink and IsExternalLink are ignored,
            // matching GetHashCode.
            return Equals(other.Value, Value);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Exact type check: an instance of a subclass is compared through InternalEquals, not
            // through the typed Equals.
            if (obj.GetType() != typeof (LinkValue))
            {
                return InternalEquals(obj);
            }
            return Equals((LinkValue)obj);
        }

        public override int GetHashCode()
        {
            return Value?.GetHashCode() ?? 0;
        }
    }
}
