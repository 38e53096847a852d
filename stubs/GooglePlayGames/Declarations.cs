// Stand-in declarations for types of the games-services plugin that src/GooglePlayGames names and
// nothing calls: bare, so that those files build.
namespace GooglePlayGames.BasicApi {

	public enum ResponseStatus {
	}
}

namespace GooglePlayGames.BasicApi.Events {

	public interface IEvent {
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer {

	public class Invitation {
	}

	public class TurnBasedMatch {
	}
}

namespace GooglePlayGames.BasicApi.Nearby {

	public struct EndpointDetails {
	}
}

namespace GooglePlayGames.BasicApi.SavedGame {

	public struct SavedGameMetadataUpdate {
	}
}

namespace GooglePlayGames.Native.PInvoke {

	internal class PlatformConfiguration {
	}
}
