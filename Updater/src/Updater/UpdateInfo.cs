/*
 * Holds one program's update entry, as built by the manifest parser, and gives it value semantics.
 * Equals, == and GetHashCode use all ten properties, while CompareTo and the ordering operators
 * look only at CurrentVersion. The default constructor's values are what Empty returns and what
 * lookups compare against.
 */
using System;

namespace Updater
{
    public class UpdateInfo : IComparable<UpdateInfo>, IComparable
    {
        private string programName;
        private Version currentVersion;
        private Version updatesFrom;
        private Uri updateUrl;
        private UpdateTypes updateType;
        private UpdateImportances updateImportance;
        private bool notifyMajorVersion;
        private bool canAutoUpdate;
        private bool useBrowser;
        private int revision;

        public UpdateInfo()
        {
            this.CurrentVersion = new Version(0, 0, 0, 0);
            this.UpdatesFrom = new Version(0, 0, 0, 0);
            // A relative Uri has no scheme, so an entry keeping this default URL never counts as a
            // web address.
            this.UpdateUrl = new Uri("latest.xml", UriKind.Relative); 
        }

        public string ProgramName
        {
            get { return this.programName; }
            set { this.programName = value; }
        }

        public Version CurrentVersion
        {
            get { return this.currentVersion; }
            set { this.currentVersion = value; }
        }

        public Version UpdatesFrom
        {
            get { return this.updatesFrom; }
            set { this.updatesFrom = value; }
        }

        public Uri UpdateUrl
        {
            get { return this.updateUrl; }
            set { this.updateUrl = value; }
        }

        public UpdateTypes UpdateType
        {
            get { return this.updateType; }
            set { this.updateType = value; }
        }

        public UpdateImportances UpdateImportance
        {
            get { return this.updateImportance; }
            set { this.updateImportance = value; }
        }

        public bool NotifyMajorVersion
        {
            get { return this.notifyMajorVersion; }
            set { this.notifyMajorVersion = value; }
        }

        public bool CanAutoUpdate
        {
            get { return this.canAutoUpdate; }
            set { this.canAutoUpdate = value; }
        }

        public bool UseBrowser
        {
            get { return this.useBrowser; }
            set { this.useBrowser = value; }
        }

        public int Revision
        {
            get { return this.revision; }
            set { this.revision = value; }
        }

        /// <summary>
        /// Create an empty info object.
        /// </summary>
        public static UpdateInfo Empty
        {
            // A new object is built on every read, so comparing against Empty works only by value
            // through == and Equals, never by reference.
            get { return new UpdateInfo(); }
        }

        /// <summary>
        /// Null throws ArgumentNullException and any other type throws InvalidOperationException,
        /// so mixed collections cannot be sorted through this overload.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                throw new ArgumentNullException("obj");
            }
            var other = obj as UpdateInfo;
            if (other == null)
            {
                throw new InvalidOperationException("Cannot compare an UpdateInfo object to a non UpdateInfo object!");
            }
            return this.CompareTo(other);
        }

        /// <summary>
        /// The sign follows Version.CompareTo: 1.2 against 1.10 gives a negative result because the
        /// minor part 2 is less than 10.
        /// </summary>
        public int CompareTo(UpdateInfo other)
        {
            if (ReferenceEquals(null, other))
            {
                throw new ArgumentNullException("other");
            }
            // Ordering compares CurrentVersion, as the < and > operators do.
            return this.CurrentVersion.CompareTo(other.CurrentVersion);
        }

        public override string ToString()
        {
            return string.Format("{0} Update {1}", this.ProgramName, this.CurrentVersion);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type check means an instance of a derived class never equals an UpdateInfo,
            // even with identical properties.
            if (obj.GetType() != typeof(UpdateInfo)) return false;
            return this.Equals((UpdateInfo)obj);
        }

        public bool Equals(UpdateInfo other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // The static object.Equals calls let null names, versions or URLs match each other
            // without throwing.
            return Equals(other.ProgramName, this.ProgramName) && Equals(other.CurrentVersion, this.CurrentVersion) && Equals(other.UpdatesFrom, this.UpdatesFrom) && Equals(other.UpdateUrl, this.UpdateUrl) && Equals(other.UpdateType, this.UpdateType) && Equals(other.UpdateImportance, this.UpdateImportance) && other.NotifyMajorVersion.Equals(this.NotifyMajorVersion) && other.CanAutoUpdate.Equals(this.CanAutoUpdate) && other.UseBrowser.Equals(this.UseBrowser) && other.Revision == this.Revision;
        }

        public override int GetHashCode()
        {
            // Unchecked lets the repeated multiply by 397 wrap on overflow instead of throwing.
            // The hash uses the same ten properties as Equals, so equal objects hash alike, but
            // changing a property of an object already stored as a hash key leaves it in the wrong
            // bucket.
            unchecked
            {
                // Null reference properties count as 0; for a default instance the first step
                // gives 0, and the next gives 0 * 397 XOR the hash of version 0.0.0.0.
                var result = (this.ProgramName != null ? this.ProgramName.GetHashCode() : 0);
                result = (result * 397) ^ (this.CurrentVersion != null ? this.CurrentVersion.GetHashCode() : 0);
                result = (result * 397) ^ (this.UpdatesFrom != null ? this.UpdatesFrom.GetHashCode() : 0);
                result = (result * 397) ^ (this.UpdateUrl != null ? this.UpdateUrl.GetHashCode() : 0);
                result = (result * 397) ^ this.UpdateType.GetHashCode();
                result = (result * 397) ^ this.UpdateImportance.GetHashCode();
                result = (result * 397) ^ this.NotifyMajorVersion.GetHashCode();
                result = (result * 397) ^ this.CanAutoUpdate.GetHashCode();
                result = (result * 397) ^ this.UseBrowser.GetHashCode();
                result = (result * 397) ^ this.Revision;
                return result;
            }
        }

        /// <summary>
        /// Two nulls are equal and a single null is unequal, so the null checks let comparisons
        /// such as update != UpdateInfo.Empty work without throwing.
        /// </summary>
        public static bool operator ==(UpdateInfo left, UpdateInfo right)
        {
            if (ReferenceEquals(null, left) && ReferenceEquals(null, right))
            {
                return true;
            }
            if (ReferenceEquals(null, left) || ReferenceEquals(null, right))
            {
                return false;
            }
            return left.Equals(right);
        }

        public static bool operator !=(UpdateInfo left, UpdateInfo right)
        {
            return !(left == right);
        }

        public static bool operator >(UpdateInfo left, UpdateInfo right)
        {
            // Two nulls count as true for >= and <=, and false for the strict > and <. Exactly
            // one null is always false.
            if (ReferenceEquals(null, left) && ReferenceEquals(null, right))
            {
                return false;
            }
            if (ReferenceEquals(null, left) || ReferenceEquals(null, right))
            {
                return false;
            }
            // Only CurrentVersion decides the order here. Two entries at 1.2 with different names
            // give false for >, < and ==, yet true for >= and <=.
            return left.CurrentVersion > right.CurrentVersion;
        }

        public static bool operator <(UpdateInfo left, UpdateInfo right)
        {
            if (ReferenceEquals(null, left) && ReferenceEquals(null, right))
            {
                return false;
            }
            if (ReferenceEquals(null, left) || ReferenceEquals(null, right))
            {
                return false;
            }
            return left.CurrentVersion < right.CurrentVersion;
        }

        public static bool operator >=(UpdateInfo left, UpdateInfo right)
        {
            if (ReferenceEquals(null, left) && ReferenceEquals(null, right))
            {
                return true;
            }
            if (ReferenceEquals(null, left) || ReferenceEquals(null, right))
            {
                return false;
            }
            // A >= b can be true while a == b is false, because this looks only at CurrentVersion
            // while == checks every property.
            return left.CurrentVersion >= right.CurrentVersion;
        }

        public static bool operator <=(UpdateInfo left, UpdateInfo right)
        {
            if (ReferenceEquals(null, left) && ReferenceEquals(null, right))
            {
                return true;
            }
            if (ReferenceEquals(null, left) || ReferenceEquals(null, right))
            {
                return false;
            }
            return left.CurrentVersion <= right.CurrentVersion;
        }
    }
}
