using Crosstales.Common.Util;

namespace Crosstales.OnlineCheck.Util
{
   /// <summary>Configuration for the asset.</summary>
   public static class Config
   {
      #region Variables

      /// <summary>Enable or disable debug logging for the asset.</summary>
      public static bool DEBUG = false;

      /// <summary>Defines if the configuration is fully loaded.</summary>
      public static bool isLoaded;

      #endregion


      #region Static methods

      /// <summary>Resets all changeable variables to their default value.</summary>
      public static void Reset()
      {
         // Only the debug flag is reset here; isLoaded keeps its value, so a reset does not force
         // another load.
         DEBUG = false;
      }

      /// <summary>Loads the all changeable variables.</summary>
      public static void Load()
      {
         // A missing key leaves DEBUG at its current value instead of setting it to false.
         if (CTPlayerPrefs.HasKey("ONLINECHECK_CFG_DEBUG"))
            DEBUG = CTPlayerPrefs.GetBool("ONLINECHECK_CFG_DEBUG");

         isLoaded = true;
      }

      /// <summary>Saves the all changeable variables.</summary>
      public static void Save()
      {
         // Uses the same key Load reads, so a saved value comes back on the next Load.
         CTPlayerPrefs.SetBool("ONLINECHECK_CFG_DEBUG", DEBUG);

         // Writes the stored preferences out so the value survives a restart.
         CTPlayerPrefs.Save();
      }

      #endregion
   }
}
