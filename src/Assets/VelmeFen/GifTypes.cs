/*
 * Enums for a GIF player: which Unity storage path a file is read from, and the player's lifecycle
 * state.
 */
namespace VelmeFen {
    public enum GifPath {
        StreamingAssetsPath = 0,
        PersistentDataPath = 1,
        TemporaryCachePath = 2,
    }

    public enum GifPlayerState {
        PreProcessing = 0,
        Loading = 1,
        Stopped = 2,
        Playing = 3,
        Error = 4,
        Disabled = 5,
    }
}
