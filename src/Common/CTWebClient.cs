using System;
using System.Net;

namespace Crosstales.Common.Util
{
   /// <summary>WebClient with a timeout and a connection limit.</summary>
   public class CTWebClient : WebClient
   {
      #region Variables

      private readonly int connectionLimit;

      #endregion


      #region Properties

      /// <summary>Timeout of the WebRequests in milliseconds.</summary>
      public int Timeout { get; }

      #endregion


      #region Constructor

      /// <summary>Instantiate the class.</summary>
      /// <param name="timeout">Timeout of the WebRequests in milliseconds.</param>
      /// <param name="connectionLimit">Limit for the connections.</param>
      public CTWebClient(int timeout, int connectionLimit)
      {
         Timeout = timeout;
         this.connectionLimit = connectionLimit;
      }

      #endregion


      #region Overridden methods

      /// <summary>Applies the connection limit to each HTTP request.</summary>
      protected override WebRequest GetWebRequest(Uri uri)
      {
         WebRequest request = base.GetWebRequest(uri);

         if (request is HttpWebRequest http)
            http.ServicePoint.ConnectionLimit = connectionLimit;

         return request;
      }

      #endregion
   }
}
