/*
 * Immutable record of a product's serial number, SSP expiration and seat type, together with the
 * date tests that decide whether to notify. Each test compares against a NotificationTiming.
 * Active means the expiration is now or later. Expired between notifications means no longer
 * active but expiring after the last attempt. Should notify means still active, with some
 * interval's reminder point falling between the last attempt and now. Equality and hashing use all
 * three fields.
 */
using System;
using NationalInstruments.Restricted.RemoteConfiguration;

namespace NationalInstruments.SspNotifier.Data
{
    [Serializable]
    internal sealed class Product : IEquatable<Product>
    {
        public string SerialNumber { get; }

        /// <summary>
        /// When this product's SSP will expire.
        /// </summary>
        public DateTimeOffset SspExpiration { get; }

        /// <summary>
        /// The vast majority (all known products) will return true.
        /// </summary>
        public bool IsSingleSeat { get; }

        public Product(string serialNumber, DateTimeOffset sspExpiration, bool isSingleSeat)
        {
            SerialNumber = serialNumber;
            SspExpiration = sspExpiration;
            IsSingleSeat = isSingleSeat;
        }

        public bool DidExpireBetweenNotifications(NotificationTiming timing)
        {
            // Example: with a last attempt on Jan 1 and now Jan 10, an expiration on Jan 5 gives
            // true, while one on Dec 30 gives false because it lapsed before the last attempt.
            return !IsSspActive(timing) && SspExpiration > timing.LastAttempt;
        }

        /// <summary>
        /// Whether the product's SSP is currently active or not.
        /// </summary>
        public bool IsSspActive(NotificationTiming timing)
        {
            return SspExpiration >= timing.Now;
        }

        /// <summary>
        /// Whether the notification should begin showing.
        /// </summary>
        public bool ShouldNotify(NotificationTiming timing)
        {
            if (IsSspActive(timing))
            {
                foreach (var interval in timing.Intervals)
                {
                    // Display if the time since expiration is greater than lastAttempt
                    DateTimeOffset difference = SspExpiration - interval;
                    bool betweenLastAttemptAndNow = ((timing.LastAttempt <= difference) && (difference <= timing.Now));

                    if (betweenLastAttemptAndNow)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #region ToString

        public override string ToString()
        {
            return $"SerialNumber={SerialNumber}; IsSingleSeat={IsSingleSeat}; SspExpiration={SspExpiration}";
        }

        #endregion
        #region Equatable

        public override int GetHashCode()
        {
            return HashCodeHelper.CombineHashCodes(
                        HashCodeHelper.CombineHashCodes(SerialNumber.GetHashCode(), SspExpiration.GetHashCode()),
                                        IsSingleSeat.GetHashCode());
        }

        /// <summary>
        /// The type check rejects null and other types before the typed comparison runs.
        /// </summary>
        public override bool Equals(object obj) => obj is Product && Equals((Product)obj);

        public bool Equals(Product other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return SerialNumber == other.SerialNumber
                && SspExpiration == other.SspExpiration
                && IsSingleSeat == other.IsSingleSeat;
        }
        #endregion
    }
}
