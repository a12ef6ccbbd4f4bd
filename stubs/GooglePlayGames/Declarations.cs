// Stand-in for the Google Play Games plugin's types that src/GooglePlayGames and src/Com name.
// Declarations only: nothing calls those interfaces.
namespace GooglePlayGames
{
    public interface PlatformConfiguration { }
    public interface TokenClient { }
}

namespace GooglePlayGames.BasicApi
{
    public struct PlayGamesClientConfiguration { }
    public enum CommonStatusCodes { }
    public class PlayerStats { }
    public enum Gravity { }
}

namespace GooglePlayGames.BasicApi.Multiplayer { }
namespace GooglePlayGames.Native { }
namespace GooglePlayGames.Native.PInvoke { }
namespace GooglePlayGames.OurUtils { }

namespace Com.Google.Android.Gms.Common.Api
{
    public interface Status { }
    public interface PendingResult<R> { }
    public interface GoogleApiClient { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface PlayerStats { }
    public interface Stats_LoadPlayerStatsResultObject { }
}
