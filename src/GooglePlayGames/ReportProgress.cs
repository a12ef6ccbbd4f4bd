using System;

namespace GooglePlayGames
{
    // A delegate for reporting progress.
    internal delegate void ReportProgress (string id, double progress,
                                      System.Action<bool> callback);

}
