/*
 * Abstract asset helper that inherits BaseHelper and adds only a constructor.
 */
using Crosstales.Common.Util;

namespace Crosstales.OnlineCheck.Util
{
   /// <summary>Helper for the asset.</summary>
   public abstract class Helper : BaseHelper
   {
      #region Constructor

      /// <summary>
      /// Protected, so only derived classes can call it.
      /// </summary>
      protected Helper()
      {
      }

      #endregion
   }
}
