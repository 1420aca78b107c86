/*
 * Decides story routes from the player's heart scores. At a chatroom's route checkpoint,
 * SetRouteFromCheckpoint and GetRouteFromCheckpoint pick a Determine method by the checkpoint
 * string: the two common checkpoints choose a character route or a common bad route by comparing
 * summed good and bad heart totals, while each character's checkpoints can move the current route
 * to a bad or bad-RP variant. Set writes the result into the current save state and marks the
 * script as past the checkpoint; Get only returns it. DetermineRouteEndingScript picks the party
 * room's good or normal ending from the route and the number of good-rated emails.
 */
using UnityEngine;
using System.Linq;

namespace Mystic.Control
{
    using ChatroomList;
    using Config = Mystic.Config;
    using Constants = Mystic.Config.Constants;
    using Mystic.Cloud.Save;

    public class Route
    {
        /// <summary>
        /// Only a non-null result is stored; a chatroom without a checkpoint leaves the route and
        /// HasPassedCheckpoint untouched. Because the per-character methods return the current
        /// route when no threshold is met, passing such a checkpoint still sets HasPassedCheckpoint
        /// with the route unchanged.
        /// </summary>
        public static void SetRouteFromCheckpoint(Mystic.Cloud.Client.Player player, Chatroom chatroom, Script script)
        {
            Heart heart = player.Heart;
            string route = null;
            // Read before the chatroom check, so the current save state must exist even when
            // chatroom is null.
            string oldRoute = player.CurrentSaveState.Route;

            if (chatroom != null)
            {
                string checkpoint = chatroom.RouteCheckpoint;
                if (checkpoint != null)
                {
                    if (checkpoint == Constants.ROUTES.CHECKPOINT.COMMON1)
                    {
                        route = Route.DetermineCommon1Route(heart);
                    }
                    if (checkpoint == Constants.ROUTES.CHECKPOINT.COMMON2)
                    {
                        route = Route.DetermineCommon2Route(heart);
                    }
                    else if (checkpoint.Contains(Constants.ROUTES.CHECKPOINT.YB))
                    {
                        // Contains lets any checkpoint holding the YB value reach
                        // DetermineYoosungRoute, which then matches YB, YB2 or YB3 exactly; the
                        // order of these tests decides which method wins if a checkpoint holds
                        // more than one value.
                        route = Route.DetermineYoosungRoute(heart, oldRoute, checkpoint);
                    }
                    else if (checkpoint.Contains(Constants.ROUTES.CHECKPOINT.GB))
                    {
                        route = Route.DetermineZenRoute(heart, oldRoute, checkpoint);
                    }
                    else if (checkpoint.Contains(Constants.ROUTES.CHECKPOINT.JB))
                    {
                        route = Route.DetermineJaeheeRoute(heart, oldRoute, checkpoint);
                    }
                    else if (checkpoint.Contains(Constants.ROUTES.CHECKPOINT.SB))
                    {
                        route = Route.DetermineSevenRoute(heart, oldRoute, checkpoint);
                    }
                    else if (checkpoint.Contains(Constants.ROUTES.CHECKPOINT.HB))
                    {
                        route = Route.DetermineJuminRoute(heart, oldRoute, checkpoint);
                    }
                }
            }
            if (route != null)
            {
                player.CurrentSaveState.Route = route;
                script.HasPassedCheckpoint = true;
            }
        }

        /// <summary>
        /// Same checkpoint dispatch as SetRouteFromCheckpoint but without touching the save state
        /// or script; a change to one chain needs the same change in the other for the two to
        /// agree.
        /// </summary>
        public static string GetRouteFromCheckpoint(Mystic.Cloud.Client.Player player, Chatroom chatroom, Script script)
        {
            Heart heart = player.Heart;
            string route = null;
            string oldRoute = player.CurrentSaveState.Route;

            if (chatroom != null)
            {
                string checkpoint = chatroom.RouteCheckpoint;
                if (checkpoint != null)
                {
                    if (checkpoint == Constants.ROUTES.CHECKPOINT.COMMON1)
                    {
                        route = Route.DetermineCommon1Route(heart);
                    }
                    if (checkpoint == Constants.ROUTES.CHECKPOINT.COMMON2)
                    {
                        route = Route.DetermineCommon2Route(heart);
                    }
                    else if (checkpoint.Contains(Constants.ROUTES.CHECKPOINT.YB))
                    {
                        route = Route.DetermineYoosungRoute(heart, oldRoute, checkpoint);
                    }
                    else if (checkpoint.Contains(Constants.ROUTES.CHECKPOINT.GB))
                    {
                        route = Route.DetermineZenRoute(heart, oldRoute, checkpoint);
                    }
                    else if (checkpoint.Contains(Constants.ROUTES.CHECKPOINT.JB))
                    {
                        route = Route.DetermineJaeheeRoute(heart, oldRoute, checkpoint);
                    }
                    else if (checkpoint.Contains(Constants.ROUTES.CHECKPOINT.SB))
                    {
                        route = Route.DetermineSevenRoute(heart, oldRoute, checkpoint);
                    }
                    else if (checkpoint.Contains(Constants.ROUTES.CHECKPOINT.HB))
                    {
                        route = Route.DetermineJuminRoute(heart, oldRoute, checkpoint);
                    }
                }
            }

            return route;
        }

        public static Mystic.Archive.Script DetermineRouteEndingScript(Mystic.Cloud.Client.Player player, Partyroom partyroom)
        {
            // Lowercased before comparing, so the ROUTES constants only match here if they are
            // lowercase themselves.
            string route = player.CurrentSaveState.Route.ToLowerInvariant();
            int goodEmails = player.BuildGoodRatedEmails().Count;
            bool goodEnding = false;

            // Each listed route needs the same 10 good-rated emails; any route not equal to one of
            // these five gets NormalEnding. Example: ZEN with 9 good emails gives NormalEnding,
            // with 10 GoodEnding.
            if (route == Constants.ROUTES.YOOSUNG && goodEmails >= 10)
            {
                goodEnding = true;
            }
            else if (route == Constants.ROUTES.ZEN && goodEmails >= 10)
            {
                goodEnding = true;
            }
            else if (route == Constants.ROUTES.JAEHEE && goodEmails >= 10)
            {
                goodEnding = true;
            }
            else if (route == Constants.ROUTES.SEVEN && goodEmails >= 10)
            {
                goodEnding = true;
            }
            else if (route == Constants.ROUTES.JUMIN && goodEmails >= 10)
            {
                goodEnding = true;
            }

            if (goodEnding)
            {
                return partyroom.GoodEnding;
            }
            return partyroom.NormalEnding;
        }

        /// <summary>
        /// Picks among three candidates by good plus bad heart, with ties going to the earlier
        /// branch (Yoosung, then Jaehee). Only the leader is tested against 55; below that the
        /// result is COMMON1_BAD. Example: totals 60, 60, 40 give YOOSUNG; totals 50, 50, 40 give
        /// COMMON1_BAD.
        /// </summary>
        static string DetermineCommon1Route(Heart heart)
        {
            string route = Constants.ROUTES.COMMON1_BAD;

            int yoosungHeart = heart.Yoosung + heart.YoosungBad;
            int jaeheeHeart = heart.Jaehee + heart.JaeheeBad;
            int zenHeart = heart.Zen + heart.ZenBad;

            if (yoosungHeart >= jaeheeHeart && yoosungHeart >= zenHeart)
            {
                if (yoosungHeart >= 55)
                {
                    route = Constants.ROUTES.YOOSUNG;
                }
            }
            else if (jaeheeHeart >= zenHeart && jaeheeHeart >= yoosungHeart)
            {
                if (jaeheeHeart >= 55)
                {
                    route = Constants.ROUTES.JAEHEE;
                }
            }
            else if (zenHeart >= jaeheeHeart && zenHeart >= yoosungHeart)
            {
                if (zenHeart >= 55)
                    route = Constants.ROUTES.ZEN;
            }

            return route;
        }

        static string DetermineCommon2Route(Heart heart)
        {
            string route = Constants.ROUTES.COMMON2_BAD;

            int sevenHeart = heart.Seven + heart.SevenBad;
            int juminHeart = heart.Jumin + heart.JuminBad;
            // Example: a Jumin total of 1040 with Seven at 160 becomes 40, so Seven leads and,
            // being at least 80, gives SEVEN; with Seven at 150 no reduction happens and Jumin's
            // 1040 yields JUMIN.
            if (juminHeart >= 1000 && sevenHeart > 150)
            {
                juminHeart -= 1000;
            }

            // Ties go to Seven; if Seven leads but is under 80 the result is COMMON2_BAD with no
            // fallback to Jumin, while a leading Jumin needs 60.
            if (sevenHeart >= juminHeart)
            {
                if (sevenHeart >= 80)
                    route = Constants.ROUTES.SEVEN;
            }
            else if (juminHeart >= 60)
            {
                route = Constants.ROUTES.JUMIN;
            }
            return route;
        }

        /// <summary>
        /// Returns the route passed in unless a threshold is met, including for a checkpoint equal
        /// to none of the three; the bad score is tested before the total. Example at YB:
        /// YoosungBad 30 gives YOOSUNG_BAD; bad 10 with good 100 totals 110, at most 135, so
        /// YOOSUNG_BAD_RP; bad 10 with good 200 keeps the route. YB2 has no total test.
        /// </summary>
        static string DetermineYoosungRoute(Heart heart, string route, string checkpoint)
        {
            if (checkpoint == Constants.ROUTES.CHECKPOINT.YB)
            {
                if (heart.YoosungBad >= 25)
                {
                    route = Constants.ROUTES.YOOSUNG_BAD;
                }
                else if (heart.Yoosung + heart.YoosungBad <= 135)
                {
                    route = Constants.ROUTES.YOOSUNG_BAD_RP;
                }
            }
            else if (checkpoint == Constants.ROUTES.CHECKPOINT.YB2)
            {
                if (heart.YoosungBad >= 40)
                {
                    route = Constants.ROUTES.YOOSUNG_BAD2;
                }
            }
            else if (checkpoint == Constants.ROUTES.CHECKPOINT.YB3)
            {
                if (heart.YoosungBad >= 60)
                {
                    route = Constants.ROUTES.YOOSUNG_BAD3;
                }
                else if (heart.Yoosung + heart.YoosungBad <= 180)
                {
                    route = Constants.ROUTES.YOOSUNG_BAD2_RP;
                }
            }
            return route;
        }

        /// <summary>
        /// Same pattern as DetermineYoosungRoute, but the bad threshold is 55 at all three
        /// checkpoints; the total limits are 150 at GB and 200 at GB3.
        /// </summary>
        static string DetermineZenRoute(Heart heart, string route, string checkpoint)
        {
            if (checkpoint == Constants.ROUTES.CHECKPOINT.GB)
            {
                if (heart.ZenBad >= 55)
                {
                    route = Constants.ROUTES.ZEN_BAD;
                }
                else if (heart.Zen + heart.ZenBad <= 150)
                {
                    route = Constants.ROUTES.ZEN_BAD_RP;
                }
            }
            else if (checkpoint == Constants.ROUTES.CHECKPOINT.GB2)
            {
                if (heart.ZenBad >= 55)
                {
                    route = Constants.ROUTES.ZEN_BAD2;
                }
            }
            else if (checkpoint == Constants.ROUTES.CHECKPOINT.GB3)
            {
                if (heart.ZenBad >= 55)
                {
                    route = Constants.ROUTES.ZEN_BAD3;
                }
                else if (heart.Zen + heart.ZenBad <= 200)
                {
                    route = Constants.ROUTES.ZEN_BAD2_RP;
                }
            }
            return route;
        }

        /// <summary>
        /// Bad thresholds are 25, 50 and 60 at JB, JB2 and JB3; total limits are 120 at JB and 200
        /// at JB3, tested after the bad score.
        /// </summary>
        static string DetermineJaeheeRoute(Heart heart, string route, string checkpoint)
        {
            if (checkpoint == Constants.ROUTES.CHECKPOINT.JB)
            {
                if (heart.JaeheeBad >= 25)
                {
                    route = Constants.ROUTES.JAEHEE_BAD;
                }
                else if (heart.Jaehee + heart.JaeheeBad <= 120)
                {
                    route = Constants.ROUTES.JAEHEE_BAD_RP;
                }
            }
            else if (checkpoint == Constants.ROUTES.CHECKPOINT.JB2)
            {
                if (heart.JaeheeBad >= 50)
                {
                    route = Constants.ROUTES.JAEHEE_BAD2;
                }
            }
            else if (checkpoint == Constants.ROUTES.CHECKPOINT.JB3)
            {
                if (heart.JaeheeBad >= 60)
                {
                    route = Constants.ROUTES.JAEHEE_BAD3;
                }
                else if (heart.Jaehee + heart.JaeheeBad <= 200)
                {
                    route = Constants.ROUTES.JAEHEE_BAD2_RP;
                }
            }
            return route;
        }

        /// <summary>
        /// Bad thresholds are 30 at SB and 35 at SB2 and SB3; total limits are 150 at SB and 220 at
        /// SB3.
        /// </summary>
        static string DetermineSevenRoute(Heart heart, string route, string checkpoint)
        {
            if (checkpoint == Constants.ROUTES.CHECKPOINT.SB)
            {
                if (heart.SevenBad >= 30)
                {
                    route = Constants.ROUTES.SEVEN_BAD;
                }
                else if (heart.Seven + heart.SevenBad <= 150)
                {
                    route = Constants.ROUTES.SEVEN_BAD_RP;
                }
            }
            else if (checkpoint == Constants.ROUTES.CHECKPOINT.SB2)
            {
                if (heart.SevenBad >= 35)
                {
                    route = Constants.ROUTES.SEVEN_BAD2;
                }
            }
            else if (checkpoint == Constants.ROUTES.CHECKPOINT.SB3)
            {
                if (heart.SevenBad >= 35)
                {
                    route = Constants.ROUTES.SEVEN_BAD3;
                }
                else if (heart.Seven + heart.SevenBad <= 220)
                {
                    route = Constants.ROUTES.SEVEN_BAD2_RP;
                }
            }

            return route;
        }

        /// <summary>
        /// Bad thresholds are 40, 50 and 70 at HB, HB2 and HB3; total limits are 130 at HB and 220
        /// at HB3.
        /// </summary>
        static string DetermineJuminRoute(Heart heart, string route, string checkpoint)
        {
            if (checkpoint == Constants.ROUTES.CHECKPOINT.HB)
            {
                if (heart.JuminBad >= 40)
                {
                    route = Constants.ROUTES.JUMIN_BAD;
                }
                else if (heart.Jumin + heart.JuminBad <= 130)
                {
                    route = Constants.ROUTES.JUMIN_BAD_RP;
                }
            }
            else if (checkpoint == Constants.ROUTES.CHECKPOINT.HB2)
            {
                if (heart.JuminBad >= 50)
                {
                    route = Constants.ROUTES.JUMIN_BAD2;
                }
            }
            else if (checkpoint == Constants.ROUTES.CHECKPOINT.HB3)
            {
                if (heart.JuminBad >= 70)
                {
                    route = Constants.ROUTES.JUMIN_BAD3;
                }
                else if (heart.Jumin + heart.JuminBad <= 220)
                {
                    route = Constants.ROUTES.JUMIN_BAD2_RP;
                }
            }

            return route;
        }
    }
}
