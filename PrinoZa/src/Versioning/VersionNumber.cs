/*
 * Holds a three-part version number and orders versions numerically. For example, 2.10.0 is
 * greater than 2.9.5, which a text comparison would get wrong. The comparison operators, CompareTo
 * and Equals all go through the one private Compare.
 */
using System;

namespace PrinoZa.Versioning
{
    /// <summary>
    /// A major.minor.micro version. Versions compare part by part, major first.
    /// </summary>
    public class VersionNumber : IComparable<VersionNumber>
    {
        public VersionNumber(int major, int minor, int micro)
        {
            Major = major;
            Minor = minor;
            Micro = micro;
        }

        public int Major { get; set; }
        public int Minor { get; set; }
        public int Micro { get; set; }

        /// <summary>
        /// The version as text, for example "2.1.6".
        /// </summary>
        public string AsString
        {
            get { return Major.ToString() + "." + Minor.ToString() + "." + Micro.ToString(); }
        }

        public override string ToString()
        {
            return AsString;
        }

        public int CompareTo(VersionNumber other)
        {
            return Compare(this, other);
        }

        private static int Compare(VersionNumber a, VersionNumber b)
        {
            if (a.Major != b.Major) return a.Major.CompareTo(b.Major);
            if (a.Minor != b.Minor) return a.Minor.CompareTo(b.Minor);
            return a.Micro.CompareTo(b.Micro);
        }

        public static bool operator >(VersionNumber a, VersionNumber b) { return Compare(a, b) > 0; }
        public static bool operator <(VersionNumber a, VersionNumber b) { return Compare(a, b) < 0; }
        public static bool operator >=(VersionNumber a, VersionNumber b) { return Compare(a, b) >= 0; }
        public static bool operator <=(VersionNumber a, VersionNumber b) { return Compare(a, b) <= 0; }

        public static bool operator ==(VersionNumber a, VersionNumber b)
        {
            // Two nulls are equal and a null never equals a version; this check also keeps Compare
            // from reading the parts of a null.
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return ReferenceEquals(a, b);
            return Compare(a, b) == 0;
        }

        public static bool operator !=(VersionNumber a, VersionNumber b) { return !(a == b); }

        public override bool Equals(object obj)
        {
            // An obj that is not a VersionNumber becomes null through "as", so it compares unequal
            // to this instance.
            return this == (obj as VersionNumber);
        }

        public override int GetHashCode()
        {
            // Equal versions always give equal hashes, as Equals needs. For example, 1.2.3 gives
            // 65536 ^ 512 ^ 3 = 66051.
            return (Major << 16) ^ (Minor << 8) ^ Micro;
        }
    }
}
