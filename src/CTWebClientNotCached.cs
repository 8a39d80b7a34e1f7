using System;
using System.Net;
using System.Net.Cache;

namespace Crosstales.OnlineCheck.Util
{
   /// <summary>Not cached WebClients.</summary>
   public class CTWebClientNotCached : Crosstales.Common.Util.CTWebClient
   {

      #region Constructor

      /// <summary>Instantiate the class.</summary>
      public CTWebClientNotCached() : base(5000, 20)
      {
      }

      /// <summary>
      /// Instantiate the class.
      /// </summary>
      /// <param name="timeout">Timeout of the WebRequest (optional, default: 5000 ms).</param>
      /// <param name="connectionLimit">Limit for the connections (optional, default: 20).</param>
      public CTWebClientNotCached(int timeout, int connectionLimit = 20) : base(timeout, connectionLimit)
      {
      }

      #endregion


      #region Overridden methods

      /// <summary>
      /// Every request made by this client goes through here, so each one gets the timeout and
      /// no-cache policy.
      /// </summary>
      protected override WebRequest GetWebRequest(Uri uri)
      {
         WebRequest request = base.GetWebRequest(uri);

         // A null request is passed back unchanged.
         if (request != null)
         {
            // Copies the client's timeout in milliseconds onto the request, for example 5000 for
            // the default constructor.
            request.Timeout = base.Timeout;
            // NoCacheNoStore neither reads from nor writes to any cache, so each check reaches the
            // server.
            request.CachePolicy = new HttpRequestCachePolicy(HttpRequestCacheLevel.NoCacheNoStore);
         }

         return request;
      }

      #endregion
   }
}
