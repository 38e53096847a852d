namespace GooglePlayGames
{
    using System;

    // Reports the progress of an achievement and invokes the callback with the result.
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
