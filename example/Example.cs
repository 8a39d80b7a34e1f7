/*
 * Runs a timed download check for each command-line URL and adds it to shared statistics, while
 * --debug and --reset change and save the setting instead.
 */
#:project ../src/OnlineCheck.csproj
// Example: loads the debug setting, checks each URL given and prints the statistics.
using System.Diagnostics;
using Crosstales.OnlineCheck.Util;

Config.Load();
Console.WriteLine("DEBUG: " + Config.DEBUG);
CTWebClientNotCached client = new CTWebClientNotCached();

foreach (string arg in args)
{
   // Flags skip the check through continue, so they never count in the statistics.
   if (arg == "--debug" || arg == "--reset")
   {
      if (arg == "--debug")
         Config.DEBUG = true;
      else
         Config.Reset();

      Config.Save();
      continue;
   }

   Stopwatch watch = Stopwatch.StartNew();
   bool online = false;
   // Any exception marks the URL offline; its message is printed and the loop goes on.
   try
   {
      Console.WriteLine(arg + ": " + client.DownloadData(arg).Length + " bytes");
      online = true;
   }
   catch (Exception ex)
   {
      Console.WriteLine(arg + ": " + ex.Message);
   }

   // Failed checks add their time to Runtime but not to Uptime.
   float seconds = (float)watch.Elapsed.TotalSeconds;
   Context.NumberOfChecks++;
   Context.Runtime += seconds;
   if (online)
      Context.Uptime += seconds;
}

Console.WriteLine("Checks: " + Context.NumberOfChecks + ", per minute: " + Context.ChecksPerMinute + ", downtime: " + Context.Downtime + " s");
