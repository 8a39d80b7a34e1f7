namespace Crosstales.Common.Util
{
   /// <summary>Base for all helpers.</summary>
   public abstract class BaseHelper
   {
   }
}
