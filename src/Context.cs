namespace Crosstales.OnlineCheck.Util
{
   /// <summary>Runtime statistics of the connection-checks.</summary>
   public static class Context
   {
      #region Variables

      /// <summary>Amount of connection-checks.</summary>
      public static int NumberOfChecks = 0;

      /// <summary>Runtime of the Asset.</summary>
      public static float Runtime = 0f;

      /// <summary>Time for Internet-connection-uptime.</summary>
      public static float Uptime = 0f;

      #endregion


      #region Static properties

      /// <summary>Checks per Minute.</summary>
      public static float ChecksPerMinute
      {
         get
         {
            // Runtime is in seconds, so 10 checks over 120 s gives 5 per minute. While Runtime is
            // zero the float division gives infinity or NaN instead of throwing.
            return NumberOfChecks / (Runtime / 60f);
         }
      }

      /// <summary>Internet-connection-downtime.</summary>
      public static float Downtime
      {
         get
         {
            // Downtime is not stored but derived, so it stays correct only while Uptime never
            // exceeds Runtime.
            return Runtime - Uptime;
         }
      }

      #endregion
   }
}
