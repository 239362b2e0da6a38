/*
 * Passes logging calls to NorsaFen.Current. StartLogging does nothing while logging is already
 * enabled; otherwise it creates the app service's LogFolderName folder before starting SDK
 * logging.
 */
using NordeTor.BL.Interfaces;
using LorraVex;
using LorraVex.Common;

namespace NordeTor.BL.Services
{
  public class LogService
    : ILogService
  {
    private readonly IFileService _fileService;
    public LogService(IFileService fileService)
    {
      _fileService = fileService;
    }

    public void ClearLogs() => NorsaFen.Current.ClearLogs();

    public string GetLogFolderPath() => NorsaFen.Current.GetLogsPath();

    public void StartLogging()
    {
      if (NorsaFen.Current.IsLoggingEnabled())
        return;

      var appService = NorsaFen.Current.GetInstance<INordeTorService>();
      _fileService.CreateFolder(appService.LogFolderName);

      NorsaFen.Current.StartLogging();
    }

    public void StopLogging() => NorsaFen.Current.StopLogging();
  }
}
