/*
 * Supplies the vendor name constant for the MSSql data layer.
 */
namespace Welvafen.Data.MSSql
{
    public class Constants : Welvafen.Data.Constants
    {
        /// <summary>
        /// Hides the inherited Vender, so references through Welvafen.Data.Constants still resolve
        /// to the base constant.
        /// </summary>
        public new const string Vender = "MSSql";
    }
}
