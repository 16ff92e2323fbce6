// Stand-in for the Google Play Games plug-in and the Play services Java bindings: only the types
// that the game's interface files name. Nothing calls them; they carry no behaviour.
namespace GooglePlayGames
{
    public class PlatformConfiguration { }
    public class TokenClient { }
}

namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus { Success = 1 }
    public enum CommonStatusCodes { Success = 0 }
    public class PlayGamesClientConfiguration { }
    public class PlayerStats { }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public struct EndpointDetails { }
}

namespace GooglePlayGames.BasicApi.SavedGame
{
    public struct SavedGameMetadataUpdate { }
}

namespace GooglePlayGames.BasicApi.Video
{
    public class VideoCapabilities { }
    public class VideoCaptureState { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
    public class GoogleApiClient { }
    public class PendingResult<R> { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class PlayerStats { }
    public class Stats_LoadPlayerStatsResultObject { }
}
