/*
 * Holds the achievement and leaderboard identifiers as named string constants, so callers refer to
 * a name rather than repeating the literal text. Being const, each value is fixed at compile time
 * and copied into the code that reads it.
 */
using UnityEngine;

public static class GPGSIds
{
    public const string achievement_begin = "YOUR_ACHIEVEMENT_BEGIN_ID";
    public const string achievement_perfect = "YOUR_ACHIEVEMENT_PERFECT_ID";
    public const string achievement_excellent = "YOUR_ACHIEVEMENT_EXCELLENT_ID";
    public const string achievement_new_skin = "YOUR_ACHIEVEMENT_NEW_SKIN_ID";
    public const string leaderboard_king_of_the_mad_rise_ball = "YOUR_LEADERBOARD_ID";
    public const string achievement_dont_give_up = "YOUR_ACHIEVEMENT_DONT_GIVE_UP_ID";
    public const string achievement_good = "YOUR_ACHIEVEMENT_GOOD_ID";
    public const string achievement_not_bad = "YOUR_ACHIEVEMENT_NOT_BAD_ID";
    public const string achievement_open_skin = "YOUR_ACHIEVEMENT_OPEN_SKIN_ID";
    public const string achievement_on_the_right_track = "YOUR_ACHIEVEMENT_ON_THE_RIGHT_TRACK_ID";
    public const string achievement_wow = "YOUR_ACHIEVEMENT_WOW_ID";
}
