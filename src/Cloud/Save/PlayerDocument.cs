/*
 * Holds a player's save-data records: per-message email progress, a group of heart counters, and a
 * DynamoDB-mapped guest record. An Email's answer count, kept in ValidAnswers and created lazily
 * by GetAnswerCount, picks which of three response dates applies. IsResponseDateReached, IsUnread
 * and NeedsRating compare that date with Tracker's game time, and DelayRemainingResponses pushes
 * the current and later slots forward. Heart groups ten integer counters with value equality and a
 * Reset used by MakeFor. LifeTimeGuest keeps two parallel per-guest lists sized from
 * Constants.GUEST.NAME_ID_MAP, and can overwrite itself or build a new instance from a raw
 * DynamoDB attribute map.
 */
using System;
using System.Collections.Generic;
using Amazon.DynamoDBv2.DataModel;
using Amazon.DynamoDBv2.Model;
using Mystic.TimeZone;
using Mystic.Config;

namespace Mystic.Cloud.Save
{
	using RealTime = Mystic.TimeZone.RealTime;
	/// <summary>
    /// This is an email document that represents the email box progress of an user.
    /// </summary>
    [Serializable]
	public class Email
	{
        public int 		    Index { get; set; }	// Heart table index
        /// <summary>
        /// One entry per answer given. The list's length is the answer count that selects the
        /// response slot, and any false entry makes IsFinished true.
        /// </summary>
        public List<bool> 	ValidAnswers { get; set; }
        public string 	    LastRepliedAt { get; set; }
        public bool			New { get; set; }
        public bool			UserAnswered { get; set; }
        public int  		Rating { get; set; }
        public bool			Finished { get; set; }
        public string 		TimeoutAt { get; set; }
        public bool			HasTimeout { get; set; }
        public bool			IsDelayed { get; set; }
        /// <summary>
        /// The three response slots, used for answer counts 1 to 3 by GetResponseDate and
        /// UpdateResponseByCount; null means nothing is scheduled for that slot.
        /// </summary>
        public DateTime? 	FirstResponse { get; set; }
        public DateTime? 	SecondResponse { get; set; }
        public DateTime? 	ThirdResponse { get; set; }
        public bool?		CanGoToParty { get; set; }


        /// <summary>
        /// The "y" format yields the year, and only the month, day, hour and minute pieces are
        /// used. Hours 12 to 23 become 12 to 11 pm, and 0 becomes "12 am". For
        /// example 14:05 on 03.07 gives "[Date] 03/07   [Time] 02:05 pm".
        /// </summary>
        public string GetNiceLastReplyTime()
        {
            // A tab separates the date from the time, so the two halves can be split apart and
            // each cut on its own separator.
            var parsedUtcDate = RealTime.ParseStringToDate(this.LastRepliedAt).ToString("y.MM.dd\tHH:mm");
            string[] dateSplit = parsedUtcDate.Split('\t');
            string[] date = dateSplit[0].Split('.');
            string[] time = dateSplit[1].Split(':');
            int timeHour = int.Parse(time[0]);
            string ampm = "am";
            if (timeHour >= 12)
            {
                ampm = "pm"; if (timeHour > 12) timeHour -= 12;
            }
            else if (timeHour == 0)
                timeHour = 12;

            System.Text.StringBuilder builder = new System.Text.StringBuilder("[Date] ");
            builder.Append(date [1]);
            builder.Append("/");
            builder.Append(date [2]);
            builder.Append("   [Time] ");
            builder.Append(timeHour.ToString("D2"));
            builder.Append(":");
            builder.Append(time [1]);
            builder.Append(" ");
            builder.Append(ampm);
            return builder.ToString();
        }        


		/// <summary>
		/// Creates an empty list when ValidAnswers is null, so callers such as GetResponseDate and
		/// DelayRemainingResponses always get a count, 0 for an email with no answers.
		/// </summary>
		public int GetAnswerCount()
		{
            if (this.ValidAnswers == null)
                this.ValidAnswers = new List<bool>();

			return this.ValidAnswers.Count;
		}

        /// <summary>
        /// Parses TimeoutAt through RealTime, so it must hold a string that parser accepts. Only a
        /// game time strictly later than it counts as passed; an equal time does not.
        /// </summary>
        public bool IsTimeoutPassed()
        {
            return (Tracker.GetUtcGameTime() > RealTime.ParseStringToDate(this.TimeoutAt));
        }

        /// <summary>
        /// A false entry anywhere in ValidAnswers ends the email even if Finished was never set.
        /// Unlike GetAnswerCount, this does not create the list, so ValidAnswers must be non-null.
        /// </summary>
        public bool IsFinished()
        {
            return (this.Finished || this.ValidAnswers.Contains(false));
        }

        public bool NeedsRating()
        {
            // True only when no rating is saved, the answers include a false or number more than
            // two, and the response date for the current count has passed. Example: [true, true,
            // true] gives count 3 and waits on ThirdResponse, while [true, false] gives count 2
            // and waits on SecondResponse.
            return (!this.Finished && (this.ValidAnswers.Contains(false) || this.ValidAnswers.Count > 2) && this.IsResponseDateReached());
        }

        public Queue<bool> GetAnswerQueue()
        {
            // The queue holds its own copy of the answers, so dequeuing leaves ValidAnswers
            // untouched.
            return new Queue<bool>(this.ValidAnswers);
        }

        /// <summary>
        /// Setting Finished makes IsFinished true and NeedsRating false from then on, whatever the
        /// answers are.
        /// </summary>
        public void SaveRating(int rating)
        {
            this.Rating = rating;
            this.Finished = true;
        }


		/// <summary>
		/// Each appended answer raises the count by one, which moves GetResponseDate on to the next
		/// slot.
		/// </summary>
		public void AppendValidAnswer (bool answer)
		{
            if (this.ValidAnswers == null)
                this.ValidAnswers = new List<bool>();

            this.ValidAnswers.Add(answer);
		}

        
        
        // RESPONSE STUFF---------------------------------------------------

        public bool HasScheduledResponses()
        {
            // All three slots must be set; one or two scheduled dates still give false.
            return (this.FirstResponse != null && this.SecondResponse != null && this.ThirdResponse != null);
        }

        /// <summary>
        /// Passing answerCount checks that slot instead of the one chosen by the current count.
        /// Reading .Value cannot fail, because GetResponseDate always falls back to a date.
        /// </summary>
        public bool IsResponseDateReached(int? answerCount=null)
        {
            var responseDate = this.GetResponseDate(answerCount).Value;
            return Tracker.GetUtcGameTime() > responseDate;
        }

        /// <summary>
        /// Unread needs both New and a reached response date, so a reply scheduled for later does
        /// not show as unread yet.
        /// </summary>
        public bool IsUnread()
        {
            return this.New && this.IsResponseDateReached();
        }

        /// <summary>
        /// A count of 0 uses a fixed date in the year 2000, and counts 1 to 3 use the matching
        /// slot. Any other count, or a null slot, falls back to that same fixed date, so comparing
        /// it with a later game time counts it as reached.
        /// </summary>
        public DateTime? GetResponseDate(int? answerCount=null)
        {
            if (answerCount == null)
                answerCount = this.GetAnswerCount();

            // Find date
            DateTime? respDate = null;
            if (answerCount != null)
            {
                switch (answerCount.Value)
                {
                    case 0: respDate = new DateTime(2000,1,1);
                        break;
                    case 1: respDate = this.FirstResponse;
                        break;
                    case 2: respDate = this.SecondResponse;
                        break;
                    case 3: respDate = this.ThirdResponse;
                        break;
                }
            }
                
            return respDate ?? new DateTime(2000, 1, 1);
        }

        /// <summary>
        /// Counts other than 1, 2 and 3, including 0, change nothing.
        /// </summary>
        public void UpdateResponseByCount(DateTime newDate, int answerCount)
        {
            switch (answerCount)
            {
                case 1: this.FirstResponse = newDate;
                    break;
                case 2: this.SecondResponse = newDate;
                    break;
                case 3: this.ThirdResponse = newDate;
                    break;
            }
        }

        /// <summary>
        /// Pushes the schedule back from the current slot onward. With answerCount 1, FirstResponse
        /// becomes delayDate; if delayDate is after SecondResponse, that moves to delayDate plus
        /// TIMEOUT_DELAY minutes times Probability.Next(2, 12). If the new date is after
        /// ThirdResponse, ThirdResponse moves forward from it the same way. With answerCount 0 the
        /// first update changes nothing, and the chain starts at FirstResponse.
        /// </summary>
        public void DelayRemainingResponses(DateTime delayDate)
        {
            int answerCount = this.GetAnswerCount();
            this.UpdateResponseByCount(delayDate, answerCount); // Current date which should've responded
            this.IsDelayed = true;

            int nextAnswerCount = answerCount + 1;
            // The next slot is adjusted when answerCount is 0, 1 or 2, so the third slot can
            // also be pushed through this branch.
            if (nextAnswerCount <= 3)
            {
                // Then update next
                DateTime nextDate = GetResponseDate(nextAnswerCount).Value;
                // An unscheduled next slot reads as the fixed year-2000 fallback, so any later
                // delayDate fills it.
                if (delayDate > nextDate)
                {
                    var delayDateNext = delayDate.AddMinutes(Constants.EMAIL_BOX.TIMEOUT_DELAY * Probability.Next(2, 12));
                    this.UpdateResponseByCount(delayDateNext, nextAnswerCount);
                    
                    int nextAnswerCountAgain = nextAnswerCount+1;
                    // This reads the slot for nextAnswerCountAgain, and the value is never null.
                    var nextDateAgain = this.GetResponseDate(nextAnswerCountAgain);
                    // With answerCount 2 this reads slot 4, which gives the fallback date, and the
                    // following update for count 4 changes nothing.
                    if (nextDateAgain != null && (delayDateNext > nextDateAgain))
                    {
                        var delayDateNextAgain = delayDateNext.AddMinutes(Constants.EMAIL_BOX.TIMEOUT_DELAY * Probability.Next(2, 12));
                        this.UpdateResponseByCount(delayDateNextAgain, nextAnswerCountAgain);
                    }
                }
            }
        }


        // System.Object
        public override string ToString()
        {
            string answers = string.Empty;
            // Every answer is followed by ", ", including the last.
            foreach (bool ans in this.ValidAnswers)
                answers += ans + ", ";

            return string.Format("[Email: Index={0}, ValidAnswers={1}, LastRepliedAt={2}, New={3}, UserAnswered={4},Rating={5}, Finished={6}, TimeoutAt={7}, HasTimeout={8}, IsDelayed={9},FirstResponse={10}, SecondResponse={11}, ThirdResponse={12}]", Index, answers, LastRepliedAt, New, UserAnswered, Rating, Finished, TimeoutAt, HasTimeout, IsDelayed, FirstResponse, SecondResponse, ThirdResponse);
        }


        /// <summary>
        /// A new email starts marked New, with no answers, no scheduled responses and LastRepliedAt
        /// set to the current game time string. Its count of 0 makes GetResponseDate return the
        /// fallback date until answers are added.
        /// </summary>
        public static Email MakeFor(int index)
        {
            return new Email
            {
                Index = index,
                ValidAnswers = new List<bool>(),
                LastRepliedAt = Tracker.GetUtcGameTimeString(),
                New = true,
                UserAnswered = false
            };
        }
	}

	[Serializable]
	public class Heart
	{
        public int Jumin { get; set; }
        public int JuminBad { get; set; }
        public int Zen { get; set; }
        public int ZenBad { get; set; }
        public int Seven { get; set; }
        public int SevenBad { get; set; }
        public int Yoosung { get; set; }
        public int YoosungBad { get; set; }
        public int Jaehee { get; set; }
        public int JaeheeBad { get; set; }


        // System.Object
        public override string ToString()
        {
            return string.Format("[Heart: Jumin={0}, JuminBad={1}, Zen={2}, ZenBad={3}, Seven={4}, SevenBad={5}, Yoosung={6}, YoosungBad={7}, Jaehee={8}, JaeheeBad={9}]", Jumin, JuminBad, Zen, ZenBad, Seven, SevenBad, Yoosung, YoosungBad, Jaehee, JaeheeBad);
        }
        public override bool Equals(Object obj)
        {
            Heart heart = (Heart)obj;
            // Two Hearts are equal only when all ten counters match.
            return (this.Jumin == heart.Jumin) && (this.JuminBad == heart.JuminBad) && (this.Zen == heart.Zen) && (this.ZenBad == heart.ZenBad) && (this.Seven == heart.Seven) && (this.SevenBad == heart.SevenBad) && (this.Yoosung == heart.Yoosung) && (this.YoosungBad == heart.YoosungBad) && (this.Jaehee == heart.Jaehee) && (this.JaeheeBad == heart.JaeheeBad);
        }
        /// <summary>
        /// Combines the same fields that Equals compares, so two equal Hearts hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap around on overflow instead of throwing when
            // arithmetic checking is enabled.
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + Jumin;
                hash = hash * 31 + JuminBad;
                hash = hash * 31 + Zen;
                hash = hash * 31 + ZenBad;
                hash = hash * 31 + Seven;
                hash = hash * 31 + SevenBad;
                hash = hash * 31 + Yoosung;
                hash = hash * 31 + YoosungBad;
                hash = hash * 31 + Jaehee;
                hash = hash * 31 + JaeheeBad;
                return hash;
            }
        }


        
        /// <summary>
        /// Zeroes every counter and returns the same instance, which lets MakeFor create and reset
        /// in one expression.
        /// </summary>
        public Heart Reset()
        {
            this.Jumin = 0;
            this.JuminBad = 0;
            this.Zen = 0;
            this.ZenBad = 0;
            this.Seven = 0;
            this.SevenBad = 0;
            this.Yoosung = 0;
            this.YoosungBad = 0;
            this.Jaehee = 0;
            this.JaeheeBad = 0;
            return this;
        }


        public static Heart MakeFor()
        {
            return new Heart().Reset();
        }
	}

	/// <summary>
	/// Guests and RewardReceived are parallel lists indexed by guest position.
	/// </summary>
	[DynamoDBTable("LifeTimeGuest")]
	public class LifeTimeGuest
	{
        [DynamoDBHashKey]
        public string 		ID { get; set; }
        [DynamoDBProperty]
        public List<int> 	Guests { get; set; }
        [DynamoDBProperty]
        public List<bool> 	RewardReceived { get; set; }


        /// <summary>
        /// Any index that is negative or past the end returns false instead of throwing, but Guests
        /// itself must be non-null. A guest counts as unlocked when its value is above zero.
        /// </summary>
        public bool IsGuestUnlocked(int index)
        {
            bool isUnlocked = false;
            if (index >= 0 && index < this.Guests.Count)
                isUnlocked = (this.Guests[index] > 0);
            
            return isUnlocked;
        }


        /// <summary>
        /// Collects the positions, not the values, of entries above zero: Guests [0, 3, 0, 1] gives
        /// [1, 3].
        /// </summary>
        public List<int> GetUnlockedGuestsIndexList()
        {
            List<int> unlockedGuests = new List<int>();

            int i = 0;
            foreach (var unlockTrigger in this.Guests)
            {
                if (unlockTrigger > 0)
                    unlockedGuests.Add(i);
                i++;
            }

            return unlockedGuests;
        }


		/// <summary>
		/// Both lists get one entry per entry in Constants.GUEST.NAME_ID_MAP, all 0 or false. Every
		/// guest therefore starts locked and unrewarded, and the list lengths match that map's
		/// count.
		/// </summary>
		public static LifeTimeGuest MakeFor(User user)
		{
            var guestCount = Constants.GUEST.NAME_ID_MAP.Count;
            int[] guestsArray = Boilerplate.ArrayFill(new int[guestCount], 0);
            bool[] rewardArray = Boilerplate.ArrayFill(new bool[guestCount], false);

            return new LifeTimeGuest()
            {
                ID = user.ID,
                Guests = new List<int>(guestsArray),
                RewardReceived = new List<bool>(rewardArray)
            };
		}




        /// <summary>
        /// Each list present in the map replaces the list this document held for it.
        /// </summary>
        public void SyncWithRemoteDocument(Dictionary<string, AttributeValue> attributeList)
        {
            foreach (KeyValuePair<string, AttributeValue> pair in attributeList)
            {
                // Grab damn variables
                string key = pair.Key;
                AttributeValue val = pair.Value;

                if (key == "ID")
                    this.ID = val.S ?? string.Empty;

                if (key == "Guests")
                {
                    // Reads Guests from a number set (NS), parsing each string as an int; a
                    // missing set gives an empty list.
                    List<string> arr = val.NS ?? new List<string>();
                    this.Guests = new List<int>();
                    for (int i=0; i<arr.Count; i++)
                        this.Guests.Add( Convert.ToInt32(arr[i]) );
                }

                if (key == "RewardReceived")
                {
                    // RewardReceived is stored as numbers too, and any nonzero value becomes true,
                    // so "0" and "1" read as false and true.
                    List<string> arr = val.NS ?? new List<string>();
                    this.RewardReceived = new List<bool>();
                    for (int i=0; i<arr.Count; i++)
                        this.RewardReceived.Add( Convert.ToInt32(arr[i]) != 0 );
                }
            }
        }
        /// <summary>
        /// Builds a separate LifeTimeGuest and leaves this one unchanged. Unlike
        /// SyncWithRemoteDocument, it reads Guests and RewardReceived from list attributes (L),
        /// each element carrying an N string. Keys absent from the map leave those lists null on
        /// the result.
        /// </summary>
        public LifeTimeGuest InitFromRemoteDocument(Dictionary<string, AttributeValue> attributeList)
        {
            var document = new LifeTimeGuest();

            foreach (KeyValuePair<string, AttributeValue> pair in attributeList)
            {
                // Grab damn variables
                string key = pair.Key;
                AttributeValue val = pair.Value;

                if (key == "ID")
                    document.ID = val.S ?? string.Empty;

                if (key == "Guests")
                {
                    List<AttributeValue> arr = val.L;
                    if (arr != null)
                        document.Guests = arr.ConvertAll<int>( (x) => Convert.ToInt32(x.N) );
                    else
                        document.Guests = new List<int>();
                }

                if (key == "RewardReceived")
                {
                    List<AttributeValue> arr = val.L;
                    if (arr != null)
                        document.RewardReceived = arr.ConvertAll<bool>( (x) => Convert.ToInt32(x.N) != 0 );
                    else
                        document.RewardReceived = new List<bool>();
                }
            }

            return document;
        }
	}
}
