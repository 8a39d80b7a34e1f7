using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Crosstales.Common.Util;
using Crosstales.OnlineCheck.Util;
using Xunit;

namespace Crosstales.OnlineCheck.Tests
{
   /// <summary>One test for each job of the library.</summary>
   public class Tests
   {
      #region Tests

      /// <summary>A download reaches the server with the no-cache policy and returns the body.</summary>
      [Fact]
      public async Task DownloadReachesServerUncached()
      {
         using (HttpListener listener = Listen(out string url))
         {
            Task<string> body = Task.Run(() => new CTWebClientNotCached().DownloadString(url));
            HttpListenerContext context = listener.GetContext();
            Assert.Contains("no-cache", context.Request.Headers["Cache-Control"]);
            context.Response.OutputStream.Write(Encoding.UTF8.GetBytes("online"));
            context.Response.Close();
            Assert.Equal("online", await body);
         }
      }

      /// <summary>A server that never answers ends in a timeout.</summary>
      [Fact]
      public void SilentServerTimesOut()
      {
         using (HttpListener listener = Listen(out string url))
         {
            Stopwatch watch = Stopwatch.StartNew();
            WebException error = Assert.Throws<WebException>(() => new CTWebClientNotCached(200).DownloadString(url));
            Assert.Equal(WebExceptionStatus.Timeout, error.Status);
            Assert.True(watch.ElapsedMilliseconds < 5000);
         }
      }

      /// <summary>A saved DEBUG comes back on Load; Reset clears it and keeps isLoaded.</summary>
      [Fact]
      public void DebugIsSavedLoadedAndReset()
      {
         Config.DEBUG = true;
         Config.Save();
         Config.DEBUG = false;
         Config.Load();
         Assert.True(Config.DEBUG);
         Config.Reset();
         Assert.False(Config.DEBUG);
         Assert.True(Config.isLoaded);
         Config.Save();
      }

      /// <summary>The statistics follow the checks, runtime and uptime.</summary>
      [Fact]
      public void StatisticsFollowChecks()
      {
         Context.NumberOfChecks = 10;
         Context.Runtime = 120f;
         Context.Uptime = 90f;
         Assert.Equal(5f, Context.ChecksPerMinute);
         Assert.Equal(30f, Context.Downtime);
      }

      /// <summary>Helper is an abstract BaseHelper.</summary>
      [Fact]
      public void HelperIsAbstractBaseHelper()
      {
         Assert.True(typeof(Helper).IsAbstract && typeof(BaseHelper).IsAssignableFrom(typeof(Helper)));
      }

      #endregion


      #region Private methods

      private static HttpListener Listen(out string url)
      {
         TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
         probe.Start();
         url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
         probe.Stop();
         HttpListener listener = new HttpListener();
         listener.Prefixes.Add(url);
         listener.Start();
         return listener;
      }

      #endregion
   }
}
