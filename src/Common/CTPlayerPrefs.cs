using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Crosstales.Common.Util
{
   /// <summary>Preferences, kept as 'key=value' lines in a file in the application-data folder.</summary>
   public static class CTPlayerPrefs
   {
      #region Variables

      private static readonly string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "CTPlayerPrefs.txt");

      private static readonly Dictionary<string, string> prefs = File.Exists(file)
         ? File.ReadAllLines(file).Select(line => line.Split(new[] { '=' }, 2)).ToDictionary(pair => pair[0], pair => pair[1])
         : new Dictionary<string, string>();

      #endregion


      #region Static methods

      /// <summary>Exists the key?</summary>
      public static bool HasKey(string key)
      {
         return prefs.ContainsKey(key);
      }

      /// <summary>Returns the value for a key, false if it is missing.</summary>
      public static bool GetBool(string key)
      {
         return prefs.TryGetValue(key, out string value) && bool.Parse(value);
      }

      /// <summary>Sets the value for a key.</summary>
      public static void SetBool(string key, bool value)
      {
         prefs[key] = value.ToString();
      }

      /// <summary>Writes all preferences to the file.</summary>
      public static void Save()
      {
         File.WriteAllLines(file, prefs.Select(pair => pair.Key + "=" + pair.Value));
      }

      #endregion
   }
}
