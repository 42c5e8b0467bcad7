/*
 * General value types. BasePair holds two nullable struct bounds and supports serialization,
 * cloning through a subclass factory, ordering and equality. Range keeps two comparable bounds and
 * rejects a start above the end. StartDateTime stores a moment passed through TruncateToMinutes
 * and rejects DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public abstract class BasePair<T> : ISerializable, IPair, ICloneable, IComparable, IEquatable<BasePair<T>>
      where T : struct 
    {
		/// <summary>
		/// Factory used by Clone: it makes an empty instance of the concrete type, and CopyTo then
		/// fills it.
		/// </summary>
		protected abstract BasePair<T> CreateRange();
		
		protected BasePair()
		{
		}

        protected BasePair(T? from, T? to) {
            this.from = from;
            this.to = to;
        }

        protected BasePair(BasePair<T> range) {
            from = range.from;
            to = range.To;
        }

        protected BasePair(SerializationInfo info, StreamingContext ctx) {
            from = (T?)info.GetValue("From", typeof(T?));
            to = (T?)info.GetValue("To", typeof(T?));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("From", from);
            info.AddValue("To", to);
        }

        private T? from;
        public virtual T? From { get => from;
            set => from = value;
        }

        private T? to;
        public virtual T? To { get => to;
            set => to = value;
        }

        public void SetFromAndTo(T? value) {
            // Both bounds receive the same value, which makes a single-point pair.
            From = To = value;
        }
		
        public Type GetInnerType() {
            return typeof(T);
        }

        object IPair.From {
            get => From;
            // The incoming object is converted with Converters.ChangeTypeIfNullable before the
            // cast. The cast throws if the result is neither null nor a T.
            set => 
				From = (T?)(Converters.ChangeTypeIfNullable(typeof(T?), value));
        }

        object IPair.To {
            get => To;
            set => 
				To = (T?)(Converters.ChangeTypeIfNullable(typeof(T?), value));
        }
		
		protected abstract string FormatValue(T value);
		
		/// <summary>
		/// Hook for CopyTo. The base returns the value unchanged, and subclasses may build a new
		/// value for the copy.
		/// </summary>
		protected virtual T? CreateValue(T? oldValue) {
			
			return oldValue;
		}
		
		/// <summary>
		/// Orders by From first, and To breaks ties. Comparer&lt;T?&gt; ranks null below any value,
		/// so [1 : 5] against [1 : 7] gives a negative result. The cast throws for other types.
		/// </summary>
		public virtual int CompareTo(object obj) {
			BasePair<T> range = (BasePair<T>)obj;
			int fromResult = Comparer<T?>.Default.Compare(from, range.from);
			if(fromResult == 0)
				return Comparer<T?>.Default.Compare(to, range.to);
			return fromResult;
		}
		
		public bool Equals(BasePair<T> other) {
			return ((EqualityComparer<T?>.Default).Equals(from, other.from)) && ((EqualityComparer<T?>.Default).Equals(to, other.to));
		}

		public object Clone() {
			BasePair<T> range = CreateRange();
			CopyTo(range);
			return range;
		}

		public virtual void CopyTo(BasePair<T> pair) {
			Debug.Assert(pair != null, "pair != null");
			pair.from = CreateValue(from);
			pair.to = CreateValue(to);
		}
		
		/// <summary>
		/// Missing bounds print as "(none)", for example "[(none) : 10]" when only To is set.
		/// </summary>
		protected virtual string GetText(T? value) {
			if(value.HasValue)
				return FormatValue(value.Value);
			return "(none)";
		}

        public override string ToString() {
            return "[" + GetText(From) + " : " + GetText(To) + "]";
        }

        public override bool Equals(object obj) {
            if(obj == null)
                return false;
            if(ReferenceEquals(this, obj))
                return true;
            var pair = obj as BasePair<T>;
            return pair != null && Equals(pair);
        }

        public override int GetHashCode()
        {
			// A null bound hashes as 0, so two all-null pairs share a hash, consistent with
			// Equals.
			return (from.GetHashCode() ^ to.GetHashCode());
        }
    }

    public class Range<T> where T : IComparable {
        public Range() {}

        public Range(T from, T to) {
            SetFromTo(from, to);
        }

        public T From { get; private set; }

        public T To { get; private set; }

        public void SetFromTo(T from, T to) {
            // Equal bounds are accepted. From 5 and To 3 throws. A null From throws before the
            // comparison can run.
            if(from.CompareTo(to) > 0)
                throw new TorsatraException("to value must be greater than from value");
            From = from;
            To = to;
        }
    }

    public class StartDateTime
    {
        public StartDateTime(DateTime dateTime)
        {
            DateTime = dateTime;
        }

        private DateTime dateTime;

        public DateTime DateTime
        {
            get => dateTime;
            set
            {
                // The constructor assigns through this setter, so MinValue is rejected at
                // construction as well.
                if (value == DateTime.MinValue)
                    throw new ArgumentOutOfRangeException(nameof(DateTime));

                dateTime = value.TruncateToMinutes();
            }
        }
    }
}
